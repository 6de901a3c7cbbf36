using System.Reflection;

/// <summary>
/// The hidden-string lookups that the program calls. They hold no string table: a string comes back
/// as a marker built from its id ("#123"), any other type as its default.
/// </summary>
internal partial class Module
{
    internal static readonly Assembly ExpectedAssembly = typeof(Module).Assembly;

    private static T Marker<T>(uint id)
    {
        return typeof(T) == typeof(string) ? (T)(object)("#" + id) : default(T);
    }

    internal static T fn<T>(uint id) { return Marker<T>(id); }
    internal static T fo<T>(uint id) { return Marker<T>(id); }
    internal static T fp<T>(uint id) { return Marker<T>(id); }
    internal static T fq<T>(uint id) { return Marker<T>(id); }
    internal static T fr<T>(uint id) { return Marker<T>(id); }
    internal static T ft<T>(uint id) { return Marker<T>(id); }
    internal static T fu<T>(uint id) { return Marker<T>(id); }
    internal static T fv<T>(uint id) { return Marker<T>(id); }
    internal static T fw<T>(uint id) { return Marker<T>(id); }
    internal static T fx<T>(uint id) { return Marker<T>(id); }
    internal static T fy<T>(uint id) { return Marker<T>(id); }
    internal static T fz<T>(uint id) { return Marker<T>(id); }
    internal static T GetCaption<T>(uint id) { return Marker<T>(id); }
    internal static T GetHint<T>(uint id) { return Marker<T>(id); }
    internal static T GetLabel<T>(uint id) { return Marker<T>(id); }
    internal static T GetMessage<T>(uint id) { return Marker<T>(id); }
    internal static T GetText<T>(uint id) { return Marker<T>(id); }
}
