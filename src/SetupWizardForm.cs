/*
 * Runs a modal dialog that edits one registration entry of eight kinds chosen in cboType, and
 * hands the result back through the ref arguments of ShowEditDialog. The caller's XML record is
 * restored into the text boxes by initSdkInfo on Load, and again whenever
 * cboType_SelectedIndexChanged swaps the visible panel. On OK, checkPara validates the fields of
 * the selected kind. btnOk_Click then builds a display name and a category label and, for indices
 * 4 to 7 only, a one-element XML record whose Type attribute is the index plus one. One
 * XmlDocument is shared for parsing and building, and lbFristShow tracks whether the key text was
 * edited since the last load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;

internal partial class SetupWizardForm : BaseForm
{
    /// <summary>
    /// Name built by btnOk_Click and returned as pdRegPath; it stays null until a click on OK
    /// succeeds.
    /// </summary>
    string lsSysRegName;
    /// <summary>
    /// Category label set by btnOk_Click and returned as pdRegContent; a local of the same name in
    /// btnOk_Click holds hashes instead.
    /// </summary>
    string lsSysRegContent;
    /// <summary>
    /// Comes in from the caller. Index 0 uses it to pick the name's marker, indices 0 and 2 leave
    /// it as given, and every other index clears it to false.
    /// </summary>
    Boolean lbRegType;
    /// <summary>
    /// XML text of the stored record, read on Load and on every type change. On OK it is replaced
    /// by the built record, which is empty for indices 0 to 3.
    /// </summary>
    string lsSysRegType;
    /// <summary>
    /// Becomes true on any change to txt_RegName after the Type 6 branch of initSdkInfo resets it;
    /// btnOk_Click then hashes the key for index 5.
    /// </summary>
    Boolean lbFristShow = false;

    /// <summary>
    /// Shared by initSdkInfo, cboType_SelectedIndexChanged and btnOk_Click, so each load or build
    /// replaces its content. The null resolver stops external references such as DTDs from being
    /// fetched while parsing.
    /// </summary>
    XmlDocument lxXmlDom = new XmlDocument { XmlResolver = null };

    public SetupWizardForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Only pbRegType and pdSysRegType are read in. After the dialog closes, all four ref arguments
    /// are overwritten from the fields whatever the result, so the returned DialogResult tells
    /// whether pdRegPath and pdRegContent hold new values.
    /// </summary>
    public DialogResult ShowEditDialog(Form frm, ref string pdRegPath, ref string pdRegContent, ref Boolean pbRegType, ref string pdSysRegType)
    {
        this.lbRegType = pbRegType;
        this.lsSysRegType = pdSysRegType;

        // Centers over frm; ShowDialog blocks here until the form closes.
        this.StartPosition = FormStartPosition.CenterParent;
        this.ShowDialog(frm);
        pdRegPath= this.lsSysRegName;
        pdRegContent = this.lsSysRegContent;
        pbRegType = this.lbRegType;
        pdSysRegType = this.lsSysRegType;
        return this.DialogResult;
    }

    private void SetupWizardForm_Load(object sender, EventArgs e)
    {
        try
        {
            // Each item's index is what btnOk_Click, checkPara and initSdkInfo switch on, and
            // index plus one is the stored Type for indices 4 to 7, so reordering these items
            // breaks that mapping.
            this.cboType.AddItem(LocalizationHelper.TranslateKey(41372, ""), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey(41374, ""), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey(41375, ""), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey(41376, ""), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey("Web服务器", "Web服务器"), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey("移动应用", "移动应用"), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey("文件服务器", "文件服务器"), "", true);
            this.cboType.AddItem(LocalizationHelper.TranslateKey("短信服务器", "短信服务器"), "", true);
            // Setting the index raises cboType_SelectedIndexChanged, which shows panel1.
            // initSdkInfo then restores the stored record and moves the selection to that record's
            // type.
            this.cboType.SelectedIndex = 0;

            //初始化
            initSdkInfo(this.lsSysRegType);

        }
        catch (Exception ex)
        {
            // Any failure, such as a malformed stored record, is reported, and the form stays open
            // with whatever was loaded so far.
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Fills the fields for Types 5 to 8 and selects index Type minus one; other Types change
    /// nothing. Selecting raises cboType_SelectedIndexChanged, which calls back here with the same
    /// text, and that second call sets the same index again, so the chain stops.
    /// </summary>
    private void initSdkInfo(string psDesktop)
    {
        // Null or empty means a new entry, and the fields keep their current text.
        if (string.IsNullOrEmpty(psDesktop))
        {
            return;
        }
        // LoadXml replaces the shared document and throws on malformed text.
        lxXmlDom.LoadXml(psDesktop);
        XmlElement lxTypeXml = lxXmlDom.DocumentElement;
        int ln_Type = Pubfunc.getNodeAttr(lxTypeXml, "Type", 0);
        if (ln_Type == 5)
        {
            this.txt_ftpUser.Text = Pubfunc.getNodeAttr(lxTypeXml, "FtpUser", "");
            this.txt_ftpPass.Text = Pubfunc.getNodeAttr(lxTypeXml, "FtpPass", "");
            // The DBPass attribute feeds lk_ftp1 here, matching what btnOk_Click writes from
            // lk_ftp1 for index 4. Attribute names in this method must stay in step with that
            // method.
            this.lk_ftp1.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBPass", "");
            this.txt_ftpPath.Text = Pubfunc.getNodeAttr(lxTypeXml, "FtpPath", "");
            this.cboType.SelectedIndex = 4;
            return;
        }
        if (ln_Type == 6)
        {
            this.txt_RegPath.Text = Pubfunc.getNodeAttr(lxTypeXml, "RegPath", "");
            this.txt_RegName.Text = Pubfunc.getNodeAttr(lxTypeXml, "RegName", "");
            // The reset comes after the text assignments, because setting txt_RegName raises its
            // TextChanged handler, which would otherwise mark the loaded key as newly typed.
            lbFristShow = false;
            this.cboType.SelectedIndex = 5;
            return;
        }
        // Types 7 and 8 share the panel3 fields; Type 8 also fills the two panel4 fields.
        if (ln_Type == 7)
        {
            this.txt_DBServer.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBServer", "");
            this.txt_DBUser.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBUser", "");
            this.txt_DBPass.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBPass", "");
            this.txt_Params.Text = Pubfunc.getNodeAttr(lxTypeXml, "Params", "");
            this.cboType.SelectedIndex = 6;
            return;
        }
        if (ln_Type == 8)
        {
            this.txt_DBServer.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBServer", "");
            this.txt_DBUser.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBUser", "");
            this.txt_DBPass.Text = Pubfunc.getNodeAttr(lxTypeXml, "DBPass", "");
            this.txt_Params.Text = Pubfunc.getNodeAttr(lxTypeXml, "Params", "");
            this.txt_Code.Text = Pubfunc.getNodeAttr(lxTypeXml, "AKCode", "");
            this.txt_AKAddress.Text = Pubfunc.getNodeAttr(lxTypeXml, "AKAddress", "");
            this.cboType.SelectedIndex = 7;
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        try
        {
            // checkPara has already shown a message and focused the empty field, so the dialog
            // stays open.
            if (!checkPara())
            {
                return;
            }
            // The shared document may still hold the loaded record, and an XmlDocument allows only
            // one root element, so AppendChild below would throw without this clear.
            lxXmlDom.RemoveAll();
            // This local shadows the field: it holds the hash or key, while this.lsSysRegContent
            // receives the category label.
            string lsSysRegContent;
            XmlElement lxXmlRegister;
            int k = cboType.SelectedIndex;
            switch (k)
            {
                case 0:
                    // Both branches hash the trimmed key followed by the trimmed path and differ
                    // only in the marker around the name. For example, path "A" and key "k" give
                    // MD5_Str("kA") and the name "**A(hash)**" when lbRegType is true.
                    if (lbRegType)
                    {
                        lsSysRegContent = Pubfunc.MD5_Str(txt_RegName.Text.Trim() + txt_RegPath.Text.Trim());
                        this.lsSysRegName = "**" + txt_RegPath.Text.Trim() + "(" + lsSysRegContent + ")**";
                        this.lsSysRegContent = "应用系统";
                    }
                    else
                    {
                        lsSysRegContent = Pubfunc.MD5_Str(txt_RegName.Text.Trim() + txt_RegPath.Text.Trim());
                        this.lsSysRegName = "*生产" + txt_RegPath.Text.Trim() + "(" + lsSysRegContent + ")*";
                        this.lsSysRegContent = "应用系统";
                    }
                    break;

                case 1:
                    // Path and key go into the name as typed, untrimmed and unhashed.
                    this.lsSysRegName = "CLIENT(" + txt_RegPath.Text + "," + txt_RegName.Text + ")";
                    this.lsSysRegContent = "操作系统";
                    lbRegType = false;
                    break;

                case 2:
                    // Unlike index 0, only the untrimmed key is hashed, and the upper-cased hash
                    // replaces the key in the name; lbRegType is left as given.
                    lsSysRegContent = Pubfunc.MD5_Str(this.txt_RegName.Text).ToUpper();
                    this.lsSysRegName = "CLIENT(" + this.txt_RegPath.Text + "," + lsSysRegContent + ")";
                    this.lsSysRegContent = "操作系统";
                    break;

                case 3:
                    this.lsSysRegName = "ESDBServer(" + txt_RegPath.Text + "," + txt_RegName.Text + ")";
                    this.lsSysRegContent = "操作系统";
                    lbRegType = false;
                    break;

                case 4:
                    // Writes a vpn root with Type 5, the value initSdkInfo checks to refill this
                    // panel.
                    lxXmlRegister = lxXmlDom.CreateElement("vpn");
                    lxXmlDom.AppendChild(lxXmlRegister);
                    this.lsSysRegName = "VPNUser.txt";
                    this.lsSysRegContent = "操作系统";
                    lbRegType = false;
                    lxXmlRegister.SetAttribute("Type", "5");
                    lxXmlRegister.SetAttribute("FtpUser", this.txt_ftpUser.Text);
                    lxXmlRegister.SetAttribute("FtpPass", this.txt_ftpPass.Text);
                    lxXmlRegister.SetAttribute("DBPass", this.lk_ftp1.Text);
                    lxXmlRegister.SetAttribute("FtpPath", this.txt_ftpPath.Text);
                    lxXmlRegister.SetAttribute("Version", "1");
                    break;

                case 5:
                    lxXmlRegister = lxXmlDom.CreateElement("register");
                    lxXmlDom.AppendChild(lxXmlRegister);
                    // The key is hashed lower-case only after the text of txt_RegName was changed.
                    // Otherwise the text loaded from an existing record is saved as is rather than
                    // hashed a second time.
                    if (lbFristShow)
                    {
                        lsSysRegContent = Pubfunc.MD5_Str(this.txt_RegName.Text).ToLower();
                    }
                    else
                    {
                        lsSysRegContent = this.txt_RegName.Text;
                    }
                    this.lsSysRegName = "Mobile";
                    this.lsSysRegContent = "操作系统";
                    lbRegType = false;
                    lxXmlRegister.SetAttribute("Type", "6");
                    lxXmlRegister.SetAttribute("RegPath", this.txt_RegPath.Text);
                    lxXmlRegister.SetAttribute("RegName", lsSysRegContent);
                    lxXmlRegister.SetAttribute("Version", "1");
                    break;
                case 6:
                    // Indices 6 and 7 both use a desktop root and differ only in Type, name, label
                    // and the two panel4 attributes.
                    lxXmlRegister = lxXmlDom.CreateElement("desktop");
                    lxXmlDom.AppendChild(lxXmlRegister);
                    this.lsSysRegName = "Client";
                    this.lsSysRegContent = "客户端桌面文件";
                    lbRegType = false;
                    lxXmlRegister.SetAttribute("Type", "7");
                    lxXmlRegister.SetAttribute("DBServer", this.txt_DBServer.Text);
                    lxXmlRegister.SetAttribute("DBUser", this.txt_DBUser.Text);
                    lxXmlRegister.SetAttribute("DBPass", this.txt_DBPass.Text);
                    lxXmlRegister.SetAttribute("Params", this.txt_Params.Text);
                    break;
                case 7:
                    lxXmlRegister = lxXmlDom.CreateElement("desktop");
                    lxXmlDom.AppendChild(lxXmlRegister);
                    this.lsSysRegName = "Mobile";
                    this.lsSysRegContent = "操作系统";
                    lbRegType = false;
                    lxXmlRegister.SetAttribute("Type", "8");
                    lxXmlRegister.SetAttribute("DBServer", this.txt_DBServer.Text);
                    lxXmlRegister.SetAttribute("DBUser", this.txt_DBUser.Text);
                    lxXmlRegister.SetAttribute("DBPass", this.txt_DBPass.Text);
                    lxXmlRegister.SetAttribute("Params", this.txt_Params.Text);
                    lxXmlRegister.SetAttribute("AKCode", this.txt_Code.Text);
                    lxXmlRegister.SetAttribute("AKAddress", this.txt_AKAddress.Text);
                    break;
                default:
                    // Reached when nothing is selected or the index is past the eighth item, since
                    // checkPara accepts those; the dialog stays open.
                    MessageHelper.OpenErrorDialog(this, -1,"内部错误！找到匹配的配置文件类型！", this.Text);
                    return;
            }
            // For indices 0 to 3 nothing was appended after RemoveAll, so the returned record
            // becomes an empty string.
            this.lsSysRegType = lxXmlDom.OuterXml;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            // The error is reported and the dialog stays open without a DialogResult being set.
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Returns false after reporting and focusing the first empty required field of the selected
    /// type. Text is trimmed first, so whitespace counts as empty, and indices not listed pass.
    /// </summary>
    private Boolean checkPara()
    {
        switch (this.cboType.SelectedIndex)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            // These indices need only the path; an empty key is accepted.
            case 5:
                if (string.IsNullOrEmpty(this.txt_RegPath.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey(41371, ""), this.Text);
                    txt_RegPath.Focus();
                    return false;
                }
                break;
            // txt_ftpPath is not required for this type.
            case 4:
                if (string.IsNullOrEmpty(this.txt_ftpUser.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey(41383, ""), this.Text);
                    txt_ftpUser.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txt_ftpPass.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey(41371, ""), this.Text);
                    txt_ftpPass.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.lk_ftp1.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey(41384, ""), this.Text);
                    lk_ftp1.Focus();
                    return false;
                }
                break;
            case 6:
            case 7:
                if (string.IsNullOrEmpty(this.txt_DBServer.Text.Trim()))
                {
                    // The label text names the field in the message once a trailing full-width
                    // colon is trimmed. Because cboType_SelectedIndexChanged relabels these labels
                    // for index 7, the message follows the selected type.
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("非法数据：{0}不能为空！", "非法数据：{0}不能为空！"), new string[] { lk_DBServer.Text.TrimEnd(new char[] { '：' }) }), this.Text);
                    txt_DBServer.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txt_DBUser.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("非法数据：{0}不能为空！", "非法数据：{0}不能为空！"), new string[] { lk_DBuser.Text.TrimEnd(new char[] { '：' }) }), this.Text);
                    txt_DBUser.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txt_DBPass.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey("非法数据：登录密码不能为空！", "非法数据：登录密码不能为空！"), this.Text);
                    txt_DBPass.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txt_Params.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.TranslateKey("非法数据：参数不能为空！", "非法数据：参数不能为空！"), this.Text);
                    txt_Params.Focus();
                    return false;
                }
                // The two panel4 fields are required only for index 7.
                if (this.cboType.SelectedIndex == 7 && string.IsNullOrEmpty(this.txt_Code.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("非法数据：{0}不能为空！", "非法数据：{0}不能为空！"), new string[] { lk_AKCode.Text.TrimEnd(new char[] { '：' }) }), this.Text);
                    txt_Code.Focus();
                    return false;
                }
                if (this.cboType.SelectedIndex == 7 && string.IsNullOrEmpty(this.txt_AKAddress.Text.Trim()))
                {
                    MessageHelper.OpenErrorDialog(this, -2147180133, LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("非法数据：{0}不能为空！", "非法数据：{0}不能为空！"), new string[] { lk_AKAddress.Text.TrimEnd(new char[] { '：' }) }), this.Text);
                    txt_AKAddress.Focus();
                    return false;
                }
                break;
        }
        return true;
    }

    private void cboType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The three panels overlap, so all are hidden and then exactly one is shown: panel2 for
        // index 4, panel3 for 6 and 7, and panel1 otherwise, including when nothing is selected.
        this.panel1.Visible = false;
        this.panel2.Visible = false;
        this.panel3.Visible = false;

        if (cboType.SelectedIndex == 4)
        {
            this.panel2.Visible = true;
        }
        else if (cboType.SelectedIndex == 6 || cboType.SelectedIndex == 7)
        {
            this.panel3.Visible = true;
            if (cboType.SelectedIndex == 6)
            {
                this.lk_DBServer.Text = "数据库服务串";
                this.lk_DBuser.Text = "服务器用户名称";
                this.panel4.Visible = false;
            }
            else
            {
                this.lk_DBServer.Text = "成员院所";
                this.lk_DBuser.Text = "医院名称";
                this.panel4.Visible = true;
            }
        }
        else
        {
            this.panel1.Visible = true;
        }

        // Without a stored record, switching types keeps whatever is typed in the fields.
        if (string.IsNullOrEmpty(lsSysRegType))
        {
            return;
        }
        lxXmlDom.LoadXml(lsSysRegType);
        XmlElement lxTypeXml = lxXmlDom.DocumentElement;
        int ln_Type = Pubfunc.getNodeAttr(lxTypeXml, "Type", 0);
        // Returning to the stored type reloads the record and overwrites any edits in those
        // fields. Any other index loads a stub holding only a Type, so Types 5 to 8 read every
        // field with its empty default. For example, with a stored Type 7 record, choosing index 7
        // loads Type 8 and blanks panel3 and panel4.
        if (ln_Type == cboType.SelectedIndex + 1)
        {
            initSdkInfo(lsSysRegType);
            return;
        }
        initSdkInfo("<register Type=\"" + (cboType.SelectedIndex + 1) + "\"/>");
    }

    /// <summary>
    /// Any change of the text, typed or pasted, marks the key as newly entered until the record is
    /// reloaded, which makes btnOk_Click hash it for the Mobile type.
    /// </summary>
    private void txt_RegName_TextChanged(object sender, EventArgs e)
    {
        lbFristShow = true;
    }

    private void ckBoxDesktop_Click(object sender, EventArgs e)
    {
        // txt_Params holds a JSON object of string pairs. Text that fails to parse is dropped, so
        // editing starts from an empty dictionary; for "abc", the box becomes "{}" after OK unless
        // entries were added.
        string lsParams = this.txt_Params.Text.Trim();
        Dictionary<string, string> ldParams = new Dictionary<string, string>();
        if (!string.IsNullOrEmpty(lsParams))
        {
            try
            {
                ldParams = JsonConvert.DeserializeObject<Dictionary<string, string>>(lsParams);
            }
            catch
            {
            }
        }
        GridDialog lfDialog = new GridDialog();
        // The type code is the index plus one, 7 or 8, since this button sits on panel3. The
        // result is serialized from the same dictionary object, so only changes that GridDialog
        // makes to that instance are saved.
        DialogResult lrResult = lfDialog.EditEntries(this, ldParams, this.cboType.SelectedIndex + 1);
        if (lrResult == DialogResult.OK)
        {
            this.txt_Params.Text = JsonConvert.SerializeObject(ldParams);
        }
    }

    /// <summary>
    /// Wired to the ibkpass picture's Click. Toggles txt_DBUser between masked with '*', its
    /// designer setting, and plain text with '\0'.
    /// </summary>
    private void ckBoxDesktop_CheckedChanged(object sender, EventArgs e)
    {
        this.txt_DBUser.PasswordChar = (this.txt_DBUser.PasswordChar == '\x0000') ? '*' : '\x0000';
    }
}
