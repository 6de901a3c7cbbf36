/*
 * Dialog that shows the system operation intervals from the settings repository, lets the user
 * edit each number and saves them. On load the repository is connected and its interval map fills
 * a grid with three columns: a read-only localized name, an editable number and a zero-width
 * column holding the interval's enum value. On OK the numbers are checked, keyed by that enum
 * value and saved through the same repository instance. A refresh-setting message then goes to
 * IMCore before the dialog closes.
 */
using MetroFramework.Controls;
using Ocx11;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class SysOpIntervalForm : BaseForm
{
    private IContainer components;
    private MyGrid dgvData;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    /// <summary>
    /// Load and OK share this repository, but only Load connects it, so the OK handler depends on
    /// Load having run first.
    /// </summary>
    private ESSysSettingRepo f_Repo = new ESSysSettingRepo();

    public SysOpIntervalForm()
    {
        this.InitializeComponent();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void SysOpIntervalForm_Load(object sender, EventArgs e)
    {
        this.f_Repo.Connect(AppState.ConnectionState, "", "");
        Dictionary<CESEnum_SysOpInterval, int> sysOpInteval = this.f_Repo.GetSysOpInteval();
        // On a read error the grid gets no columns or rows.
        if (this.f_Repo.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, this.f_Repo.ErrNumber, this.f_Repo.ErrDescription, this.Text);
        }
        else
        {
            this.dgvData.AddCol(LocalizationHelper.TranslateKey(43101, ""), 264, MyGrid.CESEnum_GridColEditStyle.TextBoxNoEdit, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            this.dgvData.AddCol(LocalizationHelper.TranslateKey(43102, ""), 150, MyGrid.CESEnum_GridColEditStyle.TextBoxNumber, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            // This zero-width column carries the interval's enum value as an int, and btnOK_Click
            // reads it back as the dictionary key.
            this.dgvData.AddCol("", 0, MyGrid.CESEnum_GridColEditStyle.TextBoxNoEdit, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            int num = 0;
            foreach (KeyValuePair<CESEnum_SysOpInterval, int> keyValuePair in sysOpInteval)
            {
                // When the login's feature value is 0 or less, the BackupLog, Backup and Session
                // intervals are not shown. num counts only the rows actually added, so it remains
                // the correct row index when entries are skipped.
                if (AppState.ConnectionState.loginInfo.feature > 0 || (keyValuePair.Key != CESEnum_SysOpInterval.BackupLog && keyValuePair.Key != CESEnum_SysOpInterval.Backup && keyValuePair.Key != CESEnum_SysOpInterval.Session))
                {
                    DataGridView dgvData = this.dgvData;
                    dgvData.RowCount++;
                    this.dgvData.SetRow(num, new object[]
                    {
                        this.GetIntervalName(keyValuePair.Key),
                        keyValuePair.Value,
                        (int)keyValuePair.Key
                    });
                    num++;
                }
            }
        }
    }

    /// <summary>
    /// Maps each known interval to its localized label, and any other value gets an empty name.
    /// </summary>
    private string GetIntervalName(CESEnum_SysOpInterval interval)
    {
        string result = "";
        switch (interval)
        {
            case CESEnum_SysOpInterval.Sms:
                result = LocalizationHelper.TranslateKey(43105, "");
                break;
            case CESEnum_SysOpInterval.CleanData:
                result = LocalizationHelper.TranslateKey(43103, "");
                break;
            case CESEnum_SysOpInterval.Session:
                result = LocalizationHelper.TranslateKey(43108, "");
                break;
            case CESEnum_SysOpInterval.BackupLog:
                result = LocalizationHelper.TranslateKey(43107, "");
                break;
            case CESEnum_SysOpInterval.Backup:
                result = LocalizationHelper.TranslateKey(43106, "");
                break;
            case CESEnum_SysOpInterval.SysLog:
                result = LocalizationHelper.TranslateKey(43104, "");
                break;
            default:
                result = "";
                break;
        }
        return result;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        string text = "";
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        for (int i = 0; i < this.dgvData.RowCount; i++)
        {
            text = this.dgvData.get_Text(i, 2);
            // Each value must be an integer of 1 to 4 characters, so "60" and "9999" pass while ""
            // and "10000" fail. The first bad row stops the save before anything is written.
            if (!AppState.IsInteger(text) || text.Length > 4 || text.Length <= 0)
            {
                MessageHelper.OpenErrorDialog(this, -2147178395, LocalizationHelper.TranslateKey(43109, ""), this.Text);
                return;
            }
            dictionary.Add(int.Parse(this.dgvData.get_Text(i, 3)), int.Parse(this.dgvData.get_Text(i, 2)));
        }
        // With feature 0 or less, fixed values of 60 for keys 5, 4 and 6 are added to the row
        // values. Dictionary.Add throws if a row already supplied one of these keys.
        if (AppState.ConnectionState.loginInfo.feature <= 0)
        {
            dictionary.Add(5, 60);
            dictionary.Add(4, 60);
            dictionary.Add(6, 60);
        }
        if (!this.f_Repo.SaveSysOpInteval(dictionary))
        {
            MessageHelper.OpenErrorDialog(this, this.f_Repo.ErrNumber, this.f_Repo.ErrDescription, this.Text);
        }
        else
        {
            // After a successful save, an IMsetting message with RefreshSetting is sent to IMCore
            // on the connection's port and proxy.
            ImClient imClient = new ImClient();
            cMsgInfo cMsgInfo = new cMsgInfo();
            cMsgInfo.MsgType = CESEnum_IMmsgType.IMsetting;
            cMsgInfo.ESop = CESEnum_IMesop.RefreshSetting;
            imClient.SendMsg("IMCore", AppState.ConnectionState.port, AppState.ConnectionState.proxy, cMsgInfo, null);
            this.Close();
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Centers the dialog on screen and shows it modally. btnOK_Click sets the OK result only after
    /// a successful save.
    /// </summary>
    public DialogResult ShowCentered()
    {
        this.StartPosition = FormStartPosition.CenterScreen;
        return this.ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        this.dgvData = new MyGrid();
        this.btnOK = new MetroButton();
        this.btnCancel = new MetroButton();
        ((ISupportInitialize)this.dgvData).BeginInit();
        base.SuspendLayout();
        this.dgvData.AllowUserToAddRows = false;
        this.dgvData.AllowUserToDeleteRows = false;
        dataGridViewCellStyle.BackColor = Color.FromArgb(247, 247, 248);
        this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
        this.dgvData.AutoSort = true;
        this.dgvData.BackgroundColor = SystemColors.Window;
        this.dgvData.BorderStyle = BorderStyle.Fixed3D;
        this.dgvData.ChkMultiSelect = false;
        this.dgvData.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Window;
        dataGridViewCellStyle3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(204, 232, 255);
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
        this.dgvData.DefaultCellStyle = dataGridViewCellStyle3;
        this.dgvData.EditMode = DataGridViewEditMode.EditOnEnter;
        this.dgvData.GridColor = SystemColors.Control;
        this.dgvData.ImageValue = null;
        this.dgvData.Location = new Point(5, 38);
        this.dgvData.MultiSelectChecked = false;
        this.dgvData.Name = "dgvData";
        dataGridViewCellStyle4.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        this.dgvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.dgvData.RowHeadersWidth = 30;
        dataGridViewCellStyle5.BackColor = SystemColors.Window;
        this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle5;
        this.dgvData.RowTemplate.Height = 23;
        this.dgvData.RowTemplate.Resizable = DataGridViewTriState.False;
        this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgvData.Size = new Size(474, 316);
        this.dgvData.TabIndex = 0;
        this.dgvData.Value = null;
        this.dgvData.ValueIsIcon = false;
        this.btnOK.Highlight = true;
        this.btnOK.Location = new Point(323, 360);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(75, 25);
        this.btnOK.TabIndex = 1;
        this.btnOK.Tag = "OK";
        this.btnOK.Text = "button4";
        this.btnOK.UseSelectable = true;
        this.btnOK.Click += this.btnOK_Click;
        this.btnCancel.Location = new Point(404, 360);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 25);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Tag = "Cancel";
        this.btnCancel.Text = "button5";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += this.btnCancel_Click;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(486, 397);
        base.Controls.Add(this.btnCancel);
        base.Controls.Add(this.btnOK);
        base.Controls.Add(this.dgvData);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        base.Name = "aa0X14E020";
        this.Tag = "api.interval.settingform";
        this.Text = "api.interval.settingform";
        base.Load += this.SysOpIntervalForm_Load;
        ((ISupportInitialize)this.dgvData).EndInit();
        base.ResumeLayout(false);
    }
}
