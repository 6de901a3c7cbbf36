using System;
using System.Collections.Generic;
using CLDBCommon;

/// <summary>Login statistics counted from the session rows (es_session): how many sessions were open when.</summary>
public class ESLoginStatsRepo : BOSet
{
    /// <summary>The sessions of an application (all when appId is 0) open now; 0 with ErrNumber set on failure.</summary>
    public int GetLoginNumber(int appId)
    {
        IESRecordset rs = Query("SELECT COUNT(*) FROM es_session WHERE (@app = 0 OR app_id = @app) AND end_time IS NULL", new cESParams().Add("app", appId));
        return rs == null ? 0 : rs.get_fieldsInt(0, 0);
    }

    /// <summary>For the day of date: the number of open sessions of an application (all when appId is 0) at the start of the day, then after each time a session began or ended; empty when none touched the day.</summary>
    public ESLoginStatses GetList(int appId, DateTime date)
    {
        ESLoginStatses list = new ESLoginStatses();
        DateTime from = date.Date, to = from.AddDays(1);
        IESRecordset rs = Query("SELECT begin_time, end_time FROM es_session WHERE (@app = 0 OR app_id = @app) AND begin_time < @to AND (end_time IS NULL OR end_time > @from)",
            new cESParams().Add("app", appId).Add("from", from).Add("to", to));
        if (rs == null || rs.rowCount == 0) return list;
        int open = 0;
        SortedDictionary<DateTime, int> changes = new SortedDictionary<DateTime, int>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            DateTime begin = (DateTime)rs.get_fields(0, from);
            object end = rs.get_fields(1, null);
            if (begin <= from) open++;
            else Change(changes, begin, 1);
            if (end != null && (DateTime)end < to) Change(changes, (DateTime)end, -1);
        }
        list.Add(new ESLoginStats { LogTime = from, SesNumber = open });
        foreach (KeyValuePair<DateTime, int> c in changes)
        {
            open += c.Value;
            list.Add(new ESLoginStats { LogTime = c.Key, SesNumber = open });
        }
        return list;
    }

    private static void Change(SortedDictionary<DateTime, int> changes, DateTime time, int delta)
    {
        int n;
        changes.TryGetValue(time, out n);
        changes[time] = n + delta;
    }
}
