internal class SelectionDialog : BaseForm {
    private int selectedMode;
    private string selectedFormat;
    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroButton cancelButton;
    private System.Windows.Forms.GroupBox separatorGroup;
    private MetroFramework.Controls.MetroRadioButton categoryRadio3;
    private MetroFramework.Controls.MetroRadioButton categoryRadio2;
    private MetroFramework.Controls.MetroRadioButton categoryRadio1;
    private MetroFramework.Controls.MetroRadioButton firstOption3;
    private MetroFramework.Controls.MetroRadioButton firstOption2;
    private MetroFramework.Controls.MetroRadioButton firstOption1;
    private MetroFramework.Controls.MetroRadioButton secondOption6;
    private MetroFramework.Controls.MetroRadioButton secondOption5;
    private MetroFramework.Controls.MetroRadioButton secondOption4;
    private MetroFramework.Controls.MetroRadioButton secondOption3;
    private MetroFramework.Controls.MetroRadioButton secondOption2;
    private MetroFramework.Controls.MetroRadioButton firstOption6;
    private MetroFramework.Controls.MetroRadioButton firstOption5;
    private MetroFramework.Controls.MetroRadioButton firstOption4;
    private MetroFramework.Controls.MetroRadioButton secondOption1;
    private System.Windows.Forms.GroupBox firstOptionsGroup;
    private MetroFramework.Controls.MetroRadioButton firstOption7;
    private MetroFramework.Controls.MetroButton okButton;
    private System.Windows.Forms.GroupBox secondOptionsGroup;
    private MetroFramework.Controls.MetroRadioButton thirdOption2;
    private MetroFramework.Controls.MetroRadioButton thirdOption1;
    private System.Windows.Forms.GroupBox thirdOptionsGroup;
    private System.Windows.Forms.GroupBox optionsGroup;
    private MetroFramework.Controls.MetroRadioButton modeRadio2;
    private MetroFramework.Controls.MetroRadioButton modeRadio1;
    private System.Windows.Forms.GroupBox modeGroup;
    public SelectionDialog() {
        InitializeComponent();
    }
    public System.Windows.Forms.DialogResult PromptForSelection(System.Windows.Forms.Form owner, ref int mode, ref string format) {
        selectedMode = mode;
        selectedFormat = format;
        System.Windows.Forms.DialogResult result = ShowDialog(owner);
        if (result == System.Windows.Forms.DialogResult.OK) {
            mode = selectedMode;
            format = selectedFormat;
        }
        return result;
    }
    private void SelectionDialog_Load(object sender, System.EventArgs e) {
        modeRadio1.Checked = true;
        categoryRadio1.Checked = true;
        firstOptionsGroup.Visible = true;
        firstOption1.Checked = true;
        secondOptionsGroup.Visible = false;
        thirdOptionsGroup.Visible = false;
    }
    private void modeRadio1_CheckedChanged(object sender, System.EventArgs e) {
        optionsGroup.Visible = modeRadio1.Checked;
    }
    private void modeRadio2_CheckedChanged(object sender, System.EventArgs e) {
        optionsGroup.Visible = !modeRadio2.Checked;
    }
    private void categoryRadio1_CheckedChanged(object sender, System.EventArgs e) {
        firstOptionsGroup.Visible = true;
        firstOption1.Checked = true;
        secondOptionsGroup.Visible = false;
        thirdOptionsGroup.Visible = false;
    }
    private void categoryRadio2_CheckedChanged(object sender, System.EventArgs e) {
        secondOptionsGroup.Visible = true;
        secondOptionsGroup.Left = 6;
        secondOption1.Checked = true;
        firstOptionsGroup.Visible = false;
        thirdOptionsGroup.Visible = false;
    }
    private void categoryRadio3_CheckedChanged(object sender, System.EventArgs e) {
        thirdOptionsGroup.Visible = true;
        thirdOptionsGroup.Left = 6;
        thirdOption1.Checked = true;
        firstOptionsGroup.Visible = false;
        secondOptionsGroup.Visible = false;
    }
    private void okButton_Click(object sender, System.EventArgs e) {
        try {
            CollectSelection();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        } catch (System.Exception ex) {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, ex.Source);
        }
    }
    private void CollectSelection() {
        if (modeRadio2.Checked) {
            selectedMode = 1;
            return;
        }
        selectedMode = 0;
        if (categoryRadio1.Checked) {
            foreach (System.Windows.Forms.RadioButton option in firstOptionsGroup.Controls) {
                if (option.Checked) {
                    selectedFormat = Module.fv<string>(1700722785u) + option.Text + Module.fz<string>(1253197237u);
                    break;
                }
            }
        }
        if (categoryRadio2.Checked) {
            foreach (System.Windows.Forms.RadioButton option in secondOptionsGroup.Controls) {
                if (option.Checked) {
                    selectedFormat = Module.fx<string>(399756204u) + option.Text + Module.fv<string>(1700722785u);
                    break;
                }
            }
        }
        if (categoryRadio3.Checked) {
            foreach (System.Windows.Forms.RadioButton option in thirdOptionsGroup.Controls) {
                if (option.Checked) {
                    selectedFormat = Module.fv<string>(1700722785u) + option.Text + Module.fx<string>(399756204u);
                    break;
                }
            }
        }
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        cancelButton = new MetroFramework.Controls.MetroButton();
        separatorGroup = new System.Windows.Forms.GroupBox();
        categoryRadio3 = new MetroFramework.Controls.MetroRadioButton();
        categoryRadio2 = new MetroFramework.Controls.MetroRadioButton();
        categoryRadio1 = new MetroFramework.Controls.MetroRadioButton();
        firstOption3 = new MetroFramework.Controls.MetroRadioButton();
        firstOption2 = new MetroFramework.Controls.MetroRadioButton();
        firstOption1 = new MetroFramework.Controls.MetroRadioButton();
        secondOption6 = new MetroFramework.Controls.MetroRadioButton();
        secondOption5 = new MetroFramework.Controls.MetroRadioButton();
        secondOption4 = new MetroFramework.Controls.MetroRadioButton();
        secondOption3 = new MetroFramework.Controls.MetroRadioButton();
        secondOption2 = new MetroFramework.Controls.MetroRadioButton();
        firstOption6 = new MetroFramework.Controls.MetroRadioButton();
        firstOption5 = new MetroFramework.Controls.MetroRadioButton();
        firstOption4 = new MetroFramework.Controls.MetroRadioButton();
        secondOption1 = new MetroFramework.Controls.MetroRadioButton();
        firstOptionsGroup = new System.Windows.Forms.GroupBox();
        firstOption7 = new MetroFramework.Controls.MetroRadioButton();
        okButton = new MetroFramework.Controls.MetroButton();
        secondOptionsGroup = new System.Windows.Forms.GroupBox();
        thirdOption2 = new MetroFramework.Controls.MetroRadioButton();
        thirdOption1 = new MetroFramework.Controls.MetroRadioButton();
        thirdOptionsGroup = new System.Windows.Forms.GroupBox();
        optionsGroup = new System.Windows.Forms.GroupBox();
        modeRadio2 = new MetroFramework.Controls.MetroRadioButton();
        modeRadio1 = new MetroFramework.Controls.MetroRadioButton();
        modeGroup = new System.Windows.Forms.GroupBox();
        firstOptionsGroup.SuspendLayout();
        secondOptionsGroup.SuspendLayout();
        thirdOptionsGroup.SuspendLayout();
        optionsGroup.SuspendLayout();
        modeGroup.SuspendLayout();
        SuspendLayout();
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(362, 368);
        cancelButton.Name = Module.fz<string>(3506672499u);
        cancelButton.Size = new System.Drawing.Size(75, 25);
        cancelButton.TabIndex = 7;
        cancelButton.Tag = Module.fx<string>(2871348306u);
        cancelButton.Text = Module.fw<string>(612188421u);
        cancelButton.UseSelectable = true;
        separatorGroup.Location = new System.Drawing.Point(3, 56);
        separatorGroup.Name = Module.fw<string>(2223170722u);
        separatorGroup.Size = new System.Drawing.Size(413, 5);
        separatorGroup.TabIndex = 3;
        separatorGroup.TabStop = false;
        categoryRadio3.AutoSize = true;
        categoryRadio3.Location = new System.Drawing.Point(298, 26);
        categoryRadio3.Name = Module.fw<string>(2165138614u);
        categoryRadio3.Size = new System.Drawing.Size(48, 17);
        categoryRadio3.TabIndex = 2;
        categoryRadio3.TabStop = true;
        categoryRadio3.Tag = Module.fz<string>(2662832906u);
        categoryRadio3.Text = Module.fx<string>(3013543465u);
        categoryRadio3.UseSelectable = true;
        categoryRadio3.CheckedChanged += new System.EventHandler(categoryRadio3_CheckedChanged);
        categoryRadio2.AutoSize = true;
        categoryRadio2.Location = new System.Drawing.Point(158, 26);
        categoryRadio2.Name = Module.fy<string>(1051869675u);
        categoryRadio2.Size = new System.Drawing.Size(92, 17);
        categoryRadio2.TabIndex = 1;
        categoryRadio2.TabStop = true;
        categoryRadio2.Tag = Module.fz<string>(2483689522u);
        categoryRadio2.Text = Module.fy<string>(398431786u);
        categoryRadio2.UseSelectable = true;
        categoryRadio2.CheckedChanged += new System.EventHandler(categoryRadio2_CheckedChanged);
        categoryRadio1.AutoSize = true;
        categoryRadio1.Location = new System.Drawing.Point(12, 26);
        categoryRadio1.Name = Module.fz<string>(1111748218u);
        categoryRadio1.Size = new System.Drawing.Size(92, 17);
        categoryRadio1.TabIndex = 0;
        categoryRadio1.TabStop = true;
        categoryRadio1.Tag = Module.fz<string>(3624610115u);
        categoryRadio1.Text = Module.fz<string>(60399317u);
        categoryRadio1.UseSelectable = true;
        categoryRadio1.CheckedChanged += new System.EventHandler(categoryRadio1_CheckedChanged);
        firstOption3.AutoSize = true;
        firstOption3.Location = new System.Drawing.Point(12, 64);
        firstOption3.Name = Module.fw<string>(1902220216u);
        firstOption3.Size = new System.Drawing.Size(104, 17);
        firstOption3.TabIndex = 2;
        firstOption3.TabStop = true;
        firstOption3.Text = Module.fy<string>(167995705u);
        firstOption3.UseSelectable = true;
        firstOption2.AutoSize = true;
        firstOption2.Location = new System.Drawing.Point(12, 42);
        firstOption2.Name = Module.fy<string>(258125069u);
        firstOption2.Size = new System.Drawing.Size(104, 17);
        firstOption2.TabIndex = 1;
        firstOption2.TabStop = true;
        firstOption2.Text = Module.fx<string>(562287810u);
        firstOption2.UseSelectable = true;
        firstOption1.AutoSize = true;
        firstOption1.Location = new System.Drawing.Point(12, 20);
        firstOption1.Name = Module.fw<string>(2134348648u);
        firstOption1.Size = new System.Drawing.Size(94, 17);
        firstOption1.TabIndex = 0;
        firstOption1.TabStop = true;
        firstOption1.Text = Module.fv<string>(1680291235u);
        firstOption1.UseSelectable = true;
        secondOption6.AutoSize = true;
        secondOption6.Location = new System.Drawing.Point(12, 152);
        secondOption6.Name = Module.fz<string>(3983277484u);
        secondOption6.Size = new System.Drawing.Size(90, 17);
        secondOption6.TabIndex = 5;
        secondOption6.TabStop = true;
        secondOption6.Text = Module.fx<string>(2264387474u);
        secondOption6.UseSelectable = true;
        secondOption5.AutoSize = true;
        secondOption5.Location = new System.Drawing.Point(12, 132);
        secondOption5.Name = Module.fv<string>(1605147474u);
        secondOption5.Size = new System.Drawing.Size(90, 17);
        secondOption5.TabIndex = 4;
        secondOption5.TabStop = true;
        secondOption5.Text = Module.fz<string>(367189359u);
        secondOption5.UseSelectable = true;
        secondOption4.AutoSize = true;
        secondOption4.Location = new System.Drawing.Point(12, 108);
        secondOption4.Name = Module.fx<string>(2406582633u);
        secondOption4.Size = new System.Drawing.Size(90, 17);
        secondOption4.TabIndex = 3;
        secondOption4.TabStop = true;
        secondOption4.Text = Module.fz<string>(3290215351u);
        secondOption4.UseSelectable = true;
        secondOption3.AutoSize = true;
        secondOption3.Location = new System.Drawing.Point(12, 86);
        secondOption3.Name = Module.fx<string>(1110148817u);
        secondOption3.Size = new System.Drawing.Size(90, 17);
        secondOption3.TabIndex = 2;
        secondOption3.TabStop = true;
        secondOption3.Text = Module.fv<string>(134130691u);
        secondOption3.UseSelectable = true;
        secondOption2.AutoSize = true;
        secondOption2.Location = new System.Drawing.Point(12, 64);
        secondOption2.Name = Module.fx<string>(4108682297u);
        secondOption2.Size = new System.Drawing.Size(90, 17);
        secondOption2.TabIndex = 1;
        secondOption2.TabStop = true;
        secondOption2.Text = Module.fx<string>(1373619506u);
        secondOption2.UseSelectable = true;
        firstOption6.AutoSize = true;
        firstOption6.Location = new System.Drawing.Point(12, 130);
        firstOption6.Name = Module.fx<string>(2812248481u);
        firstOption6.Size = new System.Drawing.Size(104, 17);
        firstOption6.TabIndex = 5;
        firstOption6.TabStop = true;
        firstOption6.Text = Module.fy<string>(1610065529u);
        firstOption6.UseSelectable = true;
        firstOption5.AutoSize = true;
        firstOption5.Location = new System.Drawing.Point(12, 108);
        firstOption5.Name = Module.fz<string>(1112128819u);
        firstOption5.Size = new System.Drawing.Size(104, 17);
        firstOption5.TabIndex = 4;
        firstOption5.TabStop = true;
        firstOption5.Text = Module.fx<string>(2042756043u);
        firstOption5.UseSelectable = true;
        firstOption4.AutoSize = true;
        firstOption4.Location = new System.Drawing.Point(12, 86);
        firstOption4.Name = Module.fy<string>(1317145096u);
        firstOption4.Size = new System.Drawing.Size(104, 17);
        firstOption4.TabIndex = 3;
        firstOption4.TabStop = true;
        firstOption4.Text = Module.fy<string>(1407274460u);
        firstOption4.UseSelectable = true;
        secondOption1.AutoSize = true;
        secondOption1.Location = new System.Drawing.Point(12, 42);
        secondOption1.Name = Module.fw<string>(3077370403u);
        secondOption1.Size = new System.Drawing.Size(80, 17);
        secondOption1.TabIndex = 0;
        secondOption1.TabStop = true;
        secondOption1.Text = Module.fx<string>(361576008u);
        secondOption1.UseSelectable = true;
        firstOptionsGroup.Controls.Add(firstOption7);
        firstOptionsGroup.Controls.Add(firstOption6);
        firstOptionsGroup.Controls.Add(firstOption5);
        firstOptionsGroup.Controls.Add(firstOption4);
        firstOptionsGroup.Controls.Add(firstOption3);
        firstOptionsGroup.Controls.Add(firstOption2);
        firstOptionsGroup.Controls.Add(firstOption1);
        firstOptionsGroup.Location = new System.Drawing.Point(6, 60);
        firstOptionsGroup.Name = Module.fv<string>(1841313580u);
        firstOptionsGroup.Size = new System.Drawing.Size(131, 180);
        firstOptionsGroup.TabIndex = 4;
        firstOptionsGroup.TabStop = false;
        firstOption7.AutoSize = true;
        firstOption7.Location = new System.Drawing.Point(12, 152);
        firstOption7.Name = Module.fy<string>(889030617u);
        firstOption7.Size = new System.Drawing.Size(104, 17);
        firstOption7.TabIndex = 6;
        firstOption7.TabStop = true;
        firstOption7.Text = Module.fz<string>(3162949294u);
        firstOption7.UseSelectable = true;
        okButton.Highlight = true;
        okButton.Location = new System.Drawing.Point(281, 368);
        okButton.Name = Module.fz<string>(2219448366u);
        okButton.Size = new System.Drawing.Size(75, 25);
        okButton.TabIndex = 6;
        okButton.Tag = Module.fv<string>(2368358003u);
        okButton.Text = Module.fw<string>(2555081431u);
        okButton.UseSelectable = true;
        okButton.Click += new System.EventHandler(okButton_Click);
        secondOptionsGroup.Controls.Add(secondOption6);
        secondOptionsGroup.Controls.Add(secondOption5);
        secondOptionsGroup.Controls.Add(secondOption4);
        secondOptionsGroup.Controls.Add(secondOption3);
        secondOptionsGroup.Controls.Add(secondOption2);
        secondOptionsGroup.Controls.Add(secondOption1);
        secondOptionsGroup.Location = new System.Drawing.Point(143, 60);
        secondOptionsGroup.Name = Module.fx<string>(3623580177u);
        secondOptionsGroup.Size = new System.Drawing.Size(131, 180);
        secondOptionsGroup.TabIndex = 5;
        secondOptionsGroup.TabStop = false;
        thirdOption2.AutoSize = true;
        thirdOption2.Location = new System.Drawing.Point(12, 42);
        thirdOption2.Name = Module.fy<string>(573577843u);
        thirdOption2.Size = new System.Drawing.Size(125, 17);
        thirdOption2.TabIndex = 1;
        thirdOption2.TabStop = true;
        thirdOption2.Text = Module.fy<string>(641174866u);
        thirdOption2.UseSelectable = true;
        thirdOption1.AutoSize = true;
        thirdOption1.Location = new System.Drawing.Point(12, 20);
        thirdOption1.Name = Module.fy<string>(731304230u);
        thirdOption1.Size = new System.Drawing.Size(86, 17);
        thirdOption1.TabIndex = 0;
        thirdOption1.TabStop = true;
        thirdOption1.Text = Module.fz<string>(3917217195u);
        thirdOption1.UseSelectable = true;
        thirdOptionsGroup.Controls.Add(thirdOption2);
        thirdOptionsGroup.Controls.Add(thirdOption1);
        thirdOptionsGroup.Location = new System.Drawing.Point(280, 60);
        thirdOptionsGroup.Name = Module.fz<string>(3596624792u);
        thirdOptionsGroup.Size = new System.Drawing.Size(141, 180);
        thirdOptionsGroup.TabIndex = 6;
        thirdOptionsGroup.TabStop = false;
        optionsGroup.Controls.Add(thirdOptionsGroup);
        optionsGroup.Controls.Add(secondOptionsGroup);
        optionsGroup.Controls.Add(firstOptionsGroup);
        optionsGroup.Controls.Add(separatorGroup);
        optionsGroup.Controls.Add(categoryRadio3);
        optionsGroup.Controls.Add(categoryRadio2);
        optionsGroup.Controls.Add(categoryRadio1);
        optionsGroup.Font = new System.Drawing.Font(Module.fy<string>(2853890805u), 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        optionsGroup.Location = new System.Drawing.Point(10, 110);
        optionsGroup.Name = Module.fy<string>(1714017399u);
        optionsGroup.Size = new System.Drawing.Size(427, 248);
        optionsGroup.TabIndex = 5;
        optionsGroup.TabStop = false;
        optionsGroup.Tag = Module.fw<string>(74208814u);
        optionsGroup.Text = Module.fx<string>(1294183234u);
        modeRadio2.AutoSize = true;
        modeRadio2.Location = new System.Drawing.Point(221, 26);
        modeRadio2.Name = Module.fx<string>(909437015u);
        modeRadio2.Size = new System.Drawing.Size(84, 17);
        modeRadio2.TabIndex = 1;
        modeRadio2.TabStop = true;
        modeRadio2.Tag = Module.fx<string>(3259753587u);
        modeRadio2.Text = Module.fw<string>(378877381u);
        modeRadio2.UseSelectable = true;
        modeRadio2.CheckedChanged += new System.EventHandler(modeRadio2_CheckedChanged);
        modeRadio1.AutoSize = true;
        modeRadio1.Location = new System.Drawing.Point(12, 26);
        modeRadio1.Name = Module.fy<string>(1398564625u);
        modeRadio1.Size = new System.Drawing.Size(84, 17);
        modeRadio1.TabIndex = 0;
        modeRadio1.TabStop = true;
        modeRadio1.Tag = Module.fv<string>(2582362399u);
        modeRadio1.Text = Module.fy<string>(902853123u);
        modeRadio1.UseSelectable = true;
        modeRadio1.CheckedChanged += new System.EventHandler(modeRadio1_CheckedChanged);
        modeGroup.Controls.Add(modeRadio2);
        modeGroup.Controls.Add(modeRadio1);
        modeGroup.Font = new System.Drawing.Font(Module.fx<string>(4121117438u), 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        modeGroup.Location = new System.Drawing.Point(10, 42);
        modeGroup.Name = Module.fw<string>(3522388808u);
        modeGroup.Size = new System.Drawing.Size(427, 56);
        modeGroup.TabIndex = 4;
        modeGroup.TabStop = false;
        modeGroup.Tag = Module.fy<string>(970450146u);
        modeGroup.Text = Module.fz<string>(301129070u);
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.SystemColors.Window;
        ClientSize = new System.Drawing.Size(447, 411);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(optionsGroup);
        Controls.Add(modeGroup);
        Name = Module.fw<string>(4079015570u);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = Module.fy<string>(452206303u);
        UseCustomBackColor = true;
        Load += new System.EventHandler(SelectionDialog_Load);
        firstOptionsGroup.ResumeLayout(false);
        firstOptionsGroup.PerformLayout();
        secondOptionsGroup.ResumeLayout(false);
        secondOptionsGroup.PerformLayout();
        thirdOptionsGroup.ResumeLayout(false);
        thirdOptionsGroup.PerformLayout();
        optionsGroup.ResumeLayout(false);
        optionsGroup.PerformLayout();
        modeGroup.ResumeLayout(false);
        modeGroup.PerformLayout();
        ResumeLayout(false);
    }
    private enum ConversionMode : int {
        NumToChar = 1,
        DateToChar = 0,
    }
}
