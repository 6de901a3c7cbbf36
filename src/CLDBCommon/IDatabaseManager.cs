using System;
using System.Collections.Generic;
using System.Data;

namespace CLDBCommon
{
    /// <summary>Server-level database tasks on the server of a connection state: list databases, check and repair one. The check and repair use the MySQL/MariaDB statements CHECK TABLE and REPAIR TABLE; other servers report their own error. Errors as ErrNumber / ErrDescription.</summary>
    public class IDatabaseManager : ESBaseObj
    {
        private readonly DBMSTypes dbmsType;
        private readonly CESTypeConnState state;

        public IDatabaseManager(DBMSTypes dbmsType, CESTypeConnState state)
        {
            this.dbmsType = dbmsType;
            this.state = state;
        }

        /// <summary>Databases of the server as "name|name" joined by ',', without those named in appDbs (and the system schemas when skipSystem).</summary>
        public bool GetDBList(ref string dbList, string appDbs, bool skipSystem)
        {
            string sql = cDBAccessorCreator.IsSqlServer(dbmsType) ? "SELECT name FROM sys.databases"
                : dbmsType == DBMSTypes.GaussDB ? "SELECT datname FROM pg_database WHERE NOT datistemplate" : "SHOW DATABASES";
            IESRecordset rs = Run(a => a.Query(sql, null), "");
            if (rs == null) return false;
            List<string> skip = new List<string>((appDbs ?? "").ToLower().Split(new[] { ',', ';', '|', '\'', '"', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            if (skipSystem) skip.AddRange(new[] { "information_schema", "mysql", "performance_schema", "sys", "postgres", "master", "tempdb", "model", "msdb" });
            List<string> list = new List<string>();
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
            {
                string name = rs.get_fieldsText(0, "");
                if (!skip.Contains(name.ToLower())) list.Add(name + "|" + name);
            }
            dbList = string.Join(",", list);
            return true;
        }

        /// <summary>Checks every table of db (empty: the connection's database): columns TableName, State (int, 1 = not OK), Message; null on failure.</summary>
        public DataTable DBCheck(string db, ref string result)
        {
            if (string.IsNullOrEmpty(db) && state != null) db = string.IsNullOrEmpty(state.db) ? state.sysDb : state.db;
            IESRecordset tables = Run(a => a.Query("SELECT table_name FROM information_schema.tables WHERE table_schema = @db AND table_type = 'BASE TABLE' ORDER BY table_name", new cESParams().Add("db", db)), db);
            if (tables == null) return null;
            DataTable t = new DataTable();
            t.Columns.Add("TableName", typeof(string));
            t.Columns.Add("State", typeof(int));
            t.Columns.Add("Message", typeof(string));
            for (tables.MoveFirst(); !tables.eof; tables.MoveNext())
            {
                string name = tables.get_fieldsText(0, "");
                IESRecordset rs = Run(a => a.Query("CHECK TABLE `" + name.Replace("`", "``") + "`", null), db);
                if (rs == null) return null;
                string msg = "";
                for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) msg = rs.get_fieldsText(3, "");
                t.Rows.Add(name, msg == "OK" ? 0 : 1, msg);
            }
            return t;
        }

        /// <summary>Repairs the tables with State 1 (every listed table, EXTENDED, when all is set), then checks again into table.</summary>
        public bool DBRepair(string db, ref DataTable table, bool all)
        {
            foreach (DataRow row in table.Rows)
            {
                if (!all && Convert.ToInt32(row[1]) != 1) continue;
                string name = Convert.ToString(row[0]);
                if (Run(a => a.Query("REPAIR TABLE `" + name.Replace("`", "``") + "`" + (all ? " EXTENDED" : ""), null), db) == null) return false;
            }
            string result = "";
            DataTable checkedTable = DBCheck(db, ref result);
            if (checkedTable == null) return false;
            table = checkedTable;
            return true;
        }

        private T Run<T>(Func<IDBAccessor, T> work, string db) where T : class
        {
            using (IDBAccessor a = new cDBAccessorCreator().CreateAccessor(state, db))
            {
                T r = work(a);
                SetErr(a.ErrNumber, a.ErrDescription);
                return r;
            }
        }
    }
}
