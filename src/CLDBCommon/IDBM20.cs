namespace CLDBCommon
{
    /// <summary>The database manager as the application dialogs name it.</summary>
    public class IDBM20 : IDatabaseManager
    {
        public IDBM20(DBMSTypes dbmsType, CESTypeConnState state) : base(dbmsType, state)
        {
        }
    }
}
