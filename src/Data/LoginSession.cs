using System;
using CLDBCommon;

/// <summary>Ends users' sessions. Sessions are kept in the system database (es_session), whatever database the caller connects to.</summary>
public class LoginSession : BOSet
{
    /// <summary>Ends the open session sesId (its end time becomes now); user is not used. False on a database error.</summary>
    public bool TerminateSession(string sesId, string user)
    {
        using (IDBAccessor dba = SysDba())
        {
            return Execute("UPDATE es_session SET end_time = @now WHERE id = @id AND end_time IS NULL", new cESParams().Add("now", DateTime.Now).Add("id", sesId), dba) >= 0;
        }
    }
}
