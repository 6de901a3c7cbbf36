/// <summary>Base of repositories and other objects that report errors instead of throwing: ErrNumber 0 means the last call worked, otherwise ErrDescription and ErrSource say what failed.</summary>
public class ESBaseObj
{
    public int ErrNumber { get; protected set; }
    public string ErrDescription { get; protected set; } = "";
    public string ErrSource { get; protected set; } = "";

    protected void SetErr(int number, string description)
    {
        ErrNumber = number == 0 && description != "" ? -1 : number;
        ErrDescription = description ?? "";
        ErrSource = number == 0 ? "" : GetType().Name;
    }

    /// <summary>Resource strings by key; there is no string table, so the key is returned.</summary>
    public static class StringsManager
    {
        public static string FromResourceKey(string key)
        {
            return key;
        }
    }
}
