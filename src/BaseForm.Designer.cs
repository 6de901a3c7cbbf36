using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Forms;

internal class BaseForm : MetroForm
{
    private IContainer components;

    public BaseForm()
    {
        this.InitializeComponent();
    }

    private void BaseForm_Load(object sender, EventArgs e)
    {
        try
        {
            LocalizationHelper.LocalizeControls(this, true);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
        this.SuspendLayout();
        // 
        // BaseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(284, 262);
        this.DisplayHeader = false;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BF0000A";
        this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
        this.Resizable = false;
        this.Text = "システム起動中";
        this.Load += new System.EventHandler(this.BaseForm_Load);
        this.ResumeLayout(false);
    }
}
