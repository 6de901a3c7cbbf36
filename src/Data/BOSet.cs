using System;
using CLDBCommon;

/// <summary>Base of the repositories. Connect stores the connection; Query and Execute run SQL with parameters on it (or on a given accessor, for a caller's transaction), never throw, and leave the result of the call in ErrNumber / ErrDescription.</summary>
public class BOSet : ESBaseObj
{
    protected CESTypeConnState ConnState;
    protected string ConnDb = "";
    protected IDBAccessor Dba;

    /// <summary>db: another database to work in (empty: state.db, else the system database); extra is not used.</summary>
    public void Connect(CESTypeConnState state, string db = "", string extra = "")
    {
        ConnState = state;
        ConnDb = db ?? "";
        Dba = new cDBAccessorCreator().CreateAccessor(state, db);
        SetErr(0, "");
    }

    protected DBMSTypes DbmsType
    {
        get { return ConnState == null ? DBMSTypes.mysql : ConnState.dbmsType; }
    }

    /// <summary>Rows of sql with parameters p (e.g. "... WHERE id = @id", new cESParams().Add("id", 1)); null on failure.</summary>
    protected IESRecordset Query(string sql, cESParams p = null, IDBAccessor dba = null)
    {
        dba = dba ?? Dba;
        if (dba == null)
        {
            SetErr(-1, "not connected");
            return null;
        }
        IESRecordset rs = dba.Query(sql, p);
        SetErr(dba.ErrNumber, dba.ErrDescription);
        return rs;
    }

    /// <summary>Runs a statement; rows affected, -1 on failure.</summary>
    protected int Execute(string sql, cESParams p = null, IDBAccessor dba = null)
    {
        dba = dba ?? Dba;
        if (dba == null)
        {
            SetErr(-1, "not connected");
            return -1;
        }
        int n = dba.Execute(sql, p);
        SetErr(dba.ErrNumber, dba.ErrDescription);
        return n;
    }

    /// <summary>An accessor on the system database, whatever database this repository is connected to.</summary>
    protected IDBAccessor SysDba()
    {
        return new cDBAccessorCreator().CreateAccessor(ConnState, ConnState == null ? "" : ConnState.sysDb);
    }

    /// <summary>A new accessor on the same database with a transaction begun (end it with CommitTrans or RollbackTrans); null on failure.</summary>
    protected IDBAccessor BeginTrans()
    {
        IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(ConnState, ConnDb);
        bool ok = dba.BeginTrans();
        SetErr(dba.ErrNumber, dba.ErrDescription);
        return ok ? dba : null;
    }

    /// <summary>Ends a transaction from BeginTrans: commits it when ok, else rolls it back; whether it was committed.</summary>
    protected bool EndTrans(IDBAccessor dba, bool ok)
    {
        if (!ok)
        {
            dba.RollbackTrans();
            return false;
        }
        if (dba.CommitTrans()) return true;
        SetErr(dba.ErrNumber, dba.ErrDescription);
        return false;
    }

    /// <summary>Records an exception as the error and returns result (for work outside Query/Execute, such as files).</summary>
    protected T Fail<T>(Exception ex, T result)
    {
        SetErr(-1, ex.Message);
        return result;
    }

    /// <summary>sql (which must end with its ORDER BY) limited to page pageIndex (1-based) of pageSize rows; unchanged when pageSize &lt;= 0.</summary>
    protected string PageSql(string sql, int pageSize, int pageIndex)
    {
        if (pageSize <= 0) return sql;
        int skip = (Math.Max(pageIndex, 1) - 1) * pageSize;
        if (DbmsType == DBMSTypes.mssql || DbmsType == DBMSTypes.MSDE) return sql + " OFFSET " + skip + " ROWS FETCH NEXT " + pageSize + " ROWS ONLY";
        return sql + " LIMIT " + pageSize + " OFFSET " + skip;
    }

    /// <summary>The filter clause " AND column &gt;= @start AND column &lt; @end" for start up to the whole day of end (DateTime.MinValue: no bound on that side), its parameters added to p.</summary>
    protected static string DayRange(string column, DateTime start, DateTime end, cESParams p)
    {
        string w = "";
        if (start != DateTime.MinValue)
        {
            w += " AND " + column + " >= @start";
            p.Add("start", start);
        }
        if (end != DateTime.MinValue)
        {
            w += " AND " + column + " < @end";
            p.Add("end", end.Date.AddDays(1));
        }
        return w;
    }
}
