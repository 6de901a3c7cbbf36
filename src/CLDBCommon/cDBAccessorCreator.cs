using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;
using Npgsql;

namespace CLDBCommon
{
    /// <summary>Makes accessors from a connection state and holds the provider per DBMS type.</summary>
    public class cDBAccessorCreator
    {
        /// <summary>The console's own connection, used by CreateAccessor_Local (set by ConnectionSetup).</summary>
        public static CESTypeConnState LocalConn;

        /// <summary>Accessor on database db of the state's DB server; an empty db means state.db, then the system database.</summary>
        public IDBAccessor CreateAccessor(CESTypeConnState state, string db)
        {
            if (state == null) return new cDBAccessor(DBMSTypes.mysql, null);
            if (string.IsNullOrEmpty(db)) db = string.IsNullOrEmpty(state.db) ? state.sysDb : state.db;
            return new cDBAccessor(state.dbmsType, BuildConnString(state.dbmsType, state.dbServer, state.dbPort, state.dbUid, state.dbPwd, db));
        }

        /// <summary>Accessor on the system database of the local connection; the name only keys the connection in the code.</summary>
        public IDBAccessor CreateAccessor_Local(string name, string option)
        {
            return CreateAccessor(LocalConn, LocalConn == null ? "" : LocalConn.sysDb);
        }

        /// <summary>Drops the pooled connections of every provider (after the settings changed).</summary>
        public void ClearSqlServerConns()
        {
            MySqlConnection.ClearAllPools();
            NpgsqlConnection.ClearAllPools();
            SqlConnection.ClearAllPools();
        }

        internal static bool IsSqlServer(DBMSTypes t)
        {
            return t == DBMSTypes.mssql || t == DBMSTypes.MSDE;
        }

        /// <summary>Connection string for the provider of t; pwd is the stored (encrypted) password, port 0 the provider's default.</summary>
        internal static string BuildConnString(DBMSTypes t, string server, int port, string uid, string pwd, string db)
        {
            pwd = ServerIni.DecryPwd(pwd);
            if (IsSqlServer(t))
            {
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = port > 0 ? server + "," + port : server;
                b.UserID = uid ?? "";
                b.Password = pwd;
                if (!string.IsNullOrEmpty(db)) b.InitialCatalog = db;
                return b.ConnectionString;
            }
            if (t == DBMSTypes.GaussDB)
            {
                NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder();
                b.Host = server;
                if (port > 0) b.Port = port;
                b.Username = uid;
                b.Password = pwd;
                if (!string.IsNullOrEmpty(db)) b.Database = db;
                return b.ConnectionString;
            }
            MySqlConnectionStringBuilder m = new MySqlConnectionStringBuilder();
            m.Server = server ?? "";
            if (port > 0) m.Port = (uint)port;
            m.UserID = uid ?? "";
            m.Password = pwd;
            if (!string.IsNullOrEmpty(db)) m.Database = db;
            return m.ConnectionString;
        }

        internal static DbConnection NewConnection(DBMSTypes t, string connStr)
        {
            if (IsSqlServer(t)) return new SqlConnection(connStr);
            if (t == DBMSTypes.GaussDB) return new NpgsqlConnection(connStr);
            return new MySqlConnection(connStr);
        }
    }
}
