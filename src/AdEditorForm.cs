/*
 * A modal editor for a list of ad entries that a caller passes in and gets back as JSON. EditJson
 * deserializes the list, shows the form and serializes the edited list only when OK closes it.
 * Entries belong to one of two views, chosen by the leftRadio/rightRadio pair. The grid shows only
 * the current view's entries, each row holding its position in adList, and edit, remove and
 * reorder map grid rows back to that list through the position. The form switches between three
 * overlapping areas: the list panel, the detail group for one entry, and the title-style group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

internal class AdEditorForm : BaseForm
{
    /// <summary>
    /// Holds every entry of both views. The grid shows a filtered subset, so grid row numbers and
    /// list positions differ.
    /// </summary>
    private List<AdEntry> adList = null;
    /// <summary>
    /// The entry open in the detail group. It is a reference into adList, so saveButton_Click
    /// changes the list directly.
    /// </summary>
    private AdEntry currentAd = null;
    /// <summary>
    /// Staged image text for the open entry. Loading a file changes only this field; it is copied
    /// onto currentAd only when the details are saved.
    /// </summary>
    private string currentImage;
    /// <summary>
    /// Staged style JSON for the open entry. The style group reads and writes it, and
    /// saveButton_Click copies it onto currentAd.
    /// </summary>
    private string titleStyle;
    private System.ComponentModel.IContainer components;

    private MetroFramework.Controls.MetroRadioButton leftRadio;

    private MetroFramework.Controls.MetroRadioButton rightRadio;
    internal Ocx11.MyGrid adGrid;

    private System.Windows.Forms.PictureBox imageBox;
    private MetroFramework.Controls.MetroTextBox descriptionBox;
    private MetroFramework.Controls.MetroTextBox titleBox;

    private MetroFramework.Controls.MetroButton addButton;


    internal MetroFramework.Controls.MetroButton okButton;
    internal MetroFramework.Controls.MetroButton moveDownButton;
    internal MetroFramework.Controls.MetroButton moveUpButton;
    private MetroFramework.Controls.MetroButton removeButton;
    private MetroFramework.Controls.MetroButton editButton;
    private MetroFramework.Controls.MetroRadioButton externalRadio;
    private MetroFramework.Controls.MetroRadioButton internalRadio;
    private MetroFramework.Controls.MetroLabel typeLabel;
    private MetroFramework.Controls.MetroLabel titleLabel;
    private MetroFramework.Controls.MetroLabel descriptionLabel;
    private MetroFramework.Controls.MetroLabel imageLabel;
    private MetroFramework.Controls.MetroLabel linkLabel;
    private System.Windows.Forms.GroupBox detailGroup;
    internal MetroFramework.Controls.MetroButton loadImageButton;
    private MetroFramework.Controls.MetroLabel sizeTipLabel;
    private MetroFramework.Controls.MetroTextBox linkBox;
    internal MetroFramework.Controls.MetroButton saveButton;
    internal MetroFramework.Controls.MetroButton cancelButton;
    private System.Windows.Forms.Panel listPanel;

    internal MetroFramework.Controls.MetroButton previewButton;
    internal MetroFramework.Controls.MetroButton loadOptionsButton;

    private System.Windows.Forms.GroupBox styleGroup;

    internal MetroFramework.Controls.MetroButton cancelOptionsButton;
    internal MetroFramework.Controls.MetroButton saveOptionsButton;


    public MetroFramework.Controls.MetroCheckBox primaryCheck;

    private System.Windows.Forms.ComboBox colorCombo;

    public MetroFramework.Controls.MetroCheckBox colorCheck;
    public MetroFramework.Controls.MetroCheckBox secondaryCheck;
    private MetroFramework.Controls.MetroLabel emphasisLabel;
    private MetroFramework.Controls.MetroLabel colorLabel;
    private MetroFramework.Controls.MetroLabel sizeLabel;
    private MetroFramework.Controls.MetroLabel fontLabel;
    private Ocx11.MyNoEditCbo sizeCombo;
    private Ocx11.MyNoEditCbo fontCombo;

    public AdEditorForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// An empty or null json starts an empty list. adList is edited in place and serialized back
    /// into json only on OK, so any other result leaves the caller's string untouched.
    /// </summary>
    public System.Windows.Forms.DialogResult EditJson(ref string json)
    {
        adList = string.IsNullOrEmpty(json) ? new List<AdEntry>() : Newtonsoft.Json.JsonConvert.DeserializeObject<List<AdEntry>>(json);
        DialogResult result = this.ShowDialog();
        if (result == DialogResult.OK)
        {
            json = Newtonsoft.Json.JsonConvert.SerializeObject(adList);
        }
        return result;
    }

    /// <summary>
    /// Selects entries outside the shown view. With leftRadio checked it matches View 1, otherwise
    /// View 0. SyncAdOrder uses it to keep those entries when rebuilding the list.
    /// </summary>
    private bool IsOtherView(AdEntry ad)
    {
        return ad.View == (leftRadio.Checked ? 1 : 0);
    }

    /// <summary>
    /// Columns must exist before LoadGrid adds rows. ShowDetail(false) then makes the list panel
    /// the visible area.
    /// </summary>
    private void AdEditorForm_Load(object sender, EventArgs e)
    {
        this.InitColumns();
        this.LoadGrid();
        this.LoadStyleOptions();
        this.ShowDetail(false);
    }

    /// <summary>
    /// Rebuilds the grid from adList for the current view (0 when leftRadio is checked, 1
    /// otherwise). Each row stores the title and the entry's adList position i. For example, with
    /// [A(0), B(1), C(0)] and the left view shown, the rows are A with 0 and C with 2.
    /// </summary>
    private void LoadGrid()
    {
        adGrid.Rows.Clear();

        int view = leftRadio.Checked ? 0 : 1;
        int row = 0;
        for (int i = 0; i < this.adList.Count; i++)
        {
            if (adList[i].View == view)
            {
                adGrid.Rows.Add();
                adGrid.SetRow(row, new object[]{
				    adList[i].Title, 
				    i
			});
                row++;
            }
        }
        // Row count and selection changed, so the button states are recomputed.
        UpdateButtons();
    }


    private void InitColumns()
    {
        adGrid.ClearCols();
        adGrid.AddCol(LocalizationHelper.TranslateKey(70803, Module.fx<string>(2205579240u)), 300, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoneStyle, Ocx11.MyGrid.CESEnum_GridColDataType.StringType, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.NotSortable, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Zero-width column that holds the adList position written by LoadGrid.
        adGrid.AddCol("", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoneStyle, Ocx11.MyGrid.CESEnum_GridColDataType.StringType, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
    }

    private void moveUpButton_Click(object sender, EventArgs e)
    {
        // After the grid reorders its rows, SyncAdOrder rewrites adList to the new grid order.
        adGrid.UpRow(-1);
        this.UpdateButtons();
        this.SyncAdOrder();
    }

    private void moveDownButton_Click(object sender, EventArgs e)
    {
        adGrid.DownRow(-1);
        this.UpdateButtons();
        this.SyncAdOrder();
    }

    private void leftRadio_CheckedChanged(object sender, EventArgs e)
    {
        // Keeps the pair exclusive and reloads the grid for the newly chosen view. Setting the
        // partner fires its own handler, which reloads again.
        rightRadio.Checked = !leftRadio.Checked;
        this.LoadGrid();
    }

    private void rightRadio_CheckedChanged(object sender, EventArgs e)
    {
        leftRadio.Checked = !rightRadio.Checked;
        this.LoadGrid();
    }

    /// <summary>
    /// The new entry joins the current view and goes into adList before the details are shown. It
    /// stays in the list whether the details are then saved or cancelled. Because it is appended,
    /// it is the last element, which currentAd picks up.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e)
    {
        AdEntry ad;
        AdEntry newAd = new AdEntry();
        newAd.View = leftRadio.Checked ? 0 : 1;
        ad = newAd;
        this.adList.Add(ad);
        LoadGrid();
        this.currentAd = this.adList[this.adList.Count - 1];
        currentAd.Img = "";
        ShowAdDetail();
    }

    private void editButton_Click(object sender, EventArgs e)
    {
        // Reads the stored adList position for the selected row, not the row number itself.
        int index = int.Parse(adGrid.GetText(adGrid.CurrentRowIndex, 2));
        this.currentAd = this.adList[index];
        ShowAdDetail();
    }

    /// <summary>
    /// Fills the detail controls from currentAd and primes the staged fields. The image is drawn
    /// only when the regex matches; the captured Base64 text is decoded into a MemoryStream for
    /// Image.FromStream. An empty or non-matching Img leaves the picture box cleared.
    /// </summary>
    private void ShowAdDetail()
    {
        imageBox.Image = null;
        titleBox.Text = currentAd.Title;
        titleStyle = currentAd.TitleStyle;
        descriptionBox.Text = currentAd.Desc;
        linkBox.Text = currentAd.Link;
        internalRadio.Checked = currentAd.Type == 0;
        externalRadio.Checked = !internalRadio.Checked;
        this.currentImage = currentAd.Img;
        if (!string.IsNullOrEmpty(currentAd.Img))
        {
            Match match = Regex.Match(currentAd.Img, Module.fz<string>(2380696070u));
            if (match.Success)
            {
                string base64 = match.Result(Module.fx<string>(2084303710u));
                byte[] bytes = Convert.FromBase64String(base64);
                MemoryStream stream = new MemoryStream();
                stream.Write(bytes, 0, bytes.Length);
                // Rewinds the stream after writing so the image is read from the first byte.
                stream.Position = 0L;
                Image image = Image.FromStream(stream);
                imageBox.Image = image;
            }
        }
        this.UpdateSizeTip();
        this.ShowDetail(true);
    }

    private void ShowDetail(bool visible)
    {
        listPanel.Visible = !visible;
        detailGroup.Visible = visible;
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        ShowDetail(false);
    }

    /// <summary>
    /// Copies the controls and staged fields onto the shared entry. It remembers the selected row,
    /// reloads the grid so a changed title shows, then reselects the same row.
    /// </summary>
    private void saveButton_Click(object sender, EventArgs e)
    {
        this.currentAd.Title = titleBox.Text;
        this.currentAd.TitleStyle = this.titleStyle;
        this.currentAd.Type = this.internalRadio.Checked ? 0 : 1;
        this.currentAd.Img = this.currentImage;
        this.currentAd.Desc = this.descriptionBox.Text;
        this.currentAd.Link = this.linkBox.Text;
        int index = this.adGrid.CurrentRowIndex;
        LoadGrid();
        this.adGrid.SelectedRow(index);
        ShowDetail(false);
        this.adGrid.Focus();
    }

    private void UpdateSizeTip()
    {
        // Sizes are indexed as internal-left, external-left, internal-right, external-right.
        Size[] sizes = new Size[]
	{
		new Size(280, 132),
		new Size(280, 350),
		new Size(240, 240),
		new Size(640, 300)
	};
        // Example: external type with rightRadio checked gives 1 + 2 = 3, so 640 x 300 is shown.
        // Internal with left gives 0, so 280 x 132.
        Size size = sizes[(internalRadio.Checked ? 0 : 1) + (leftRadio.Checked ? 0 : 2)];
        sizeTipLabel.Text = string.Format(Module.fv<string>(3281163990u), size.Width, size.Height);
    }

    private void internalRadio_CheckedChanged(object sender, EventArgs e)
    {
        externalRadio.Checked = !internalRadio.Checked;
        UpdateTypeState();
    }

    /// <summary>
    /// External entries cannot use the description or title style, so both controls are disabled.
    /// The size tip depends on the type, so it is refreshed.
    /// </summary>
    private void UpdateTypeState()
    {
        bool isExternal = externalRadio.Checked;
        descriptionBox.Enabled = !isExternal;
        loadOptionsButton.Enabled = !isExternal;
        UpdateSizeTip();
    }

    private void externalRadio_CheckedChanged(object sender, EventArgs e)
    {
        internalRadio.Checked = !externalRadio.Checked;
        UpdateTypeState();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }


    /// <summary>
    /// Removes by stored adList position, then reloads so every row's stored position matches the
    /// shortened list. The same row number is then reselected.
    /// </summary>
    private void removeButton_Click(object sender, EventArgs e)
    {
        int index = int.Parse(adGrid.GetText(adGrid.CurrentRowIndex, 2));
        adList.RemoveAt(index);
        index = adGrid.CurrentRowIndex;
        LoadGrid();
        adGrid.SelectedRow(index);
    }

    /// <summary>
    /// Cancel leaves the picture and currentImage unchanged.
    /// </summary>
    private void loadImageButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = false;
        dialog.Filter = LocalizationHelper.TranslateKey(Module.fy<string>(831092786u), Module.fw<string>(2277655006u)) + Module.fy<string>(312848943u);
        if (dialog.ShowDialog() == DialogResult.Cancel)
        {
            return;
        }
        imageBox.Image = Image.FromFile(dialog.FileName);
        // The lowercased extension without its dot, e.g. ".PNG" becomes "png", is the format
        // written into the image text.
        string extension = Path.GetExtension(dialog.FileName).ToLower();
        string format = extension.TrimStart(new char[]
		{
			'.'
		});
        System.IO.FileStream fileStream = new System.IO.FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
        byte[] bytes = new byte[fileStream.Length];
        fileStream.Read(bytes, 0, (int)fileStream.Length);
        fileStream.Close();
        // Combines the format and the Base64 file bytes. ShowAdDetail's regex later extracts the
        // Base64 part from this text.
        currentImage = string.Format(Module.fv<string>(1767207915u), format, Convert.ToBase64String(bytes));
    }

    /// <summary>
    /// Rebuilds adList in grid order using each row's stored position, then appends the other
    /// view's entries in their old order, then reloads so stored positions match again. Example:
    /// [A(0), B(1), C(0)] shown as rows C(2), A(0) becomes [C, A, B], and the reloaded rows store 0
    /// and 1.
    /// </summary>
    private void SyncAdOrder()
    {
        List<AdEntry> original;
        int row;
        int index;
        original = new List<AdEntry>(this.adList);
        this.adList.Clear();
        for (row = 0; row < this.adGrid.RowCount; row++)
        {
            index = int.Parse(adGrid.GetText(row, 2));
            this.adList.Add(original[index]);
        }
        this.adList.AddRange(original.Where(IsOtherView));
        // LoadGrid resets the rows, so the current row number is saved first and selected again
        // afterwards.
        index = adGrid.CurrentRowIndex;
        LoadGrid();
        adGrid.SelectedRow(index);
    }

    private void UpdateButtons()
    {
        // Each view is limited to 10 entries. Edit and remove need a current row, and the move
        // buttons are enabled only when the selection is not already at the top or bottom.
        addButton.Enabled = this.adGrid.RowCount < 10;
        editButton.Enabled = (this.adGrid.CurrentRowIndex > -1) && (this.adGrid.RowCount > 0);
        removeButton.Enabled = (this.adGrid.CurrentRowIndex > -1) && (this.adGrid.RowCount > 0);
        moveUpButton.Enabled = this.adGrid.FristSelectedRowIndex > 0;
        moveDownButton.Enabled = this.adGrid.LastSelectedRowIndex < (this.adGrid.RowCount - 1);
    }

    private void adGrid_CurrentCellChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    /// <summary>
    /// Reads a version string from a LocalMachine key. Its leading number sets a per-executable
    /// DWORD before the preview's WebBrowser is created. A missing value or a version below 7
    /// returns without writing anything.
    /// </summary>
    private void SetBrowserEmulation()
    {
        int version = 0;
        Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Module.fw<string>(1726349980u), Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues);
        object versionValue;
        try
        {
            // If the first value is absent, a second name is tried; if neither exists, nothing is
            // written.
            versionValue = registryKey.GetValue(Module.fw<string>(2916008194u));
            if (versionValue == null)
            {
                versionValue = registryKey.GetValue(Module.fz<string>(2253430013u));
                if (versionValue == null)
                {
                    return;
                }
            }
            string versionText = versionValue.ToString();
            // Only the part before the first dot is parsed, e.g. "11.0.9600" gives 11. A parse
            // failure leaves version at 0, which the check below rejects.
            int.TryParse(versionText.Split(new char[]
			{
				'.'
			})[0], out version);
        }
        finally
        {
            if (registryKey != null)
            {
                registryKey.Dispose();
            }
        }
        if (version < 7)
        {
            return;
        }
        string exeName = System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
        // Version 11 or higher writes 11000; versions 7 to 10 write version times 1000, e.g. 9
        // gives 9000.
        uint emulationMode = 11000u;
        if (version < 11)
        {
            emulationMode = (uint)(version * 1000);
        }
        string keyPrefix = Module.fw<string>(3017564383u);
        // Registry.SetValue creates the key if needed. Both values are named after the running
        // executable's file name.
        Microsoft.Win32.Registry.SetValue(keyPrefix + Module.fy<string>(2408356656u), exeName, emulationMode, Microsoft.Win32.RegistryValueKind.DWord);
        Microsoft.Win32.Registry.SetValue(keyPrefix + Module.fx<string>(3564771943u), exeName, 1, Microsoft.Win32.RegistryValueKind.DWord);
    }

    private void previewButton_Click(object sender, EventArgs e)
    {
        this.SetBrowserEmulation();
        BaseForm previewForm = new BaseForm();
        previewForm.Text = LocalizationHelper.TranslateKey(70804, Module.fx<string>(1356650530u));
        // The form sizes leave 6 pixels of width and 34 of height for borders and caption. 286 x
        // 384 gives a 280 x 350 browser and 646 x 334 gives 640 x 300, matching the external sizes
        // in UpdateSizeTip.
        if (leftRadio.Checked)
        {
            previewForm.Width = 286;
            previewForm.Height = 384;
        }
        else
        {
            previewForm.Width = 646;
            previewForm.Height = 334;
        }
        WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
        webBrowser.ScriptErrorsSuppressed = false;
        webBrowser.ScrollBarsEnabled = false;
        webBrowser.Width = previewForm.Width - 6;
        webBrowser.Height = previewForm.Height - 6 - 28;
        webBrowser.Left = 3;
        webBrowser.Top = 31;
        webBrowser.IsWebBrowserContextMenuEnabled = false;
        webBrowser.WebBrowserShortcutsEnabled = false;
        previewForm.Controls.Add(webBrowser);

        // Only entries of the shown view are rendered, in their adList order.
        string html = AdEntry.ToViewHtml(this.adList.Where(IsCurrentView).ToList<AdEntry>());
        webBrowser.DocumentText = html;
        previewForm.ShowDialog();
    }

    /// <summary>
    /// Each combo begins with an empty item, so the user can choose no font or size;
    /// saveOptionsButton_Click then leaves that key out.
    /// </summary>
    private void LoadStyleOptions()
    {
        fontCombo.Items.Clear();
        fontCombo.Items.Add("");
        string[] fontNames = LocalizationHelper.TranslateKey(70826, Module.fx<string>(2795279505u)).Split(new char[]
		{
			','
		});
        foreach (string font in fontNames)
        {
            fontCombo.Items.Add(font);
        }
        sizeCombo.Items.Clear();
        sizeCombo.Items.Add("");
        string sizes = Module.fz<string>(3634699758u);
        char[] separators = new char[]
		{
			','
		};
        string[] sizeList = sizes.Split(separators);
        foreach (string size in sizeList)
        {
            // Each size from the comma-separated list is shown with the same suffix appended.
            sizeCombo.Items.Add(size + Module.fv<string>(2658544256u));
        }
    }
    /// <summary>
    /// Turns a stored colour string into an ARGB integer. Empty or unrecognized text gives 0.
    /// </summary>
    private int ParseColor(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return 0;
        }
        if (value.StartsWith(Module.fx<string>(4012277049u)))
        {
            // Skips the first character and reads three two-digit hex pairs. For example, pairs
            // 1A, 2B and 3C give R 26, G 43, B 60, with alpha 255.
            Color color = Color.FromArgb(int.Parse(value.Substring(1, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(value.Substring(3, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(value.Substring(5, 2), System.Globalization.NumberStyles.HexNumber));
            return color.ToArgb();
        }
        if (value.StartsWith(Module.fx<string>(2188901855u)))
        {
            // Drops five leading characters and the last one, then splits the rest into R, G, B
            // and a fractional alpha. For example, "10,20,30,0.5" gives alpha (int)127.5 = 127.
            value = value.Trim().Substring(5);
            string[] parts = value.Substring(0, value.Length - 1).Split(new char[]
			{
				','
			});
            Color color = Color.FromArgb((int)(float.Parse(parts[3]) * 255f), int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
            return color.ToArgb();
        }
        return 0;
    }

    /// <summary>
    /// An empty style falls back to a default JSON object. Each control is reset before its key is
    /// checked, so values from a previous entry never carry over. The style group then replaces the
    /// detail group.
    /// </summary>
    private void loadOptionsButton_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(titleStyle))
        {
            titleStyle = Module.fv<string>(1251936411u);
        }
        Dictionary<string, string> styleValues = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(titleStyle);
        fontCombo.Text = "";
        if (styleValues.ContainsKey(Module.fv<string>(1659859685u)))
        {
            fontCombo.Text = styleValues[Module.fw<string>(1058980738u)];
        }
        sizeCombo.Text = "";
        if (styleValues.ContainsKey(Module.fy<string>(2628567395u)))
        {
            sizeCombo.Text = styleValues[Module.fy<string>(2628567395u)];
        }
        colorCheck.Checked = false;
        if (styleValues.ContainsKey(Module.fx<string>(4154472208u)))
        {
            colorCheck.Checked = true;
            // The chosen colour lives in the combo's BackColor, which saveOptionsButton_Click
            // reads back.
            colorCombo.BackColor = Color.FromArgb(ParseColor(styleValues[Module.fv<string>(199577725u)]));
        }
        primaryCheck.Checked = false;
        if (styleValues.ContainsKey(Module.fw<string>(1102504819u)))
        {
            primaryCheck.Checked = (styleValues[Module.fz<string>(2918126222u)] == Module.fw<string>(1276601143u));
        }
        secondaryCheck.Checked = false;
        if (styleValues.ContainsKey(Module.fw<string>(1305617197u)))
        {
            secondaryCheck.Checked = (styleValues[Module.fx<string>(122975601u)] == Module.fy<string>(2245517598u));
        }
        this.styleGroup.Visible = true;
        this.detailGroup.Visible = false;
    }

    private void colorCombo_Click(object sender, EventArgs e)
    {
        ColorDialog dialog = new ColorDialog();
        dialog.AnyColor = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            colorCombo.BackColor = dialog.Color;
        }
    }

    private void cancelOptionsButton_Click(object sender, EventArgs e)
    {
        this.styleGroup.Visible = false;
        this.detailGroup.Visible = true;
    }

    /// <summary>
    /// Only set options become keys. No keys stores an empty style rather than "{}". The result
    /// goes only into titleStyle; it reaches the entry when the details are saved.
    /// </summary>
    private void saveOptionsButton_Click(object sender, EventArgs e)
    {
        Dictionary<string, string> styleValues = new Dictionary<string, string>();
        if (!string.IsNullOrEmpty(this.fontCombo.Text))
        {
            styleValues.Add(Module.fz<string>(315692633u), this.fontCombo.Text);
        }
        if (!string.IsNullOrEmpty(this.sizeCombo.Text))
        {
            styleValues.Add(Module.fy<string>(2628567395u), this.sizeCombo.Text);
        }
        if (this.colorCheck.Checked)
        {
            Color color = this.colorCombo.BackColor;
            // The colour is written as a prefix followed by R, G and B, each formatted with the
            // format string passed to ToString.
            styleValues.Add(Module.fy<string>(2718696759u), Module.fy<string>(172542226u) + color.R.ToString(Module.fz<string>(1687633937u)) + color.G.ToString(Module.fw<string>(1407173386u)) + color.B.ToString(Module.fy<string>(2358179303u)));
        }
        if (this.primaryCheck.Checked)
        {
            styleValues.Add(Module.fw<string>(1102504819u), Module.fz<string>(1277469842u));
        }
        if (this.secondaryCheck.Checked)
        {
            styleValues.Add(Module.fy<string>(2155388234u), Module.fv<string>(188842902u));
        }
        if (styleValues.Count == 0)
        {
            this.titleStyle = "";
        }
        else
        {
            titleStyle = Newtonsoft.Json.JsonConvert.SerializeObject(styleValues);
        }
        this.detailGroup.Visible = true;
        this.styleGroup.Visible = false;
    }

    private void colorCheck_CheckedChanged(object sender, EventArgs e)
    {
        colorCombo.Enabled = colorCheck.Checked;
    }

    private bool IsCurrentView(AdEntry ad)
    {
        return ad.View == (leftRadio.Checked ? 0 : 1);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            ((IDisposable)this.components).Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls. detailGroup and styleGroup share the same location and size, and
    /// listPanel covers almost the same area, so the Visible flags decide which one is seen.
    /// styleGroup starts hidden and leftRadio starts checked, so the first view shown is 0.
    /// </summary>
    private void InitializeComponent()
    {
        this.detailGroup = new System.Windows.Forms.GroupBox();
        this.cancelButton = new MetroFramework.Controls.MetroButton();
        this.externalRadio = new MetroFramework.Controls.MetroRadioButton();
        this.saveButton = new MetroFramework.Controls.MetroButton();
        this.linkLabel = new MetroFramework.Controls.MetroLabel();
        this.descriptionBox = new MetroFramework.Controls.MetroTextBox();
        this.loadOptionsButton = new MetroFramework.Controls.MetroButton();
        this.loadImageButton = new MetroFramework.Controls.MetroButton();
        this.sizeTipLabel = new MetroFramework.Controls.MetroLabel();
        this.imageLabel = new MetroFramework.Controls.MetroLabel();
        this.descriptionLabel = new MetroFramework.Controls.MetroLabel();
        this.internalRadio = new MetroFramework.Controls.MetroRadioButton();
        this.imageBox = new System.Windows.Forms.PictureBox();
        this.typeLabel = new MetroFramework.Controls.MetroLabel();
        this.titleLabel = new MetroFramework.Controls.MetroLabel();
        this.linkBox = new MetroFramework.Controls.MetroTextBox();
        this.titleBox = new MetroFramework.Controls.MetroTextBox();
        this.styleGroup = new System.Windows.Forms.GroupBox();
        this.colorCombo = new System.Windows.Forms.ComboBox();
        this.colorCheck = new MetroFramework.Controls.MetroCheckBox();
        this.secondaryCheck = new MetroFramework.Controls.MetroCheckBox();
        this.emphasisLabel = new MetroFramework.Controls.MetroLabel();
        this.colorLabel = new MetroFramework.Controls.MetroLabel();
        this.sizeLabel = new MetroFramework.Controls.MetroLabel();
        this.fontLabel = new MetroFramework.Controls.MetroLabel();
        this.sizeCombo = new Ocx11.MyNoEditCbo();
        this.fontCombo = new Ocx11.MyNoEditCbo();
        this.primaryCheck = new MetroFramework.Controls.MetroCheckBox();
        this.cancelOptionsButton = new MetroFramework.Controls.MetroButton();
        this.saveOptionsButton = new MetroFramework.Controls.MetroButton();
        this.listPanel = new System.Windows.Forms.Panel();
        this.rightRadio = new MetroFramework.Controls.MetroRadioButton();
        this.okButton = new MetroFramework.Controls.MetroButton();
        this.adGrid = new Ocx11.MyGrid();
        this.previewButton = new MetroFramework.Controls.MetroButton();
        this.moveDownButton = new MetroFramework.Controls.MetroButton();
        this.addButton = new MetroFramework.Controls.MetroButton();
        this.moveUpButton = new MetroFramework.Controls.MetroButton();
        this.removeButton = new MetroFramework.Controls.MetroButton();
        this.editButton = new MetroFramework.Controls.MetroButton();
        this.leftRadio = new MetroFramework.Controls.MetroRadioButton();
        this.detailGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
        this.styleGroup.SuspendLayout();
        this.listPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.adGrid)).BeginInit();
        base.SuspendLayout();
        this.detailGroup.Controls.Add(this.cancelButton);
        this.detailGroup.Controls.Add(this.externalRadio);
        this.detailGroup.Controls.Add(this.saveButton);
        this.detailGroup.Controls.Add(this.linkLabel);
        this.detailGroup.Controls.Add(this.descriptionBox);
        this.detailGroup.Controls.Add(this.loadOptionsButton);
        this.detailGroup.Controls.Add(this.loadImageButton);
        this.detailGroup.Controls.Add(this.sizeTipLabel);
        this.detailGroup.Controls.Add(this.imageLabel);
        this.detailGroup.Controls.Add(this.descriptionLabel);
        this.detailGroup.Controls.Add(this.internalRadio);
        this.detailGroup.Controls.Add(this.imageBox);
        this.detailGroup.Controls.Add(this.typeLabel);
        this.detailGroup.Controls.Add(this.titleLabel);
        this.detailGroup.Controls.Add(this.linkBox);
        this.detailGroup.Controls.Add(this.titleBox);
        this.detailGroup.Cursor = System.Windows.Forms.Cursors.Default;
        this.detailGroup.Location = new System.Drawing.Point(11, 43);
        this.detailGroup.Name = Module.fw<string>(1436189440u);
        this.detailGroup.Size = new System.Drawing.Size(521, 503);
        this.detailGroup.TabIndex = 28;
        this.detailGroup.TabStop = false;
        this.detailGroup.Tag = Module.fv<string>(3023528238u);
        this.detailGroup.Text = Module.fy<string>(1817403119u);
        this.cancelButton.Location = new System.Drawing.Point(429, 465);
        this.cancelButton.Name = Module.fv<string>(124433964u);
        this.cancelButton.Size = new System.Drawing.Size(75, 25);
        this.cancelButton.TabIndex = 28;
        this.cancelButton.Tag = Module.fx<string>(2352016643u);
        this.cancelButton.Text = Module.fz<string>(994571804u);
        this.cancelButton.UseSelectable = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        this.externalRadio.AutoSize = true;
        this.externalRadio.Location = new System.Drawing.Point(206, 26);
        this.externalRadio.Name = Module.fy<string>(2087791211u);
        this.externalRadio.Size = new System.Drawing.Size(48, 17);
        this.externalRadio.TabIndex = 4;
        this.externalRadio.Tag = Module.fw<string>(812344279u);
        this.externalRadio.Text = Module.fx<string>(143895230u);
        this.externalRadio.UseSelectable = true;
        this.externalRadio.CheckedChanged += new System.EventHandler(this.externalRadio_CheckedChanged);
        this.saveButton.Highlight = true;
        this.saveButton.Location = new System.Drawing.Point(348, 465);
        this.saveButton.Name = Module.fy<string>(1524482686u);
        this.saveButton.Size = new System.Drawing.Size(75, 25);
        this.saveButton.TabIndex = 24;
        this.saveButton.Tag = Module.fz<string>(494836017u);
        this.saveButton.Text = Module.fy<string>(1749806096u);
        this.saveButton.UseSelectable = true;
        this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
        this.linkLabel.AutoSize = true;
        this.linkLabel.Location = new System.Drawing.Point(23, 417);
        this.linkLabel.Name = Module.fw<string>(913900468u);
        this.linkLabel.Size = new System.Drawing.Size(40, 20);
        this.linkLabel.TabIndex = 27;
        this.linkLabel.Tag = Module.fx<string>(1845994894u);
        this.linkLabel.Text = Module.fz<string>(2159003800u);
        this.descriptionBox.CustomButton.Image = null;
        this.descriptionBox.CustomButton.Location = new System.Drawing.Point(227, 1);
        this.descriptionBox.CustomButton.Name = "";
        this.descriptionBox.CustomButton.Size = new System.Drawing.Size(151, 151);
        this.descriptionBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.descriptionBox.CustomButton.TabIndex = 1;
        this.descriptionBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.descriptionBox.CustomButton.UseSelectable = true;
        this.descriptionBox.CustomButton.Visible = false;
        this.descriptionBox.Lines = new string[0];
        this.descriptionBox.Location = new System.Drawing.Point(125, 253);
        this.descriptionBox.MaxLength = 32767;
        this.descriptionBox.Multiline = true;
        this.descriptionBox.Name = Module.fz<string>(376898401u);
        this.descriptionBox.PasswordChar = '\0';
        this.descriptionBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.descriptionBox.SelectedText = "";
        this.descriptionBox.SelectionLength = 0;
        this.descriptionBox.SelectionStart = 0;
        this.descriptionBox.ShortcutsEnabled = true;
        this.descriptionBox.Size = new System.Drawing.Size(379, 153);
        this.descriptionBox.TabIndex = 3;
        this.descriptionBox.UseSelectable = true;
        this.descriptionBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.descriptionBox.WaterMarkFont = new System.Drawing.Font(Module.fy<string>(2800116288u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.descriptionBox.WordWrap = true;
        this.loadOptionsButton.Location = new System.Drawing.Point(454, 57);
        this.loadOptionsButton.Name = Module.fw<string>(2786027255u);
        this.loadOptionsButton.Size = new System.Drawing.Size(50, 25);
        this.loadOptionsButton.TabIndex = 26;
        this.loadOptionsButton.Tag = Module.fw<string>(2742503174u);
        this.loadOptionsButton.Text = Module.fw<string>(2902091471u);
        this.loadOptionsButton.UseSelectable = true;
        this.loadOptionsButton.Click += new System.EventHandler(this.loadOptionsButton_Click);
        this.loadImageButton.Location = new System.Drawing.Point(125, 92);
        this.loadImageButton.Name = Module.fx<string>(2251660742u);
        this.loadImageButton.Size = new System.Drawing.Size(75, 25);
        this.loadImageButton.TabIndex = 26;
        this.loadImageButton.Tag = Module.fv<string>(908422075u);
        this.loadImageButton.Text = Module.fz<string>(3799660180u);
        this.loadImageButton.UseSelectable = true;
        this.loadImageButton.Click += new System.EventHandler(this.loadImageButton_Click);
        this.sizeTipLabel.AutoSize = true;
        this.sizeTipLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.sizeTipLabel.Location = new System.Drawing.Point(206, 100);
        this.sizeTipLabel.Name = Module.fw<string>(2060625905u);
        this.sizeTipLabel.Size = new System.Drawing.Size(63, 17);
        this.sizeTipLabel.TabIndex = 27;
        this.sizeTipLabel.Tag = Module.fw<string>(2220214202u);
        this.sizeTipLabel.Text = Module.fy<string>(1921354989u);
        this.imageLabel.AutoSize = true;
        this.imageLabel.Location = new System.Drawing.Point(23, 91);
        this.imageLabel.Name = Module.fw<string>(2191198148u);
        this.imageLabel.Size = new System.Drawing.Size(40, 20);
        this.imageLabel.TabIndex = 27;
        this.imageLabel.Tag = Module.fx<string>(2657326590u);
        this.imageLabel.Text = Module.fv<string>(2250620982u);
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.Location = new System.Drawing.Point(23, 252);
        this.descriptionLabel.Name = Module.fz<string>(1927983089u);
        this.descriptionLabel.Size = new System.Drawing.Size(40, 20);
        this.descriptionLabel.TabIndex = 27;
        this.descriptionLabel.Tag = Module.fz<string>(1607390686u);
        this.descriptionLabel.Text = Module.fy<string>(1650966897u);
        this.internalRadio.AutoSize = true;
        this.internalRadio.Location = new System.Drawing.Point(125, 26);
        this.internalRadio.Name = Module.fv<string>(2637074610u);
        this.internalRadio.Size = new System.Drawing.Size(48, 17);
        this.internalRadio.TabIndex = 3;
        this.internalRadio.Tag = Module.fx<string>(2536051060u);
        this.internalRadio.Text = Module.fz<string>(980388842u);
        this.internalRadio.UseSelectable = true;
        this.internalRadio.CheckedChanged += new System.EventHandler(this.internalRadio_CheckedChanged);
        this.imageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.imageBox.Location = new System.Drawing.Point(125, 125);
        this.imageBox.Name = Module.fw<string>(3642000848u);
        this.imageBox.Size = new System.Drawing.Size(200, 120);
        this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.imageBox.TabIndex = 4;
        this.imageBox.TabStop = false;
        this.typeLabel.AutoSize = true;
        this.typeLabel.Location = new System.Drawing.Point(23, 23);
        this.typeLabel.Name = Module.fv<string>(1187527473u);
        this.typeLabel.Size = new System.Drawing.Size(40, 20);
        this.typeLabel.TabIndex = 27;
        this.typeLabel.Tag = Module.fw<string>(3714540983u);
        this.typeLabel.Text = Module.fv<string>(2583400495u);
        this.titleLabel.AutoSize = true;
        this.titleLabel.Location = new System.Drawing.Point(23, 57);
        this.titleLabel.Name = Module.fx<string>(1503087933u);
        this.titleLabel.Size = new System.Drawing.Size(40, 20);
        this.titleLabel.TabIndex = 27;
        this.titleLabel.Tag = Module.fz<string>(160060652u);
        this.titleLabel.Text = Module.fx<string>(2941716908u);
        this.linkBox.CustomButton.Image = null;
        this.linkBox.CustomButton.Location = new System.Drawing.Point(355, 2);
        this.linkBox.CustomButton.Name = "";
        this.linkBox.CustomButton.Size = new System.Drawing.Size(21, 21);
        this.linkBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.linkBox.CustomButton.TabIndex = 1;
        this.linkBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.linkBox.CustomButton.UseSelectable = true;
        this.linkBox.CustomButton.Visible = false;
        this.linkBox.Lines = new string[0];
        this.linkBox.Location = new System.Drawing.Point(125, 416);
        this.linkBox.MaxLength = 32767;
        this.linkBox.Name = Module.fy<string>(3250763108u);
        this.linkBox.PasswordChar = '\0';
        this.linkBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.linkBox.SelectedText = "";
        this.linkBox.SelectionLength = 0;
        this.linkBox.SelectionStart = 0;
        this.linkBox.ShortcutsEnabled = true;
        this.linkBox.Size = new System.Drawing.Size(379, 26);
        this.linkBox.TabIndex = 2;
        this.linkBox.UseSelectable = true;
        this.linkBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.linkBox.WaterMarkFont = new System.Drawing.Font(Module.fy<string>(2800116288u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.linkBox.WordWrap = true;
        this.titleBox.CustomButton.Image = null;
        this.titleBox.CustomButton.Location = new System.Drawing.Point(299, 2);
        this.titleBox.CustomButton.Name = "";
        this.titleBox.CustomButton.Size = new System.Drawing.Size(21, 21);
        this.titleBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.titleBox.CustomButton.TabIndex = 1;
        this.titleBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.titleBox.CustomButton.UseSelectable = true;
        this.titleBox.CustomButton.Visible = false;
        this.titleBox.Lines = new string[0];
        this.titleBox.Location = new System.Drawing.Point(125, 57);
        this.titleBox.MaxLength = 32767;
        this.titleBox.Name = Module.fx<string>(3468658286u);
        this.titleBox.PasswordChar = '\0';
        this.titleBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.titleBox.SelectedText = "";
        this.titleBox.SelectionLength = 0;
        this.titleBox.SelectionStart = 0;
        this.titleBox.ShortcutsEnabled = true;
        this.titleBox.Size = new System.Drawing.Size(323, 26);
        this.titleBox.TabIndex = 2;
        this.titleBox.UseSelectable = true;
        this.titleBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.titleBox.WaterMarkFont = new System.Drawing.Font(Module.fz<string>(56305998u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.titleBox.WordWrap = true;
        this.styleGroup.Controls.Add(this.colorCombo);
        this.styleGroup.Controls.Add(this.colorCheck);
        this.styleGroup.Controls.Add(this.secondaryCheck);
        this.styleGroup.Controls.Add(this.emphasisLabel);
        this.styleGroup.Controls.Add(this.colorLabel);
        this.styleGroup.Controls.Add(this.sizeLabel);
        this.styleGroup.Controls.Add(this.fontLabel);
        this.styleGroup.Controls.Add(this.sizeCombo);
        this.styleGroup.Controls.Add(this.fontCombo);
        this.styleGroup.Controls.Add(this.primaryCheck);
        this.styleGroup.Controls.Add(this.cancelOptionsButton);
        this.styleGroup.Controls.Add(this.saveOptionsButton);
        this.styleGroup.Cursor = System.Windows.Forms.Cursors.Default;
        this.styleGroup.Location = new System.Drawing.Point(11, 43);
        this.styleGroup.Name = Module.fz<string>(3351801720u);
        this.styleGroup.Size = new System.Drawing.Size(521, 503);
        this.styleGroup.TabIndex = 29;
        this.styleGroup.TabStop = false;
        this.styleGroup.Tag = "";
        this.styleGroup.Text = Module.fv<string>(1058709597u);
        this.styleGroup.Visible = false;
        this.colorCombo.BackColor = System.Drawing.SystemColors.WindowText;
        this.colorCombo.DisplayMember = Module.fv<string>(3936334225u);
        this.colorCombo.Enabled = false;
        this.colorCombo.Font = new System.Drawing.Font(Module.fv<string>(3818251172u), 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        this.colorCombo.FormattingEnabled = true;
        this.colorCombo.ItemHeight = 20;
        this.colorCombo.Location = new System.Drawing.Point(137, 126);
        this.colorCombo.Name = Module.fz<string>(3761965815u);
        this.colorCombo.Size = new System.Drawing.Size(110, 28);
        this.colorCombo.TabIndex = 42;
        this.colorCombo.ValueMember = Module.fw<string>(3279300173u);
        this.colorCombo.Click += new System.EventHandler(this.colorCombo_Click);
        this.colorCheck.BackColor = System.Drawing.Color.Transparent;
        this.colorCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.colorCheck.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
        this.colorCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.colorCheck.Location = new System.Drawing.Point(111, 129);
        this.colorCheck.Name = Module.fz<string>(1069960534u);
        this.colorCheck.Size = new System.Drawing.Size(20, 21);
        this.colorCheck.TabIndex = 41;
        this.colorCheck.Tag = "";
        this.colorCheck.UseSelectable = true;
        this.colorCheck.CheckedChanged += new System.EventHandler(this.colorCheck_CheckedChanged);
        this.secondaryCheck.BackColor = System.Drawing.Color.Transparent;
        this.secondaryCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.secondaryCheck.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
        this.secondaryCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.secondaryCheck.Location = new System.Drawing.Point(192, 175);
        this.secondaryCheck.Name = Module.fz<string>(3582822431u);
        this.secondaryCheck.Size = new System.Drawing.Size(55, 21);
        this.secondaryCheck.TabIndex = 44;
        this.secondaryCheck.Tag = Module.fw<string>(3409872416u);
        this.secondaryCheck.Text = Module.fz<string>(428775728u);
        this.secondaryCheck.UseSelectable = true;
        this.emphasisLabel.AutoSize = true;
        this.emphasisLabel.Location = new System.Drawing.Point(20, 176);
        this.emphasisLabel.Name = Module.fv<string>(1315653285u);
        this.emphasisLabel.Size = new System.Drawing.Size(40, 20);
        this.emphasisLabel.TabIndex = 39;
        this.emphasisLabel.Tag = Module.fv<string>(4193277913u);
        this.emphasisLabel.Text = Module.fy<string>(2772471276u);
        this.colorLabel.AutoSize = true;
        this.colorLabel.Location = new System.Drawing.Point(20, 129);
        this.colorLabel.Name = Module.fz<string>(146258291u);
        this.colorLabel.Size = new System.Drawing.Size(40, 20);
        this.colorLabel.TabIndex = 37;
        this.colorLabel.Tag = Module.fz<string>(1607771287u);
        this.colorLabel.Text = Module.fv<string>(1261979170u);
        this.sizeLabel.AutoSize = true;
        this.sizeLabel.Location = new System.Drawing.Point(20, 82);
        this.sizeLabel.Name = Module.fz<string>(697871405u);
        this.sizeLabel.Size = new System.Drawing.Size(40, 20);
        this.sizeLabel.TabIndex = 35;
        this.sizeLabel.Tag = Module.fy<string>(2389421479u);
        this.sizeLabel.Text = Module.fy<string>(2502083184u);
        this.fontLabel.AutoSize = true;
        this.fontLabel.Location = new System.Drawing.Point(20, 37);
        this.fontLabel.Name = Module.fx<string>(3631773074u);
        this.fontLabel.Size = new System.Drawing.Size(40, 20);
        this.fontLabel.TabIndex = 34;
        this.fontLabel.Tag = Module.fv<string>(1208305055u);
        this.fontLabel.Text = Module.fw<string>(2174916209u);
        this.sizeCombo.DisplayMember = Module.fv<string>(3936334225u);
        this.sizeCombo.Font = new System.Drawing.Font(Module.fw<string>(2611930931u), 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        this.sizeCombo.FormattingEnabled = true;
        this.sizeCombo.ItemData = null;
        this.sizeCombo.ItemHeight = 22;
        this.sizeCombo.Location = new System.Drawing.Point(111, 79);
        this.sizeCombo.Name = Module.fy<string>(2028904023u);
        this.sizeCombo.Size = new System.Drawing.Size(136, 28);
        this.sizeCombo.TabIndex = 32;
        this.sizeCombo.UseSelectable = true;
        this.sizeCombo.ValueMember = Module.fx<string>(4259070353u);
        this.fontCombo.DisplayMember = Module.fz<string>(3031209317u);
        this.fontCombo.Font = new System.Drawing.Font(Module.fz<string>(56305998u), 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        this.fontCombo.FormattingEnabled = true;
        this.fontCombo.ItemData = null;
        this.fontCombo.ItemHeight = 22;
        this.fontCombo.Location = new System.Drawing.Point(111, 34);
        this.fontCombo.Name = Module.fw<string>(2261964371u);
        this.fontCombo.Size = new System.Drawing.Size(136, 28);
        this.fontCombo.TabIndex = 31;
        this.fontCombo.UseSelectable = true;
        this.fontCombo.ValueMember = Module.fv<string>(2465317442u);
        this.primaryCheck.BackColor = System.Drawing.Color.Transparent;
        this.primaryCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.primaryCheck.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
        this.primaryCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.primaryCheck.Location = new System.Drawing.Point(111, 175);
        this.primaryCheck.Name = Module.fz<string>(414973367u);
        this.primaryCheck.Size = new System.Drawing.Size(55, 21);
        this.primaryCheck.TabIndex = 43;
        this.primaryCheck.Tag = Module.fz<string>(1287178884u);
        this.primaryCheck.Text = Module.fy<string>(1578257203u);
        this.primaryCheck.UseSelectable = true;
        this.cancelOptionsButton.Location = new System.Drawing.Point(429, 465);
        this.cancelOptionsButton.Name = Module.fz<string>(3479448378u);
        this.cancelOptionsButton.Size = new System.Drawing.Size(75, 25);
        this.cancelOptionsButton.TabIndex = 28;
        this.cancelOptionsButton.Tag = Module.fv<string>(81494672u);
        this.cancelOptionsButton.Text = Module.fw<string>(725296117u);
        this.cancelOptionsButton.UseSelectable = true;
        this.cancelOptionsButton.Click += new System.EventHandler(this.cancelOptionsButton_Click);
        this.saveOptionsButton.Highlight = true;
        this.saveOptionsButton.Location = new System.Drawing.Point(348, 465);
        this.saveOptionsButton.Name = Module.fv<string>(2561238785u);
        this.saveOptionsButton.Size = new System.Drawing.Size(75, 25);
        this.saveOptionsButton.TabIndex = 24;
        this.saveOptionsButton.Tag = Module.fy<string>(1637144391u);
        this.saveOptionsButton.Text = Module.fv<string>(38555380u);
        this.saveOptionsButton.UseSelectable = true;
        this.saveOptionsButton.Click += new System.EventHandler(this.saveOptionsButton_Click);
        this.listPanel.Controls.Add(this.rightRadio);
        this.listPanel.Controls.Add(this.okButton);
        this.listPanel.Controls.Add(this.adGrid);
        this.listPanel.Controls.Add(this.previewButton);
        this.listPanel.Controls.Add(this.moveDownButton);
        this.listPanel.Controls.Add(this.addButton);
        this.listPanel.Controls.Add(this.moveUpButton);
        this.listPanel.Controls.Add(this.removeButton);
        this.listPanel.Controls.Add(this.editButton);
        this.listPanel.Controls.Add(this.leftRadio);
        this.listPanel.Location = new System.Drawing.Point(11, 33);
        this.listPanel.Name = Module.fz<string>(3173038937u);
        this.listPanel.Size = new System.Drawing.Size(527, 517);
        this.listPanel.TabIndex = 29;
        this.rightRadio.AutoSize = true;
        this.rightRadio.Location = new System.Drawing.Point(101, 12);
        this.rightRadio.Name = Module.fy<string>(4124411736u);
        this.rightRadio.Size = new System.Drawing.Size(48, 17);
        this.rightRadio.TabIndex = 4;
        this.rightRadio.Tag = Module.fy<string>(4056814713u);
        this.rightRadio.Text = Module.fy<string>(4169476418u);
        this.rightRadio.UseSelectable = true;
        this.rightRadio.CheckedChanged += new System.EventHandler(this.rightRadio_CheckedChanged);
        this.okButton.Highlight = true;
        this.okButton.Location = new System.Drawing.Point(442, 469);
        this.okButton.Name = Module.fv<string>(2958427236u);
        this.okButton.Size = new System.Drawing.Size(75, 25);
        this.okButton.TabIndex = 24;
        this.okButton.Tag = Module.fv<string>(2368358003u);
        this.okButton.Text = Module.fz<string>(174243614u);
        this.okButton.UseSelectable = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        this.adGrid.AllowDrop = true;
        this.adGrid.AllowUserToAddRows = false;
        this.adGrid.AllowUserToDeleteRows = false;
        System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
        alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
        this.adGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
        this.adGrid.AutoSort = true;
        this.adGrid.BackgroundColor = System.Drawing.SystemColors.Window;
        this.adGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.adGrid.ChkMultiSelect = false;
        this.adGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
        System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
        columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        columnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(204, 232, 255);
        columnHeaderStyle.Font = new System.Drawing.Font(Module.fw<string>(2611930931u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.adGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        this.adGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
        defaultCellStyle.Font = new System.Drawing.Font(Module.fy<string>(2800116288u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(204, 232, 255);
        defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
        defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.adGrid.DefaultCellStyle = defaultCellStyle;
        this.adGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.adGrid.GridColor = System.Drawing.SystemColors.Control;
        this.adGrid.ImageValue = null;
        this.adGrid.Location = new System.Drawing.Point(13, 47);
        this.adGrid.MultiSelectChecked = false;
        this.adGrid.Name = Module.fw<string>(3698259044u);
        System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
        rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(204, 232, 255);
        rowHeaderStyle.Font = new System.Drawing.Font(Module.fx<string>(2109465583u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.adGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.adGrid.RowHeadersWidth = 30;
        System.Windows.Forms.DataGridViewCellStyle rowStyle = new System.Windows.Forms.DataGridViewCellStyle();
        rowStyle.BackColor = System.Drawing.SystemColors.Window;
        this.adGrid.RowsDefaultCellStyle = rowStyle;
        this.adGrid.RowTemplate.Height = 23;
        this.adGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.adGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.adGrid.Size = new System.Drawing.Size(423, 447);
        this.adGrid.TabIndex = 20;
        this.adGrid.Value = null;
        this.adGrid.ValueIsIcon = false;
        this.adGrid.CurrentCellChanged += new System.EventHandler(this.adGrid_CurrentCellChanged);
        this.previewButton.Location = new System.Drawing.Point(442, 248);
        this.previewButton.Name = Module.fw<string>(3843339314u);
        this.previewButton.Size = new System.Drawing.Size(75, 25);
        this.previewButton.TabIndex = 25;
        this.previewButton.Tag = Module.fw<string>(3770799179u);
        this.previewButton.Text = Module.fy<string>(1980242177u);
        this.previewButton.UseSelectable = true;
        this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
        this.moveDownButton.Location = new System.Drawing.Point(442, 197);
        this.moveDownButton.Name = Module.fx<string>(3146670954u);
        this.moveDownButton.Size = new System.Drawing.Size(75, 25);
        this.moveDownButton.TabIndex = 25;
        this.moveDownButton.Tag = Module.fx<string>(290332633u);
        this.moveDownButton.Text = Module.fx<string>(3673612332u);
        this.moveDownButton.UseSelectable = true;
        this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
        this.addButton.Location = new System.Drawing.Point(442, 47);
        this.addButton.Name = Module.fv<string>(4289891320u);
        this.addButton.Size = new System.Drawing.Size(75, 25);
        this.addButton.TabIndex = 22;
        this.addButton.Tag = Module.fv<string>(5658847u);
        this.addButton.Text = Module.fv<string>(16393670u);
        this.addButton.UseSelectable = true;
        this.addButton.Click += new System.EventHandler(this.addButton_Click);
        this.moveUpButton.Location = new System.Drawing.Point(442, 166);
        this.moveUpButton.Name = Module.fw<string>(3263018234u);
        this.moveUpButton.Size = new System.Drawing.Size(75, 25);
        this.moveUpButton.TabIndex = 26;
        this.moveUpButton.Tag = Module.fv<string>(1412266692u);
        this.moveUpButton.Text = Module.fx<string>(3552336802u);
        this.moveUpButton.UseSelectable = true;
        this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
        this.removeButton.Location = new System.Drawing.Point(442, 112);
        this.removeButton.Name = Module.fy<string>(2907665322u);
        this.removeButton.Size = new System.Drawing.Size(75, 25);
        this.removeButton.TabIndex = 22;
        this.removeButton.Tag = Module.fw<string>(3321050342u);
        this.removeButton.Text = Module.fz<string>(1570076922u);
        this.removeButton.UseSelectable = true;
        this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
        this.editButton.Location = new System.Drawing.Point(442, 79);
        this.editButton.Name = Module.fy<string>(3065391709u);
        this.editButton.Size = new System.Drawing.Size(75, 25);
        this.editButton.TabIndex = 22;
        this.editButton.Tag = Module.fx<string>(3769725989u);
        this.editButton.Text = Module.fz<string>(3417862009u);
        this.editButton.UseSelectable = true;
        this.editButton.Click += new System.EventHandler(this.editButton_Click);
        this.leftRadio.AutoSize = true;
        this.leftRadio.Checked = true;
        this.leftRadio.Location = new System.Drawing.Point(14, 12);
        this.leftRadio.Name = Module.fv<string>(4225482382u);
        this.leftRadio.Size = new System.Drawing.Size(60, 17);
        this.leftRadio.TabIndex = 3;
        this.leftRadio.TabStop = true;
        this.leftRadio.Tag = Module.fw<string>(825669698u);
        this.leftRadio.Text = Module.fx<string>(574722951u);
        this.leftRadio.UseSelectable = true;
        this.leftRadio.CheckedChanged += new System.EventHandler(this.leftRadio_CheckedChanged);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(542, 560);
        base.Controls.Add(this.listPanel);
        base.Controls.Add(this.styleGroup);
        base.Controls.Add(this.detailGroup);
        base.Name = Module.fw<string>(927225887u);
        base.Tag = Module.fv<string>(2271398564u);
        this.Text = Module.fw<string>(912717860u);
        base.Load += new System.EventHandler(this.AdEditorForm_Load);
        this.detailGroup.ResumeLayout(false);
        this.detailGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
        this.styleGroup.ResumeLayout(false);
        this.styleGroup.PerformLayout();
        this.listPanel.ResumeLayout(false);
        this.listPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.adGrid)).EndInit();
        base.ResumeLayout(false);
    }
}
