using System;

/// <summary>A user's session in an application (a row of es_session).</summary>
public class ESSession
{
    public string Id { get; set; }
    public string Db { get; set; }
    public string AppName { get; set; }
    public string UserName { get; set; }
    public DateTime BeginTime { get; set; }
    public DateTime LastActTime { get; set; }
    public string LoginTypeDesc { get; set; }
    public string Computer { get; set; }
    public string Ip { get; set; }
    public string ServerName { get; set; }
}
