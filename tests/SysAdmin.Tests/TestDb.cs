using System;
using CLDBCommon;

/// <summary>The MariaDB database that .ci/run creates from src/db/schema.sql, named by SYSADMIN_TEST_* variables.</summary>
internal static class TestDb
{
    internal static string Name { get { return Env("SYSADMIN_TEST_DB", "SysAdmin"); } }

    /// <summary>A connection state for the test database, also made the program's own (AppState.ConnectionState).</summary>
    internal static CESTypeConnState Connect()
    {
        CESTypeConnState state = new CESTypeConnState
        {
            server = "127.0.0.1", dbServer = "127.0.0.1", dbPort = 3306, dbmsType = DBMSTypes.mysql,
            dbUid = Env("SYSADMIN_TEST_USER", "sysadmin"), dbPwd = Env("SYSADMIN_TEST_PWD", "sysadmin"), sysDb = Name, db = Name,
        };
        AppState.ConnectionState = state;
        cDBAccessorCreator.LocalConn = state;
        return state;
    }

    /// <summary>Runs a statement on the test database, for rows a test writes or clears.</summary>
    internal static int Exec(string sql, cESParams param = null)
    {
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(Connect(), Name))
        {
            int n = dba.Execute(sql, param ?? new cESParams());
            if (n < 0) throw new InvalidOperationException(dba.ErrDescription);
            return n;
        }
    }

    private static string Env(string name, string fallback)
    {
        return Environment.GetEnvironmentVariable(name) ?? fallback;
    }
}
