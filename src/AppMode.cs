/// <summary>
/// Starts at 1, so zero is not a defined language.
/// </summary>
public enum AppMode : int {
    SimplifiedChinese = 1,
    English = 2,
    TraditionalChinese = 3,
    // The short names the callers use for the same languages, and the local mode the help launcher checks.
    cn = SimplifiedChinese,
    en = English,
    tw = TraditionalChinese,
    Local = 4,
}
