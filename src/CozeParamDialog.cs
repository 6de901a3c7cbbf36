/*
 * Edits one Coze configuration record made of a name, a bot ID and a PAT. ShowEditor stores the
 * record key and opens the form modally. The Load event then connects a repository and either
 * fetches the record for that key or creates a blank one, and fills the three text boxes from it.
 * OK checks that no field is empty, writes the boxes back into the same record object and saves it
 * through the same repository. The dialog returns OK only after a successful save.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Input box to edit the Coze configuration.
/// </summary>
internal class CozeParamDialog : BaseForm
{
    private ESAiCozeParam cozeParam;
    private ESAiCozeParamRepo cozeParamRepo;
    private string paramKey;
    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroTextBox nameTextBox;
    private MetroFramework.Controls.MetroLabel nameLabel;
    private MetroFramework.Controls.MetroTextBox botIdTextBox;
    private MetroFramework.Controls.MetroLabel botIdLabel;
    private MetroFramework.Controls.MetroButton cancelButton;
    private MetroFramework.Controls.MetroButton okButton;
    private MetroFramework.Controls.MetroTextBox patTextBox;
    private MetroFramework.Controls.MetroLabel patLabel;
    private PictureBox showPatPictureBox;

    public CozeParamDialog()
    {
        InitializeComponent();
        paramKey = "";
    }

    /// <summary>
    /// The key has to be stored before ShowDialog runs, because the Load handler reads paramKey.
    /// The default empty key opens the dialog for a new record.
    /// </summary>
    public DialogResult ShowEditor(string key = "")
    {
        paramKey = key;
        return ShowDialog();
    }

    private void CozeParamDialog_Load(object sender, EventArgs e)
    {
        LoadParam();
    }

    private void LoadParam()
    {
        // The repository is kept in a field so that okButton_Click saves through the connection
        // opened here.
        cozeParamRepo = new ESAiCozeParamRepo();
        cozeParamRepo.Connect(AppState.ConnectionState, "", "");
        // A non-empty key means an existing record is edited; an empty key fills the boxes from a
        // new ESAiCozeParam instead.
        if (!string.IsNullOrEmpty(paramKey))
        {
            cozeParam = cozeParamRepo.GetOne(paramKey);
            if (cozeParam == null)
            {
                // If the lookup fails, the repository's error number and text are shown and the
                // text boxes keep their design-time contents.
                MessageHelper.OpenErrorDialog(this, cozeParamRepo.ErrNumber, cozeParamRepo.ErrDescription, Text);
                return;
            }
        }
        else
        {
            cozeParam = new ESAiCozeParam();
        }
        nameTextBox.Text = cozeParam.name;
        botIdTextBox.Text = cozeParam.bot_id;
        patTextBox.Text = cozeParam.pat;
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Fields are checked in tab order: name, then bot ID, then PAT. Only the first empty one gets
    /// a warning and focus. Only emptiness is tested, so text made only of spaces passes.
    /// </summary>
    private bool ValidateInput()
    {
        if (string.IsNullOrEmpty(nameTextBox.Text))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(3781764500u), Module.fx<string>(3137603284u)), false, "");
            nameTextBox.Focus();
            return false;
        }

        if (string.IsNullOrEmpty(botIdTextBox.Text))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fw<string>(2710805173u), Module.fy<string>(1681642923u)), false, "");
            botIdTextBox.Focus();
            return false;
        }

        if (string.IsNullOrEmpty(patTextBox.Text))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(2961436310u), Module.fy<string>(1095802057u)), false, "");
            patTextBox.Focus();
            return false;
        }
        return true;
        
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateInput())
            {
                return;
            }

            // Copy the input fields
            cozeParam.name = nameTextBox.Text;
            cozeParam.bot_id = botIdTextBox.Text;
            cozeParam.pat = patTextBox.Text;

            // Save
            if (!cozeParamRepo.Save(cozeParam))
            {
                MessageHelper.OpenErrorDialog(this, cozeParamRepo.ErrNumber, cozeParamRepo.ErrDescription, this.Text);
                return;
            }

            // ShowEditor returns this value to the caller. Cancel only calls Close, so a modal
            // dialog closed that way reports Cancel.
            this.DialogResult = DialogResult.OK;
            Close();
           
        }
        catch (Exception ex)
        {
            // An exception from validation, copying or saving is shown with error number -1, and
            // the dialog stays open.
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }

    }

    private void showPatPictureBox_Click(object sender, EventArgs e)
    {
        // Switches between '*' (masked, the design-time setting) and '\0', which shows the PAT as
        // plain text.
        patTextBox.PasswordChar = ((patTextBox.PasswordChar == 0)) ? '*' : '\0';
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CozeParamDialog));
        cancelButton = new MetroFramework.Controls.MetroButton();
        okButton = new MetroFramework.Controls.MetroButton();
        nameLabel = new MetroFramework.Controls.MetroLabel();
        patLabel = new MetroFramework.Controls.MetroLabel();
        botIdLabel = new MetroFramework.Controls.MetroLabel();
        botIdTextBox = new MetroFramework.Controls.MetroTextBox();
        nameTextBox = new MetroFramework.Controls.MetroTextBox();
        patTextBox = new MetroFramework.Controls.MetroTextBox();
        showPatPictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(showPatPictureBox)).BeginInit();
        SuspendLayout();
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.Location = new System.Drawing.Point(419, 232);
        cancelButton.Name = Module.fz<string>(3097269606u);
        cancelButton.Size = new System.Drawing.Size(75, 25);
        cancelButton.TabIndex = 5;
        cancelButton.Tag = Module.fx<string>(2352016643u);
        cancelButton.Text = Module.fz<string>(994571804u);
        cancelButton.UseSelectable = true;
        cancelButton.Click += new EventHandler(cancelButton_Click);
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Highlight = true;
        okButton.Location = new System.Drawing.Point(338, 232);
        okButton.Name = Module.fy<string>(311333436u);
        okButton.Size = new System.Drawing.Size(75, 25);
        okButton.TabIndex = 4;
        okButton.Tag = Module.fy<string>(3963088185u);
        okButton.Text = Module.fv<string>(38555380u);
        okButton.UseSelectable = true;
        okButton.Click += new EventHandler(okButton_Click);
        // 
        // nameLabel
        // 
        nameLabel.AutoSize = true;
        nameLabel.Location = new System.Drawing.Point(23, 57);
        nameLabel.Name = Module.fx<string>(2456614788u);
        nameLabel.Size = new System.Drawing.Size(40, 20);
        nameLabel.TabIndex = 1;
        nameLabel.Tag = Module.fx<string>(808206341u);
        nameLabel.Text = Module.fx<string>(1598618408u);
        // 
        // patLabel
        // 
        patLabel.AutoSize = true;
        patLabel.Location = new System.Drawing.Point(23, 119);
        patLabel.Name = Module.fw<string>(2256917208u);
        patLabel.Size = new System.Drawing.Size(68, 20);
        patLabel.TabIndex = 1;
        patLabel.Tag = Module.fv<string>(3390242380u);
        patLabel.Text = Module.fy<string>(3619424249u);
        // 
        // botIdLabel
        // 
        botIdLabel.AutoSize = true;
        botIdLabel.Location = new System.Drawing.Point(23, 88);
        botIdLabel.Name = Module.fy<string>(3662407274u);
        botIdLabel.Size = new System.Drawing.Size(71, 20);
        botIdLabel.TabIndex = 1;
        botIdLabel.Tag = Module.fx<string>(38713903u);
        botIdLabel.Text = Module.fx<string>(3421993602u);
        // 
        // botIdTextBox
        // 
        botIdTextBox.CustomButton.Image = null;
        botIdTextBox.CustomButton.Location = new System.Drawing.Point(319, 1);
        botIdTextBox.CustomButton.Name = "";
        botIdTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        botIdTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        botIdTextBox.CustomButton.TabIndex = 1;
        botIdTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        botIdTextBox.CustomButton.UseSelectable = true;
        botIdTextBox.CustomButton.Visible = false;
        botIdTextBox.Lines = new string[0];
        botIdTextBox.Location = new System.Drawing.Point(172, 83);
        botIdTextBox.MaxLength = 32767;
        botIdTextBox.Name = Module.fw<string>(4132591819u);
        botIdTextBox.PasswordChar = '\0';
        botIdTextBox.ScrollBars = ScrollBars.None;
        botIdTextBox.SelectedText = "";
        botIdTextBox.SelectionLength = 0;
        botIdTextBox.SelectionStart = 0;
        botIdTextBox.ShortcutsEnabled = true;
        botIdTextBox.Size = new System.Drawing.Size(322, 25);
        botIdTextBox.TabIndex = 2;
        botIdTextBox.UseSelectable = true;
        botIdTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        botIdTextBox.WaterMarkFont = new System.Drawing.Font(Module.fw<string>(2611930931u), 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Pixel);
        botIdTextBox.WordWrap = true;
        // 
        // nameTextBox
        // 
        nameTextBox.CustomButton.Image = null;
        nameTextBox.CustomButton.Location = new System.Drawing.Point(319, 1);
        nameTextBox.CustomButton.Name = "";
        nameTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        nameTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        nameTextBox.CustomButton.TabIndex = 1;
        nameTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        nameTextBox.CustomButton.UseSelectable = true;
        nameTextBox.CustomButton.Visible = false;
        nameTextBox.Lines = new string[0];
        nameTextBox.Location = new System.Drawing.Point(172, 52);
        nameTextBox.MaxLength = 32767;
        nameTextBox.Name = Module.fx<string>(3991649011u);
        nameTextBox.PasswordChar = '\0';
        nameTextBox.ScrollBars = ScrollBars.None;
        nameTextBox.SelectedText = "";
        nameTextBox.SelectionLength = 0;
        nameTextBox.SelectionStart = 0;
        nameTextBox.ShortcutsEnabled = true;
        nameTextBox.Size = new System.Drawing.Size(322, 25);
        nameTextBox.TabIndex = 1;
        nameTextBox.UseSelectable = true;
        nameTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        nameTextBox.WaterMarkFont = new System.Drawing.Font(Module.fy<string>(2800116288u), 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Pixel);
        nameTextBox.WordWrap = true;
        // 
        // patTextBox
        // 
        patTextBox.CustomButton.BackColor = System.Drawing.Color.White;
        patTextBox.CustomButton.Image = null;
        patTextBox.CustomButton.Location = new System.Drawing.Point(295, 1);
        patTextBox.CustomButton.Name = "";
        patTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        patTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        patTextBox.CustomButton.TabIndex = 1;
        patTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        patTextBox.CustomButton.UseSelectable = true;
        patTextBox.CustomButton.UseVisualStyleBackColor = false;
        patTextBox.CustomButton.Visible = false;
        patTextBox.Lines = new string[0];
        patTextBox.Location = new System.Drawing.Point(172, 114);
        patTextBox.MaxLength = 32767;
        patTextBox.Name = Module.fy<string>(3258906793u);
        patTextBox.PasswordChar = '*';
        patTextBox.ScrollBars = ScrollBars.None;
        patTextBox.SelectedText = "";
        patTextBox.SelectionLength = 0;
        patTextBox.SelectionStart = 0;
        patTextBox.ShortcutsEnabled = true;
        patTextBox.Size = new System.Drawing.Size(298, 25);
        patTextBox.TabIndex = 3;
        patTextBox.UseSelectable = true;
        patTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        patTextBox.WaterMarkFont = new System.Drawing.Font(Module.fv<string>(3818251172u), 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Pixel);
        patTextBox.WordWrap = true;
        // 
        // showPatPictureBox
        // 
        showPatPictureBox.BorderStyle = BorderStyle.FixedSingle;
        showPatPictureBox.Image = (System.Drawing.Image)resources.GetObject(Module.fw<string>(40736901u));
        showPatPictureBox.ImageLocation = "";
        showPatPictureBox.Location = new System.Drawing.Point(470, 114);
        showPatPictureBox.Name = Module.fz<string>(3385783367u);
        showPatPictureBox.Size = new System.Drawing.Size(25, 25);
        showPatPictureBox.TabIndex = 6;
        showPatPictureBox.TabStop = false;
        showPatPictureBox.Click += new EventHandler(showPatPictureBox_Click);
        // 
        // CozeParamDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(517, 280);
        Controls.Add(showPatPictureBox);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(nameLabel);
        Controls.Add(patLabel);
        Controls.Add(botIdLabel);
        Controls.Add(botIdTextBox);
        Controls.Add(nameTextBox);
        Controls.Add(patTextBox);
        Name = Module.fz<string>(1872393044u);
        Tag = Module.fx<string>(2794696323u);
        Text = Module.fv<string>(1811877367u);
        Load += new EventHandler(CozeParamDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(showPatPictureBox)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
