/// <summary>
/// Starts at 1, so zero is not a defined language.
/// </summary>
public enum AppMode : int {
    SimplifiedChinese = 1,
    English = 2,
    TraditionalChinese = 3,
}
