using System;
using System.Collections.Generic;
using System.Data.Common;

namespace CLDBCommon
{
    /// <summary>Checks database settings before they are saved.</summary>
    public class DBAgent
    {
        public string ErrDesc = "";

        /// <summary>The ADO.NET providers the data layer uses.</summary>
        public List<string> GetSQLDriverList()
        {
            return new List<string> { "MySqlConnector", "Npgsql", "System.Data.SqlClient" };
        }

        /// <summary>Opens (and closes) a connection with these settings; the password is the encrypted one. An empty database falls back to entryDb. Driver type/name, template and encoding do not change the provider.</summary>
        public bool CanConnect(DBMSTypes dbmsType, string server, int port, string database, string uid, string pwd, ValueType option, EnumDriverType driverType, string driverName, string connStrTemplate, string encoding, string entryDb)
        {
            try
            {
                string db = string.IsNullOrEmpty(database) ? entryDb : database;
                using (DbConnection c = cDBAccessorCreator.NewConnection(dbmsType, cDBAccessorCreator.BuildConnString(dbmsType, server, port, uid, pwd, db)))
                {
                    c.Open();
                }
                ErrDesc = "";
                return true;
            }
            catch (Exception ex)
            {
                ErrDesc = ex.Message;
                return false;
            }
        }
    }
}
