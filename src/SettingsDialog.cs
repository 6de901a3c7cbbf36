using System;
using System.Linq;
using System.Windows.Forms;

using static Module;

/*--------------------------------------------------------------
 파   일   명 : SettingsDialog.cs
 기         능 : 시스템 연결
 ----------------------------------------------------------------*/ 
internal partial class SettingsDialog : BaseForm
{
    #region 코드 구현
    public SettingsDialog()
    { ComponentInit(); }

    /// <summary>
    /// 폼 열기
    /// </summary>
    /// <returns></returns>
    public DialogResult ShowSettings()
    {
        // ShowDialog blocks until a button handler sets DialogResult and closes the form.
        this.ShowDialog();
        return this.DialogResult;
    }

    /// <summary>
    /// 취소버튼
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// OK버튼
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormSubmit(object sender, EventArgs e)
    {
        cESSysSetting setting = repo.GetOption(false);
        // The stored setting is read again at submit so only IpList is changed and the other
        // fields keep their stored values.
        if (setting == null || AppState.GlobalObjFunc == null)
        {
            ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, "");
            return;
        }
        setting.IpList = this.IpList.Text;
        if (!repo.SetOption(setting))
        {
            ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, "");
            return;
        }
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void NoUse_CheckedChanged(object sender, EventArgs e)
    {
        IpList.Enabled = !NoUse.Checked;
        if (NoUse.Checked)
        {
            // Clearing the text means saving with the "not set" box checked stores an empty
            // filter, which is how the off state is persisted.
            IpList.Text = "";
        }
    }

    private void LoadEvent(object sender, EventArgs e)
    {
        repo.Connect(AppState.CurrentSession, "", "");
        cESSysSetting setting = repo.GetOption(false);
        if (setting == null)
        {
            ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, "");
            return;
        }
        // The "not set" checkbox is checked when no filter value is stored, so an empty string
        // means the filter is off. Setting Checked here fires NoUse_CheckedChanged, which also
        // sets Enabled and clears the text when checked.
        NoUse.Checked = setting.IpList == "";
        IpList.Enabled = setting.IpList != "";
        IpList.Text = setting.IpList;
        this.Text = String.Concat("택시 단말 정보 - ", this.Text);
    }
    #endregion
}
