/*
 * Calls the data layer directly against the test database. The tests check parameterised queries
 * and walking a recordset, and that a bad password or port is reported through ErrNumber and
 * ErrDescription instead of thrown. They also cover a round trip of the system settings, and
 * adding a system log item and finding it again by filter.
 */
using System;
using CLDBCommon;
using Xunit;

[Collection("db")]
public class DataLayerTests
{
    [Fact]
    public void QueryWithParametersWalksTheRecordsetToItsEnd()
    {
        // Only rows whose DicID starts with "t" are removed, so each rerun inserts the same two
        // matching rows.
        TestDb.Exec("DELETE FROM UDicValue WHERE DicID LIKE 't%'");
        // The 'u3' row does not match the filter. The two non-ASCII values check that parameters
        // carry such text intact.
        TestDb.Exec("INSERT INTO UDicValue (DicValue, DicID) VALUES (@a, 't1'), (@b, 't2'), ('x', 'u3')", new cESParams().Add("a", "一").Add("b", "二"));
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), TestDb.Name))
        {
            // The ORDER BY fixes the order t1, t2, so the concatenated text below has a known
            // order.
            IESRecordset rs = dba.Query("SELECT DicValue FROM UDicValue WHERE DicID LIKE @p ORDER BY DicID", new cESParams().Add("p", "t%"));
            Assert.Equal(2, rs.rowCount);
            string seen = "";
            // The second argument of get_fieldsText is the value returned when no field can be
            // read.
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) seen += rs.get_fieldsText("DicValue", "?");
            Assert.Equal("一二", seen);
            // Once the walk has reached eof, reading a field gives that default, "?", instead of a
            // value.
            Assert.Equal("?", rs.get_fieldsText("DicValue", "?"));
        }
    }

    [Fact]
    public void BadPasswordOrServerIsReportedNotThrown()
    {
        CESTypeConnState state = TestDb.Connect();
        state.dbPwd = "wrong";
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(state, TestDb.Name))
        {
            // With the wrong password, Query returns null instead of throwing, and it sets both
            // error members.
            Assert.Null(dba.Query("SELECT 1", new cESParams()));
            Assert.NotEqual(0, dba.ErrNumber);
            Assert.NotEqual("", dba.ErrDescription);
        }
        ESSysSettingRepo repo = new ESSysSettingRepo();
        state = TestDb.Connect();
        // Port 1 is used so the connection fails. GetOption is then expected to return null with a
        // nonzero ErrNumber.
        state.dbPort = 1;
        repo.Connect(state);
        Assert.Null(repo.GetOption(true));
        Assert.NotEqual(0, repo.ErrNumber);
        Assert.False(new DBAgent().CanConnect(DBMSTypes.mysql, "127.0.0.1", 3306, TestDb.Name, "sysadmin", "wrong", 0, EnumDriverType.Driver_ODBC, "", "", "", ""));
    }

    [Fact]
    public void SystemSettingIsSavedAndReadBack()
    {
        ESSysSettingRepo repo = new ESSysSettingRepo();
        repo.Connect(TestDb.Connect());
        cESSysSetting setting = repo.GetOption(true);
        setting.MaintainUser = true;
        setting.IpList = "127.0.0.1;10.0.0.0/8";
        // A new repository is used for the read-back, so the value comes from the database and not
        // from the object that was just saved.
        Assert.True(repo.SetOption(setting));
        ESSysSettingRepo again = new ESSysSettingRepo();
        again.Connect(TestDb.Connect());
        cESSysSetting read = again.GetOption(true);
        Assert.True(read.MaintainUser);
        Assert.Equal("127.0.0.1;10.0.0.0/8", read.IpList);
    }

    [Fact]
    public void SystemLogItemIsAddedAndFoundByFilter()
    {
        ESSysLogRepo repo = new ESSysLogRepo();
        repo.Connect(TestDb.Connect());
        // The GUID mark makes the filter match this item only, even with earlier log rows in the
        // table.
        string mark = "found-" + Guid.NewGuid().ToString("N");
        Assert.True(repo.Add(new ESLogItem("test", mark, CESEnum_AppNo.eSAdmin, CESEnum_LogType.ltOperate, "")));
        int total = 0;
        // The match count comes back through total.
        IESRecordset rs = repo.GetAll(new CESType_FilterSysLog { Desc = mark }, ref total, 10, 1, "");
        Assert.Equal(1, total);
        Assert.Equal(mark, rs.get_fieldsText("detail", ""));
    }
}
