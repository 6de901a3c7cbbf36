/*
 * Runs SQL for the data layer over an ADO.NET connection that cDBAccessorCreator picks for the
 * DBMS type. Query, Execute and BeginTrans all pass through Run. Run opens a connection when none
 * is held, binds the parameters, runs the work, and records ErrNumber and ErrDescription. Outside
 * a transaction a connection lives for one call only. BeginTrans keeps the connection and its
 * transaction in conn and trans until CommitTrans or RollbackTrans, and every call in between uses
 * them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;

namespace CLDBCommon
{
    /// <summary>IDBAccessor over one connection string. Outside a transaction each call opens a pooled connection and closes it again.</summary>
    public class cDBAccessor : IDBAccessor
    {
        private readonly DBMSTypes dbmsType;
        private readonly string connStr;
        /// <summary>
        /// Set only during a call or while a transaction is open; Run checks it to decide whether
        /// to open a connection of its own.
        /// </summary>
        private DbConnection conn;
        private DbTransaction trans;

        public cDBAccessor(DBMSTypes dbmsType, string connStr)
        {
            this.dbmsType = dbmsType;
            this.connStr = connStr;
        }

        public int ErrNumber { get; private set; }
        public string ErrDescription { get; private set; } = "";
        public long LastInsertId { get; private set; }

        public IESRecordset SelectTable(string table, string condition, cESParams param, string fields, string keyFields, string orderFields, bool? useBuffAsync)
        {
            // For example, table t, condition id = @id, no fields and order id give SELECT * FROM
            // t WHERE id = @id ORDER BY id; condition and order go in as plain text.
            string sql = "SELECT " + (string.IsNullOrEmpty(fields) ? "*" : fields) + " FROM " + table;
            if (!string.IsNullOrEmpty(condition)) sql += " WHERE " + condition;
            if (!string.IsNullOrEmpty(orderFields)) sql += " ORDER BY " + orderFields;
            return Query(sql, param);
        }

        public IESRecordset Query(string sql, cESParams param)
        {
            return Run(sql, param, null, cmd =>
            {
                DataTable t = new DataTable();
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        // DataTable column names must be unique, so a repeated name gets
                        // underscores added: two id columns become id and id_.
                        string name = r.GetName(i);
                        while (t.Columns.Contains(name)) name += "_";
                        t.Columns.Add(name, r.GetFieldType(i));
                    }
                    object[] values = new object[r.FieldCount];
                    while (r.Read())
                    {
                        // values is reused for every row; Rows.Add copies its contents into the
                        // new row.
                        r.GetValues(values);
                        t.Rows.Add(values);
                    }
                }
                return new cESRecordset(t);
            });
        }

        public int Execute(string sql, cESParams param)
        {
            // Returns the number of affected rows, or -1 when the statement fails.
            return Run(sql, param, -1, cmd =>
            {
                int n = cmd.ExecuteNonQuery();
                if (cmd is MySqlCommand) LastInsertId = ((MySqlCommand)cmd).LastInsertedId;
                else if (sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase))
                {
                    // Other providers fetch the new id with a second statement on the same command
                    // and connection: @@IDENTITY on SQL Server, lastval() otherwise. If that
                    // fails, LastInsertId becomes 0 but the insert still counts. Statements that
                    // are not INSERT leave LastInsertId unchanged.
                    cmd.CommandText = cmd is SqlCommand ? "SELECT CAST(@@IDENTITY AS bigint)" : "SELECT lastval()";
                    cmd.Parameters.Clear();
                    try { LastInsertId = Convert.ToInt64(cmd.ExecuteScalar()); } catch (Exception) { LastInsertId = 0; }
                }
                return n;
            });
        }

        public bool BeginTrans()
        {
            // Run with no SQL opens the connection and starts the transaction; if a connection is
            // already held, it starts nothing and still returns true.
            return Run(null, null, false, cmd => true);
        }

        public bool CommitTrans()
        {
            return EndTrans(true);
        }

        public bool RollbackTrans()
        {
            return EndTrans(false);
        }

        public void Dispose()
        {
            if (trans != null) trans.Dispose();
            if (conn != null) conn.Dispose();
            trans = null;
            conn = null;
        }

        private bool EndTrans(bool commit)
        {
            try
            {
                // Without a transaction this fails with -1. In every case the finally block drops
                // the connection and the transaction, so later calls open their own again.
                if (trans == null) return SetErr(-1, "no transaction", false);
                if (commit) trans.Commit(); else trans.Rollback();
                return SetErr(0, "", true);
            }
            catch (Exception ex)
            {
                return SetErr(ex, false);
            }
            finally
            {
                Dispose();
            }
        }

        /// <summary>Runs work on a command for sql (null: only open the connection and begin a transaction).</summary>
        private T Run<T>(string sql, cESParams param, T failed, Func<DbCommand, T> work)
        {
            bool own = false;
            try
            {
                // With no connection string nothing is opened, and failed is returned with -1.
                if (connStr == null) return SetErr(-1, "not connected", failed);
                if (conn == null)
                {
                    own = true;
                    conn = cDBAccessorCreator.NewConnection(dbmsType, connStr);
                    conn.Open();
                    if (sql == null)
                    {
                        trans = conn.BeginTransaction();
                        // Setting own to false keeps the connection open after this call, for the
                        // transaction.
                        own = false;
                    }
                }
                T result = failed;
                if (sql != null)
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.Transaction = trans;
                        if (param != null)
                        {
                            foreach (var p in param.Items)
                            {
                                DbParameter dp = cmd.CreateParameter();
                                dp.ParameterName = p.Key;
                                dp.Value = p.Value;
                                cmd.Parameters.Add(dp);
                            }
                        }
                        result = work(cmd);
                    }
                }
                else result = work(null);
                return SetErr(0, "", result);
            }
            catch (Exception ex)
            {
                return SetErr(ex, failed);
            }
            finally
            {
                if (own) Dispose();
            }
        }

        private T SetErr<T>(Exception ex, T result)
        {
            int n = ex is MySqlException ? ((MySqlException)ex).Number : ex is SqlException ? ((SqlException)ex).Number : -1;
            // A provider number of 0 becomes -1, so an ErrNumber of 0 always means the last call
            // succeeded.
            return SetErr(n == 0 ? -1 : n, ex.Message, result);
        }

        private T SetErr<T>(int number, string description, T result)
        {
            ErrNumber = number;
            ErrDescription = description;
            return result;
        }
    }
}
