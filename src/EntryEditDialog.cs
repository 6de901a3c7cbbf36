/*
 * Shows a modal editor for one entry of eight kinds, chosen in cboType. The selected index decides
 * which of three panels is visible, what ValidateInput requires and what btnOk_Click builds.
 * ShowEditor passes in a flag and a settings XML string. EntryEditDialog_Load fills the list and
 * restores the fields from those settings, where stored types 5 to 8 map to indexes 4 to 7. On OK,
 * indexes 0 to 3 turn the user name and password into a result text, some of them through MD5,
 * while indexes 4 to 7 write the panel's fields as attributes of a one-element XML document. That
 * document, the result text and kind and the updated flag go back to the caller through
 * ShowEditor's ref parameters, and one XmlDocument field is shared by loading, kind switching and
 * saving.
 */
using MetroFramework;
using MetroFramework.Controls;
using Newtonsoft.Json;
using Ocx11;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Dialog state comes in through ShowEditor, is held in the fields below while the form is open,
/// and goes back out when ShowDialog returns.
/// </summary>
internal class EntryEditDialog : BaseForm
{
    /// <summary>
    /// Built by btnOk_Click for the chosen kind and set only when OK succeeds, though ShowEditor
    /// copies it to the caller on every close.
    /// </summary>
    private string resultText;
    /// <summary>
    /// Kind string paired with resultText; for index 0 it depends on isAlternate.
    /// </summary>
    private string resultKind;
    /// <summary>
    /// The caller's flag on entry. Only index 0 reads it; btnOk_Click clears it for indexes 1 and 3
    /// to 7, while 0 and 2 leave it as given.
    /// </summary>
    private bool isAlternate;
    /// <summary>
    /// Settings XML from the caller, replaced by xmlDoc.OuterXml on OK; an empty value means there
    /// are no stored fields to restore.
    /// </summary>
    private string settingsXml;
    /// <summary>
    /// True once txtPassword changes after LoadSettings filled it; btnOk_Click uses it to decide
    /// whether the index 5 password is hashed.
    /// </summary>
    private bool passwordEdited;
    private IContainer components;
    private MetroLabel lblType;
    private MetroLabel lblUser;
    private MetroLabel lblPassword;
    private MetroTextBox txtUser;
    private MetroTextBox txtPassword;
    private MyNoEditCbo cboType;
    private MetroButton btnOk;
    private MetroButton btnCancel;
    private Panel pnlLogin;
    private Panel pnlServer;
    private MetroLabel lblServerExtra;
    private MetroLabel lblServerUser;
    private MetroLabel lblServerAddress;
    private MetroTextBox txtServerExtra;
    private MetroTextBox txtServerUser;
    private MetroTextBox txtServerAddress;
    private MetroLabel lblServerPassword;
    private MetroTextBox txtServerPassword;
    private MetroTextBox txtApiId;
    private MetroTextBox txtApiKey;
    private MetroTextBox txtApiUrl;
    private MetroTextBox txtApiParams;
    private MetroLabel lblApiId;
    private MetroLabel lblApiKey;
    private MetroButton btnApiParams;
    private MetroLabel lblApiUrl;
    private MetroLabel lblApiParams;
    private PictureBox picShowKey;
    private Panel pnlApi;
    private Panel pnlApiExtra;
    private MetroLabel lblExtra1;
    private MetroTextBox txtExtra1;
    private MetroLabel lblExtra2;
    private MetroTextBox txtExtra2;
    /// <summary>
    /// One document reused by LoadSettings, cboType_SelectedIndexChanged and btnOk_Click; each
    /// LoadXml or RemoveAll replaces whatever the previous step left in it.
    /// </summary>
    private XmlDocument xmlDoc = new XmlDocument();

    public EntryEditDialog()
    {
        InitializeComponent();
    }

    public DialogResult ShowEditor(Form owner, ref string value, ref string kind, ref bool alternate, ref string settings)
    {
        // Stored before ShowDialog so that EntryEditDialog_Load, which runs inside it, can restore
        // fields from settingsXml.
        isAlternate = alternate;
        settingsXml = settings;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ShowDialog(owner);
        // Copied back whatever the result, so after a Cancel value and kind may be null; callers
        // should use the outputs only when OK is returned.
        value = resultText;
        kind = resultKind;
        alternate = isAlternate;
        settings = settingsXml;
        return this.DialogResult;
    }

