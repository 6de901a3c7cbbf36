/*
 * Carries out the admin form's commands on the row selected in dataGrid and on the matching data
 * sets: starting, stopping and restarting services, disconnecting sessions, running and deleting
 * tasks, opening configuration and item dialogs, and paging, exporting and clearing the system
 * log, auto task and instant message lists. Most handlers follow one pattern: create a repository
 * or query object through a helper, bind it to AppContext.nqd, call one operation, and on failure
 * pass that object's error values from iya and iyb to ErrorReporter.npj. The current row index
 * comes from iyy(dataGrid), and cells are read by fixed column numbers or by the columns held in
 * state. Long operations run between BusyIndicator.nld and nlf, or between a ProgressDialog opened
 * with jcz and closed with jda or jdb. Handlers that change data usually end by calling SelectRow
 * with an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ocx11;
using ESBase.Consts;
using ESBase.Helpers.Common;
using ESBase.Helpers.Common.ServiceControl;
using Module = ivdl.Module;

internal partial class AdminForm : BaseForm {

    /// <summary>
    /// Runs application task taskId only after CheckSafePassword succeeds, and writes a system log
    /// entry both when the check refuses and before the task is started. Success is reported with
    /// resource 52751 formatted with taskName, and failure with the repository's error values.
    /// </summary>
    private void ApplyAppTask(int taskId, string taskName)
    {
        // On refusal the repository is never created, so the log entry is the only effect.
        if (!CheckSafePassword())
        {
            // text is the log message, and format is filled with the task name and a second
            // localized string through Localizer.nni.
            string text = Localizer.nng(Module.fp<string>(2605507150u), Module.fp<string>(3909639027u));
            string format = Localizer.nng(Module.fo<string>(3395049364u), Module.fq<string>(2303597753u));
            string[] array = new string[2];
            array[0] = taskName;
            array[1] = Localizer.nng(Module.fo<string>(3176154500u), Module.fr<string>(1690879697u));
            WriteSysLog(text, Localizer.nni(format, array));
            return;
        }
        // The repository has to be bound by izu before jcu acts on taskId. A non-zero iya
        // afterwards is treated as failure, and the method stops before anything is logged or run.
        ESApplicationRepo eSApplicationRepo = izt();
        izu(eSApplicationRepo, AppContext.nqd, "", "");
        jcu(eSApplicationRepo, taskId);
        if (iya(eSApplicationRepo) != 0)
        {
            ErrorReporter.npj(this, iya(eSApplicationRepo), iyb(eSApplicationRepo), iyc(this));
            return;
        }
        // This log entry is written before jcv is called, so it is recorded even when jcv then
        // fails.
        string msg = Localizer.nng(Module.fn<string>(3070408568u), Module.fp<string>(3909639027u));
        string omd = Localizer.nng(Module.fp<string>(1098466457u), Module.fn<string>(3820545196u));
        string[] msgArgs = new string[2];
        msgArgs[0] = taskName;
        msgArgs[1] = Localizer.nng(Module.fo<string>(459012376u), Module.fq<string>(2716938213u));
        WriteSysLog(msg, Localizer.nni(omd, msgArgs));
        // The boolean from jcv picks the outcome: true shows message 52751 with taskName, and
        // false reports the repository's error values.
        if (jcv(eSApplicationRepo, taskId, false))
        {
            int omj = 52751;
            string[] array2 = new string[1];
            array2[0] = taskName;
            ErrorReporter.npl(Localizer.nni(omj, array2), false, "");
            return;
        }
        ErrorReporter.npj(this, iya(eSApplicationRepo), iyb(eSApplicationRepo), iyc(this));
    }

    /// <summary>
    /// Builds a cESBKPlan from the given id and name and passes it to jcx on a repository bound to
    /// AppContext.nqd. True shows message 52767 with taskName, and false reports the repository's
    /// error through the same iya, iyb and iyc helpers used for the other repositories.
    /// </summary>
    private void DeleteBackupPlan(int taskId, string taskName)
    {
        ESBKPlanRepo eSBKPlanRepo = jax();
        jay(eSBKPlanRepo, AppContext.nqd, "", "");
        cESBKPlan cESBKPlan = jcw();
        cESBKPlan.TaskId = taskId;
        cESBKPlan.TaskName = taskName;
        if (jcx(eSBKPlanRepo, cESBKPlan))
        {
            int omj = 52767;
            string[] array = new string[1];
            array[0] = taskName;
            ErrorReporter.npl(Localizer.nni(omj, array), false, "");
            return;
        }
        ErrorReporter.npj(this, iya(eSBKPlanRepo), iyb(eSBKPlanRepo), iyc(this));
    }

    //+启动服务\
    public void StartService()
    {
        // serviceName stays empty when the service number matches no case, or for ShareDocService
        // when AppContext.nqz() returns false. The empty name is still passed to nub.
        string serviceName = "";
        // The service number comes from column 1 of the current row and is cast to ServiceNo. Only
        // the five cases below set a name.
        int serviceNo = (int)jcy(dataGrid, iyy(dataGrid), 1);
        AdminForm.ServiceNo eServiceNo = (AdminForm.ServiceNo)serviceNo;
        switch (eServiceNo)
        {
            case AdminForm.ServiceNo.sysService:
                serviceName = Module.fo<string>(443346340u);
                break;
            case AdminForm.ServiceNo.smsService:
                serviceName = Module.fp<string>(2769765495u);
                break;
            case AdminForm.ServiceNo.promptService:
                serviceName = Module.fo<string>(2269961464u);
                break;
            case AdminForm.ServiceNo.NFSService:
                serviceName = Module.fo<string>(243854398u);
                break;
            case AdminForm.ServiceNo.ShareDocService:
                if (AppContext.nqz())
                {
                    serviceName = Module.fn<string>(2820990919u);
                }
                break;
        }

        // The dialog gets localized text 52798 before jcz is called. The service calls run after
        // that, and jda closes the dialog.
        ProgressDialog progressDialog = new ProgressDialog();
        progressDialog.frm(Localizer.nng(52798, ""));
        jcz();

        // An exception from any nub call is reported with code -1 and the text from izz(ex).
        // Because jda sits outside the try, the dialog is closed in both cases.
        try
        {
            BackgroundActions.nub(serviceName, true);
            // For service number 1, two more names follow the selected one: the first only when
            // AppContext.nqy() is true, and the second always, with false as the second argument.
            if (serviceNo == 1 && AppContext.nqy())
            {
                BackgroundActions.nub(Module.fp<string>(2341523045u), true);
            }
            if (serviceNo == 1)
            {
                BackgroundActions.nub(Module.fo<string>(823214335u), false);
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.npj(this, -1, izz(ex), iyc(this));
        }

        jda(progressDialog);
    }

    /// <summary>
    /// Follows the same steps as StartService but calls nua for each name. It has no try/catch, so
    /// an exception from nua propagates and jda is not reached. ShareDocService here sets its name
    /// without the AppContext.nqz() check.
    /// </summary>
    private void StopService()
    {
        string serviceName = "";
        int serviceNo = (int)jcy(dataGrid, iyy(dataGrid), 1);
        switch ((ServiceNo)serviceNo)
        {
            case AdminForm.ServiceNo.sysService:
                serviceName = Module.fo<string>(443346340u);
                break;
            case AdminForm.ServiceNo.smsService:
                serviceName = Module.fp<string>(2769765495u);
                break;
            case AdminForm.ServiceNo.promptService:
                serviceName = Module.fr<string>(490658107u);
                break;
            case AdminForm.ServiceNo.NFSService:
                serviceName = Module.fp<string>(1645296467u);
                break;
            case AdminForm.ServiceNo.ShareDocService:
                serviceName = Module.fr<string>(2923507373u);
                break;
        }

        // Uses text 52797, the same resource RestartService shows during its stop phase.
        ProgressDialog progressDialog = new ProgressDialog();
        progressDialog.frm(Localizer.nng(52797, ""));
        jcz();

        BackgroundActions.nua(serviceName);
        // For service number 1, two further names are passed to nua after the selected service.
        if (serviceNo == 1)
        {
            BackgroundActions.nua(Module.fq<string>(2016181904u));
        }
        if (serviceNo == 1)
        {
            BackgroundActions.nua(Module.fo<string>(823214335u));
        }

        jda(progressDialog);
    }

    /// <summary>
    /// Creates a new ProgressDialog and passes it the value iyn derives from result through frl.
    /// </summary>
    private void ShowProgress(object result)
    {
        var progressDialog = new ProgressDialog();
        progressDialog.frl(iyn(result));
    }
    //+重启服务\
    private void RestartService()
    {
        string serviceName = "";
        // The service number comes from column 1 of the current row, as in StartService. Unmatched
        // numbers leave serviceName empty for both phases.
        int serviceNo = (int)jcy(dataGrid, iyy(dataGrid), 1);
        AdminForm.ServiceNo eServiceNo = (AdminForm.ServiceNo)serviceNo;
        switch (eServiceNo)
        {
            case AdminForm.ServiceNo.sysService:
                serviceName = Module.fq<string>(3305425076u);
                break;
            case AdminForm.ServiceNo.smsService:
                serviceName = Module.fp<string>(2769765495u);
                break;
            case AdminForm.ServiceNo.promptService:
                serviceName = Module.fo<string>(2269961464u);
                break;
            case AdminForm.ServiceNo.NFSService:
                serviceName = Module.fo<string>(243854398u);
                break;
            case AdminForm.ServiceNo.ShareDocService:
                if (AppContext.nqz())
                {
                    serviceName = Module.fp<string>(4011285507u);
                }
                break;
        }
        ProgressDialog progressDialog = new ProgressDialog();
        progressDialog.frm(Localizer.nng(52797, ""));
        jcz();
        BackgroundActions.nua(serviceName);
        if (serviceNo == 1)
        {
            BackgroundActions.nua(Module.fo<string>(2269961464u));
        }
        if (serviceNo == 1)
        {
            BackgroundActions.nua(Module.fp<string>(3917480490u));
        }
        // jdb comes between the phases, so the same dialog object is reused for the start phase
        // with new text.
        jdb(progressDialog);

        progressDialog.frm(Localizer.nng(52798, ""));
        jcz();
        BackgroundActions.nub(serviceName, true);
        // During the start phase, service number 1 restarts its extra names the same way
        // StartService does: the first only when AppContext.nqy() is true.
        if (serviceNo == 1 && AppContext.nqy())
        {
            BackgroundActions.nub(Module.fr<string>(490658107u), true);
        }
        if (serviceNo == 1)
        {
            BackgroundActions.nub(Module.fp<string>(3917480490u), false);
        }
        jda(progressDialog);
    }

    //+批量断开用户\
    private void KillSessions()
    {
        string text = "";
        try
        {
            ConnectionRepo connectionRepo = jdc();
            CESTypeConnState cESTypeConnState = AppContext.nqd;
            string text2 = "";
            bool flag = false;
            for (int i = 0; i < iyw(dataGrid); i++)
            {
                // A row is handled when jdd(dataGrid, i) is true or when jde is true for the row
                // object taken from jas and jat.
                if (jdd(dataGrid, i) || jde(jat(jas(dataGrid), i)))
                {
                    // A row whose session id matches the current login's sesId is skipped and only
                    // sets flag, so that message 52794 is shown once after the loop however many
                    // such rows there are.
                    if (ixi(iyz(dataGrid, i, state.okq), AppContext.nqd.loginInfo.sesId))
                    {
                        flag = true;
                    }
                    else
                    {
                        text2 = iyz(dataGrid, i, state.okq);
                        // db is set from column 2 of this row before jdf binds the repository, so
                        // each jdg call runs against that row's database.
                        cESTypeConnState.db = iyz(dataGrid, i, 2);
                        jdf(connectionRepo, cESTypeConnState, "", "");
                        // When one disconnect fails, the error is shown and the method returns.
                        // The finally block still runs, so sessions disconnected before that point
                        // are still reported.
                        if (!jdg(connectionRepo, text2, ""))
                        {
                            ErrorReporter.npj(this, iya(connectionRepo), iyb(connectionRepo), iyc(this));
                            return;
                        }
                        jdh(text2, ref text, Module.fq<string>(1633348220u), false);
                    }
                }
            }
            if (flag)
            {
                ErrorReporter.npl(Localizer.nng(52794, ""), false, "");
            }
        }
        finally
        {
            // Only when iye(text) is false is the collected id list sent as a KickUser
            // notification through Repository.fmf, followed by SelectRow.
            if (!iye(text))
            {
                Repository.fmf(CESEnum_IMesop.KickUser, "", "", "", "", "", text);
                SelectRow("");
            }
        }
    }

    /// <summary>
    /// Reads the task id from the state.okq column of the current row. int.Parse throws
    /// FormatException if that cell is not an integer. The id and the state.okr column value are
    /// passed to TaskEditDialog.nby with this form.
    /// </summary>
    private void EditTask()
    {
        int num = int.Parse(iyz(dataGrid, iyy(dataGrid), state.okq));
        string title = iyz(dataGrid, iyy(dataGrid), state.okr);
        TaskEditDialog taskEditDialog = new TaskEditDialog();
        taskEditDialog.nby(this, num, title);
    }

    /// <summary>
    /// Sets filter.State from the selected DeptTree node. NodeCodec.nuo splits the node value into
    /// listItem and str, and str must parse as an integer or int.Parse throws. Any number other
    /// than the three sms filter kinds maps to CESEnum_SmState.All.
    /// </summary>
    private void UpdateSmsState(cCESType_FilterSmQ filter)
    {
        int listItem = 0;
        string str = "";
        NodeCodec.nuo(jca(jdi(DeptTree)), ref listItem, ref str);
        switch (int.Parse(str))
        {
            case (int)AdminForm.FilterKind.nodSms_wait:
                filter.State = CESEnum_SmState.Wait;
                break;
            case (int)AdminForm.FilterKind.nodSms_succ:
                filter.State = CESEnum_SmState.Success;
                break;
            case (int)AdminForm.FilterKind.nodSms_fail:
                filter.State = CESEnum_SmState.Fail;
                break;
            default:
                filter.State = CESEnum_SmState.All;
                break;
        }
    }

    /// <summary>
    /// Chooses the action for the current row by category in state.okp. Column 1 is read as a
    /// ServiceNo or a SafeKind, and numbers with no case do nothing.
    /// </summary>
    private void DispatchCategory()
    {
        switch (state.okp)
        {
            case AdminForm.CategoryKind.Service:
                int listItem = (int)jcy(dataGrid, iyy(dataGrid), 1);
                AdminForm.ServiceNo eServiceNo = (AdminForm.ServiceNo)listItem;
                switch (eServiceNo)
                {
                    case AdminForm.ServiceNo.sysService:
                        ShowSettingsDialog();
                        break;
                    // The sms, smtp and prompt services rebuild their tree nodes after the dialog
                    // closes, whatever its result.
                    case AdminForm.ServiceNo.smsService:
                        ConfigureSms();
                        BuildSmsTreeNodes();
                        break;
                    case AdminForm.ServiceNo.smtpService:
                        ConfigureSmtp();
                        BuildSmtpTreeNodes();
                        break;
                    case AdminForm.ServiceNo.promptService:
                        ConfigurePrompt();
                        BuildImTreeNodes();
                        break;
                    case AdminForm.ServiceNo.OpInterval:
                        ConfigureOpInterval();
                        break;
                    case AdminForm.ServiceNo.sysOption:
                        ConfigureSysOption();
                        break;
                    case AdminForm.ServiceNo.NFSService:
                        // The NFS service has no dialog. A fixed string is passed to jdj instead.
                        jdj(Module.fo<string>(1478030484u));
                        break;
                    case AdminForm.ServiceNo.ShareDocService:
                        ConfigureShareDoc();
                        break;
                }
                break;
            case AdminForm.CategoryKind.Safe:
                int listItem2 = (int)jcy(dataGrid, iyy(dataGrid), 1);
                AdminForm.SafeKind eSafeItem = (AdminForm.SafeKind)listItem2;
                switch (eSafeItem)
                {
                    // Each safe kind runs one job directly, with no selection or confirmation.
                    case AdminForm.SafeKind.safePwd:
                        RunSyncJob();
                        break;
                    case AdminForm.SafeKind.safeAcl:
                        RunLoginCheck();
                        break;
                    case AdminForm.SafeKind.safeTmp:
                        RunCacheJob();
                        break;
                    case AdminForm.SafeKind.safeIp:
                        RunReportJob();
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Shows the SMS configuration dialog with this form. SelectRow runs only when the result is
    /// DialogResult.OK, and the other configuration handlers below work the same way.
    /// </summary>
    private void ConfigureSms()
    {
        SmsConfigDialog smsConfigDialog = new SmsConfigDialog();
        if (smsConfigDialog.lsf(this) == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }

    private void ConfigureSmtp()
    {
        SmtpConfigDialog smtpConfigDialog = new SmtpConfigDialog();
        if (smtpConfigDialog.ifx(this) == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }

    private void ConfigurePrompt()
    {
        PromptConfigDialog promptConfigDialog = new PromptConfigDialog();
        if (promptConfigDialog.hng(this) == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }

    private void ConfigureShareDoc()
    {
        // Unlike the SMS dialog, lmd is called without passing this form.
        ShareDocDialog shareDocDialog = new ShareDocDialog();
        if (shareDocDialog.lmd() == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }

    /// <summary>
    /// Activating an item in the list goes straight to EditItem.
    /// </summary>
    private void OnItemActivated(object sender, EventArgs e)
    {
        EditItem();
    }

    /// <summary>
    /// Passes the name from column 3 and the key from the state.okr column of the current row,
    /// together with this form, to dg.mjq. SelectRow runs only on DialogResult.OK.
    /// </summary>
    private void EditItem()
    {
        string name = iyz(dataGrid, iyy(dataGrid), 3);
        string key = iyz(dataGrid, iyy(dataGrid), state.okr);
        dg dialog = new dg();
        if (dialog.mjq(this, name, key) == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }
    private void ConfigureOpInterval()
    {
        // joh is called without passing this form. SelectRow runs only on DialogResult.OK.
        OpIntervalDialog opIntervalDialog = new OpIntervalDialog();
        if (opIntervalDialog.joh() == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }
    private void ConfigureSysOption()
    {
        SysOptionDialog sysOptionDialog = new SysOptionDialog();
        if (sysOptionDialog.juf(this) == System.Windows.Forms.DialogResult.OK)
        {
            SelectRow("");
        }
    }

    /// <summary>
    /// The id cell is checked with AppContext.nqt before int.Parse, so a row that fails the check
    /// returns without parsing or opening the dialog. On DialogResult.OK a localized message is
    /// passed to jdk.
    /// </summary>
    private void ViewItem()
    {
        SessionDialog sessionDialog = new SessionDialog();
        if (!AppContext.nqt(iyz(dataGrid, iyy(dataGrid), state.okq)))
        {
            return;
        }
        int id = int.Parse(iyz(dataGrid, iyy(dataGrid), state.okq));
        if (sessionDialog.yz(this, id) == System.Windows.Forms.DialogResult.OK)
        {
            jdk(Localizer.nng(Module.fn<string>(209204494u), Module.fn<string>(2492759181u)));
        }
    }

    /// <summary>
    /// Asks for confirmation before deleting. The id is parsed from the state.okq column before the
    /// prompt, so a non-integer cell throws before anything is shown. The name from column 3 fills
    /// both placeholders of format 44487.
    /// </summary>
    private void DeleteItem()
    {
        DeleteItemDialog deleteItemDialog = new DeleteItemDialog();
        int id = int.Parse(iyz(dataGrid, iyy(dataGrid), state.okq));
        string name = iyz(dataGrid, iyy(dataGrid), 3);
        string format = Localizer.nng(44487, Module.fr<string>(1113080707u));
        string[] args = new string[2];
        args[0] = name;
        args[1] = name;
        // Answering No stops here, and the delete dialog is never shown.
        if (jdl(Localizer.nni(format, args), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }
        // Only an OK result from amb sends the DeleteItem notification through Repository.fmf and
        // shows the follow-up message.
        if (deleteItemDialog.amb(this, id, name) == System.Windows.Forms.DialogResult.OK)
        {
            Repository.fmf(CESEnum_IMesop.DeleteItem, "", "", "", "", "", "");
            jdk(Localizer.nng(Module.fr<string>(1616584718u), Module.fo<string>(4040523298u)));
        }
    }

    /// <summary>
    /// Builds a system log filter for kind and shows it, with page 1 and 50 records as defaults.
    /// Each fixed range ends at today's date. For example, if today is day 15 of a month,
    /// nodlog_week starts on day 8 and nodlog_month starts on day 15 of the previous month. Kinds
    /// with no case keep the filter exactly as iwn returned it.
    /// </summary>
    private void ApplySysLogFilter(AdminForm.FilterKind kind, int page = 1, int count = 50)
    {
        CESType_FilterSysLog eSType_FilterSysLog = iwn();
        switch (kind)
        {
            case AdminForm.FilterKind.nodlog_today:
                {
                    eSType_FilterSysLog.StartDate = DateTime.Now.Date;
                    eSType_FilterSysLog.EndDate = DateTime.Now.Date;
                    break;
                }
            case AdminForm.FilterKind.nodlog_week:
                {
                    eSType_FilterSysLog.StartDate = DateTime.Now.AddDays(-7.0).Date;
                    eSType_FilterSysLog.EndDate = DateTime.Now.Date;
                    break;
                }
            case AdminForm.FilterKind.nodlog_month:
                {
                    eSType_FilterSysLog.StartDate = DateTime.Now.AddMonths(-1).Date;
                    eSType_FilterSysLog.EndDate = DateTime.Now.Date;
                    break;
                }
            case AdminForm.FilterKind.nodlog_result:
                {
                    // nodlog_result takes its dates from the stored sysLogFilter, cut to whole
                    // days, and passes jdm(sysLogFilter) to jdn for its other conditions.
                    eSType_FilterSysLog.StartDate = sysLogFilter.StartDate.Date;
                    eSType_FilterSysLog.EndDate = sysLogFilter.EndDate.Date;
                    jdn(eSType_FilterSysLog, jdm(sysLogFilter));
                    break;
                }
        }
        ShowSysLog(eSType_FilterSysLog, page, count);
    }

    /// <summary>
    /// Queries a page of system log records and loads them into dataGrid. jab(mainPage, false) runs
    /// first. count sets the page size, jao(mainPage) gives the page number, and recordCount is
    /// filled by reference for UpdatePageView.
    /// </summary>
    private void ShowSysLog(CESType_FilterSysLog filter, int page, int count)
    {
        jab(mainPage, false);
        int recordCount = 0;
        string sort = "";
        ESSysLogRepo eSSysLogRepo = jdo();
        jdp(eSSysLogRepo, AppContext.nqd, "", "");
        CLDBCommon.IESRecordset iESRecordset = jdq(eSSysLogRepo, filter, ref recordCount, count, jao(mainPage), Module.fp<string>(816720123u));
        // A null recordset means the query failed. The error is reported and the grid is left
        // unchanged.
        if (iESRecordset == null)
        {
            ErrorReporter.npj(this, iya(eSSysLogRepo), iyb(eSSysLogRepo), iyc(this));
            return;
        }
        // The sort expression handed to jbf depends on whether ixi matches jbe(iESRecordset, 0)
        // against a fixed string.
        if (ixi(jbe(iESRecordset, 0), Module.fr<string>(4025242330u)))
        {
            sort = Module.fo<string>(4292763103u);
        }
        else
        {
            sort = Module.fn<string>(3098563612u);
        }
        var dataTable = DataTableConverter.nma(iESRecordset, "", null);
        // The dictionary pairs a fixed key with the XML from BuildSysLogXml and is passed to jbf
        // along with the table.
        var dictionary = new Dictionary<string, string>();
        dictionary.Add(Module.fo<string>(1783592218u), BuildSysLogXml());
        var dataView = (DataView)null;
        jbf(dataGrid, dataTable, sort, "", SortOrder.None, dictionary, true, ref dataView);

        // Three columns are given localized headers 52821 to 52823 after the data is bound.
        jdr(dataGrid, Module.fp<string>(3987218391u), Localizer.nng(52821, ""));
        jdr(dataGrid, Module.fp<string>(4166881240u), Localizer.nng(52822, ""));
        jdr(dataGrid, Module.fq<string>(1110934760u), Localizer.nng(52823, ""));
        UpdatePageView(count, recordCount, jao(mainPage));
    }

    /// <summary>
    /// Builds an XML document and returns it as a string through jdx. A first element is appended
    /// directly to the document, then four elements get their attributes set through jdv and are
    /// each appended to the node that jdw returns. One attribute is written with an empty value.
    /// </summary>
    public string BuildSysLogXml()
    {
        System.Xml.XmlDocument xmlDocument = jds();
        System.Xml.XmlElement newChild = jdt(xmlDocument, Module.fp<string>(3837543401u));
        jdu(xmlDocument, newChild);
        System.Xml.XmlElement xmlElement = jdt(xmlDocument, Module.fn<string>(2818997024u));
        jdv(xmlElement, Module.fr<string>(1882119573u), Module.fp<string>(410955352u));
        jdv(xmlElement, Module.fn<string>(90592590u), Module.fr<string>(2475388435u));
        jdv(xmlElement, Module.fp<string>(2097606033u), Module.fp<string>(43351186u));
        jdv(xmlElement, Module.fp<string>(231239642u), Module.fq<string>(712411809u));
        jdv(xmlElement, Module.fo<string>(3602733570u), Module.fo<string>(690986341u));
        jdv(xmlElement, Module.fp<string>(2277268882u), Module.fr<string>(2677070110u));
        jdv(xmlElement, Module.fo<string>(1345802490u), "");
        jdu(jdw(xmlDocument), xmlElement);
        xmlElement = jdt(xmlDocument, Module.fn<string>(130721047u));
        jdv(xmlElement, Module.fq<string>(3615721007u), Module.fp<string>(2698491018u));
        jdu(jdw(xmlDocument), xmlElement);
        xmlElement = jdt(xmlDocument, Module.fo<string>(2874329652u));
        jdv(xmlElement, Module.fo<string>(2874329652u), Module.fq<string>(712411809u));
        jdv(xmlElement, Module.fo<string>(1896130257u), Module.fr<string>(2880405813u));
        jdu(jdw(xmlDocument), xmlElement);
        xmlElement = jdt(xmlDocument, Module.fr<string>(2468320681u));
        jdv(xmlElement, Module.fq<string>(2680112380u), Module.fp<string>(1448692538u));
        jdu(jdw(xmlDocument), xmlElement);
        return jdx(xmlDocument);
    }

    //+导出\
    private void ExportSysLog()
    {
        string filePath = "";
        var saveFileDialog = jdy();
        jdz(saveFileDialog, Module.fq<string>(3107398591u));
        if (jea(saveFileDialog) == System.Windows.Forms.DialogResult.Cancel)
        {
            return;
        }
        //+选中路径\
        filePath = jeb(saveFileDialog);
        if (iye(filePath))
        {
            return;
        }
        ESSysLogRepo eSSysLogRepo = jdo();
        jdp(eSSysLogRepo, AppContext.nqd, "", "");
        //+导出系统日志 导出操作\
        BusyIndicator.nld("", true);
        if (!jec(eSSysLogRepo, filePath))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(eSSysLogRepo), iyb(eSSysLogRepo), iyc(this));
        }
        BusyIndicator.nlf();
    }

    //+清空\
    private void ClearSysLog()
    {
        // The repository is bound before the confirmation 52852, so answering No leaves it unused.
        ESSysLogRepo eSSysLogRepo = jdo();
        jdp(eSSysLogRepo, AppContext.nqd, "", "");
        if (jct(Localizer.nng(52852, ""), "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }
        //+清空系统日志\
        BusyIndicator.nld("", true);
        // jed is called with false and an empty string. On failure the busy indicator is hidden
        // before the error is shown, and SelectRow is skipped.
        if (!jed(eSSysLogRepo, false, ""))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(eSSysLogRepo), iyb(eSSysLogRepo), iyc(this));
            return;
        }
        BusyIndicator.nlf();
        SelectRow("");
    }

    //+导出定时任务配置\
    private void ExportAutoTasks()
    {
        string filePath = "";
        var saveFileDialog = jdy();
        jdz(saveFileDialog, Module.fn<string>(2414275734u));
        if (jea(saveFileDialog) == System.Windows.Forms.DialogResult.Cancel)
        {
            return;
        }
        //+选中路径\
        filePath = jeb(saveFileDialog);
        if (iye(filePath))
        {
            return;
        }
        ESAutoTaskRepo eSAutoTaskRepo = jad();
        izo(eSAutoTaskRepo, AppContext.nqd, "", "");
        BusyIndicator.nld("", true);
        if (!jee(eSAutoTaskRepo, filePath))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(eSAutoTaskRepo), iyb(eSAutoTaskRepo), iyc(this));
        }
        BusyIndicator.nlf();
    }
    //+清空作业任务信息\
    private void ClearAutoTasks()
    {
        ESAutoTaskRepo eSAutoTaskRepo = jad();
        izo(eSAutoTaskRepo, AppContext.nqd, "", "");
        //+你确定要清空\
        if (jct(Localizer.nng(52852, ""), "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }

        //+导出定时任务配置？
        if (jct(Localizer.nng(52886, Module.fo<string>(1417521816u)), "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
        {
            // ExportAutoTasks returns nothing. Cancelling its save dialog, or a failed export,
            // does not stop the clear that follows.
            ExportAutoTasks();
        }
        //+清空定时任务配置
        BusyIndicator.nld("", true);
        // jef clears the tasks. On failure the error is shown and SelectRow is skipped.
        if (!jef(eSAutoTaskRepo))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(eSAutoTaskRepo), iyb(eSAutoTaskRepo), iyc(this));
            return;
        }
        BusyIndicator.nlf();
        SelectRow("");
    }

    /// <summary>
    /// Builds an instant message filter from state.okm and shows it, with page 1 and 50 records as
    /// defaults. date is today at midnight. Most kinds cover everything from DateTime.MinValue to
    /// today, filtered by send state and target. The Today, Week and Month kinds move the start to
    /// today, 7 days back or one month back. Kinds with no case keep what iwp returned.
    /// </summary>
    private void ApplyImFilter(int page = 1, int count = 50)
    {
        DateTime date = DateTime.Now.Date;
        CESType_ImFilter cESType_ImFilter = iwp();
        switch (state.okm)
        {
            case AdminForm.FilterKind.nodImWait:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Wait;
                cESType_ImFilter.Target = CESEnum_ImQTarget.All;
                break;
            case AdminForm.FilterKind.nodImWaitNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Wait;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImWaitWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Wait;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImSucc:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.All;
                break;
            case AdminForm.FilterKind.nodImSuccNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImSuccNormalToday:
                cESType_ImFilter.StartDate = date;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImSuccNormalWeek:
                cESType_ImFilter.StartDate = date.AddDays(-7.0);
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImSuccNormalMonth:
                cESType_ImFilter.StartDate = date.AddMonths(-1);
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImSuccWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImSuccWxToday:
                cESType_ImFilter.StartDate = date;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImSuccWxWeek:
                cESType_ImFilter.StartDate = date.AddDays(-7.0);
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImSuccWxMonth:
                cESType_ImFilter.StartDate = date.AddMonths(-1);
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Success;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImFail:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Fail;
                cESType_ImFilter.Target = CESEnum_ImQTarget.All;
                break;
            case AdminForm.FilterKind.nodImFailNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Fail;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
                break;
            case AdminForm.FilterKind.nodImFailWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = date;
                cESType_ImFilter.State = CESEnum_ImQSendState.Fail;
                cESType_ImFilter.Target = CESEnum_ImQTarget.Wx;
                break;
            case AdminForm.FilterKind.nodImResult:
                // nodImResult takes the stored imFilter as it is, dates included.
                cESType_ImFilter = imFilter;
                break;
        }
        // When the login's feature level is below 3, the target is forced to Normal after the
        // switch. For example, nodImSuccWxWeek with feature 2 asks for successful messages from
        // the last 7 days with target Normal.
        if (AppContext.nqd.loginInfo.feature < 3)
        {
            cESType_ImFilter.Target = CESEnum_ImQTarget.Normal;
        }
        ShowImQueue(cESType_ImFilter, page, count);
    }

    /// <summary>
    /// Same paging flow as ShowSysLog, but without jab, without a column dictionary and without
    /// header renames. count and jao(mainPage) set the page, and recordCount is filled by reference
    /// for UpdatePageView.
    /// </summary>
    private void ShowImQueue(CESType_ImFilter filter, int page, int count)
    {
        int recordCount = 0;
        string sort = "";
        ImQuery imQuery = jeg();
        jeh(imQuery, AppContext.nqd, "", "");
        CLDBCommon.IESRecordset iESRecordset = jei(imQuery, filter, ref recordCount, 0, count, jao(mainPage), "", 0);
        if (iESRecordset == null)
        {
            ErrorReporter.npj(this, iya(imQuery), iyb(imQuery), iyc(this));
            return;
        }
        // The sort expression is chosen by matching jbe(iESRecordset, 0) against a fixed string,
        // as in ShowSysLog.
        if (ixi(jbe(iESRecordset, 0), Module.fq<string>(3733583045u)))
        {
            sort = Module.fo<string>(4292763103u);
        }
        else
        {
            sort = Module.fn<string>(3098563612u);
        }
        var dataTable = DataTableConverter.nma(iESRecordset, "", null);
        var dataView = (DataView)null;
        jbf(dataGrid, dataTable, sort, "", SortOrder.None, null, true, ref dataView);
        UpdatePageView(count, recordCount, jao(mainPage));
    }

    //&导出\
    private void ExportImQueue()
    {
        string filePath = "";
        var saveFileDialog = jdy();
        jdz(saveFileDialog, Module.fp<string>(4056956292u));
        if (jea(saveFileDialog) == System.Windows.Forms.DialogResult.Cancel)
        {
            return;
        }
        //+选中路径\
        filePath = jeb(saveFileDialog);
        if (iye(filePath))
        {
            return;
        }
        ImQuery imQuery = jeg();
        jeh(imQuery, AppContext.nqd, "", "");
        //+导出即时消息 导出操作\
        BusyIndicator.nld("", true);
        if (!jej(imQuery, filePath, 0))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(imQuery), iyb(imQuery), iyc(this));
            return;
        }
        BusyIndicator.nlf();
    }

    /// <summary>
    /// Confirmation 52869 is asked after the query object is bound. jek clears the list, and
    /// SelectRow runs only on success.
    /// </summary>
    private void ClearImQueue()
    {
        ImQuery imQuery = jeg();
        jeh(imQuery, AppContext.nqd, "", "");
        if (jct(Localizer.nng(52869, ""), "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }
        //+清空即时消息信息\
        BusyIndicator.nld("", true);
        if (!jek(imQuery, 0))
        {
            BusyIndicator.nlf();
            ErrorReporter.npj(this, iya(imQuery), iyb(imQuery), iyc(this));
            return;
        }
        BusyIndicator.nlf();
        SelectRow("");
    }
    //+初始化监控\
    private void LoadSessions()
    {
        izb(dataGrid);
        string[] headers = new string[]
        {
            Module.fr<string>(664774083u),
            Module.fo<string>(1135531349u),
            Localizer.nng(52784, ""),
            Localizer.nng(52785, ""),
            Localizer.nng(52788, ""),
            Localizer.nng(52897, Module.fp<string>(3854047476u)),
            Localizer.nng(52856, ""),
            Localizer.nng(52786, ""),
            Localizer.nng(52787, ""),
            Localizer.nng(Module.fo<string>(3819759991u), Module.fp<string>(300977543u))
        };
        // widths is matched to headers index by index, so both arrays need the same length. The
        // first two columns get width 0 and receive the session Id and Db.
        int[] widths = new int[] { 0, 0, 100, 100, 150, 150, 150, 100, 200, 100 };
        for (int col = 0; col < headers.Length; col++)
        {
            izs(dataGrid, headers[col], widths[col], default(Ocx11.MyGrid.CESEnum_GridColEditStyle), default(Ocx11.MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        }
        jaa(dataGrid, true);

        ESSessionRepo eSSessionRepo = jel();
        jem(eSSessionRepo, AppContext.nqd);
        // A non-zero iya after jen is treated as failure, and the grid keeps its columns but gets
        // no rows.
        ESSessions cs = jen(eSSessionRepo, 0);
        if (iya(eSSessionRepo) != 0)
        {
            ErrorReporter.npj(this, iya(eSSessionRepo), iyb(eSSessionRepo), iyc(this));
            return;
        }
        // The cast throws InvalidCastException if jen's result is not a List of CESType_Session.
        List<CESType_Session> sessions = (List<CESType_Session>)cs;
        // The grid's row count is set before the zero check, so an empty result still leaves the
        // grid sized to zero rows.
        izw(dataGrid, sessions.Count);
        if (sessions.Count == 0)
        {
            return;
        }
        for (int i = 0; i < sessions.Count; i++)
        {
            CESType_Session session = sessions[i];
            // Values follow the header order, from Id and Db through ServerName.
            object[] row = new object[] { session.Id, session.Db, session.AppName, session.UserName, session.BeginTime, session.LastActTime, session.LoginTypeDesc, session.Computer, session.Ip, session.ServerName };
            izy(dataGrid, i, row);
        }
    }
}
