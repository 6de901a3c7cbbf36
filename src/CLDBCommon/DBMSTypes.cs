namespace CLDBCommon
{
    /// <summary>Database systems. mysql and OceanBase4 go through MySqlConnector, GaussDB through Npgsql, mssql (also named DBMS_SQLSERVER) and MSDE through System.Data.SqlClient. The value 15 is left unnamed (the backup dialogs block it).</summary>
    public enum DBMSTypes
    {
        DBMSDefault = 0,
        Access = 1,
        mssql = 2,
        DBMS_SQLSERVER = mssql,
        Oracle = 3,
        MSDE = 4,
        DBMS_ACCELERATOR = 5,
        DBMSMixed = 6,
        mysql = 7,
        OceanBase4 = 8,
        GaussDB = 9
    }
}
