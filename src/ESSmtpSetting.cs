/// <summary>SMTP settings of the mail service (ESSysSettingRepo.GetSmtp / SetSmtp). SmtpAuth: 0 none, 1 PLAIN, 2 LOGIN.</summary>
public class ESSmtpSetting
{
    public bool UseSmtp;
    public string SmtpServer = "";
    public int SmtpPort;
    public int SmtpAuth;
    public bool UseSSL;
    public string EmailAddress = "";
    public string EmailAccount = "";
    public string EmailPassword = "";
    public string NickName = "";
    /// <summary>Most mails sent in one run.</summary>
    public int SmtpMaxNum;
}
