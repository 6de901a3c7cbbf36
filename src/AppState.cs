/// <summary>Global state of the console (the data layer's part: the connection state and the ini settings).</summary>
public static partial class AppState
{
    public static CESTypeConnState ConnectionState = new CESTypeConnState();
    public static ServerIni ServerIniSettings = new ServerIni();
    /// <summary>The console's version, shown in the about and error windows.</summary>
    public static string ClientVersion = typeof(AppState).Assembly.GetName().Version.ToString();

    /// <summary>The same connection state under the names other forms use.</summary>
    public static CESTypeConnState CurrentSession { get { return ConnectionState; } }
    public static CESTypeConnState Primary { get { return ConnectionState; } }
    /// <summary>The system options, read again by the main window on every refresh.</summary>
    public static cESSysSetting SystemSetting;
    /// <summary>The language the console runs in (the main window sets it from the culture).</summary>
    public static AppMode ConnectionMode;
    /// <summary>Whether the server's own service (the one the services list shows first) is installed on this computer.</summary>
    public static bool ServerServiceExists { get { return ServiceHelper.ServiceExists(Module.fz<string>(2865200384u)); } }
    /// <summary>Whether the database server is this computer (set when the connection is saved).</summary>
    public static bool IsLocalDatabase;

    private static readonly System.Random random = new System.Random();

    /// <summary>A random text of letters and digits of the given length.</summary>
    public static string GenerateRandomToken(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        char[] token = new char[length];
        for (int i = 0; i < length; i++) token[i] = chars[random.Next(chars.Length)];
        return new string(token);
    }

    public static string SanitizeInput(string text)
    {
        return (text ?? "").Trim();
    }

    public static string NormalizeText(string text)
    {
        return (text ?? "").Trim();
    }

    public static bool IsInteger(string text)
    {
        int value;
        return int.TryParse(text, out value);
    }

    public static bool IsNumeric(string text)
    {
        double value;
        return double.TryParse(text, out value);
    }

    public static bool IsDigits(string text)
    {
        return !string.IsNullOrEmpty(text) && System.Linq.Enumerable.All(text, char.IsDigit);
    }

    /// <summary>Whether the database server is this computer (other versions' names of IsLocalDatabase): server paths can then be browsed here.</summary>
    public static bool IsSpecialDatabase()
    {
        return IsLocalDatabase;
    }

    public static bool IsMobileVersion { get { return IsLocalDatabase; } }
    /// <summary>The service settings, read by the main window the first time the services view opens and kept up to date by their dialogs.</summary>
    public static ESImSetting ImSetting;
    public static ESShareDocSetting ShareDocSetting;
    public static ESAiSetting AiSetting;

    public static bool IsImEnabled()
    {
        return ImSetting != null && ImSetting.UseIm;
    }

    public static bool IsShareDocEnabled()
    {
        return ShareDocSetting != null && ShareDocSetting.UseShareDoc;
    }

    public static bool IsAiEnabled()
    {
        return AiSetting != null && AiSetting.UseAi;
    }

    /// <summary>The administrator password of this session, as typed at login or last set (plain text, kept in memory only).</summary>
    public static string Password { get; private set; } = "";

    public static void SetPassword(string pwd)
    {
        Password = pwd;
    }

    /// <summary>The system code that ExportDialog puts into a licence file and its name (nothing sets it here).</summary>
    public static string qce = "";
    /// <summary>Whether ExportDialog explains the licence component's COM failure with an extra warning.</summary>
    public static bool pgu;

    /// <summary>Checks the administrator (system) password, as the restore wizard asks for it; a wrong one is reported over owner.</summary>
    public static bool VerifyPassword(System.Windows.Forms.Form owner, string pwd)
    {
        ESSysSettingRepo repo = new ESSysSettingRepo();
        repo.Connect(ConnectionState);
        if (repo.CheckPwd(pwd, false)) return true;
        MessageHelper.OpenErrorDialog(owner, repo.ErrNumber, repo.ErrDescription, owner.Text);
        return false;
    }
}
