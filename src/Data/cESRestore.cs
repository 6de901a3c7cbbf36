using System;
using System.IO;
using System.Text;
using CLDBCommon;

/// <summary>Restores an application from its backup (ESBackUpRepo).</summary>
public class cESRestore : BOSet
{
    /// <summary>Runs the backup script file on the application's database, in batches of whole statements (one statement a line, ending with ";") on one connection.</summary>
    public bool RestoreDB(int appId, string file)
    {
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnDb);
        string db = apps.GetDBNameByAppId(appId);
        if (apps.ErrNumber != 0)
        {
            SetErr(apps.ErrNumber, apps.ErrDescription);
            return false;
        }
        string[] lines;
        try
        {
            lines = File.ReadAllLines(file, Encoding.UTF8);
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(ConnState, db))
        {
            if (!dba.BeginTrans())
            {
                SetErr(dba.ErrNumber, dba.ErrDescription);
                return false;
            }
            StringBuilder batch = new StringBuilder();
            for (int i = 0; i < lines.Length; i++)
            {
                batch.Append(lines[i]).Append('\n');
                if (i < lines.Length - 1 && (batch.Length < 1000000 || !lines[i].EndsWith(";"))) continue;
                if (Execute(batch.ToString(), null, dba) < 0) return false;
                batch.Clear();
            }
            if (dba.CommitTrans()) return true;
            SetErr(dba.ErrNumber, dba.ErrDescription);
            return false;
        }
    }
}
