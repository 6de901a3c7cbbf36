using System;
using CLDBCommon;

/// <summary>Users' sessions (table es_session): the open ones, and all of them as the login log. A session is open while end_time is NULL.</summary>
public class ESSessionRepo : BOSet
{
    /// <summary>The open sessions of an application (all applications when appId is 0), newest first. Errors in ErrNumber.</summary>
    public ESSessions GetList(int appId)
    {
        return Read(appId, " AND end_time IS NULL");
    }

    /// <summary>Every session, open or ended, of an application (all when appId is 0), newest first: the login log.</summary>
    public ESSessions GetLog(int appId)
    {
        return Read(appId, "");
    }

    private ESSessions Read(int appId, string cond)
    {
        ESSessions list = new ESSessions();
        IESRecordset rs = Query("SELECT id, db, app_name, user_name, begin_time, last_act_time, login_type, computer, ip, server_name FROM es_session WHERE (@app = 0 OR app_id = @app)" + cond + " ORDER BY begin_time DESC, id",
            new cESParams().Add("app", appId));
        if (rs == null) return list;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            list.Add(new ESSession
            {
                Id = rs.get_fieldsText("id", ""), Db = rs.get_fieldsText("db", ""), AppName = rs.get_fieldsText("app_name", ""), UserName = rs.get_fieldsText("user_name", ""),
                BeginTime = (DateTime)rs.get_fields("begin_time", DateTime.MinValue), LastActTime = (DateTime)rs.get_fields("last_act_time", DateTime.MinValue),
                LoginTypeDesc = rs.get_fieldsText("login_type", ""), Computer = rs.get_fieldsText("computer", ""), Ip = rs.get_fieldsText("ip", ""), ServerName = rs.get_fieldsText("server_name", ""),
            });
        }
        return list;
    }
}
