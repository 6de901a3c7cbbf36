namespace CLDBCommon
{
    /// <summary>Driver kind stored with the settings; the connection itself always uses the ADO.NET provider of the DBMS.</summary>
    public enum EnumDriverType
    {
        Driver_ODBC = 0,
        Driver_JDBC = 1
    }
}
