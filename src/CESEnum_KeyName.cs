/// <summary>The key a user is looked up by (ESUserRepo.GetOne).</summary>
public enum CESEnum_KeyName
{
    Login = 0
}
