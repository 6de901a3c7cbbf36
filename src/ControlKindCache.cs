/// <summary>
/// Holds three shared static maps from string keys to integers; none is initialized in this class,
/// so each is null until something assigns it.
/// </summary>
internal class ControlKindCache {
    internal static System.Collections.Generic.Dictionary<string, int> ItemIndex;
    internal static System.Collections.Generic.Dictionary<string, int> GroupIndex;
    internal static System.Collections.Generic.Dictionary<string, int> TagIndex;
}
