/// <summary>Column names of the department lists and the separator of department paths.</summary>
public static class ESDeptQc
{
    public const string c_no = "dept_no";
    public const string pathSeparator = "/";
}
