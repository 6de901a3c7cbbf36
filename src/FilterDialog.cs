/*
 * Runs a modal search-option dialog over a CESType_mailFilter handed to Prompt. The Load handler
 * copies the filter's dates and texts into the controls. OK rebuilds the stored filter from the
 * controls, or leaves it cleared when the all checkbox is checked.
 */
using System;
using System.Windows.Forms;


partial class FilterDialog : BaseForm
{
    private CESType_mailFilter filter;

    public FilterDialog()
    {
        InitializeComponent();
    }

    //검색옵션 설정된 내용으로 초기화 이벤트
    private void FilterDialog_Load(object sender, EventArgs e)
    {
        // DateTime.MinValue marks an unset date, so the picker keeps its own default value.
        if (filter.startDate != DateTime.MinValue)
        {
            dtSdate.Value = filter.startDate;
        }

        if (filter.endDate != DateTime.MinValue)
        {
            dtEdate.Value = filter.endDate;
        }

        tb_mailTo.Text = filter.mailTo;
        tb_subject.Text = filter.subject;
        tb_mailTxt.Text = filter.body;
    }

    //검색옵션 form 이벤트
    public DialogResult Prompt(Form form, CESType_mailFilter filter)
    {
        // Stored before ShowDialog because the Load handler reads it as the dialog opens.
        this.filter = filter;

        this.StartPosition = FormStartPosition.CenterParent;

        return this.ShowDialog(form);
    }

    //검색옵션 취소버튼 클릭 시 form 닫기
    private void btn_cancel_Click(object sender, EventArgs e)
    {
        this.Close();
        this.DialogResult = DialogResult.Cancel;
    }

    //검색옵션 전체 체크박스 체크 시 옵션 select 불가하도록 토클
    private void metroChk_CheckedChanged(object sender, EventArgs e)
    {
        // Disabling the group box disables every option control inside it at once.
        gb.Enabled = !metroChk.Checked;
    }

    //검색옵션 설정 후 확인버튼 클릭 시 form 닫기
    private void btn_ok_Click(object sender, EventArgs e)
    {
        // Each field is reset first, so a checked all box leaves empty strings and MinValue dates.
        filter.startDate = DateTime.MinValue;
        filter.endDate = DateTime.MinValue;
        filter.mailTo = "";
        filter.subject = "";
        filter.body = "";

        if (!metroChk.Checked)
        {
            // .Date drops the time part, leaving midnight of the picked day.
            filter.startDate = dtSdate.Value.Date;
            filter.endDate = dtEdate.Value.Date;
            filter.mailTo = tb_mailTo.Text.Trim();
            filter.subject = tb_subject.Text.Trim();
            filter.body = tb_mailTxt.Text.Trim();
        }
		
        this.Close();
        this.DialogResult = DialogResult.OK;
    }
}
