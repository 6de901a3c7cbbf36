partial class TaskFilterForm
{
	/// <summary>
	/// 必需的设计器变量。
	/// </summary>
	private System.ComponentModel.IContainer components;
	private MetroFramework.Controls.MetroCheckBox chkUseFilter;
	private System.Windows.Forms.GroupBox grpFilter;
	private MetroFramework.Controls.MetroLabel lblctlTask;
	private MetroFramework.Controls.MetroLabel lblctlStartEnd;
	private MetroFramework.Controls.MetroLabel lblctlStartDate;
	private System.Windows.Forms.DateTimePicker dtpStartDate;
	private MetroFramework.Controls.MetroButton btnOk;
	private MetroFramework.Controls.MetroButton btnCancel;
	private System.Windows.Forms.DateTimePicker dtpendDate;
	private Ocx11.MyNoEditCbo cboState;
	private Ocx11.MyNoEditCbo cboTask;
	private MetroFramework.Controls.MetroLabel Label5;

	/// <summary>
	/// 清理所有正在使用的资源。
	/// </summary>
	/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) {
		    components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows 窗体设计器生成的代码

	/// <summary>
	/// 设计器支持所需的方法 - 不要
	/// 使用代码编辑器修改此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{
	    this.chkUseFilter = new MetroFramework.Controls.MetroCheckBox();
	    this.grpFilter = new System.Windows.Forms.GroupBox();
	    this.Label5 = new MetroFramework.Controls.MetroLabel();
	    this.cboState = new Ocx11.MyNoEditCbo();
	    this.cboTask = new Ocx11.MyNoEditCbo();
	    this.dtpendDate = new System.Windows.Forms.DateTimePicker();
	    this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
	    this.lblctlTask = new MetroFramework.Controls.MetroLabel();
	    this.lblctlStartEnd = new MetroFramework.Controls.MetroLabel();
	    this.lblctlStartDate = new MetroFramework.Controls.MetroLabel();
	    this.btnOk = new MetroFramework.Controls.MetroButton();
	    this.btnCancel = new MetroFramework.Controls.MetroButton();
	    this.grpFilter.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // chkUseFilter
	    // 
	    this.chkUseFilter.AutoSize = true;
	    this.chkUseFilter.Location = new System.Drawing.Point(13, 45);
	    this.chkUseFilter.Name = Module.fv<string>(252905808u);
	    this.chkUseFilter.Size = new System.Drawing.Size(72, 17);
	    this.chkUseFilter.TabIndex = 0;
	    this.chkUseFilter.Tag = Module.fz<string>(1640611131u);
	    this.chkUseFilter.Text = Module.fx<string>(1026470301u);
	    this.chkUseFilter.UseSelectable = true;
	    this.chkUseFilter.CheckedChanged += new System.EventHandler(this.chkUseFilter_CheckedChanged);
	    // 
	    // grpFilter
	    // 
	    this.grpFilter.BackColor = System.Drawing.Color.Transparent;
	    this.grpFilter.Controls.Add(this.Label5);
	    this.grpFilter.Controls.Add(this.cboState);
	    this.grpFilter.Controls.Add(this.cboTask);
	    this.grpFilter.Controls.Add(this.dtpendDate);
	    this.grpFilter.Controls.Add(this.dtpStartDate);
	    this.grpFilter.Controls.Add(this.lblctlTask);
	    this.grpFilter.Controls.Add(this.lblctlStartEnd);
	    this.grpFilter.Controls.Add(this.lblctlStartDate);
	    this.grpFilter.Location = new System.Drawing.Point(13, 67);
	    this.grpFilter.Name = Module.fx<string>(1469733163u);
	    this.grpFilter.Size = new System.Drawing.Size(462, 216);
	    this.grpFilter.TabIndex = 1;
	    this.grpFilter.TabStop = false;
	    this.grpFilter.Tag = Module.fv<string>(739787026u);
	    this.grpFilter.Text = Module.fx<string>(3029637668u);
	    // 
	    // Label5
	    // 
	    this.Label5.AutoSize = true;
	    this.Label5.Location = new System.Drawing.Point(23, 114);
	    this.Label5.Name = Module.fx<string>(1503087933u);
	    this.Label5.Size = new System.Drawing.Size(79, 20);
	    this.Label5.TabIndex = 12;
	    this.Label5.Tag = Module.fz<string>(3601572605u);
	    this.Label5.Text = Module.fz<string>(3280980202u);
	    // 
	    // cboState
	    // 
	    this.cboState.DisplayMember = Module.fz<string>(3031209317u);
	    this.cboState.Font = new System.Drawing.Font(Module.fv<string>(3818251172u), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
	    this.cboState.FormattingEnabled = true;
	    this.cboState.ItemData = null;
	    this.cboState.ItemHeight = 22;
	    this.cboState.Location = new System.Drawing.Point(108, 110);
	    this.cboState.Name = Module.fv<string>(3960918159u);
	    this.cboState.Size = new System.Drawing.Size(169, 28);
	    this.cboState.TabIndex = 11;
	    this.cboState.UseSelectable = true;
	    this.cboState.ValueMember = Module.fz<string>(339204036u);
	    // 
	    // cboTask
	    // 
	    this.cboTask.DisplayMember = Module.fw<string>(3090695822u);
	    this.cboTask.Font = new System.Drawing.Font(Module.fv<string>(3818251172u), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
	    this.cboTask.FormattingEnabled = true;
	    this.cboTask.ItemData = null;
	    this.cboTask.ItemHeight = 22;
	    this.cboTask.Location = new System.Drawing.Point(108, 76);
	    this.cboTask.Name = Module.fz<string>(2229631301u);
	    this.cboTask.Size = new System.Drawing.Size(169, 28);
	    this.cboTask.TabIndex = 10;
	    this.cboTask.UseSelectable = true;
	    this.cboTask.ValueMember = Module.fy<string>(2845180970u);
	    // 
	    // dtpendDate
	    // 
	    this.dtpendDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
	    this.dtpendDate.Location = new System.Drawing.Point(108, 49);
	    this.dtpendDate.Name = Module.fz<string>(1027792249u);
	    this.dtpendDate.Size = new System.Drawing.Size(133, 21);
	    this.dtpendDate.TabIndex = 9;
	    // 
	    // dtpStartDate
	    // 
	    this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
	    this.dtpStartDate.Location = new System.Drawing.Point(108, 22);
	    this.dtpStartDate.Name = Module.fx<string>(721160354u);
	    this.dtpStartDate.Size = new System.Drawing.Size(133, 21);
	    this.dtpStartDate.TabIndex = 8;
	    // 
	    // lblctlTask
	    // 
	    this.lblctlTask.AutoSize = true;
	    this.lblctlTask.Location = new System.Drawing.Point(23, 80);
	    this.lblctlTask.Name = Module.fw<string>(230840591u);
	    this.lblctlTask.Size = new System.Drawing.Size(79, 20);
	    this.lblctlTask.TabIndex = 6;
	    this.lblctlTask.Tag = Module.fv<string>(107816597u);
	    this.lblctlTask.Text = Module.fv<string>(118551420u);
	    // 
	    // lblctlStartEnd
	    // 
	    this.lblctlStartEnd.AutoSize = true;
	    this.lblctlStartEnd.Location = new System.Drawing.Point(23, 49);
	    this.lblctlStartEnd.Name = Module.fv<string>(1960088697u);
	    this.lblctlStartEnd.Size = new System.Drawing.Size(79, 20);
	    this.lblctlStartEnd.TabIndex = 3;
	    this.lblctlStartEnd.Tag = Module.fx<string>(2768076495u);
	    this.lblctlStartEnd.Text = Module.fz<string>(1785485559u);
	    // 
	    // lblctlStartDate
	    // 
	    this.lblctlStartDate.AutoSize = true;
	    this.lblctlStartDate.Location = new System.Drawing.Point(23, 22);
	    this.lblctlStartDate.Name = Module.fv<string>(1187527473u);
	    this.lblctlStartDate.Size = new System.Drawing.Size(79, 20);
	    this.lblctlStartDate.TabIndex = 0;
	    this.lblctlStartDate.Tag = Module.fz<string>(3388447574u);
	    this.lblctlStartDate.Text = Module.fx<string>(559955082u);
	    // 
	    // btnOk
	    // 
	    this.btnOk.Highlight = true;
	    this.btnOk.Location = new System.Drawing.Point(121, 289);
	    this.btnOk.Name = Module.fv<string>(424662976u);
	    this.btnOk.Size = new System.Drawing.Size(75, 23);
	    this.btnOk.TabIndex = 2;
	    this.btnOk.Tag = Module.fv<string>(2368358003u);
	    this.btnOk.Text = Module.fz<string>(174243614u);
	    this.btnOk.UseSelectable = true;
	    this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
	    // 
	    // btnCancel
	    // 
	    this.btnCancel.Location = new System.Drawing.Point(202, 289);
	    this.btnCancel.Name = Module.fx<string>(1700071u);
	    this.btnCancel.Size = new System.Drawing.Size(75, 23);
	    this.btnCancel.TabIndex = 3;
	    this.btnCancel.Tag = Module.fz<string>(263815306u);
	    this.btnCancel.Text = Module.fy<string>(1975129506u);
	    this.btnCancel.UseSelectable = true;
	    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
	    // 
	    // frmFilter
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.ClientSize = new System.Drawing.Size(489, 329);
	    this.Controls.Add(this.btnCancel);
	    this.Controls.Add(this.btnOk);
	    this.Controls.Add(this.grpFilter);
	    this.Controls.Add(this.chkUseFilter);
	    this.Name = Module.fv<string>(2942501933u);
	    this.Tag = Module.fw<string>(97037255u);
	    this.Text = Module.fw<string>(140561336u);
	    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFilter_FormClosed);
	    this.Load += new System.EventHandler(this.frmFilter_Load);
	    this.grpFilter.ResumeLayout(false);
	    this.grpFilter.PerformLayout();
	    this.ResumeLayout(false);
	    this.PerformLayout();
	}

	#endregion

}
