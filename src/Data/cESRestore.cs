using System;
using System.IO;
using System.Text;
using System.Xml;
using ClESNfs;
using CLDBCommon;

/// <summary>Restores an application from its backup (ESBackUpRepo) and records where its file-server folders were put back.</summary>
public class cESRestore : BOSet
{
    /// <summary>Runs the backup script file on the application's database, in batches of whole statements (one statement a line, ending with ";") on one connection.</summary>
    public bool RestoreDB(int appId, string file)
    {
        string db = AppDb(appId);
        if (db == null) return false;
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
            return EndTrans(dba, true);
        }
    }

    /// <summary>Compares the application's file-server folders (UseFor 1) with the Folder elements of folder\NFSFolders.xml in a backup:
    /// message lists the folders the file lacks ("" when none). False when the file or the database cannot be read.</summary>
    public bool CompareDBwithXML(int appId, string folder, ref string message)
    {
        cNFSFolders list = Folders(appId);
        if (list == null) return false;
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.Load(Path.Combine(folder, "NFSFolders.xml"));
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
        message = "";
        foreach (cNFSFolder f in list)
        {
            if (f.UseFor != 1) continue;
            bool found = false;
            foreach (XmlElement e in doc.GetElementsByTagName("Folder")) found |= e.GetAttribute("ServerIp") == f.Ip && e.GetAttribute("FolderName") == f.FolderName;
            if (!found) message += f.ServerName + "\\" + f.FolderName + " ";
        }
        message = message.Trim();
        return true;
    }

    /// <summary>Whether the folder toPath exists on the file server at ip:port; err gets the file service's error.</summary>
    public bool CheckFolders(int appId, string ip, string port, string user, string pwd, string folderName, string toPath, ref string err)
    {
        NFSCmd.GetNFSCmd(ConnState);
        int p;
        int.TryParse(port, out p);
        bool ok = NFSCmd.g_oNFSCmd.Dir(ip, p, user, pwd, toPath) != "";
        err = NFSCmd.g_oNFSCmd.ErrDesc;
        return ok;
    }

    /// <summary>Records in the application's database that its folder folderName of serverName now lies at toPath on the server at ip.</summary>
    public bool ChangeDBAfterRestoreNFSFiles(int appId, string serverName, string ip, string user, string pwd, string folderName, string toPath)
    {
        string db = AppDb(appId);
        if (db == null) return false;
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(ConnState, db))
        {
            return Execute("UPDATE es_nfs_folder SET ip = @ip, path = @path WHERE server_name = @server AND folder_name = @folder",
                new cESParams().Add("ip", ip).Add("path", toPath).Add("server", serverName).Add("folder", folderName), dba) >= 0;
        }
    }

    /// <summary>The database of the application, null (and the error) when it cannot be read.</summary>
    private string AppDb(int appId)
    {
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnDb);
        string db = apps.GetDBNameByAppId(appId);
        SetErr(apps.ErrNumber, apps.ErrDescription);
        return apps.ErrNumber == 0 ? db : null;
    }

    private cNFSFolders Folders(int appId)
    {
        string db = AppDb(appId);
        if (db == null) return null;
        NFSFolderRepo repo = new NFSFolderRepo();
        repo.Connect(ConnState, db);
        cNFSFolders list = repo.GetAll(new CESType_FolderFilter());
        SetErr(repo.ErrNumber, repo.ErrDescription);
        return list;
    }
}
