/// <summary>
/// Default texts the main window passes to its text lookups under names of their own. They hold no text:
/// each is a marker built from its name, as the hidden strings are.
/// </summary>
internal static class Substring
{
    internal const string Null = "#Null";
    internal const string Empty = "#Empty";
    internal const string phONE = "#phONE";
    internal const string Sync = "#Sync";
    internal const string nodParam = "#nodParam";
    internal const string lnDO = "#lnDO";
    internal const string catalOG = "#catalOG";
    internal const string Eu = "#Eu";
    internal const string loginINFO = "#loginINFO";
    internal const string NO = "#NO";
    internal const string nT = "#nT";
    internal const string Catalog = "#Catalog";
}
