/*
 * Builds the IDBM20 database manager for a DBMS type and connection state.
 */
namespace CLDBCommon
{
    public static class IDBMFactory
    {
        public static IDBM20 CreateIDBM(DBMSTypes dbmsType, CESTypeConnState state)
        {
            return new IDBM20(dbmsType, state);
        }
    }
}
