/// <summary>Application numbers written with a log entry; the console is number 4 (LoginForm sets loginInfo.appNo = 4).</summary>
public enum CESEnum_AppNo
{
    eSAdmin = 4,
    anSysAdmin = eSAdmin
}
