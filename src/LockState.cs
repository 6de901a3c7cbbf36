/// <summary>
/// Numbering starts at zero, so a default LockState is CHECKEDLOCK.
/// </summary>
public enum LockState : int {
    CHECKEDLOCK = 0,
    UNCHECKEDLOCK = 1,
}
