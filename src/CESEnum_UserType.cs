/// <summary>
/// User kinds; only the normal kind (0) is defined.
/// </summary>
public enum CESEnum_UserType
{
    Normal = 0
}
