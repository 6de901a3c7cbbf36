using System;
using System.IO;
using CLDBCommon;
using Xunit;

[Collection("db")]
public class AppsTests
{
    [Fact]
    public void ScratchBackupRestore()
    {
        CESTypeConnState state = TestDb.Connect();
        string db = "apps_t_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(state);
        cESApplication app = new cESApplication { AppName = db, Alias = db, Db = db };
        Assert.True(repo.Create(app, true), repo.ErrDescription);
        Assert.True(app.AppId > 0);
        ESHomeRepo home = new ESHomeRepo();
        home.Connect(state);
        Assert.True(home.SyncGlobalToApp(new ESHome { CompanyName = "A'b\\c\n一", AcctDay = 3 }, db), home.ErrDescription);
        string folder = Path.Combine(Path.GetTempPath(), db);
        ESBackUpRepo bk = new ESBackUpRepo();
        bk.Connect(state);
        string r = "";
        Assert.True(bk.BackupApps(0, app.AppId.ToString(), folder, ref r, ""), bk.ErrDescription);
        string file = Directory.GetFiles(folder)[0];
        Console.WriteLine(File.ReadAllText(file));
        Assert.True(home.SyncGlobalToApp(new ESHome { CompanyName = "changed" }, db));
        cESRestore rs = new cESRestore();
        rs.Connect(state);
        Assert.True(rs.RestoreDB(app.AppId, file), rs.ErrDescription);
        ESHomeRepo h2 = new ESHomeRepo();
        h2.Connect(state, db);
        Assert.Equal("A'b\\c\n一", h2.GetOne(false, false).CompanyName);
        TestDb.Exec("DROP DATABASE " + db);
    }
}
