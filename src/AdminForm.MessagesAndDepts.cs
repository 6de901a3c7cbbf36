internal partial class AdminForm : BaseForm
{
	/// <summary>
	/// The number of izs calls depends on smState: state 1 gives five, state 3 gives seven, and any
	/// other state gives six. The row loop below tests the same two conditions before writing
	/// indexes 6 and 7, so the header conditions and the row conditions must be changed together.
	/// </summary>
	private void LoadSendSms(CESEnum_SmState smState)
	{
		jaa(dataGrid, true);
		izb(dataGrid);
		// This first izs call passes an empty string and width 0 where the others pass a localized
		// string and 200. The row loop never writes index 0, so values start at index 1.
		izs(dataGrid, "", 0, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fq<string>(3637826193u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fn<string>(1969425987u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fn<string>(4252980674u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fp<string>(1159104741u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		if (smState != (CESEnum_SmState)1)
		{
			izs(dataGrid, Localizer.nng(Module.fo<string>(2362952155u), Module.fn<string>(2778868567u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		}
		if (smState == (CESEnum_SmState)3)
		{
			izs(dataGrid, Localizer.nng(Module.fr<string>(3609783153u), Module.fo<string>(3843331258u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		}
		// A new queue object is created and given AppContext.nqd and two empty strings before any
		// query. Every method here that uses a queue repeats these two steps first.
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		CESType_Sms smsList = jeq(smsQueue, smState, 0);
		// iya is read straight after jeq. A non-zero value is reported with iyb and iyc, and the
		// method returns before any rows are sized.
		if (iya(smsQueue) != 0)
		{
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
			return;
		}
		// Rows are sized once to the list count and then filled by index, so grid row i always
		// holds list element i.
		izw(dataGrid, ((System.Collections.Generic.List<CESType_Sm>)smsList).Count);
		for (int i = 0; i < ((System.Collections.Generic.List<CESType_Sm>)smsList).Count; i++)
		{
			// Each element must be a CESType_SmSend, or the cast throws. LoadRecvSms casts
			// elements of the same list type to CESType_SmRecv instead.
			global::CESType_SmSend sms = (global::CESType_SmSend)((System.Collections.Generic.List<CESType_Sm>)smsList)[i];
			jer(dataGrid, i, 1, sms.SmId.ToString());
			// izx(sms) and SendTime go through jes, while the id and the text fields go through
			// jer.
			jes(dataGrid, i, 2, izx(sms));
			jer(dataGrid, i, 3, sms.UserName);
			jer(dataGrid, i, 4, sms.MobilePhone);
			jer(dataGrid, i, 5, sms.SmText);
			if (smState != (CESEnum_SmState)1)
			{
				jes(dataGrid, i, 6, sms.SendTime);
			}
			if (smState == (CESEnum_SmState)3)
			{
				jer(dataGrid, i, 7, sms.ErrDesc);
			}
		}
	}
	
	/// <summary>
	/// Follows the same flow as LoadSendSms, but with a fixed set of columns and no state-dependent
	/// columns. jet is called with true after the columns are added and before the query runs.
	/// </summary>
	private void LoadRecvSms(CESEnum_SmState smState)
	{
		jaa(dataGrid, true);
		izb(dataGrid);
		// Unlike the send grid, this first column gets its string directly from Module.fp rather
		// than through Localizer.nng.
		izs(dataGrid, Module.fp<string>(2155555309u), 0, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fo<string>(3891479317u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fp<string>(956195925u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fq<string>(4249290000u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		izs(dataGrid, Localizer.nng(Module.fp<string>(3384796830u)), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
		jet(dataGrid, true);
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		CESType_Sms smsList = jeq(smsQueue, smState, 0);
		if (iya(smsQueue) != 0)
		{
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
			return;
		}
		izw(dataGrid, ((System.Collections.Generic.List<CESType_Sm>)smsList).Count);
		for (int i = 0; i < ((System.Collections.Generic.List<CESType_Sm>)smsList).Count; i++)
		{
			global::CESType_SmRecv sms = (global::CESType_SmRecv)((System.Collections.Generic.List<CESType_Sm>)smsList)[i];
			jer(dataGrid, i, 1, sms.SmId.ToString());
			jes(dataGrid, i, 2, sms.RecvTime);
			jer(dataGrid, i, 3, sms.MobilePhone);
			jer(dataGrid, i, 4, sms.SmText);
			// Index 5 gets the same localized text on every row, not a value taken from the
			// message.
			jer(dataGrid, i, 5, Localizer.nng(Module.fo<string>(3527277358u)));
		}
	}
	
	/// <summary>
	/// Asks for a target file and then dispatches on state.okm. Cancel or an empty name, checked
	/// with iye, ends the method with nothing written.
	/// </summary>
	private void ExportMessages()
	{
		System.Windows.Forms.SaveFileDialog dialog = jdy();
		jdz(dialog, Module.fn<string>(767455958u));
		if (jea(dialog) == System.Windows.Forms.DialogResult.Cancel)
		{
			return;
		}
		string fileName = jeb(dialog);
		if (iye(fileName))
		{
			return;
		}
		// Each SMS kind maps to one state: wait to SmWaitSend, succ to SmSendSucc, fail to
		// SmsSendFail and recv to SmsRecv. Plain nodsms uses the export that takes no state. All
		// seven mail kinds go to ExportMails, which reads state.okm again to pick the mail state.
		switch (state.okm)
		{
			case AdminForm.FilterKind.nodsms:
			{
				this.ExportSmsAll(fileName);
				break;
			}

			case AdminForm.FilterKind.nodSms_wait:
			{
				this.ExportSmsByState(fileName, CESEnum_SmState.SmWaitSend);
				break;
			}

			case AdminForm.FilterKind.nodSms_succ:
			{
				this.ExportSmsByState(fileName, CESEnum_SmState.SmSendSucc);
				break;
			}

			case AdminForm.FilterKind.nodSms_fail:
			{
				this.ExportSmsByState(fileName, CESEnum_SmState.SmsSendFail);
				break;
			}

			case AdminForm.FilterKind.nodSmRecv:
			{
				this.ExportSmsByState(fileName, CESEnum_SmState.SmsRecv);
				break;
			}

			case AdminForm.FilterKind.nodmail:
			case AdminForm.FilterKind.nodmail_wait:
			case AdminForm.FilterKind.nodmail_succ:
			case AdminForm.FilterKind.nodmail_today:
			case AdminForm.FilterKind.nodmail_week:
			case AdminForm.FilterKind.nodmail_month:
			case AdminForm.FilterKind.nodmail_fail:
			{
				this.ExportMails(fileName);
				break;
			}

			// Any other kind returns after the dialog with no file written and no message shown.
			default:
			{
				return;
			}
		}
	}
	
	/// <summary>
	/// jeu receives the file name and the state, and this method only checks iya afterwards and
	/// reports a non-zero result. No success message is shown here, unlike in WriteRecordsToFile.
	/// </summary>
	private void ExportSmsByState(string fileName, CESEnum_SmState smState)
	{
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		jeu(smsQueue, fileName, smState, 0);
		if (iya(smsQueue) != 0)
		{
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
		}
	}
	
	private void ExportSmsAll(string fileName)
	{
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		jev(smsQueue, fileName, 0);
		if (iya(smsQueue) != 0)
		{
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
		}
	}
	
	/// <summary>
	/// Mail kinds map to state numbers as follows: nodmail to 3, fail to 2, succ, today, week and
	/// month to 1, and wait to 0. Any exception from the query or the write is caught here and
	/// reported with code -1 and izz(ex).
	/// </summary>
	private void ExportMails(string fileName)
	{
		try
		{
			// A kind that matches none of these branches returns without writing anything.
			if (state.okm == AdminForm.FilterKind.nodmail)
			{
				CLDBCommon.IESRecordset allMails = this.QueryMails((CESEnum_mailState)3);
				this.WriteRecordsToFile(fileName, allMails);
			}
			else if (state.okm == AdminForm.FilterKind.nodmail_fail)
			{
				CLDBCommon.IESRecordset failedMails = this.QueryMails((CESEnum_mailState)2);
				this.WriteRecordsToFile(fileName, failedMails);
			}
			else if (state.okm == AdminForm.FilterKind.nodmail_succ || state.okm == AdminForm.FilterKind.nodmail_today || state.okm == AdminForm.FilterKind.nodmail_week || state.okm == AdminForm.FilterKind.nodmail_month)
			{
				CLDBCommon.IESRecordset sentMails = this.QueryMails((CESEnum_mailState)1);
				this.WriteRecordsToFile(fileName, sentMails);
			}
			else if (state.okm == AdminForm.FilterKind.nodmail_wait)
			{
				CLDBCommon.IESRecordset waitingMails = this.QueryMails((CESEnum_mailState)0);
				this.WriteRecordsToFile(fileName, waitingMails);
			}
		}
		catch (System.Exception ex)
		{
			ErrorReporter.npj(this, -1, izz(ex), "");
		}
	}
	
	/// <summary>
	/// Writes one header line, then one line per record. The header joins one jbe value for each
	/// index below jex(records) through izk. Each data line joins one iym value per column through
	/// iyh, using a different fixed string argument.
	/// </summary>
	private void WriteRecordsToFile(string fileName, CLDBCommon.IESRecordset records)
	{
		System.IO.StreamWriter writer = jew(fileName);
		try
		{
			string line = "";
			for (int i = 0; i < jex(records); i++)
			{
				line = izk(line, jbe(records, i), Module.fp<string>(2619653500u));
			}
			jey(writer, line);
			// jfa gives the row count. jez is called at the end of every pass, including passes
			// whose line is empty and skipped, so the loop and the record position stay in step.
			for (int row = 0; row < jfa(records); row++)
			{
				line = "";
				for (int col = 0; col < jex(records); col++)
				{
					line = iyh(line, iym(records, col, System.Reflection.Missing.Value), Module.fr<string>(1149368188u));
				}
				// An empty data line is not written, so the file can hold fewer data lines than
				// jfa reports.
				if (!iye(line))
				{
					jey(writer, line);
				}
				jez(records);
			}
		}
		finally
		{
			// The finally block runs jbu on the writer even when a row throws; the exception then
			// passes on to ExportMails.
			if (writer != null)
			{
				jbu(writer);
			}
		}
		// This line is reached only when both loops finish without an exception, so the success
		// message never follows a write that threw.
		ErrorReporter.npl(Localizer.nng(Module.fp<string>(3181888014u)), false, "");
	}
	
	/// <summary>
	/// Opens a mail queue, takes its filter from iwo and narrows the dates by view kind. Taking
	/// today as D at midnight, today gives D-1 to D, week gives D-7 to D, and month gives one month
	/// back to D. AddMonths clamps the day, so on the 31st the start falls on the last day of a
	/// shorter month.
	/// </summary>
	private CLDBCommon.IESRecordset QueryMails(CESEnum_mailState mailState)
	{
		try
		{
			global::ESMailQ mailQueue = jbb();
			jbc(mailQueue, AppContext.nqd, "", "");
			global::CESType_mailFilter filter = this.iwo();
			if (state.okm == AdminForm.FilterKind.nodmail_today)
			{
				filter.startDate = System.DateTime.Today.AddDays(-1d);
				filter.endDate = System.DateTime.Today;
			}
			else if (state.okm == AdminForm.FilterKind.nodmail_week)
			{
				filter.startDate = System.DateTime.Today.AddDays(-7d);
				filter.endDate = System.DateTime.Today;
			}
			else if (state.okm == AdminForm.FilterKind.nodmail_month)
			{
				filter.startDate = System.DateTime.Today.AddMonths(-1);
				filter.endDate = System.DateTime.Today;
			}
			CLDBCommon.IESRecordset records = null;
			int count = 0;
			// State 3 goes to jfb with the queue alone, so the filter and its dates are not used.
			// Every other state goes to jbd with the filter, the state and a count passed by ref
			// that this method does not return.
			if (mailState == (CESEnum_mailState)3)
			{
				records = jfb(mailQueue);
			}
			else
			{
				records = jbd(mailQueue, filter, ref count, mailState, 0, 0, 0, "", 0);
			}
			return records;
		}
		catch (System.Exception ex)
		{
			throw ex;
		}
	}
	
	/// <summary>
	/// The confirmation uses YesNo with Button2 as the default, so pressing Enter picks No and the
	/// method ends here with nothing deleted.
	/// </summary>
	private void DeleteAllSms()
	{
		if (izm(Localizer.nng(52832, ""), Localizer.nng(52613, ""), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		global::cCESType_FilterSmQ filter = jfc();
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		// UpdateSmsState works on the filter from jfc before jfd receives it.
		this.UpdateSmsState(filter);
		// The busy indicator is shown around jfd and hidden by nlf on both paths. On failure it is
		// hidden before the error report; on success it is hidden before SelectRow.
		BusyIndicator.nld("", true);
		jfd(smsQueue, filter);
		if (iya(smsQueue) != 0)
		{
			BusyIndicator.nlf();
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
			return;
		}
		BusyIndicator.nlf();
		// SelectRow with an empty key re-selects the current tree node through OnTreeNodeSelected
		// after the delete.
		this.SelectRow("");
	}
	
	/// <summary>
	/// Unlike DeleteAllSms, UpdateSmsState prepares the filter before FilterDialog.foq, which gets
	/// the filter by ref and may change it. The confirmation comes only after the dialog returns
	/// something other than Cancel.
	/// </summary>
	private void DeleteSmsByFilterDialog()
	{
		FilterDialog dialog = new FilterDialog();
		global::cCESType_FilterSmQ filter = jfc();
		this.UpdateSmsState(filter);
		if (dialog.foq(ref filter) == System.Windows.Forms.DialogResult.Cancel)
		{
			return;
		}
		if (izm(Localizer.nng(52832, ""), Localizer.nng(52613, ""), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		BusyIndicator.nld("", true);
		jfd(smsQueue, filter);
		if (iya(smsQueue) != 0)
		{
			BusyIndicator.nlf();
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
			return;
		}
		BusyIndicator.nlf();
		this.SelectRow("");
	}
	
	/// <summary>
	/// Joins the ids of the checked rows into one string and deletes by that list. Each checked row
	/// adds its value at column index state.okq through jdh.
	/// </summary>
	private void DeleteCheckedSms()
	{
		string ids = "";
		global::cCESType_FilterSmQ filter = jfc();
		int row;
		for (row = 0; row < iyw(dataGrid); row++)
		{
			if (jdd(dataGrid, row))
			{
				jdh(iyz(dataGrid, row, state.okq), ref ids, Module.fr<string>(3599407343u), false);
			}
		}
		// When no row is checked, ids stays empty, and the method reports a localized message with
		// code -1 before any confirmation is asked.
		if (iye(ids))
		{
			ErrorReporter.npj(this, -1, Localizer.nng(52843, ""), iyc(this));
			return;
		}
		if (izm(Localizer.nng(52832, ""), Localizer.nng(52613, ""), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		if (iye(ids))
		{
			return;
		}
		// The id list goes into filter.Ids before UpdateSmsState runs, so both reach jfd in the
		// same filter object.
		filter.Ids = ids;
		this.UpdateSmsState(filter);
		BusyIndicator.nld("", true);
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		// The result code is checked here; the caller refreshes the grid after the delete.
		jfd(smsQueue, filter);
		if (iya(smsQueue) != 0)
		{
			BusyIndicator.nlf();
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
			return;
		}
		BusyIndicator.nlf();
	}
	
	/// <summary>
	/// Collects the checked ids as DeleteCheckedSms does, with a different fixed string argument to
	/// jdh, and asks for confirmation before acting.
	/// </summary>
	private void ResendCheckedMails()
	{
		string ids = "";
		int row;
		for (row = 0; row < iyw(dataGrid); row++)
		{
			if (jdd(dataGrid, row))
			{
				jdh(iyz(dataGrid, row, state.okq), ref ids, Module.fq<string>(1633348220u), false);
			}
		}
		if (iye(ids))
		{
			ErrorReporter.npj(this, -1, Localizer.nng(Module.fp<string>(191052595u), Module.fp<string>(370715444u)), iyc(this));
			return;
		}
		if (izm(Localizer.nng(52832, ""), Localizer.nng(52613, ""), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		if (iye(ids))
		{
			return;
		}
		global::ESMailQ mailQueue = jbb();
		jbc(mailQueue, AppContext.nqd, "", "");
		BusyIndicator.nld("", true);
		int kind = 0;
		string code = "";
		// The view kind is read here from the selected node's key, not from state.okm as
		// RetryMails does. NodeCodec.nuo splits the key into kind and code, and code is parsed as
		// a FilterKind number; int.Parse throws on text that is not a number.
		NodeCodec.nuo(jca(jdi(DeptTree)), ref kind, ref code);
		switch ((AdminForm.FilterKind)int.Parse(code))
		{
			// Waiting mails go to jfe, and all sent or failed kinds go to jff. On false, the error
			// is read back from the queue after the indicator is hidden.
			case AdminForm.FilterKind.nodmail_wait:
			{
				if (jfe(mailQueue, ids))
				{
					BusyIndicator.nlf();
				}
				else
				{
					BusyIndicator.nlf();
					ErrorReporter.npj(this, iya(mailQueue), iyb(mailQueue), iyc(this));
				}
				break;
			}

			case AdminForm.FilterKind.nodmail_succ:
			case AdminForm.FilterKind.nodmail_today:
			case AdminForm.FilterKind.nodmail_week:
			case AdminForm.FilterKind.nodmail_month:
			case AdminForm.FilterKind.nodmail_fail:
			{
				if (jff(mailQueue, ids))
				{
					BusyIndicator.nlf();
				}
				else
				{
					BusyIndicator.nlf();
					ErrorReporter.npj(this, iya(mailQueue), iyb(mailQueue), iyc(this));
				}
				break;
			}

			// Any other kind hides the indicator and does nothing else, with no message shown.
			default:
			{
				BusyIndicator.nlf();
				break;
			}
		}
	}
	
	/// <summary>
	/// Acts on the whole current view, not on the checked rows. The last number passed to jfh
	/// matches the mail state used by ExportMails: 1 for the succ, today, week and month kinds, and
	/// 2 for fail.
	/// </summary>
	private void RetryMails()
	{
		global::ESMailQ mailQueue = jbb();
		jbc(mailQueue, AppContext.nqd, "", "");
		BusyIndicator.nld("", true);
		bool ok = false;
		if (state.okm == AdminForm.FilterKind.nodmail_wait)
		{
			ok = jfg(mailQueue);
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_succ || state.okm == AdminForm.FilterKind.nodmail_week || state.okm == AdminForm.FilterKind.nodmail_today || state.okm == AdminForm.FilterKind.nodmail_month)
		{
			ok = jfh(mailQueue, 0, 1);
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_fail)
		{
			ok = jfh(mailQueue, 0, 2);
		}
		// The indicator is hidden before either outcome. A kind outside these branches leaves ok
		// false and takes the error branch.
		BusyIndicator.nlf();
		if (ok)
		{
			SelectRow("");
		}
		else
		{
			ErrorReporter.npj(this, iya(mailQueue), iyb(mailQueue), "");
		}
	}
	
	/// <summary>
	/// Presets the filter from iwo for the current view, lets MailFilterDialog.ado edit it, asks
	/// for confirmation and then passes it to jfi. Taking today as D, week gives D-7 to D and month
	/// gives one month back to D, both at midnight. Today gives D to D, which differs from
	/// QueryMails, where today starts at D-1.
	/// </summary>
	private void SearchMails()
	{
		global::MailFilterDialog dialog = new MailFilterDialog();
		global::CESType_mailFilter filter = this.iwo();
		// Kinds not listed here keep the dates and state that iwo returned.
		if (state.okm == AdminForm.FilterKind.nodmail_succ)
		{
			filter.startDate = System.DateTime.MinValue;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)1;
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_today)
		{
			filter.startDate = System.DateTime.Now.Date;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)1;
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_week)
		{
			filter.startDate = System.DateTime.Now.AddDays(-7d).Date;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)1;
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_month)
		{
			filter.startDate = System.DateTime.Now.AddMonths(-1).Date;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)1;
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_fail)
		{
			filter.startDate = System.DateTime.MinValue;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)2;
		}
		else if (state.okm == AdminForm.FilterKind.nodmail_wait)
		{
			filter.startDate = System.DateTime.MinValue;
			filter.endDate = System.DateTime.Now.Date;
			filter.state = (CESEnum_mailState)0;
		}
		// Any result other than OK ends the method here, not only Cancel.
		if (dialog.ado(this, filter) != System.Windows.Forms.DialogResult.OK)
		{
			return;
		}
		if (izm(Localizer.nng(52832, ""), Localizer.nng(52613, ""), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		global::ESMailQ mailQueue = jbb();
		jbc(mailQueue, AppContext.nqd, "", "");
		BusyIndicator.nld("", true);
		if (!jfi(mailQueue, filter))
		{
			BusyIndicator.nlf();
			ErrorReporter.npj(this, iya(mailQueue), iyb(mailQueue), iyc(this));
			return;
		}
		BusyIndicator.nlf();
		this.SelectRow("");
	}
	
	/// <summary>
	/// Collects checked ids from column index 1 rather than state.okq, using the same jdh argument
	/// as DeleteCheckedSms. When there are no ids, the method ends silently, and it has no
	/// confirmation step.
	/// </summary>
	private void RetryCheckedSms(object sender, System.EventArgs e)
	{
		global::ESSmsQ smsQueue = jeo();
		jep(smsQueue, AppContext.nqd, "", "");
		string ids = "";
		for (int row = 0; row < iyw(dataGrid); row++)
		{
			if (jdd(dataGrid, row))
			{
				jdh(iyz(dataGrid, row, 1), ref ids, Module.fr<string>(3599407343u), false);
			}
		}
		if (iye(ids))
		{
			return;
		}
		if (!jfj(smsQueue, ids))
		{
			ErrorReporter.npj(this, iya(smsQueue), iyb(smsQueue), iyc(this));
		}
		// SelectRow runs after both success and failure, so the tree selection runs again even
		// when jfj returns false.
		this.SelectRow("");
	}
	
	/// <summary>
	/// Runs the tree selection again, then works on the grid row that was current before it. The
	/// row index is read before OnTreeNodeSelected runs and is used afterwards only if it is still
	/// below iyw(dataGrid). For example, if row 7 was current and 5 rows remain, the cell step is
	/// skipped.
	/// </summary>
	private void SelectRow(string nodeKey = "")
	{
		int currentRow = iyy(dataGrid);
		System.Windows.Forms.TreeNode node;
		// An empty key uses jfk(DeptTree), and any other key is looked up with iww. A null node
		// skips the selection call.
		if (iye(nodeKey))
		{
			node = jfk(DeptTree);
		}
		else
		{
			node = this.iww(DeptTree, nodeKey);
		}
		if (node != null)
		{
			System.Windows.Forms.TreeViewEventArgs args = jfl(node);
			this.OnTreeNodeSelected(DeptTree, args);
		}
		if (currentRow >= 0 && currentRow < iyw(dataGrid))
		{
			int colCount = jfm(dataGrid);
			// Of that row's cells, the first one for which jfn returns true is passed to jaw, and
			// the loop stops. If no cell passes, jaw is not called.
			for (int col = 0; col < colCount; col++)
			{
				if (jfn(jav(jau(jat(jas(dataGrid), currentRow)), col)))
				{
					jaw(dataGrid, jav(jau(jat(jas(dataGrid), currentRow)), col));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Acts only when ntw returns true and the view kind is nodSrv. ntx is read once, and each row
	/// whose column 1 value matches the NFSService value through ixi gets one of two localized
	/// strings in column 4.
	/// </summary>
	private void RefreshNfsStatus(object sender, System.EventArgs e)
	{
		if (BackgroundActions.ntw(Module.fo<string>(243854398u)))
		{
			if (state.okm != AdminForm.FilterKind.nodSrv)
			{
				return;
			}
			bool running = BackgroundActions.ntx(Module.fn<string>(2014764631u));
			for (int row = 0; row < iyw(dataGrid); row++)
			{
				if (this.ixi(iyz(dataGrid, row, 1), this.iyn(AdminForm.ServiceNo.NFSService)))
				{
					jer(dataGrid, row, 4, running ? Localizer.nng(52779, "") : Localizer.nng(52782, ""));
				}
			}
		}
	}
	
	/// <summary>
	/// This handler only calls ExportImQueue, and OnNextPage below only calls ClearImQueue.
	/// </summary>
	private void OnPrevPage(object sender, System.EventArgs e)
	{
		this.ExportImQueue();
	}
	
	private void OnNextPage(object sender, System.EventArgs e)
	{
		this.ClearImQueue();
	}
	
	/// <summary>
	/// Uses the same save-dialog flow as ExportMessages: Cancel or an empty name ends the method.
	/// The query uses the imFilter field as it stands, and a false result from jfo is reported from
	/// the query object.
	/// </summary>
	private void ExportImRecords(object sender, System.EventArgs e)
	{
		string fileName = "";
		System.Windows.Forms.SaveFileDialog dialog = jdy();
		jdz(dialog, Module.fq<string>(3107398591u));
		if (jea(dialog) == System.Windows.Forms.DialogResult.Cancel)
		{
			return;
		}
		fileName = jeb(dialog);
		if (iye(fileName))
		{
			return;
		}
		global::ImQuery imQuery = jeg();
		jeh(imQuery, AppContext.nqd, "", "");
		if (!jfo(imQuery, imFilter, fileName, 0))
		{
			ErrorReporter.npj(this, iya(imQuery), iyb(imQuery), iyc(this));
		}
	}
	
	private void OnTreeAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
	}
	
	/// <summary>
	/// AddDeptNode builds the same key from NodeCodec.nun(58, 59) for departments whose parentId is
	/// 0, so the two places must change together.
	/// </summary>
	private void ReloadDeptTree()
	{
		string rootKey = NodeCodec.nun(58, 59);
		jfp(DeptTree, rootKey);
	}
	
	/// <summary>
	/// A parentId of 0 uses the top key, and any other id uses the nodDept key of that parent. When
	/// iww finds no node for that key, the department goes under the NodeCodec.nun(60) key instead.
	/// For example, if department 5 with parent 9 comes before department 9 in the list, 5 is
	/// placed under that fallback node. The new node's key is built from nodDept and deptId, so
	/// later children can find it as their parent.
	/// </summary>
	private void AddDeptNode(string code, string name, int parentId, int deptId)
	{
		string parentKey;
		if (parentId == 0)
		{
			parentKey = NodeCodec.nun(58, 59);
		}
		else
		{
			parentKey = NodeCodec.nun((int)AdminForm.FilterKind.nodDept, parentId);
		}
		if (this.iww(DeptTree, parentKey) == null)
		{
			parentKey = NodeCodec.nun(60);
		}
		this.iwv(DeptTree, NodeCodec.nun((int)AdminForm.FilterKind.nodDept, deptId), name, parentKey, Module.fq<string>(1743680426u), "", false, false, false, default(System.Drawing.Color), -1);
	}
	
	/// <summary>
	/// Loads the departments with jfr(deptRepo, -1, "") and adds them to the tree in list order. A
	/// null list is turned into an exception by jfs with iyb's text, caught below and reported with
	/// code -1. This happens before ReloadDeptTree runs, so in that case the method never touches
	/// the tree.
	/// </summary>
	private void LoadDeptTree()
	{
		try
		{
			global::ESDeptRepo deptRepo = jfq();
			izo(deptRepo, AppContext.nqd, "", "");
			global::ESDepts depts = jfr(deptRepo, -1, "");
			if (object.ReferenceEquals(depts, null))
			{
				throw jfs(iyb(deptRepo));
			}
			this.ReloadDeptTree();
			// The count is read once before the loop. A department nests under its parent only if
			// the parent comes earlier in the list.
			for (int count = ((System.Collections.Generic.List<global::ESDept>)depts).Count, i = 0; i < count; i++)
			{
				global::ESDept dept = ((System.Collections.Generic.List<global::ESDept>)depts)[i];
				this.AddDeptNode(jft(dept), jfu(dept), jfv(dept), jfw(dept));
			}
		}
		catch (System.Exception ex)
		{
			ErrorReporter.npj(this, -1, izz(ex), "");
		}
	}
	
	/// <summary>
	/// Adds the columns first. jfz then returns the page of records and sets total by ref. The
	/// application list and a department repository are loaded once, before the row loop.
	/// </summary>
	private void LoadUserGrid(int size, int page, string filter)
	{
		try
		{
			izb(dataGrid);
			izs(dataGrid, Module.fo<string>(2215776617u), 0, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, jaj(Localizer.nng(51711, Module.fn<string>(3778643272u)), Module.fn<string>(122404782u), ""), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, jaj(Localizer.nng(51714, Module.fn<string>(1017094035u)), Module.fp<string>(453115980u), ""), 200, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, jaj(Localizer.nng(51712, Module.fn<string>(4223713447u)), Module.fp<string>(453115980u), ""), 160, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, jaj(Localizer.nng(51716, Module.fn<string>(1322380916u)), Module.fr<string>(3115320588u), ""), 160, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, jaj(Localizer.nng(51718, Module.fo<string>(3598996684u)), Module.fp<string>(453115980u), ""), 300, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			izs(dataGrid, Localizer.nng(70610, Module.fp<string>(2596407533u)), 300, 0, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
			jfy(jfx(izd(dataGrid), 1), true);
			global::ESUserRepo userRepo = izn();
			izo(userRepo, AppContext.nqd, "", "");
			int total = 0;
			string sort = "";
			int sortDir = 1;
			string keyword = "";
			string message = "";
			CLDBCommon.IESRecordset records = jfz(userRepo, filter, keyword, ref total, ref message, page, size, sort, sortDir, false);
			global::ESApplicationRepo appRepo = izt();
			izu(appRepo, AppContext.nqd, "", "");
			global::cESApplications apps = jga(appRepo);
			global::ESDeptRepo deptRepo = jfq();
			izo(deptRepo, AppContext.nqd, "", "");
			// Export and print are enabled only when jfa(records) is above zero.
			iwu(ExportButton, jfa(records) > 0);
			iwu(PrintButton, jfa(records) > 0);
			// The loop ends only when jge returns true, so jez must stay at the end of each pass.
			while (!jge(records))
			{
				// Each pass grows the grid by one row and writes the last index. For example, with
				// 3 rows the count becomes 4 and izy writes row 3.
				izw(dataGrid, iyw(dataGrid) + 1);
				string appNames = "";
				// For each record, the department id list that jgb returns for every application
				// is checked for the record's value, so jgb runs once per application per row; 50
				// rows and 4 applications make 200 calls. Matching names are joined with izk, and
				// a null list is skipped.
				foreach (global::cESApplication app in (System.Collections.Generic.List<global::cESApplication>)apps)
				{
					System.Collections.Generic.List<int> deptIds = jgb(deptRepo, app.AppId);
					if (deptIds != null)
					{
						if (deptIds.Contains(jgc(records, Module.fp<string>(3338304896u), 0)))
						{
							appNames = izk(appNames, app.AppName, Module.fo<string>(524839340u));
						}
					}
				}
				// izl is given a single ',' character before the names go into the last column.
				appNames = izl(appNames, new char[] { ',' });
				izy(dataGrid, iyw(dataGrid) - 1, new object[] { jgc(records, Module.fp<string>(2416744684u), 0), jgd(records, Module.fq<string>(2216000336u), null), jgd(records, Module.fp<string>(104373614u), null), jgd(records, Module.fn<string>(3157428708u), null), jgd(records, Module.fn<string>(4146562611u), null), jgd(records, Module.fn<string>(3396425983u), null), appNames });
				jez(records);
			}
			// state.okl is stored and the page view updated only after the loop and jgf finish. An
			// exception skips both and is reported with code -1.
			jgf(records);
			state.okl = filter;
			UpdatePageView(page, total, jao(mainPage));
		}
		catch (System.Exception ex)
		{
			ErrorReporter.npj(this, -1, izz(ex), Module.fp<string>(3634197580u));
		}
	}
	
	/// <summary>
	/// Opens DeptEditDialog. On OK, LoadDeptTree re-adds the nodes, and then the key read with jca
	/// is looked up again by RefreshTreeNode.
	/// </summary>
	private void OnEditDeptClick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.TreeNode node = jfk(DeptTree);
		int kind = 0;
		string code = "";
		NodeCodec.nuo(jca(node), ref kind, ref code);
		global::DeptEditDialog dialog = new DeptEditDialog();
		if (dialog.ctv(this) == System.Windows.Forms.DialogResult.OK)
		{
			this.LoadDeptTree();
			this.RefreshTreeNode(jca(node));
		}
	}
	
	/// <summary>
	/// An empty key, tested through ixi against "", uses jfk(DeptTree); otherwise iww looks the key
	/// up. iwx is given null and then the node, in that order, before ixx runs. A missing node
	/// skips all three calls.
	/// </summary>
	private void RefreshTreeNode(string nodeKey = "")
	{
		System.Windows.Forms.TreeNode node = this.ixi(nodeKey, "") ? jfk(DeptTree) : this.iww(DeptTree, nodeKey);
		if (node != null)
		{
			this.iwx(DeptTree, null);
			this.iwx(DeptTree, node);
			this.ixx(node);
		}
	}
	
	/// <summary>
	/// Follows the same flow as OnEditDeptClick, but the code that NodeCodec.nuo decodes from the
	/// selected node's key goes to the dialog through izf.
	/// </summary>
	private void OnEditUserClick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.TreeNode node = jfk(DeptTree);
		int kind = 0;
		string code = "";
		NodeCodec.nuo(jca(node), ref kind, ref code);
		global::UserEditDialog dialog = new UserEditDialog();
		if (dialog.cin(this, izf(code)) == System.Windows.Forms.DialogResult.OK)
		{
			this.LoadDeptTree();
			this.RefreshTreeNode(jca(node));
		}
	}
	
	/// <summary>
	/// Follows the same flow as OnEditDeptClick with DeptDeleteDialog. On OK, the tree is loaded
	/// again and the selected node's key is looked up once more.
	/// </summary>
	private void OnDeleteDeptClick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.TreeNode node = jfk(DeptTree);
		int kind = 0;
		string code = "";
		NodeCodec.nuo(jca(node), ref kind, ref code);
		global::DeptDeleteDialog dialog = new DeptDeleteDialog();
		if (dialog.czo(this) == System.Windows.Forms.DialogResult.OK)
		{
			this.LoadDeptTree();
			this.RefreshTreeNode(jca(node));
		}
	}
}
