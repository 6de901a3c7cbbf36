/*
 * Loads and stores the sync configuration of an application database across four tables, and
 * refreshes sub databases from their main sync server. GetOne reads the setting joined to its
 * distribution server, then its sub servers, then its scopes grouped by sub-server id. Save writes
 * the distribution server first, so its id can go into the setting row, then the setting and the
 * sub-server numbers, all in one transaction. CreateSyncInfo replaces the scope rows in a separate
 * transaction. RefreshSyncInfo runs GetOne, Ask, Save and CreateSyncInfo for each sub database in
 * use. The schedule is stored as the XmlSerializer form of ESSchedule.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using CLDBCommon;
using ESSync;

/// <summary>Sync settings (es_sync_setting), distribution servers (es_dist_server), the sub servers a main database knows (es_sync_sub_server) and the subscribed scopes (es_subscribe_scope).</summary>
public class ESSyncSettingRepo : BOSet
{
    /// <summary>
    /// The LEFT JOIN keeps the setting row even when no distribution server matches its
    /// dist_server_id. The distribution-server columns share names with DistServerSql, so
    /// ReadDistServer can read rows from either query.
    /// </summary>
    private const string SettingSql = "SELECT s.sync_id, s.db, s.use_sync, s.sync_role, s.listen_port, s.main_server_ip, s.main_server_port, s.sub_server_name, s.sub_server_no, s.schedule, "
        + "d.dist_server_id, d.dist_server_name, d.dist_server_ip, d.dist_server_port, d.win_login, d.win_pwd, d.root_path FROM es_sync_setting s LEFT JOIN es_dist_server d ON d.dist_server_id = s.dist_server_id WHERE s.db = @db";

    private const string DistServerSql = "SELECT dist_server_id, dist_server_name, dist_server_ip, dist_server_port, win_login, win_pwd, root_path FROM es_dist_server";

    /// <summary>The setting of an application database with its sub servers and scopes; null when none is stored or on failure.</summary>
    public ESSyncSetting GetOne(string db)
    {
        // Only the first row is read. A missing setting and a failed query both yield null.
        IESRecordset rs = Query(SettingSql, new cESParams().Add("db", db));
        if (rs == null || rs.rowCount == 0) return null;
        // An empty schedule column gives a default ESSchedule; any other text must be valid
        // XmlSerializer output, or deserialization throws.
        ESSyncSetting s = new ESSyncSetting
        {
            SyncId = rs.get_fieldsInt("sync_id", 0), DB = rs.get_fieldsText("db", ""), UseSync = rs.get_fieldsInt("use_sync", 0) != 0,
            SyncRole = (CESEnum_SyncRole)rs.get_fieldsInt("sync_role", 0), ListenPort = rs.get_fieldsInt("listen_port", 0),
            MainServerIp = rs.get_fieldsText("main_server_ip", ""), MainServerPort = rs.get_fieldsInt("main_server_port", 0),
            SubServerName = rs.get_fieldsText("sub_server_name", ""), SubServerNo = rs.get_fieldsText("sub_server_no", ""), DistServer = ReadDistServer(rs),
            Schedule = rs.get_fieldsText("schedule", "") == "" ? new ESSchedule() : (ESSchedule)new XmlSerializer(typeof(ESSchedule)).Deserialize(new StringReader(rs.get_fieldsText("schedule", ""))),
        };
        // Taken from the joined row, so it matches the server actually loaded.
        s.DistServerId = s.DistServer.DistServerId;
        cESParams p = new cESParams().Add("id", s.SyncId);
        // A failed query here discards the whole setting and returns null, not a partial one.
        rs = Query("SELECT sub_server_id, sub_server_no, sub_server_name FROM es_sync_sub_server WHERE sync_id = @id ORDER BY sub_server_id", p);
        if (rs == null) return null;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
            s.SubServers.Add(new ESSyncSubServer { SubServerId = rs.get_fieldsInt(0, 0), SubServerNo = rs.get_fieldsText(1, ""), SubServerName = rs.get_fieldsText(2, "") });
        rs = Query("SELECT ss_id, sub_server_id, rt_id, rt_name, filter_spec, filter_desc, direction FROM es_subscribe_scope WHERE sync_id = @id ORDER BY ss_id", p);
        if (rs == null) return null;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            // The key is sub_server_id, where 0 holds this sub database's own scopes. The
            // ESSyncScopes indexer returns null for an absent key, so each list is created when
            // its first row arrives. Ordering by ss_id keeps each list in insertion order.
            int key = rs.get_fieldsInt(1, 0);
            if (s.Scopes[key] == null) s.Scopes[key] = new ESSubscribeScopes();
            s.Scopes[key].Add(new ESSubscribeScope
            {
                SsId = rs.get_fieldsInt(0, 0), SyncId = s.SyncId, SubServerId = key, RtId = rs.get_fieldsText(2, ""), RtName = rs.get_fieldsText(3, ""),
                FilterSpec = rs.get_fieldsText(4, ""), FilterDesc = rs.get_fieldsText(5, ""), Direction = (CESEnum_SyncDirection)rs.get_fieldsInt(6, 0),
            });
        }
        return s;
    }

    /// <summary>Stores the setting and its distribution server (a new one when its id is 0), and the numbers of the sub servers it lists. Sub servers are added only by the main sync server.</summary>
    public bool Save(ESSyncSetting s)
    {
        // Every write below goes through dba. EndTrans receives the combined ok flag, and its
        // result is what Save returns.
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        // SaveDistServer must run first, because it sets s.DistServerId, which SaveSetting then
        // writes into the setting row. For a new setting, SaveSetting also assigns s.SyncId before
        // the loop below uses it.
        bool ok = SaveDistServer(s, dba) && SaveSetting(s, dba);
        foreach (ESSyncSubServer sub in s.SubServers)
        {
            // Only sub_server_no is updated; no sub-server row is inserted here. An id that
            // matches no row affects zero rows, which still counts as success.
            if (!ok) break;
            ok = Execute("UPDATE es_sync_sub_server SET sub_server_no = @no WHERE sub_server_id = @id AND sync_id = @sid",
                new cESParams().Add("no", sub.SubServerNo).Add("id", sub.SubServerId).Add("sid", s.SyncId), dba) >= 0;
        }
        return EndTrans(dba, ok);
    }

    /// <summary>Deletes a setting with its sub servers and scopes.</summary>
    public bool Delete(int syncId)
    {
        // Scopes are deleted first, then sub servers, then the setting itself, all keyed by
        // sync_id. The && chain stops at the first failing statement.
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        cESParams p = new cESParams().Add("id", syncId);
        bool ok = Execute("DELETE FROM es_subscribe_scope WHERE sync_id = @id", p, dba) >= 0
            && Execute("DELETE FROM es_sync_sub_server WHERE sync_id = @id", p, dba) >= 0
            && Execute("DELETE FROM es_sync_setting WHERE sync_id = @id", p, dba) >= 0;
        return EndTrans(dba, ok);
    }

    /// <summary>Turns sync off for a setting, keeping the rest of it.</summary>
    public bool StopUseSync(int syncId)
    {
        // Zero rows affected, such as an unknown id, still returns true.
        return Execute("UPDATE es_sync_setting SET use_sync = 0 WHERE sync_id = @id", new cESParams().Add("id", syncId)) >= 0;
    }

    /// <summary>All distribution servers by name; null on failure.</summary>
    public ESDistServers GetDistServers()
    {
        // Ordered by name, which is the key ESDistServers.Item(string) looks up.
        IESRecordset rs = Query(DistServerSql + " ORDER BY dist_server_name");
        if (rs == null) return null;
        ESDistServers list = new ESDistServers();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) list.Add(ReadDistServer(rs));
        return list;
    }

    /// <summary>Whether a distribution server of that name is stored; if so it is read into ds.</summary>
    public bool DistServerExists(string name, ref ESDistServer ds)
    {
        // ds is overwritten only when a row is found. If several servers share the name, the first
        // row is used.
        IESRecordset rs = Query(DistServerSql + " WHERE dist_server_name = @n", new cESParams().Add("n", name));
        if (rs == null || rs.rowCount == 0) return false;
        ds = ReadDistServer(rs);
        return true;
    }

    /// <summary>Writes the subscriptions of a saved setting: its scope rows are replaced by s.Scopes. oldDs (the distribution server before the save) is not needed for that.</summary>
    public void CreateSyncInfo(ESSyncSetting s, ESDistServer oldDs)
    {
        IDBAccessor dba = BeginTrans();
        if (dba == null) return;
        // Every scope row of the setting is deleted, for all sub servers, and rewritten from
        // s.Scopes. A key missing from the dictionary therefore loses its scopes.
        bool ok = Execute("DELETE FROM es_subscribe_scope WHERE sync_id = @id", new cESParams().Add("id", s.SyncId), dba) >= 0;
        foreach (int key in s.Scopes.Keys)
        {
            foreach (ESSubscribeScope sc in s.Scopes[key])
            {
                // After a failure, break only leaves the inner loop, but each later key's loop
                // breaks at once as well. An insert must affect at least one row to count as
                // success.
                if (!ok) break;
                ok = Execute("INSERT INTO es_subscribe_scope (sync_id, sub_server_id, rt_id, rt_name, filter_spec, filter_desc, direction) VALUES (@sid, @sub, @rt, @name, @spec, @desc, @dir)",
                    new cESParams().Add("sid", s.SyncId).Add("sub", key).Add("rt", sc.RtId).Add("name", sc.RtName).Add("spec", sc.FilterSpec ?? "").Add("desc", sc.FilterDesc ?? "").Add("dir", sc.Direction), dba) > 0;
                // The new row's id, the setting id and the dictionary key are written back, so the
                // in-memory scopes match the stored rows.
                sc.SsId = (int)dba.LastInsertId;
                sc.SyncId = s.SyncId;
                sc.SubServerId = key;
            }
        }
        // The method returns nothing; RefreshSyncInfo checks ErrNumber afterwards to detect a
        // failure.
        EndTrans(dba, ok);
    }

    /// <summary>Deletes sub servers and their scopes; ids joined with "@".</summary>
    public bool DeleteSubServer(string ids)
    {
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        bool ok = true;
        // For example, "3@7@" yields ids 3 and 7, with empty parts skipped. Once ok is false, the
        // && chain skips the deletes for the remaining ids.
        foreach (string id in ids.Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
        {
            cESParams p = new cESParams().Add("id", int.Parse(id));
            ok = ok && Execute("DELETE FROM es_subscribe_scope WHERE sub_server_id = @id", p, dba) >= 0
                && Execute("DELETE FROM es_sync_sub_server WHERE sub_server_id = @id", p, dba) >= 0;
        }
        return EndTrans(dba, ok);
    }

    /// <summary>For each sub database in use, asks its main sync server again (ConnDB with its name) and stores what it answers: the number the main server gave it, the distribution server and its scopes (key 0).</summary>
    public bool RefreshSyncInfo()
    {
        // Only sub-role settings with sync turned on are refreshed. Any failure returns false at
        // once, and databases already refreshed keep their new values.
        IESRecordset rs = Query("SELECT db FROM es_sync_setting WHERE sync_role = @r AND use_sync = 1", new cESParams().Add("r", CESEnum_SyncRole.SyncSrv));
        if (rs == null) return false;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            ESSyncSetting s = GetOne(rs.get_fieldsText(0, ""));
            if (s == null) return false;
            SyncMsg reply = Ask(s.MainServerIp, s.MainServerPort, new SyncMsg { Op = CESEnum_Syncop.ConnDB, Db = s.DB, SubServerName = s.SubServerName });
            if (reply == null) return false;
            // A non-empty Err in the reply means the main server refused the request; its text
            // becomes this object's error.
            if (reply.Err != "")
            {
                SetErr(-1, reply.Err);
                return false;
            }
            ESDistServer ds = null;
            // The distribution server is matched by name. A stored one lends its id, so Save
            // updates that row; otherwise id 0 makes Save insert a new one.
            reply.DistServer.DistServerId = DistServerExists(reply.DistServer.DistServerName, ref ds) ? ds.DistServerId : 0;
            s.DistServer = reply.DistServer;
            s.SubServerNo = reply.SubServerNo;
            // An empty reply removes key 0, so CreateSyncInfo writes no own scopes. Other keys
            // loaded by GetOne are written back unchanged.
            s.Scopes[0] = reply.Scopes.Count == 0 ? null : reply.Scopes;
            if (!Save(s)) return false;
            CreateSyncInfo(s, null);
            // CreateSyncInfo reports failure only through the error state, which is why ErrNumber
            // is checked here.
            if (ErrNumber != 0) return false;
        }
        return true;
    }

    /// <summary>Sends a message to a main sync server and reads its answer; null (with the error set) when it cannot be reached.</summary>
    private SyncMsg Ask(string host, int port, SyncMsg msg)
    {
        try
        {
            using (TcpClient client = new TcpClient())
            {
                // The connect may take up to 3 s, and each read up to 10 s. A timeout becomes an
                // exception handled by the catch below.
                if (!client.ConnectAsync(host, port).Wait(3000)) throw new TimeoutException(host + ":" + port);
                NetworkStream ns = client.GetStream();
                ns.ReadTimeout = 10000;
                // The message is sent without a length prefix; the reply's end is recognised only
                // by its closing tag.
                byte[] data = Encoding.UTF8.GetBytes(msg.ToXml());
                ns.Write(data, 0, data.Length);
                MemoryStream got = new MemoryStream();
                byte[] buf = new byte[65536];
                string text = "";
                // The full buffer is decoded again after every read, so a multi-byte UTF-8
                // character split across reads is decoded correctly once complete. A read of 0
                // bytes means the peer closed before "</Msg>" arrived.
                while (text.IndexOf("</Msg>", StringComparison.Ordinal) < 0)
                {
                    int n = ns.Read(buf, 0, buf.Length);
                    if (n == 0) throw new IOException(host + ":" + port);
                    got.Write(buf, 0, n);
                    text = Encoding.UTF8.GetString(got.ToArray());
                }
                SyncMsg reply = new SyncMsg();
                // Anything before "<Msg>" is skipped, and FromXml drops anything after "</Msg>".
                // If "<Msg>" is absent, Substring(-1) throws, and the catch below handles it.
                reply.FromXml(text.Substring(text.IndexOf("<Msg>", StringComparison.Ordinal)));
                return reply;
            }
        }
        catch (Exception ex)
        {
            // GetBaseException unwraps the AggregateException that Wait raises for a failed
            // ConnectAsync, so the innermost socket error reaches Fail.
            return Fail(ex.GetBaseException(), (SyncMsg)null);
        }
    }

    private bool SaveDistServer(ESSyncSetting s, IDBAccessor dba)
    {
        ESDistServer d = s.DistServer;
        // An unnamed distribution server means none: the setting stores id 0, and no
        // es_dist_server row is written.
        if (string.IsNullOrEmpty(d.DistServerName))
        {
            s.DistServerId = 0;
            return true;
        }
        cESParams p = new cESParams().Add("id", d.DistServerId).Add("name", d.DistServerName).Add("ip", d.DistServerIp ?? "").Add("port", d.DistServerPort)
            .Add("login", d.WinLogin ?? "").Add("pwd", d.WinPwd ?? "").Add("path", d.RootPath ?? "");
        if (d.DistServerId != 0)
        {
            // Updating an id that no longer exists affects zero rows and still counts as success.
            if (Execute("UPDATE es_dist_server SET dist_server_name = @name, dist_server_ip = @ip, dist_server_port = @port, win_login = @login, win_pwd = @pwd, root_path = @path WHERE dist_server_id = @id", p, dba) < 0) return false;
        }
        else
        {
            if (Execute("INSERT INTO es_dist_server (dist_server_name, dist_server_ip, dist_server_port, win_login, win_pwd, root_path) VALUES (@name, @ip, @port, @login, @pwd, @path)", p, dba) < 0) return false;
            // The generated id is stored in both the server object and, below, the setting.
            d.DistServerId = (int)dba.LastInsertId;
        }
        s.DistServerId = d.DistServerId;
        return true;
    }

    private bool SaveSetting(ESSyncSetting s, IDBAccessor dba)
    {
        // One parameter set serves both the update and the insert; the insert does not use @id.
        // Null strings are stored as "".
        cESParams p = new cESParams().Add("id", s.SyncId).Add("db", s.DB).Add("use", s.UseSync ? 1 : 0).Add("role", s.SyncRole).Add("port", s.ListenPort)
            .Add("mip", s.MainServerIp ?? "").Add("mport", s.MainServerPort).Add("sname", s.SubServerName ?? "").Add("sno", s.SubServerNo ?? "").Add("ds", s.DistServerId).Add("sch", ScheduleXml(s.Schedule));
        // SyncId 0 marks a setting not yet stored: it is inserted, and the generated id is written
        // back to s.
        if (s.SyncId != 0)
            return Execute("UPDATE es_sync_setting SET db = @db, use_sync = @use, sync_role = @role, listen_port = @port, main_server_ip = @mip, main_server_port = @mport, "
                + "sub_server_name = @sname, sub_server_no = @sno, dist_server_id = @ds, schedule = @sch WHERE sync_id = @id", p, dba) >= 0;
        if (Execute("INSERT INTO es_sync_setting (db, use_sync, sync_role, listen_port, main_server_ip, main_server_port, sub_server_name, sub_server_no, dist_server_id, schedule) "
            + "VALUES (@db, @use, @role, @port, @mip, @mport, @sname, @sno, @ds, @sch)", p, dba) < 0) return false;
        s.SyncId = (int)dba.LastInsertId;
        return true;
    }

    /// <summary>The schedule as stored in es_sync_setting.schedule (XML of its fields).</summary>
    private static string ScheduleXml(ESSchedule schedule)
    {
        StringWriter w = new StringWriter();
        // This is the inverse of the deserialization in GetOne; a null schedule is stored as a
        // default one.
        new XmlSerializer(typeof(ESSchedule)).Serialize(w, schedule ?? new ESSchedule());
        return w.ToString();
    }

    /// <summary>
    /// Reads the current row by column name, so it serves both SettingSql and DistServerSql
    /// results.
    /// </summary>
    private static ESDistServer ReadDistServer(IESRecordset rs)
    {
        return new ESDistServer
        {
            DistServerId = rs.get_fieldsInt("dist_server_id", 0), DistServerName = rs.get_fieldsText("dist_server_name", ""), DistServerIp = rs.get_fieldsText("dist_server_ip", ""),
            DistServerPort = rs.get_fieldsInt("dist_server_port", 0), WinLogin = rs.get_fieldsText("win_login", ""), WinPwd = rs.get_fieldsText("win_pwd", ""), RootPath = rs.get_fieldsText("root_path", ""),
        };
    }
}