    /// <summary>
    /// Adds the eight kinds in index order; every other method switches on this index, and stored
    /// settings carry index + 1 as their type number.
    /// </summary>
    private void EntryEditDialog_Load(object sender, EventArgs e)
    {
        try
        {
            cboType.AddItem(ResourceText.ComposeText(41372, ""), "", true);
            cboType.AddItem(ResourceText.ComposeText(41374, ""), "", true);
            cboType.AddItem(ResourceText.ComposeText(41375, ""), "", true);
            cboType.AddItem(ResourceText.ComposeText(41376, ""), "", true);
            cboType.AddItem(ResourceText.ComposeText(Module.GetMessage<string>(174548242u), Module.GetText<string>(4116107973u)), "", true);
            cboType.AddItem(ResourceText.ComposeText(Module.GetText<string>(2249374187u), Module.GetLabel<string>(1992478831u)), "", true);
            cboType.AddItem(ResourceText.ComposeText(Module.GetHint<string>(1858214037u), Module.GetCaption<string>(2949236067u)), "", true);
            cboType.AddItem(ResourceText.ComposeText(Module.GetText<string>(1513037790u), Module.GetText<string>(579670897u)), "", true);
            // Gives the panels a defined starting state; LoadSettings then moves to the stored
            // kind's index if its type is 5 to 8.
            cboType.SelectedIndex = 0;
            LoadSettings(settingsXml);
        }
        catch (Exception ex)
        {
            // Any failure, such as settings XML that does not parse, is shown and the form still
            // opens.
            ErrorReporter.ShowError(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Fills one kind's boxes from the selected element, mapping type 5 to index 4, 6 to 5, 7 to 6
    /// and 8 to 7. Any other type, or a missing type attribute read as 0, leaves the fields and the
    /// selection as they are, and missing attributes read as empty strings.
    /// </summary>
    private void LoadSettings(string xml)
    {
        if (string.IsNullOrEmpty(xml))
        {
            return;
        }
        // Replaces whatever xmlDoc held before, including a document built earlier by btnOk_Click.
        xmlDoc.LoadXml(xml);
        XmlElement element = (XmlElement)xmlDoc.SelectSingleNode(Module.GetCaption<string>(4122831615u));
        int type = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(2023471251u), 0);
        if (type == 5)
        {
            txtServerAddress.Text = Pubfunc.getNodeAttr(element, Module.GetLabel<string>(4290908470u), "");
            txtServerUser.Text = Pubfunc.getNodeAttr(element, Module.GetHint<string>(217543924u), "");
            txtServerExtra.Text = Pubfunc.getNodeAttr(element, Module.GetCaption<string>(1071439954u), "");
            txtServerPassword.Text = Pubfunc.getNodeAttr(element, Module.GetHint<string>(2076736403u), "");
            // Changing the index raises cboType_SelectedIndexChanged, which shows the matching
            // panel.
            cboType.SelectedIndex = 4;
            return;
        }
        if (type == 6)
        {
            txtUser.Text = Pubfunc.getNodeAttr(element, Module.GetText<string>(1276303678u), "");
            txtPassword.Text = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(4263884249u), "");
            // Assigning txtPassword.Text above raises txtPassword_TextChanged, so the flag is
            // reset afterwards; without this reset a stored hash would be hashed again on OK.
            passwordEdited = false;
            cboType.SelectedIndex = 5;
            return;
        }
        if (type == 7)
        {
            txtApiId.Text = Pubfunc.getNodeAttr(element, Module.GetHint<string>(1838029755u), "");
            txtApiKey.Text = Pubfunc.getNodeAttr(element, Module.GetLabel<string>(2339546658u), "");
            txtApiUrl.Text = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(3877666730u), "");
            txtApiParams.Text = Pubfunc.getNodeAttr(element, Module.GetHint<string>(98190600u), "");
            cboType.SelectedIndex = 6;
            return;
        }
        // Type 8 fills the same four API boxes as type 7, plus the two extra fields that are shown
        // only for index 7.
        if (type == 8)
        {
            txtApiId.Text = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(2157482894u), "");
            txtApiKey.Text = Pubfunc.getNodeAttr(element, Module.GetText<string>(2588935681u), "");
            txtApiUrl.Text = Pubfunc.getNodeAttr(element, Module.GetHint<string>(2772672065u), "");
            txtApiParams.Text = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(1771265375u), "");
            txtExtra1.Text = Pubfunc.getNodeAttr(element, Module.GetMessage<string>(659187405u), "");
            txtExtra2.Text = Pubfunc.getNodeAttr(element, Module.GetCaption<string>(496700971u), "");
            cboType.SelectedIndex = 7;
        }
    }

    /// <summary>
    /// Closing with Cancel leaves settingsXml and isAlternate as they came in.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Builds the result for the selected index and closes with OK; if validation fails, the index
    /// is unknown or a step throws, the dialog stays open with the user's input intact.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateInput())
            {
                return;
            }
            // Clears the shared document, which LoadSettings may have filled. A document accepts
            // only one root element, so AppendChild below would fail otherwise, and because
            // indexes 0 to 3 add no element, settingsXml comes back empty for them.
            xmlDoc.RemoveAll();
            string hash;
            XmlElement element;
            switch (cboType.SelectedIndex)
            {
                case 0:
                    if (isAlternate)
                    {
                        // Hashes the trimmed password followed by the trimmed user name, so
                        // password "pw" and user "bob" hash "pwbob"; the two branches differ only
                        // in the fixed text around user and hash and in resultKind.
                        hash = Pubfunc.MD5_Str(txtPassword.Text.Trim() + txtUser.Text.Trim());
                        resultText = Module.GetHint<string>(3826667699u) + txtUser.Text.Trim() + Module.GetCaption<string>(1465663380u) + hash + Module.GetCaption<string>(3223072641u);
                        resultKind = Module.GetMessage<string>(705761992u);
                    }
                    else
                    {
                        hash = Pubfunc.MD5_Str(txtPassword.Text.Trim() + txtUser.Text.Trim());
                        resultText = Module.GetMessage<string>(3795502144u) + txtUser.Text.Trim() + Module.GetHint<string>(3587961051u) + hash + Module.GetMessage<string>(1606936203u);
                        resultKind = Module.GetLabel<string>(2333797005u);
                    }
                    break;
                case 1:
                    // Index 1 puts the user and password into resultText untrimmed and unhashed.
                    resultText = Module.GetLabel<string>(772214728u) + txtUser.Text + Module.GetHint<string>(3587961051u) + txtPassword.Text + Module.GetHint<string>(3806483417u);
                    resultKind = Module.GetCaption<string>(2623439424u);
                    isAlternate = false;
                    break;
                case 2:
                    // Index 2 hashes the untrimmed password alone and upper-cases the hash, unlike
                    // index 5, which lower-cases it; isAlternate keeps the caller's value.
                    hash = Pubfunc.MD5_Str(txtPassword.Text).ToUpper();
                    resultText = Module.GetHint<string>(784034121u) + txtUser.Text + Module.GetText<string>(4113394062u) + hash + Module.GetLabel<string>(3110070559u);
                    resultKind = Module.GetText<string>(3477914928u);
                    break;
                case 3:
                    resultText = Module.GetText<string>(488181694u) + txtUser.Text + Module.GetCaption<string>(1054843798u) + txtPassword.Text + Module.GetLabel<string>(768929212u);
                    resultKind = Module.GetHint<string>(2513781135u);
                    isAlternate = false;
                    break;
                case 4:
                    // Index 4 writes the four server fields as attributes, and the password is
                    // stored as typed.
                    element = xmlDoc.CreateElement(Module.GetLabel<string>(3797705580u));
                    xmlDoc.AppendChild(element);
                    resultText = Module.GetHint<string>(425974149u);
                    resultKind = Module.GetCaption<string>(4053009883u);
                    isAlternate = false;
                    element.SetAttribute(Module.GetCaption<string>(4131906345u), Module.GetCaption<string>(3469972822u));
                    element.SetAttribute(Module.GetText<string>(1648170847u), txtServerAddress.Text);
                    element.SetAttribute(Module.GetText<string>(1086671123u), txtServerUser.Text);
                    element.SetAttribute(Module.GetText<string>(1837803402u), txtServerExtra.Text);
                    element.SetAttribute(Module.GetText<string>(4266036912u), txtServerPassword.Text);
                    element.SetAttribute(Module.GetHint<string>(1002556487u), Module.GetLabel<string>(1152959094u));
                    break;
                case 5:
                    element = xmlDoc.CreateElement(Module.GetCaption<string>(4122831615u));
                    xmlDoc.AppendChild(element);
                    // The password box is filled from the same attribute this case writes, so an
                    // untouched box already holds the stored hash. Hashing it again would store a
                    // hash of a hash, so only text entered since the entry was loaded is hashed.
                    if (passwordEdited)
                    {
                        hash = Pubfunc.MD5_Str(txtPassword.Text).ToLower();
                    }
                    else
                    {
                        hash = txtPassword.Text;
                    }
                    resultText = Module.GetText<string>(3682343365u);
                    resultKind = Module.GetCaption<string>(2623439424u);
                    isAlternate = false;
                    element.SetAttribute(Module.GetText<string>(397436283u), Module.GetLabel<string>(3886344113u));
                    element.SetAttribute(Module.GetMessage<string>(97656126u), txtUser.Text);
                    element.SetAttribute(Module.GetMessage<string>(4263884249u), hash);
                    element.SetAttribute(Module.GetLabel<string>(4285158817u), Module.GetText<string>(1254109855u));
                    break;
                case 6:
                    // Indexes 6 and 7 write the same four API fields, and index 7 adds the two
                    // extra fields.
                    element = xmlDoc.CreateElement(Module.GetCaption<string>(4122831615u));
                    xmlDoc.AppendChild(element);
                    resultText = Module.GetLabel<string>(2325583215u);
                    resultKind = Module.GetCaption<string>(2065296597u);
                    isAlternate = false;
                    element.SetAttribute(Module.GetCaption<string>(4131906345u), Module.GetMessage<string>(2946174990u));
                    element.SetAttribute(Module.GetText<string>(1094069064u), txtApiId.Text);
                    element.SetAttribute(Module.GetText<string>(3332670019u), txtApiKey.Text);
                    element.SetAttribute(Module.GetCaption<string>(1071439954u), txtApiUrl.Text);
                    element.SetAttribute(Module.GetText<string>(722201895u), txtApiParams.Text);
                    break;
                case 7:
                    element = xmlDoc.CreateElement(Module.GetText<string>(2801284573u));
                    xmlDoc.AppendChild(element);
                    resultText = Module.GetMessage<string>(1935594547u);
                    resultKind = Module.GetCaption<string>(2065296597u);
                    isAlternate = false;
                    element.SetAttribute(Module.GetHint<string>(3956113164u), Module.GetHint<string>(3308885839u));
                    element.SetAttribute(Module.GetHint<string>(2653318741u), txtApiId.Text);
                    element.SetAttribute(Module.GetText<string>(2588935681u), txtApiKey.Text);
                    element.SetAttribute(Module.GetHint<string>(2772672065u), txtApiUrl.Text);
                    element.SetAttribute(Module.GetHint<string>(98190600u), txtApiParams.Text);
                    element.SetAttribute(Module.GetMessage<string>(659187405u), txtExtra1.Text);
                    element.SetAttribute(Module.GetText<string>(3711935129u), txtExtra2.Text);
                    break;
                default:
                    // Reached when nothing is selected (index -1). ValidateInput lets that case
                    // through, so the error is reported here and the dialog stays open.
                    ErrorReporter.ShowError(this, -1, Module.GetCaption<string>(2279004466u), this.Text);
                    return;
            }
            // The element written above, or an empty string for indexes 0 to 3 after RemoveAll.
            settingsXml = xmlDoc.OuterXml;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Checks that the fields required by the selected index are not blank after trimming. It stops
    /// at the first blank one, reports it and focuses that box. Passwords are never required, and
    /// indexes outside 0 to 7 pass.
    /// </summary>
    private bool ValidateInput()
    {
        switch (cboType.SelectedIndex)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            // Index 5 uses the login panel like 0 to 3, so only the user name is required.
            case 5:
                if (string.IsNullOrEmpty(txtUser.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(41371, ""), this.Text);
                    txtUser.Focus();
                    return false;
                }
                break;
            case 4:
                if (string.IsNullOrEmpty(txtServerAddress.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(41383, ""), this.Text);
                    txtServerAddress.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtServerUser.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(41371, ""), this.Text);
                    txtServerUser.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtServerExtra.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(41384, ""), this.Text);
                    txtServerExtra.Focus();
                    return false;
                }
                break;
            case 6:
            case 7:
                if (string.IsNullOrEmpty(txtApiId.Text.Trim()))
                {
                    string format = ResourceText.ComposeText(Module.GetLabel<string>(1546024145u), Module.GetMessage<string>(2625864999u));
                    // The label text, minus trailing full-width colons, becomes the format
                    // argument, so the caption set by cboType_SelectedIndexChanged for index 6 or
                    // 7 appears in the message.
                    string[] args = new string[] { lblApiId.Text.TrimEnd(new char[] { '：' }) };
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.FormatText(format, args), this.Text);
                    txtApiId.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtApiKey.Text.Trim()))
                {
                    string format = ResourceText.ComposeText(Module.GetMessage<string>(3959831316u), Module.GetMessage<string>(2625864999u));
                    string[] args = new string[] { lblApiKey.Text.TrimEnd(new char[] { '：' }) };
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.FormatText(format, args), this.Text);
                    txtApiKey.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtApiUrl.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(Module.GetLabel<string>(1156244610u), Module.GetMessage<string>(1467212442u)), this.Text);
                    txtApiUrl.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtApiParams.Text.Trim()))
                {
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.ComposeText(Module.GetCaption<string>(127371779u), Module.GetLabel<string>(405433805u)), this.Text);
                    txtApiParams.Focus();
                    return false;
                }
                // The extra fields are visible, and therefore required, only for index 7.
                if (cboType.SelectedIndex == 7 && string.IsNullOrEmpty(txtExtra1.Text.Trim()))
                {
                    string format = ResourceText.ComposeText(Module.GetMessage<string>(3959831316u), Module.GetCaption<string>(1293445901u));
                    string[] args = new string[] { lblExtra1.Text.TrimEnd(new char[] { '：' }) };
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.FormatText(format, args), this.Text);
                    txtExtra1.Focus();
                    return false;
                }
                if (cboType.SelectedIndex == 7 && string.IsNullOrEmpty(txtExtra2.Text.Trim()))
                {
                    string format = ResourceText.ComposeText(Module.GetText<string>(3507506692u), Module.GetHint<string>(2722211360u));
                    string[] args = new string[] { lblExtra2.Text.TrimEnd(new char[] { '：' }) };
                    ErrorReporter.ShowError(this, -2147180133, ResourceText.FormatText(format, args), this.Text);
                    txtExtra2.Focus();
                    return false;
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// Shows exactly one of the three panels: the server panel for index 4, the API panel for 6 and
    /// 7, and the login panel for everything else including -1. It then restores stored values only
    /// when they belong to the newly chosen kind.
    /// </summary>
    private void cboType_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlLogin.Visible = false;
        pnlServer.Visible = false;
        pnlApi.Visible = false;
        if (cboType.SelectedIndex == 4)
        {
            pnlServer.Visible = true;
        }
        else if (cboType.SelectedIndex == 6 || cboType.SelectedIndex == 7)
        {
            pnlApi.Visible = true;
            // Indexes 6 and 7 reuse the same ID and key boxes under different captions.
            if (cboType.SelectedIndex == 6)
            {
                lblApiId.Text = Module.GetMessage<string>(1113948687u);
                lblApiKey.Text = Module.GetCaption<string>(3123495705u);
                pnlApiExtra.Visible = false;
            }
            else
            {
                lblApiId.Text = Module.GetLabel<string>(3530241117u);
                lblApiKey.Text = Module.GetCaption<string>(577639592u);
                pnlApiExtra.Visible = true;
            }
        }
        else
        {
            pnlLogin.Visible = true;
        }
        // With no stored settings, switching kinds keeps whatever the boxes already hold.
        if (string.IsNullOrEmpty(settingsXml))
        {
            return;
        }
        xmlDoc.LoadXml(settingsXml);
        XmlElement element = (XmlElement)xmlDoc.SelectSingleNode(Module.GetLabel<string>(3797705580u));
        int type = Pubfunc.getNodeAttr(element, Module.GetCaption<string>(4131906345u), 0);
        // The stored type equals index + 1 for its own kind (type 7 for index 6), so switching
        // back to the stored kind restores its values.
        if (type == cboType.SelectedIndex + 1)
        {
            LoadSettings(settingsXml);
            return;
        }
        // For any other kind, LoadSettings gets a document built around the number index + 1
        // instead of the stored settings, so those settings are not loaded into another kind's
        // boxes.
        LoadSettings(string.Concat(Module.GetLabel<string>(2749860668u), cboType.SelectedIndex + 1, Module.GetText<string>(3421445311u)));
    }

    private void txtPassword_TextChanged(object sender, EventArgs e)
    {
        // Any change of the text, typed or pasted, counts as an edit until the entry is reloaded.
        passwordEdited = true;
    }

    /// <summary>
    /// Opens the key/value editor on the parsed parameters; text that fails to deserialize is
    /// ignored and the editor starts empty. On OK the same dictionary instance is serialized back,
    /// for example as {"a":"1"}. txtApiParams is read-only, so this button is how the form changes
    /// its text.
    /// </summary>
    private void btnApiParams_Click(object sender, EventArgs e)
    {
        string text = txtApiParams.Text.Trim();
        Dictionary<string, string> values = new Dictionary<string, string>();
        if (!string.IsNullOrEmpty(text))
        {
            try
            {
                values = JsonConvert.DeserializeObject<Dictionary<string, string>>(text);
            }
            catch
            {
            }
        }
        KeyValueDialog dialog = new KeyValueDialog();
        DialogResult result = dialog.ShowEditor(this, values, cboType.SelectedIndex + 1);
        if (result == DialogResult.OK)
        {
            txtApiParams.Text = JsonConvert.SerializeObject(values);
        }
    }

    private void picShowKey_Click(object sender, EventArgs e)
    {
        // A PasswordChar of '\0' means no mask, so each click switches between showing the key and
        // hiding it behind '*'.
        txtApiKey.PasswordChar = txtApiKey.PasswordChar == '\0' ? '*' : '\0';
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the Load, Click, TextChanged and SelectedIndexChanged handlers
    /// the other methods rely on. The login and server panels share one location and the API panel
    /// overlaps them, so cboType_SelectedIndexChanged must keep only one of them visible.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryEditDialog));
        this.lblType = new MetroLabel();
        this.lblUser = new MetroLabel();
        this.lblPassword = new MetroLabel();
        this.txtUser = new MetroTextBox();
        this.txtPassword = new MetroTextBox();
        this.cboType = new MyNoEditCbo();
        this.btnOk = new MetroButton();
        this.btnCancel = new MetroButton();
        this.pnlLogin = new Panel();
        this.pnlServer = new Panel();
        this.lblServerPassword = new MetroLabel();
        this.txtServerPassword = new MetroTextBox();
        this.lblServerExtra = new MetroLabel();
        this.lblServerUser = new MetroLabel();
        this.txtServerExtra = new MetroTextBox();
        this.txtServerUser = new MetroTextBox();
        this.txtServerAddress = new MetroTextBox();
        this.lblServerAddress = new MetroLabel();
        this.txtApiId = new MetroTextBox();
        this.txtApiKey = new MetroTextBox();
        this.txtApiUrl = new MetroTextBox();
        this.txtApiParams = new MetroTextBox();
        this.lblApiId = new MetroLabel();
        this.lblApiKey = new MetroLabel();
        this.btnApiParams = new MetroButton();
        this.lblApiUrl = new MetroLabel();
        this.lblApiParams = new MetroLabel();
        this.picShowKey = new PictureBox();
        this.pnlApi = new Panel();
        this.txtExtra2 = new MetroTextBox();
        this.lblExtra2 = new MetroLabel();
        this.txtExtra1 = new MetroTextBox();
        this.lblExtra1 = new MetroLabel();
        this.pnlApiExtra = new Panel();
        this.pnlLogin.SuspendLayout();
        this.pnlServer.SuspendLayout();
        ((ISupportInitialize)this.picShowKey).BeginInit();
        this.pnlApi.SuspendLayout();
        this.pnlApiExtra.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblType
        // 
        this.lblType.AutoSize = true;
        this.lblType.Location = new Point(12, 50);
        this.lblType.Name = Module.GetHint<string>(3735416363u);
        this.lblType.Size = new Size(79, 20);
        this.lblType.TabIndex = 0;
        this.lblType.Tag = Module.GetLabel<string>(3921663410u);
        this.lblType.Text = Module.GetLabel<string>(18118407u);
        // 
        // lblUser
        // 
        this.lblUser.AutoSize = true;
        this.lblUser.Location = new Point(3, 4);
        this.lblUser.Name = Module.GetHint<string>(2699852643u);
        this.lblUser.Size = new Size(65, 20);
        this.lblUser.TabIndex = 1;
        this.lblUser.Tag = Module.GetMessage<string>(1804219139u);
        this.lblUser.Text = Module.GetLabel<string>(1580522063u);
        // 
        // lblPassword
        // 
        this.lblPassword.AutoSize = true;
        this.lblPassword.Location = new Point(3, 35);
        this.lblPassword.Name = Module.GetLabel<string>(3047716154u);
        this.lblPassword.Size = new Size(51, 20);
        this.lblPassword.TabIndex = 2;
        this.lblPassword.Tag = Module.GetText<string>(4172577590u);
        this.lblPassword.Text = Module.GetHint<string>(1429509078u);
        // 
        // txtUser
        // 
        this.txtUser.CustomButton.Image = null;
        this.txtUser.CustomButton.Location = new Point(344, 1);
        this.txtUser.CustomButton.Name = "";
        this.txtUser.CustomButton.Size = new Size(23, 23);
        this.txtUser.CustomButton.Style = MetroColorStyle.Blue;
        this.txtUser.CustomButton.TabIndex = 1;
        this.txtUser.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtUser.CustomButton.UseSelectable = true;
        this.txtUser.CustomButton.Visible = false;
        this.txtUser.Lines = new string[0];
        this.txtUser.Location = new Point(130, 2);
        this.txtUser.MaxLength = 32767;
        this.txtUser.Name = Module.GetLabel<string>(409540700u);
        this.txtUser.PasswordChar = '\0';
        this.txtUser.ScrollBars = ScrollBars.None;
        this.txtUser.SelectedText = "";
        this.txtUser.SelectionLength = 0;
        this.txtUser.SelectionStart = 0;
        this.txtUser.ShortcutsEnabled = true;
        this.txtUser.Size = new Size(351, 25);
        this.txtUser.TabIndex = 4;
        this.txtUser.UseSelectable = true;
        this.txtUser.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtUser.WaterMarkFont = new Font(Module.GetCaption<string>(1711786909u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtUser.WordWrap = true;
        // 
        // txtPassword
        // 
        this.txtPassword.CustomButton.Image = null;
        this.txtPassword.CustomButton.Location = new Point(343, 1);
        this.txtPassword.CustomButton.Name = "";
        this.txtPassword.CustomButton.Size = new Size(23, 23);
        this.txtPassword.CustomButton.Style = MetroColorStyle.Blue;
        this.txtPassword.CustomButton.TabIndex = 1;
        this.txtPassword.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtPassword.CustomButton.UseSelectable = true;
        this.txtPassword.CustomButton.Visible = false;
        this.txtPassword.Lines = new string[0];
        this.txtPassword.Location = new Point(130, 33);
        this.txtPassword.MaxLength = 32767;
        this.txtPassword.Name = Module.GetLabel<string>(586583074u);
        this.txtPassword.PasswordChar = '*';
        this.txtPassword.ScrollBars = ScrollBars.None;
        this.txtPassword.SelectedText = "";
        this.txtPassword.SelectionLength = 0;
        this.txtPassword.SelectionStart = 0;
        this.txtPassword.ShortcutsEnabled = true;
        this.txtPassword.Size = new Size(350, 25);
        this.txtPassword.TabIndex = 5;
        this.txtPassword.UseSelectable = true;
        this.txtPassword.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtPassword.WaterMarkFont = new Font(Module.GetLabel<string>(776392022u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtPassword.WordWrap = true;
        this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
        // 
        // cboType
        // 
        this.cboType.DisplayMember = Module.GetMessage<string>(2280508296u);
        this.cboType.Font = new Font(Module.GetCaption<string>(1711786909u), 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.cboType.FormattingEnabled = true;
        this.cboType.ItemData = null;
        this.cboType.ItemHeight = 22;
        this.cboType.Location = new Point(140, 46);
        this.cboType.Name = Module.GetHint<string>(2592765895u);
        this.cboType.Size = new Size(351, 28);
        this.cboType.TabIndex = 6;
        this.cboType.UseSelectable = true;
        this.cboType.ValueMember = Module.GetText<string>(3795805113u);
        this.cboType.SelectedIndexChanged += new EventHandler(this.cboType_SelectedIndexChanged);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.Highlight = true;
        this.btnOk.Location = new Point(341, 274);
        this.btnOk.Name = Module.GetMessage<string>(48004003u);
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 7;
        this.btnOk.Tag = Module.GetCaption<string>(2188991115u);
        this.btnOk.Text = Module.GetMessage<string>(1132840327u);
        this.btnOk.UseSelectable = true;
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.Location = new Point(422, 274);
        this.btnCancel.Name = Module.GetMessage<string>(2820070399u);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Tag = Module.GetMessage<string>(3335027091u);
        this.btnCancel.Text = Module.GetCaption<string>(2222183427u);
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // pnlLogin
        // 
        this.pnlLogin.Controls.Add(this.txtUser);
        this.pnlLogin.Controls.Add(this.txtPassword);
        this.pnlLogin.Controls.Add(this.lblUser);
        this.pnlLogin.Controls.Add(this.lblPassword);
        this.pnlLogin.Location = new Point(10, 77);
        this.pnlLogin.Name = Module.GetMessage<string>(40095298u);
        this.pnlLogin.Size = new Size(487, 77);
        this.pnlLogin.TabIndex = 9;
        // 
        // pnlServer
        // 
        this.pnlServer.Controls.Add(this.lblServerPassword);
        this.pnlServer.Controls.Add(this.txtServerPassword);
        this.pnlServer.Controls.Add(this.lblServerExtra);
        this.pnlServer.Controls.Add(this.lblServerUser);
        this.pnlServer.Controls.Add(this.txtServerExtra);
        this.pnlServer.Controls.Add(this.txtServerUser);
        this.pnlServer.Controls.Add(this.txtServerAddress);
        this.pnlServer.Controls.Add(this.lblServerAddress);
        this.pnlServer.Location = new Point(10, 77);
        this.pnlServer.Name = Module.GetLabel<string>(2743289636u);
        this.pnlServer.Size = new Size(487, 128);
        this.pnlServer.TabIndex = 9;
        // 
        // lblServerPassword
        // 
        this.lblServerPassword.AutoSize = true;
        this.lblServerPassword.Location = new Point(3, 64);
        this.lblServerPassword.Name = Module.GetLabel<string>(3508134283u);
        this.lblServerPassword.Size = new Size(51, 20);
        this.lblServerPassword.TabIndex = 6;
        this.lblServerPassword.Tag = Module.GetCaption<string>(1760309870u);
        this.lblServerPassword.Text = Module.GetHint<string>(1429509078u);
        // 
        // txtServerPassword
        // 
        this.txtServerPassword.CustomButton.Image = null;
        this.txtServerPassword.CustomButton.Location = new Point(325, 1);
        this.txtServerPassword.CustomButton.Name = "";
        this.txtServerPassword.CustomButton.Size = new Size(23, 23);
        this.txtServerPassword.CustomButton.Style = MetroColorStyle.Blue;
        this.txtServerPassword.CustomButton.TabIndex = 1;
        this.txtServerPassword.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtServerPassword.CustomButton.UseSelectable = true;
        this.txtServerPassword.CustomButton.Visible = false;
        this.txtServerPassword.Lines = new string[0];
        this.txtServerPassword.Location = new Point(130, 64);
        this.txtServerPassword.MaxLength = 32767;
        this.txtServerPassword.Name = Module.GetText<string>(256875404u);
        this.txtServerPassword.PasswordChar = '*';
        this.txtServerPassword.ScrollBars = ScrollBars.None;
        this.txtServerPassword.SelectedText = "";
        this.txtServerPassword.SelectionLength = 0;
        this.txtServerPassword.SelectionStart = 0;
        this.txtServerPassword.ShortcutsEnabled = true;
        this.txtServerPassword.Size = new Size(349, 25);
        this.txtServerPassword.TabIndex = 7;
        this.txtServerPassword.UseSelectable = true;
        this.txtServerPassword.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtServerPassword.WaterMarkFont = new Font(Module.GetCaption<string>(1711786909u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtServerPassword.WordWrap = true;
        // 
        // lblServerExtra
        // 
        this.lblServerExtra.AutoSize = true;
        this.lblServerExtra.Location = new Point(5, 95);
        this.lblServerExtra.Name = Module.GetLabel<string>(768999611u);
        this.lblServerExtra.Size = new Size(79, 20);
        this.lblServerExtra.TabIndex = 3;
        this.lblServerExtra.Tag = Module.GetCaption<string>(3878750245u);
        this.lblServerExtra.Text = Module.GetText<string>(3246608638u);
        // 
        // lblServerUser
        // 
        this.lblServerUser.AutoSize = true;
        this.lblServerUser.Location = new Point(3, 32);
        this.lblServerUser.Name = Module.GetLabel<string>(1939159595u);
        this.lblServerUser.Size = new Size(65, 20);
        this.lblServerUser.TabIndex = 2;
        this.lblServerUser.Tag = Module.GetLabel<string>(1189099770u);
        this.lblServerUser.Text = Module.GetLabel<string>(1580522063u);
        // 
        // txtServerExtra
        // 
        this.txtServerExtra.CustomButton.Image = null;
        this.txtServerExtra.CustomButton.Location = new Point(326, 1);
        this.txtServerExtra.CustomButton.Name = "";
        this.txtServerExtra.CustomButton.Size = new Size(23, 23);
        this.txtServerExtra.CustomButton.Style = MetroColorStyle.Blue;
        this.txtServerExtra.CustomButton.TabIndex = 1;
        this.txtServerExtra.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtServerExtra.CustomButton.UseSelectable = true;
        this.txtServerExtra.CustomButton.Visible = false;
        this.txtServerExtra.Lines = new string[0];
        this.txtServerExtra.Location = new Point(130, 95);
        this.txtServerExtra.MaxLength = 32767;
        this.txtServerExtra.Name = Module.GetText<string>(1569507407u);
        this.txtServerExtra.PasswordChar = '\0';
        this.txtServerExtra.ScrollBars = ScrollBars.None;
        this.txtServerExtra.SelectedText = "";
        this.txtServerExtra.SelectionLength = 0;
        this.txtServerExtra.SelectionStart = 0;
        this.txtServerExtra.ShortcutsEnabled = true;
        this.txtServerExtra.Size = new Size(350, 25);
        this.txtServerExtra.TabIndex = 4;
        this.txtServerExtra.UseSelectable = true;
        this.txtServerExtra.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtServerExtra.WaterMarkFont = new Font(Module.GetText<string>(2914223807u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtServerExtra.WordWrap = true;
        // 
        // txtServerUser
        // 
        this.txtServerUser.CustomButton.Image = null;
        this.txtServerUser.CustomButton.Location = new Point(326, 1);
        this.txtServerUser.CustomButton.Name = "";
        this.txtServerUser.CustomButton.Size = new Size(23, 23);
        this.txtServerUser.CustomButton.Style = MetroColorStyle.Blue;
        this.txtServerUser.CustomButton.TabIndex = 1;
        this.txtServerUser.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtServerUser.CustomButton.UseSelectable = true;
        this.txtServerUser.CustomButton.Visible = false;
        this.txtServerUser.Lines = new string[0];
        this.txtServerUser.Location = new Point(130, 33);
        this.txtServerUser.MaxLength = 32767;
        this.txtServerUser.Name = Module.GetText<string>(74640790u);
        this.txtServerUser.PasswordChar = '\0';
        this.txtServerUser.ScrollBars = ScrollBars.None;
        this.txtServerUser.SelectedText = "";
        this.txtServerUser.SelectionLength = 0;
        this.txtServerUser.SelectionStart = 0;
        this.txtServerUser.ShortcutsEnabled = true;
        this.txtServerUser.Size = new Size(350, 25);
        this.txtServerUser.TabIndex = 4;
        this.txtServerUser.UseSelectable = true;
        this.txtServerUser.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtServerUser.WaterMarkFont = new Font(Module.GetLabel<string>(776392022u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtServerUser.WordWrap = true;
        // 
        // txtServerAddress
        // 
        this.txtServerAddress.CustomButton.Image = null;
        this.txtServerAddress.CustomButton.Location = new Point(326, 1);
        this.txtServerAddress.CustomButton.Name = "";
        this.txtServerAddress.CustomButton.Size = new Size(23, 23);
        this.txtServerAddress.CustomButton.Style = MetroColorStyle.Blue;
        this.txtServerAddress.CustomButton.TabIndex = 1;
        this.txtServerAddress.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtServerAddress.CustomButton.UseSelectable = true;
        this.txtServerAddress.CustomButton.Visible = false;
        this.txtServerAddress.Lines = new string[0];
        this.txtServerAddress.Location = new Point(130, 2);
        this.txtServerAddress.MaxLength = 32767;
        this.txtServerAddress.Name = Module.GetLabel<string>(791927824u);
        this.txtServerAddress.PasswordChar = '\0';
        this.txtServerAddress.ScrollBars = ScrollBars.None;
        this.txtServerAddress.SelectedText = "";
        this.txtServerAddress.SelectionLength = 0;
        this.txtServerAddress.SelectionStart = 0;
        this.txtServerAddress.ShortcutsEnabled = true;
        this.txtServerAddress.Size = new Size(350, 25);
        this.txtServerAddress.TabIndex = 4;
        this.txtServerAddress.UseSelectable = true;
        this.txtServerAddress.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtServerAddress.WaterMarkFont = new Font(Module.GetLabel<string>(776392022u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtServerAddress.WordWrap = true;
        // 
        // lblServerAddress
        // 
        this.lblServerAddress.AutoSize = true;
        this.lblServerAddress.Location = new Point(3, 2);
        this.lblServerAddress.Name = Module.GetMessage<string>(2606530405u);
        this.lblServerAddress.Size = new Size(79, 20);
        this.lblServerAddress.TabIndex = 1;
        this.lblServerAddress.Tag = Module.GetCaption<string>(749857071u);
        this.lblServerAddress.Text = Module.GetCaption<string>(946968784u);
        // 
        // txtApiId
        // 
        this.txtApiId.CustomButton.Image = null;
        this.txtApiId.CustomButton.Location = new Point(330, 1);
        this.txtApiId.CustomButton.Name = "";
        this.txtApiId.CustomButton.Size = new Size(23, 23);
        this.txtApiId.CustomButton.Style = MetroColorStyle.Blue;
        this.txtApiId.CustomButton.TabIndex = 1;
        this.txtApiId.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtApiId.CustomButton.UseSelectable = true;
        this.txtApiId.CustomButton.Visible = false;
        this.txtApiId.Lines = new string[0];
        this.txtApiId.Location = new Point(129, 6);
        this.txtApiId.MaxLength = 32767;
        this.txtApiId.Name = Module.GetHint<string>(2343967106u);
        this.txtApiId.PasswordChar = '\0';
        this.txtApiId.ScrollBars = ScrollBars.None;
        this.txtApiId.SelectedText = "";
        this.txtApiId.SelectionLength = 0;
        this.txtApiId.SelectionStart = 0;
        this.txtApiId.ShortcutsEnabled = true;
        this.txtApiId.Size = new Size(354, 25);
        this.txtApiId.TabIndex = 6;
        this.txtApiId.UseSelectable = true;
        this.txtApiId.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtApiId.WaterMarkFont = new Font(Module.GetText<string>(2914223807u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtApiId.WordWrap = true;
        // 
        // txtApiKey
        // 
        this.txtApiKey.CustomButton.Image = null;
        this.txtApiKey.CustomButton.Location = new Point(296, 1);
        this.txtApiKey.CustomButton.Name = "";
        this.txtApiKey.CustomButton.Size = new Size(23, 23);
        this.txtApiKey.CustomButton.Style = MetroColorStyle.Blue;
        this.txtApiKey.CustomButton.TabIndex = 1;
        this.txtApiKey.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtApiKey.CustomButton.UseSelectable = true;
        this.txtApiKey.CustomButton.Visible = false;
        this.txtApiKey.Lines = new string[0];
        this.txtApiKey.Location = new Point(129, 36);
        this.txtApiKey.MaxLength = 32767;
        this.txtApiKey.Name = Module.GetMessage<string>(2798542524u);
        this.txtApiKey.PasswordChar = '*';
        this.txtApiKey.ScrollBars = ScrollBars.None;
        this.txtApiKey.SelectedText = "";
        this.txtApiKey.SelectionLength = 0;
        this.txtApiKey.SelectionStart = 0;
        this.txtApiKey.ShortcutsEnabled = true;
        this.txtApiKey.Size = new Size(320, 25);
        this.txtApiKey.TabIndex = 6;
        this.txtApiKey.UseSelectable = true;
        this.txtApiKey.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtApiKey.WaterMarkFont = new Font(Module.GetLabel<string>(776392022u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtApiKey.WordWrap = true;
        // 
        // txtApiUrl
        // 
        this.txtApiUrl.CustomButton.Image = null;
        this.txtApiUrl.CustomButton.Location = new Point(329, 1);
        this.txtApiUrl.CustomButton.Name = "";
        this.txtApiUrl.CustomButton.Size = new Size(23, 23);
        this.txtApiUrl.CustomButton.Style = MetroColorStyle.Blue;
        this.txtApiUrl.CustomButton.TabIndex = 1;
        this.txtApiUrl.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtApiUrl.CustomButton.UseSelectable = true;
        this.txtApiUrl.CustomButton.Visible = false;
        this.txtApiUrl.Lines = new string[0];
        this.txtApiUrl.Location = new Point(129, 66);
        this.txtApiUrl.MaxLength = 32767;
        this.txtApiUrl.Name = Module.GetMessage<string>(1253672448u);
        this.txtApiUrl.PasswordChar = '\0';
        this.txtApiUrl.ScrollBars = ScrollBars.None;
        this.txtApiUrl.SelectedText = "";
        this.txtApiUrl.SelectionLength = 0;
        this.txtApiUrl.SelectionStart = 0;
        this.txtApiUrl.ShortcutsEnabled = true;
        this.txtApiUrl.Size = new Size(353, 25);
        this.txtApiUrl.TabIndex = 6;
        this.txtApiUrl.UseSelectable = true;
        this.txtApiUrl.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtApiUrl.WaterMarkFont = new Font(Module.GetCaption<string>(1711786909u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtApiUrl.WordWrap = true;
        // 
        // txtApiParams
        // 
        this.txtApiParams.CustomButton.Image = null;
        this.txtApiParams.CustomButton.Location = new Point(282, 1);
        this.txtApiParams.CustomButton.Name = "";
        this.txtApiParams.CustomButton.Size = new Size(23, 23);
        this.txtApiParams.CustomButton.Style = MetroColorStyle.Blue;
        this.txtApiParams.CustomButton.TabIndex = 1;
        this.txtApiParams.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtApiParams.CustomButton.UseSelectable = true;
        this.txtApiParams.CustomButton.Visible = false;
        this.txtApiParams.Lines = new string[0];
        this.txtApiParams.Location = new Point(129, 96);
        this.txtApiParams.MaxLength = 32767;
        this.txtApiParams.Name = Module.GetLabel<string>(3526955601u);
        this.txtApiParams.PasswordChar = '\0';
        this.txtApiParams.ReadOnly = true;
        this.txtApiParams.ScrollBars = ScrollBars.None;
        this.txtApiParams.SelectedText = "";
        this.txtApiParams.SelectionLength = 0;
        this.txtApiParams.SelectionStart = 0;
        this.txtApiParams.ShortcutsEnabled = true;
        this.txtApiParams.Size = new Size(306, 25);
        this.txtApiParams.TabIndex = 6;
        this.txtApiParams.UseSelectable = true;
        this.txtApiParams.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtApiParams.WaterMarkFont = new Font(Module.GetMessage<string>(3543294615u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtApiParams.WordWrap = true;
        // 
        // lblApiId
        // 
        this.lblApiId.AutoSize = true;
        this.lblApiId.Location = new Point(3, 8);
        this.lblApiId.Name = Module.GetHint<string>(3268517275u);
        this.lblApiId.Size = new Size(64, 20);
        this.lblApiId.TabIndex = 5;
        this.lblApiId.Tag = "";
        this.lblApiId.Text = Module.GetCaption<string>(388825957u);
        // 
        // lblApiKey
        // 
        this.lblApiKey.AutoSize = true;
        this.lblApiKey.Location = new Point(3, 38);
        this.lblApiKey.Name = Module.GetMessage<string>(949619515u);
        this.lblApiKey.Size = new Size(92, 20);
        this.lblApiKey.TabIndex = 5;
        this.lblApiKey.Tag = "";
        this.lblApiKey.Text = Module.GetHint<string>(614220092u);
        // 
        // btnApiParams
        // 
        this.btnApiParams.Location = new Point(441, 97);
        this.btnApiParams.Name = Module.GetHint<string>(1528678120u);
        this.btnApiParams.Size = new Size(40, 25);
        this.btnApiParams.TabIndex = 7;
        this.btnApiParams.Tag = "";
        this.btnApiParams.Text = Module.GetCaption<string>(3797034972u);
        this.btnApiParams.UseSelectable = true;
        this.btnApiParams.Click += new EventHandler(this.btnApiParams_Click);
        // 
        // lblApiUrl
        // 
        this.lblApiUrl.AutoSize = true;
        this.lblApiUrl.Location = new Point(2, 68);
        this.lblApiUrl.Name = Module.GetLabel<string>(3890521407u);
        this.lblApiUrl.Size = new Size(79, 20);
        this.lblApiUrl.TabIndex = 5;
        this.lblApiUrl.Tag = Module.GetHint<string>(4083806261u);
        this.lblApiUrl.Text = Module.GetHint<string>(3735838430u);
        // 
        // lblApiParams
        // 
        this.lblApiParams.AutoSize = true;
        this.lblApiParams.Location = new Point(2, 98);
        this.lblApiParams.Name = Module.GetMessage<string>(227272942u);
        this.lblApiParams.Size = new Size(79, 20);
        this.lblApiParams.TabIndex = 5;
        this.lblApiParams.Tag = Module.GetHint<string>(345237021u);
        this.lblApiParams.Text = Module.GetMessage<string>(1700085377u);
        // 
        // picShowKey
        // 
        this.picShowKey.BorderStyle = BorderStyle.FixedSingle;
        this.picShowKey.Image = (Image)resources.GetObject(Module.GetHint<string>(2707348282u));
        this.picShowKey.ImageLocation = "";
        this.picShowKey.Location = new Point(455, 36);
        this.picShowKey.Name = Module.GetHint<string>(3611714169u);
        this.picShowKey.Size = new Size(25, 25);
        this.picShowKey.TabIndex = 33;
        this.picShowKey.TabStop = false;
        this.picShowKey.Click += new EventHandler(this.picShowKey_Click);
        // 
        // pnlApi
        // 
        this.pnlApi.Controls.Add(this.picShowKey);
        this.pnlApi.Controls.Add(this.pnlApiExtra);
        this.pnlApi.Controls.Add(this.lblApiParams);
        this.pnlApi.Controls.Add(this.lblApiUrl);
        this.pnlApi.Controls.Add(this.btnApiParams);
        this.pnlApi.Controls.Add(this.lblApiKey);
        this.pnlApi.Controls.Add(this.lblApiId);
        this.pnlApi.Controls.Add(this.txtApiParams);
        this.pnlApi.Controls.Add(this.txtApiUrl);
        this.pnlApi.Controls.Add(this.txtApiKey);
        this.pnlApi.Controls.Add(this.txtApiId);
        this.pnlApi.Location = new Point(9, 74);
        this.pnlApi.Name = Module.GetCaption<string>(2196023686u);
        this.pnlApi.Size = new Size(488, 194);
        this.pnlApi.TabIndex = 10;
        // 
        // txtExtra2
        // 
        this.txtExtra2.CustomButton.Image = null;
        this.txtExtra2.CustomButton.Location = new Point(329, 1);
        this.txtExtra2.CustomButton.Name = "";
        this.txtExtra2.CustomButton.Size = new Size(23, 23);
        this.txtExtra2.CustomButton.Style = MetroColorStyle.Blue;
        this.txtExtra2.CustomButton.TabIndex = 1;
        this.txtExtra2.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtExtra2.CustomButton.UseSelectable = true;
        this.txtExtra2.CustomButton.Visible = false;
        this.txtExtra2.Lines = new string[0];
        this.txtExtra2.Location = new Point(125, 33);
        this.txtExtra2.MaxLength = 32767;
        this.txtExtra2.Name = Module.GetHint<string>(1508493838u);
        this.txtExtra2.PasswordChar = '\0';
        this.txtExtra2.ScrollBars = ScrollBars.None;
        this.txtExtra2.SelectedText = "";
        this.txtExtra2.SelectionLength = 0;
        this.txtExtra2.SelectionStart = 0;
        this.txtExtra2.ShortcutsEnabled = true;
        this.txtExtra2.Size = new Size(353, 25);
        this.txtExtra2.TabIndex = 6;
        this.txtExtra2.UseSelectable = true;
        this.txtExtra2.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtExtra2.WaterMarkFont = new Font(Module.GetLabel<string>(776392022u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtExtra2.WordWrap = true;
        // 
        // lblExtra2
        // 
        this.lblExtra2.AutoSize = true;
        this.lblExtra2.Location = new Point(-1, 35);
        this.lblExtra2.Name = Module.GetHint<string>(2661658514u);
        this.lblExtra2.Size = new Size(71, 20);
        this.lblExtra2.TabIndex = 5;
        this.lblExtra2.Tag = "";
        this.lblExtra2.Text = Module.GetHint<string>(1269787190u);
        // 
        // txtExtra1
        // 
        this.txtExtra1.CustomButton.Image = null;
        this.txtExtra1.CustomButton.Location = new Point(329, 1);
        this.txtExtra1.CustomButton.Name = "";
        this.txtExtra1.CustomButton.Size = new Size(23, 23);
        this.txtExtra1.CustomButton.Style = MetroColorStyle.Blue;
        this.txtExtra1.CustomButton.TabIndex = 1;
        this.txtExtra1.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtExtra1.CustomButton.UseSelectable = true;
        this.txtExtra1.CustomButton.Visible = false;
        this.txtExtra1.Lines = new string[0];
        this.txtExtra1.Location = new Point(125, 2);
        this.txtExtra1.MaxLength = 32767;
        this.txtExtra1.Name = Module.GetText<string>(3938557389u);
        this.txtExtra1.PasswordChar = '\0';
        this.txtExtra1.ScrollBars = ScrollBars.None;
        this.txtExtra1.SelectedText = "";
        this.txtExtra1.SelectionLength = 0;
        this.txtExtra1.SelectionStart = 0;
        this.txtExtra1.ShortcutsEnabled = true;
        this.txtExtra1.Size = new Size(353, 25);
        this.txtExtra1.TabIndex = 6;
        this.txtExtra1.UseSelectable = true;
        this.txtExtra1.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtExtra1.WaterMarkFont = new Font(Module.GetText<string>(2914223807u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtExtra1.WordWrap = true;
        // 
        // lblExtra1
        // 
        this.lblExtra1.AutoSize = true;
        this.lblExtra1.Location = new Point(-1, 4);
        this.lblExtra1.Name = Module.GetLabel<string>(3522027327u);
        this.lblExtra1.Size = new Size(89, 20);
        this.lblExtra1.TabIndex = 5;
        this.lblExtra1.Tag = "";
        this.lblExtra1.Text = Module.GetCaption<string>(3961731025u);
        // 
        // pnlApiExtra
        // 
        this.pnlApiExtra.Controls.Add(this.lblExtra1);
        this.pnlApiExtra.Controls.Add(this.txtExtra1);
        this.pnlApiExtra.Controls.Add(this.lblExtra2);
        this.pnlApiExtra.Controls.Add(this.txtExtra2);
        this.pnlApiExtra.Location = new Point(4, 126);
        this.pnlApiExtra.Name = Module.GetCaption<string>(2401433477u);
        this.pnlApiExtra.Size = new Size(481, 64);
        this.pnlApiExtra.TabIndex = 8;
        // 
        // EntryEditDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(514, 309);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.cboType);
        this.Controls.Add(this.lblType);
        this.Controls.Add(this.pnlApi);
        this.Controls.Add(this.pnlServer);
        this.Controls.Add(this.pnlLogin);
        this.Name = Module.GetLabel<string>(8261859u);
        this.Tag = Module.GetCaption<string>(1249913352u);
        this.Text = Module.GetText<string>(2079221544u);
        this.Load += new EventHandler(this.EntryEditDialog_Load);
        this.pnlLogin.ResumeLayout(false);
        this.pnlLogin.PerformLayout();
        this.pnlServer.ResumeLayout(false);
        this.pnlServer.PerformLayout();
        ((ISupportInitialize)this.picShowKey).EndInit();
        this.pnlApi.ResumeLayout(false);
        this.pnlApi.PerformLayout();
        this.pnlApiExtra.ResumeLayout(false);
        this.pnlApiExtra.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
