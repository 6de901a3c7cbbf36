/*
 * Saves connection and startup options from a TaskFilterSettings object as attributes of one
 * element in an XML file in the application's startup folder. SaveSettings loads the existing file
 * when there is one, finds or builds the nested settings element through GetSettingsElement,
 * writes each value, then saves the whole document back, so other content of the file is kept.
 * Each boolean option is stored as one of two text values. The thin static wrappers around
 * XmlDocument calls all act on the one document held in xmldoc.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
/// <summary>
/// 配置选项文件操作类
/// </summary>
public class FilterXmlWriter
{
    public void SaveSettings(TaskFilterSettings UserEntity)
    {
        // CombinePath is plain concatenation, so the file name string itself must supply any
        // separator after the startup path.
        string filename = CombinePath(GetAppFolder(), Module.fx<string>(3127077659u));
        XmlElement xmlelem = null;
        if (FileExists(filename))
        {
            LoadDocument(xmldoc, filename);
            xmlelem = GetRootElement(xmldoc);
        }
        // A missing file, or a loaded document without a root, leads to a freshly created root
        // element.
        if (xmlelem == null)
        {
            xmlelem = CreateElement(xmldoc, Module.fv<string>(1492954796u));
        }
        XmlElement xe = GetSettingsElement(xmlelem);
        SetAttribute(xe, Module.fv<string>(1503689619u), UserEntity.ServerName);
        SetAttribute(xe, Module.fx<string>(7268649u), UserEntity.DatabaseName);
        // Each boolean becomes one of two stored strings. SetAttribute replaces an attribute that
        // already exists, so a later save overwrites the values rather than adding new attributes.
        SetAttribute(xe, Module.fy<string>(1874025707u), UserEntity.UseIntegratedSecurity ? Module.fz<string>(1074815055u) : Module.fv<string>(1239125396u));
        SetAttribute(xe, Module.fz<string>(3088321766u), UserEntity.UserName);
        SetAttribute(xe, Module.fy<string>(1220587818u), UserEntity.RestartOnFailure ? Module.fy<string>(3963088185u) : Module.fx<string>(2954735231u));
        SetAttribute(xe, Module.fv<string>(1439280681u), UserEntity.AutoStart ? Module.fx<string>(298525530u) : Module.fw<string>(1106052643u));
        SetAttribute(xe, Module.fz<string>(2319202993u), UserEntity.ShowErrors ? Module.fz<string>(1074815055u) : Module.fz<string>(3289834750u));
        SetAttribute(xe, Module.fz<string>(3780715989u), UserEntity.LogEnabled ? Module.fw<string>(3815505868u) : Module.fw<string>(1106052643u));
        SetAttribute(xe, Module.fx<string>(2236309691u), UserEntity.Encrypted ? Module.fw<string>(3815505868u) : Module.fv<string>(1239125396u));
        // When the root came from the loaded file, it is already the document element, and
        // AppendChild only removes it and adds it back in the same place. A newly created root
        // becomes the document element here, before Save.
        AppendNode(xmldoc, xmlelem);
        SaveDocument(xmldoc, filename);
    }

    /// <summary>
    /// Looks up the settings element by an XPath relative to the root. When that fails, the parent
    /// is looked up or created and appended under the root, then a new child element is appended
    /// under that parent and returned.
    /// </summary>
    private XmlElement GetSettingsElement(XmlElement root)
    {
        XmlNode node = SelectNode(root, Module.fy<string>(900022373u));
        if (node == null)
        {
            XmlNode parent = SelectNode(root, Module.fw<string>(2867753681u));
            if (parent == null)
            {
                parent = CreateElement(xmldoc, Module.fz<string>(3983370776u));
                AppendNode(root, parent);
            }
            node = CreateElement(xmldoc, Module.fz<string>(419159978u));
            AppendNode(parent, node);
        }
        return (XmlElement)node;
    }

    /// <summary>
    /// One document per writer instance. Load replaces its content on each save that finds the
    /// file.
    /// </summary>
    private XmlDocument xmldoc = CreateDocument();

    public FilterXmlWriter()
    {
    }

    internal static string GetAppFolder()
    {
        return System.Windows.Forms.Application.StartupPath;
    }

    internal static string CombinePath(string folder, string file)
    {
        return folder + file;
    }

    internal static bool FileExists(string Node)
    {
        return System.IO.File.Exists(Node);
    }

    internal static void LoadDocument(XmlDocument xmldocmentfilename, string filename)
    {
        xmldocmentfilename.Load(filename);
    }

    internal static XmlElement GetRootElement(XmlDocument xmldocmentroot)
    {
        return xmldocmentroot.DocumentElement;
    }

    internal static XmlElement CreateElement(XmlDocument xmldocmenUserConfig, string name)
    {
        return xmldocmenUserConfig.CreateElement(name);
    }

    internal static void SetAttribute(XmlElement xmlelementqef, string nameiscom, string qeg)
    {
        xmlelementqef.SetAttribute(nameiscom, qeg);
    }

    internal static System.Xml.XmlNode AppendNode(System.Xml.XmlNode xmlroot, System.Xml.XmlNode value)
    {
        return xmlroot.AppendChild(value);
    }

    internal static void SaveDocument(XmlDocument xmldocmentfilename, string filename)
    {
        xmldocmentfilename.Save(filename);
    }


    internal static System.Xml.XmlNode SelectNode(System.Xml.XmlNode root, string filename)
    {
        return root.SelectSingleNode(filename);
    }

    internal static System.Xml.XmlDocument CreateDocument()
    {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities that the file refers to.
        doc.XmlResolver = null;
        return doc;
    }
}

/// <summary>
/// Plain holder of option values, with no validation in any setter.
/// </summary>
public class TaskFilterSettings
{
    private bool logEnabled;
    private bool showErrors;
    private bool autoStart;
    private bool restartOnFailure;
    private string serverName;
    private string databaseName;
    private bool useIntegratedSecurity;
    private string userName;
    private bool encrypted;
    private string password;

    public bool LogEnabled
    {
        get
        {
            return logEnabled;
        }
        set
        {
            logEnabled = value;
        }
    }

    public bool ShowErrors
    {
        get
        {
            return showErrors;
        }
        set
        {
            showErrors = value;
        }
    }

    public bool AutoStart
    {
        get
        {
            return autoStart;
        }
        set
        {
            autoStart = value;
        }
    }

    public bool RestartOnFailure
    {
        get
        {
            return restartOnFailure;
        }
        set
        {
            restartOnFailure = value;
        }
    }

    public string ServerName
    {
        get
        {
            return serverName;
        }
        set
        {
            serverName = value;
        }
    }

    public string DatabaseName
    {
        get
        {
            return databaseName;
        }
        set
        {
            databaseName = value;
        }
    }

    public bool UseIntegratedSecurity
    {
        get
        {
            return useIntegratedSecurity;
        }
        set
        {
            useIntegratedSecurity = value;
        }
    }

    public string UserName
    {
        get
        {
            return userName;
        }
        set
        {
            userName = value;
        }
    }

    public bool Encrypted
    {
        get
        {
            return encrypted;
        }
        set
        {
            encrypted = value;
        }
    }

    public string Password
    {
        get
        {
            return password;
        }
        set
        {
            password = value;
        }
    }
}
