namespace ESSync
{
    /// <summary>Operation of a message to the main sync server.</summary>
    public enum CESEnum_Syncop
    {
        ConnDB = 1,
        ModifySubServerName = 2
    }
}
