using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using CLDBCommon;

/// <summary>The mail queue (table es_mail_q: state 0 waiting, 1 sent, 2 failed) and the SMTP connection test.</summary>
public class ESMailQ : BOSet
{
    private const string Columns = "SELECT id, mail_from, mail_to, subject, create_time, send_time, state, err_desc FROM es_mail_q";

    /// <summary>One page (1-based pageIndex; all rows when pageSize &lt;= 0) of the mails in state (total: all) matching filter, of application appId (0: all), newest first; total gets their number. keyword and userId are not used. null on failure.</summary>
    public IESRecordset GetAll(CESType_mailFilter filter, ref int total, CESEnum_mailState state, int appId, int pageSize, int pageIndex, string keyword, int userId)
    {
        cESParams p = new cESParams();
        string where = Where(filter, state, appId, p);
        IESRecordset count = Query("SELECT COUNT(*) FROM es_mail_q" + where, p);
        if (count == null) return null;
        total = count.get_fieldsInt(0, 0);
        return Query(PageSql(Columns + where + " ORDER BY id DESC", pageSize, pageIndex), p);
    }

    /// <summary>Every mail of application appId (0: all), newest first; null on failure.</summary>
    public IESRecordset GetAllMail(int appId)
    {
        cESParams p = new cESParams();
        return Query(Columns + Where(null, CESEnum_mailState.total, appId, p) + " ORDER BY id DESC", p);
    }

    /// <summary>Deletes the waiting mails whose ids are in the comma-separated list.</summary>
    public bool DeleteMailWait(string ids)
    {
        return DeleteIds(ids, "state = 0");
    }

    /// <summary>Deletes the sent or failed mails whose ids are in the comma-separated list.</summary>
    public bool DeleteMailSend(string ids)
    {
        return DeleteIds(ids, "state IN (1, 2)");
    }

    public bool ClearMailWait()
    {
        return Execute("DELETE FROM es_mail_q WHERE state = 0") >= 0;
    }

    /// <summary>Deletes the mails in state (1 sent, 2 failed) of application appId (0: all).</summary>
    public bool ClearSent(int appId, int state)
    {
        cESParams p = new cESParams();
        return Execute("DELETE FROM es_mail_q" + Where(null, (CESEnum_mailState)state, appId, p), p) >= 0;
    }

    /// <summary>Deletes the mails in filter.state matching the filter.</summary>
    public bool DeleteByFilter(CESType_mailFilter filter)
    {
        cESParams p = new cESParams();
        return Execute("DELETE FROM es_mail_q" + Where(filter, filter.state, 0, p), p) >= 0;
    }

    /// <summary>Speaks SMTP to the server of setting: greeting, EHLO, STARTTLS when UseSSL, AUTH PLAIN (1) or LOGIN (2) with the account, QUIT. False with the server's answer or the socket error in ErrDescription.</summary>
    public bool TestConnect(ESSmtpSetting setting)
    {
        try
        {
            using (TcpClient client = new TcpClient())
            {
                client.ReceiveTimeout = client.SendTimeout = 10000;
                client.Connect(setting.SmtpServer, setting.SmtpPort);
                Stream stream = client.GetStream();
                bool ok = Reply(stream, null, "220") && Reply(stream, "EHLO localhost", "250");
                if (ok && setting.UseSSL)
                {
                    ok = Reply(stream, "STARTTLS", "220");
                    if (ok)
                    {
                        SslStream ssl = new SslStream(stream);
                        ssl.AuthenticateAsClient(setting.SmtpServer);
                        stream = ssl;
                        ok = Reply(stream, "EHLO localhost", "250");
                    }
                }
                string account = setting.EmailAccount ?? "", password = setting.EmailPassword ?? "";
                if (ok && setting.SmtpAuth == 1) ok = Reply(stream, "AUTH PLAIN " + Base64("\0" + account + "\0" + password), "235");
                if (ok && setting.SmtpAuth == 2) ok = Reply(stream, "AUTH LOGIN", "334") && Reply(stream, Base64(account), "334") && Reply(stream, Base64(password), "235");
                if (!ok) return false;
                Reply(stream, "QUIT", "221");
                SetErr(0, "");
                return true;
            }
        }
        catch (Exception ex)
        {
            SetErr(ex is SocketException ? ((SocketException)ex).ErrorCode : -1, ex.Message);
            return false;
        }
    }

    /// <summary>Sends line (if any) and reads the reply, with its continuation lines; true when it starts with code.</summary>
    private bool Reply(Stream stream, string line, string code)
    {
        if (line != null)
        {
            byte[] b = Encoding.ASCII.GetBytes(line + "\r\n");
            stream.Write(b, 0, b.Length);
        }
        string reply;
        do
        {
            StringBuilder sb = new StringBuilder();
            for (int c = stream.ReadByte(); c >= 0 && c != '\n'; c = stream.ReadByte()) sb.Append((char)c);
            reply = sb.ToString().TrimEnd('\r');
        } while (reply.Length > 3 && reply[3] == '-');
        bool ok = reply.StartsWith(code);
        SetErr(ok ? 0 : -1, ok ? "" : (reply.Length == 0 ? "no reply" : reply));
        return ok;
    }

    private static string Base64(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    private bool DeleteIds(string ids, string stateCondition)
    {
        cESParams p = new cESParams();
        string list = "";
        foreach (string id in (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int n;
            if (!int.TryParse(id.Trim(), out n)) continue;
            list += (list.Length == 0 ? "@i" : ", @i") + p.Count;
            p.Add("i" + p.Count, n);
        }
        if (list.Length == 0) return true;
        return Execute("DELETE FROM es_mail_q WHERE " + stateCondition + " AND id IN (" + list + ")", p) >= 0;
    }

    private static string Where(CESType_mailFilter f, CESEnum_mailState state, int appId, cESParams p)
    {
        string w = "";
        if (state != CESEnum_mailState.total)
        {
            w += " AND state = @state";
            p.Add("state", (int)state);
        }
        if (appId != 0)
        {
            w += " AND app_id = @app";
            p.Add("app", appId);
        }
        if (f != null)
        {
            w += DayRange("create_time", f.startDate.Date, f.endDate, p);
            if (!string.IsNullOrEmpty(f.mailTo))
            {
                w += " AND mail_to LIKE @to";
                p.Add("to", "%" + f.mailTo + "%");
            }
            if (!string.IsNullOrEmpty(f.subject))
            {
                w += " AND subject LIKE @subject";
                p.Add("subject", "%" + f.subject + "%");
            }
            if (!string.IsNullOrEmpty(f.body))
            {
                w += " AND body LIKE @body";
                p.Add("body", "%" + f.body + "%");
            }
        }
        return w.Length == 0 ? "" : " WHERE" + w.Substring(4);
    }
}
