/*--------------------------------------------------------------
 파   일   명 : SettingsDialog.Designer.cs
 ----------------------------------------------------------------*/ 
using System.ComponentModel;
using System.Windows.Forms;

partial class SettingsDialog
{
    #region 클래스변수
    private IContainer components = null;
    private MetroFramework.Controls.MetroCheckBox NoUse;
    private MetroFramework.Controls.MetroLabel metroLabel1;
    private MetroFramework.Controls.MetroTextBox IpList;
    private MetroFramework.Controls.MetroButton FormOk;
    private MetroFramework.Controls.MetroButton FormCancel;
    private ESSysSettingRepo repo = new ESSysSettingRepo();
    #endregion

    #region 메소드 구현 : 이벤트 제어하는 코드는 여기에 위치하지 않도록 합니다.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 폼 구성요소
    /// </summary>
    private void ComponentInit()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDialog));
        this.NoUse = new MetroFramework.Controls.MetroCheckBox();
        this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
        this.IpList = new MetroFramework.Controls.MetroTextBox();
        this.FormOk = new MetroFramework.Controls.MetroButton();
        this.FormCancel = new MetroFramework.Controls.MetroButton();
        this.SuspendLayout();
        // 
        // NoUse
        // 
        this.NoUse.BackColor = System.Drawing.Color.Transparent;
        this.NoUse.Cursor = System.Windows.Forms.Cursors.Default;
        this.NoUse.ForeColor = System.Drawing.SystemColors.ControlText;
        this.NoUse.Location = new System.Drawing.Point(12, 38);
        this.NoUse.Name = "NoUse";
        this.NoUse.Size = new System.Drawing.Size(333, 21);
        this.NoUse.TabIndex = 2;
        this.NoUse.Tag = "설정하지 않음";
        this.NoUse.Text = "설정하지 않음";
        this.NoUse.UseSelectable = true;
        this.NoUse.UseVisualStyleBackColor = false;
        this.NoUse.CheckedChanged += new System.EventHandler(this.NoUse_CheckedChanged);
        // 
        // metroLabel1
        // 
        this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel1.Cursor = System.Windows.Forms.Cursors.Default;
        this.metroLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.metroLabel1.Location = new System.Drawing.Point(25, 97);
        this.metroLabel1.Name = "metroLabel1";
        this.metroLabel1.Size = new System.Drawing.Size(303, 19);
        this.metroLabel1.TabIndex = 11;
        this.metroLabel1.Tag = "택시 단말 필터(앞 4 Bytes 사용)";
        this.metroLabel1.Text = "택시 단말 필터(앞 4 Bytes 사용)";
        // 
        // IpList
        // 
        this.IpList.CustomButton.Image = null;
        this.IpList.CustomButton.Location = new System.Drawing.Point(378, 1);
        this.IpList.CustomButton.Name = "";
        this.IpList.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.IpList.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.IpList.CustomButton.TabIndex = 1;
        this.IpList.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.IpList.CustomButton.UseSelectable = true;
        this.IpList.CustomButton.Visible = false;
        this.IpList.Enabled = false;
        this.IpList.Lines = new string[0];
        this.IpList.Location = new System.Drawing.Point(25, 65);
        this.IpList.MaxLength = 32767;
        this.IpList.Name = "IpList";
        this.IpList.PasswordChar = '\0';
        this.IpList.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.IpList.SelectedText = "";
        this.IpList.SelectionLength = 0;
        this.IpList.SelectionStart = 0;
        this.IpList.ShortcutsEnabled = true;
        this.IpList.Size = new System.Drawing.Size(402, 25);
        this.IpList.TabIndex = 12;
        this.IpList.UseSelectable = true;
        this.IpList.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.IpList.WaterMarkFont = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.IpList.WordWrap = true;
        // 
        // FormOk
        // 
        this.FormOk.BackColor = System.Drawing.SystemColors.Control;
        this.FormOk.Cursor = System.Windows.Forms.Cursors.Default;
        this.FormOk.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormOk.Highlight = true;
        this.FormOk.Location = new System.Drawing.Point(268, 190);
        this.FormOk.Name = "FormOk";
        this.FormOk.Size = new System.Drawing.Size(77, 25);
        this.FormOk.TabIndex = 20;
        this.FormOk.Tag = "OK";
        this.FormOk.Text = "OK";
        this.FormOk.UseSelectable = true;
        this.FormOk.UseVisualStyleBackColor = false;
        this.FormOk.Click += new System.EventHandler(this.FormSubmit);
        // 
        // FormCancel
        // 
        this.FormCancel.BackColor = System.Drawing.SystemColors.Control;
        this.FormCancel.Cursor = System.Windows.Forms.Cursors.Default;
        this.FormCancel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormCancel.Location = new System.Drawing.Point(351, 190);
        this.FormCancel.Name = "FormCancel";
        this.FormCancel.Size = new System.Drawing.Size(77, 25);
        this.FormCancel.TabIndex = 21;
        this.FormCancel.Tag = "FormCancel";
        this.FormCancel.Text = "취소";
        this.FormCancel.UseSelectable = true;
        this.FormCancel.UseVisualStyleBackColor = false;
        this.FormCancel.Click += new System.EventHandler(this.FormCancel_Click);
        // 
        // SettingsDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(439, 225);
        this.Controls.Add(this.FormOk);
        this.Controls.Add(this.FormCancel);
        this.Controls.Add(this.IpList);
        this.Controls.Add(this.metroLabel1);
        this.Controls.Add(this.NoUse);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "SettingsDialog";
        this.Tag = "";
        this.Text = "연결 시스템";
        this.Load += new System.EventHandler(this.LoadEvent);
        this.ResumeLayout(false);

    }
    #endregion
}
