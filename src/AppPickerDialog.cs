/*
 * Shows a modal grid of application records from ESApplicationRepo, lets the user tick rows, and
 * hands the result back through two ref strings. ShowPicker stores the incoming strings and plan
 * kind, then opens the dialog. On Load the repository is connected and the grid is filled; for
 * tp_BkPlan the texts are set and matching rows are pre-ticked. The OK button rebuilds the strings
 * from the ticked rows, and ShowPicker copies the fields back once ShowDialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using Ocx11;

internal class AppPickerDialog : BaseForm
{
    private ESApplicationRepo mrepo;
    private string mlAppNameStr;
    private string mlAppIdStr;
    private BackupPlanKind mlForm;
    private int mlSkipAppId;
    private System.ComponentModel.IContainer components;
    private MetroLabel lbl11;
    private MyGrid grd1;
    private MetroButton metroButton1;
    private MetroButton metroButton2;
 
    /// <summary>
    /// Column indexes passed to grd1.get_Text in disCheck and metroButton1_Click.
    /// </summary>
    private enum enumCol
    {
        appName = 1,
        appId = 2
    }

    public AppPickerDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Blocks until the dialog closes, then writes the fields back to the ref arguments whatever
    /// the result. On Cancel the fields are untouched, so the caller gets back the strings it
    /// passed in.
    /// </summary>
    public DialogResult ShowPicker(System.Windows.Forms.Form parent, ref string appName, ref string appId, BackupPlanKind FnType)
    {
        mlAppNameStr = appName;
        mlAppIdStr = appId;
        mlForm = FnType;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.ShowDialog(parent);

        appName = mlAppNameStr;
        appId = mlAppIdStr;

        return this.DialogResult;
    }

    private void frm_Sel_单个应用系统_Load(object sender, System.EventArgs e)
    {
        // The repository must be connected before LoadGrid runs, and disCheck needs the rows that
        // LoadGrid adds, so this order matters.
        mrepo = new ESApplicationRepo();
        mrepo.Connect(AppState.ConnectionState, ESCoreUse.mg_BaseConnStr, ESCoreUse.mg_DbUserPass);

        LoadGrid();
        if (mlForm == BackupPlanKind.tp_BkPlan) //还原准备计划
        {
            this.Text = LocalizationHelper.TranslateKey(53403, "请选择要在哪个应用系统上进行还原操作：");
            lbl11.Text = LocalizationHelper.TranslateKey(53404,"注意：计划只能选择一个应用，后期可建其他计划进行相同操作");
            disCheck();
        }
    }

    private void LoadGrid()
    {
        grd1.ClearCols();
        grd1.AddCol(LocalizationHelper.TranslateKey(52605, ""), 200);
        // Width 0 keeps the id column in the grid but out of sight.
        grd1.AddCol(LocalizationHelper.TranslateKey(12733, ""), 0);
        grd1.ChkMultiSelect = true;

        var arrList = mrepo.GetAll();
        if (mrepo.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, mrepo.ErrNumber, mrepo.ErrDescription, this.Text);
            // On a repository error the grid keeps its columns but has no rows.
            return;
        }

        for (int i = 0; i < arrList.Count; i++)
        {
            if (mlSkipAppId != arrList[i].AppId)
            {
                // Grows the grid by one row, then fills that new last index.
                grd1.RowCount = grd1.RowCount + 1;
                grd1.SetRow(grd1.RowCount - 1, arrList[i].AppName, arrList[i].AppId);
            }

        }
    }

    private void disCheck()
    {
        for (int i = 0; i < grd1.RowCount; i++)
        {
            // Each row's id cell is looked up in the ","-separated list held in mlAppNameStr.
            if (Pubfunc.f_itemExists(grd1.get_Text(i, (int)enumCol.appId), mlAppNameStr, ","))
            {
                grd1.set_Checked(i, true);
            }
        }

    }

    private void metroButton1_Click(object sender, System.EventArgs e)
    {
        // With no rows, OK returns without rebuilding the fields, so the caller's values pass
        // through unchanged.
        if (grd1.RowCount < 1)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            return;
        }

        // The lists are rebuilt from the ticked rows only. If nothing is ticked, they end up empty.
        mlAppNameStr = "";
        mlAppIdStr = "";
        for (int i = 0; i < grd1.RowCount; i++)
        {
            if (grd1.get_Checked(i))
            {
                Pubfunc.f_appItemToList(grd1.get_Text(i, (int)enumCol.appId), ref mlAppNameStr, ",", false);
                Pubfunc.f_appItemToList(grd1.get_Text(i, (int)enumCol.appName), ref mlAppIdStr, ",", false);
            }
        }

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    private void metroButton2_Click(object sender, System.EventArgs e)
    {
        this.Close();
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. ChkMultiSelect is false here and is switched to true in LoadGrid.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        this.lbl11 = new MetroLabel();
        this.grd1 = new MyGrid();
        this.metroButton1 = new MetroButton();
        this.metroButton2 = new MetroButton();
        ((System.ComponentModel.ISupportInitialize)(this.grd1)).BeginInit();
        this.SuspendLayout();
        // 
        // lbl11
        // 
        this.lbl11.AutoSize = true;
        this.lbl11.BackColor = Color.Transparent;
        this.lbl11.Location = new Point(11, 40);
        this.lbl11.Name = "lbl11";
        this.lbl11.Size = new Size(303, 20);
        this.lbl11.TabIndex = 0;
        this.lbl11.Tag = "";
        this.lbl11.Text = "";
        // 
        // grd1
        // 
        this.grd1.AllowUserToAddRows = false;
        this.grd1.AllowUserToDeleteRows = false;
        dataGridViewCellStyle1.BackColor = Color.FromArgb(247, 247, 248);
        this.grd1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.grd1.AutoSort = true;
        this.grd1.BackgroundColor = SystemColors.Window;
        this.grd1.BorderStyle = BorderStyle.Fixed3D;
        this.grd1.ChkMultiSelect = false;
        this.grd1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle2.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        this.grd1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.grd1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Window;
        dataGridViewCellStyle3.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(204, 232, 255);
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
        this.grd1.DefaultCellStyle = dataGridViewCellStyle3;
        this.grd1.EditMode = DataGridViewEditMode.EditOnEnter;
        this.grd1.GridColor = SystemColors.Control;
        this.grd1.ImageValue = null;
        this.grd1.Location = new Point(11, 65);
        this.grd1.MultiSelectChecked = false;
        this.grd1.Name = "grd1";
        dataGridViewCellStyle4.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle4.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        this.grd1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.grd1.RowHeadersWidth = 30;
        dataGridViewCellStyle5.BackColor = SystemColors.Window;
        this.grd1.RowsDefaultCellStyle = dataGridViewCellStyle5;
        this.grd1.RowTemplate.Height = 23;
        this.grd1.RowTemplate.Resizable = DataGridViewTriState.False;
        this.grd1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grd1.Size = new Size(398, 270);
        this.grd1.TabIndex = 1;
        this.grd1.Value = null;
        this.grd1.ValueIsIcon = false;
        // 
        // metroButton1
        // 
        this.metroButton1.Location = new Point(253, 341);
        this.metroButton1.Name = "metroButton1";
        this.metroButton1.Size = new Size(75, 25);
        this.metroButton1.TabIndex = 2;
        this.metroButton1.Tag = "";
        this.metroButton1.Text = "";
        this.metroButton1.UseSelectable = true;
        this.metroButton1.Click += new EventHandler(this.metroButton1_Click);
        // 
        // metroButton2
        // 
        this.metroButton2.Location = new Point(334, 341);
        this.metroButton2.Name = "metroButton2";
        this.metroButton2.Size = new Size(75, 25);
        this.metroButton2.TabIndex = 3;
        this.metroButton2.Tag = "";
        this.metroButton2.Text = "";
        this.metroButton2.UseSelectable = true;
        this.metroButton2.Click += new EventHandler(this.metroButton2_Click);
        // 
        // AppPickerDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(422, 387);
        this.Controls.Add(this.metroButton2);
        this.Controls.Add(this.metroButton1);
        this.Controls.Add(this.grd1);
        this.Controls.Add(this.lbl11);
        this.Name = "AppPickerDialog";
        this.Tag = "";
        this.Text = "";
        this.Load += new EventHandler(this.frm_Sel_单个应用系统_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grd1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
