/// <summary>Column names of the user lists (ESUserRepo.GetUserLists).</summary>
public static class ESUserQc
{
    public const string c_name = "name";
    public const string c_deptNo = "dept_no";
}
