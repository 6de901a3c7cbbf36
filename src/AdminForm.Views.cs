/*
 * Fills AdminForm's shared data grid for whichever tree node is selected, and acts on the rows
 * shown there. ShowOpts switches on state.Node and calls a loader such as ShowApps, ShowServices
 * or QueryTaskSche. For most nodes it then records in state.Type what kind of rows the grid holds,
 * and in state.DeleteKeyIndex and state.DeleteKeyDesc which columns carry each row's key and its
 * display text. DeleteSelected and OpenServiceSettings read those fields to find the current row's
 * key, so they rely on a ShowOpts call having set them for the rows now on screen. Database work
 * goes through repository objects initialised with AppContext.App, and failures are read back
 * through GetErrNo and GetErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;

internal partial class AdminForm : BaseForm
{
	/// <summary>
	/// Acts on the selected grid rows according to state.Type: it confirms, then removes apps,
	/// backup plans or users, deletes checked SMS rows or resends checked mails. It ends by calling
	/// SelectRow("").
	/// </summary>
	private void DeleteSelected()
	{
		// With no rows there is no current row whose key could be read, so nothing is done.
		if (this.dataGrid.RowCount <= 0)
		{
			return;
		}
		// SMS and mail kinds skip the confirmation dialog and go straight to their own handlers
		// below.
		if (this.state.Type != AdminForm.CategoryKind.sms && this.state.Type != AdminForm.CategoryKind.smsRecv && this.state.Type != AdminForm.CategoryKind.mailWait && this.state.Type != AdminForm.CategoryKind.mail && this.state.Type != AdminForm.CategoryKind.mailFailed)
		{
			// Starts from the description cell of the current row only; the user branch replaces
			// this with every selected row.
			string text = this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyDesc).ToString();
			if (this.state.Type == AdminForm.CategoryKind.user)
			{
				DataGridViewSelectedRowCollection selectedRows = this.dataGrid.SelectedRows;
				text = "";
				// Joins the description of each selected row with a trailing comma, for example
				// "a,b,c,". The Trim below then leaves "a,b,c" for the prompt.
				for (int i = 0; i < selectedRows.Count; i++)
				{
					text = string.Concat(text, this.dataGrid.GetCellValue(this.dataGrid.SelectedRows[i].Index, this.state.DeleteKeyDesc).ToString(), ",");
				}
				text = text.Trim(new char[]
				{
					','
				});
			}
			// For apps, the request is written to the system log before the user answers. A
			// refusal is logged separately below.
			if (this.state.Type == AdminForm.CategoryKind.App)
			{
				this.WriteSysLog(Localizer.Get(Module.fn<string>(3070408568u), Module.fo<string>(847504094u)), Localizer.Format(Localizer.Get(Module.fn<string>(36717253u), Module.fp<string>(3527067362u)), new string[]
				{
					text,
					Localizer.Get(Module.fo<string>(628609230u), Module.fr<string>(3266391588u))
				}));
			}
			// Button2 (No) is the default button, so pressing Enter cancels. A YesNo box can only
			// return Yes or No.
			if (MessageBox.Show(Localizer.Format(52756, new string[] { text }), Localizer.Get(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				if (this.state.Type == AdminForm.CategoryKind.App)
				{
					this.WriteSysLog(Localizer.Get(Module.fn<string>(3070408568u), Module.fp<string>(3909639027u)), Localizer.Format(Localizer.Get(Module.fn<string>(36717253u), Module.fr<string>(1737035638u)), new string[]
					{
						text,
						Localizer.Get(Module.fq<string>(4115883988u), Module.fp<string>(3360014287u))
					}));
				}
				return;
			}
		}
		// Kinds with no branch in this chain do nothing after confirming, apart from the SelectRow
		// call at the end.
		if (this.state.Type == AdminForm.CategoryKind.App)
		{
			// int.Parse throws if the key cell is not an integer. Nothing here catches it, so the
			// exception reaches the caller. For apps, ShowApps sets the key column to 5, the
			// hidden AppId column when columns are counted from 1.
			int appId = int.Parse(this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyIndex).ToString());
			string appDesc = this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyDesc).ToString();
			this.ApplyAppTask(appId, appDesc);
		}
		else if (this.state.Type == AdminForm.CategoryKind.Task)
		{
			int taskId = int.Parse(this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyIndex).ToString());
			string taskDesc = this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyDesc).ToString();
			this.DeleteBackupPlan(taskId, taskDesc);
		}
		else if (this.state.Type == AdminForm.CategoryKind.sms || this.state.Type == AdminForm.CategoryKind.smsRecv)
		{
			// Both the sent and received SMS kinds share one handler, which works from the grid's
			// checked rows rather than from the text built above.
			this.DeleteCheckedSms();
		}
		else if (this.state.Type == AdminForm.CategoryKind.mail || this.state.Type == AdminForm.CategoryKind.mailFailed || this.state.Type == AdminForm.CategoryKind.mailWait)
		{
			// All three mail kinds resend rather than delete.
			this.ResendCheckedMails();
		}
		else if (this.state.Type == AdminForm.CategoryKind.user)
		{
			DataGridViewSelectedRowCollection selectedRows = this.dataGrid.SelectedRows;
			if (selectedRows.Count > 0)
			{
				ESUserRepo userRepo = new ESUserRepo();
				userRepo.TCInitDBOperateObject(AppContext.App, "", "");
				// Each selected row is handled on its own. If TCDbOperateUserDeleted reports the
				// user still present, an error is shown but the loop carries on. The user object
				// returned for that row is always handed to TCDelDBOperateObject.
				for (int j = 0; j < selectedRows.Count; j++)
				{
					int userId = Convert.ToInt32(this.dataGrid.GetCellValue(this.dataGrid.SelectedRows[j].Index, this.state.DeleteKeyIndex).ToString());
					ESUser user = userRepo.TCDbOperateUserDelete(userId, null, false, false, false, false, null);
					if (!userRepo.TCDbOperateUserDeleted(userId))
					{
						ErrorReporter.ShowError(this, userRepo.GetErrNo(), userRepo.GetErrMsg(), "");
					}
					userRepo.TCDelDBOperateObject(user);
				}
			}
		}
		this.SelectRow("");
	}

	/// <summary>
	/// Rebuilds the grid with one row per application returned by
	/// DbOperateApplicationSelectByClusterId2. It also sets the key columns that DeleteSelected
	/// uses for apps.
	/// </summary>
	private void ShowApps()
	{
		try
		{
			this.dataGrid.Columns.Clear();
			this.dataGrid.AddColumn(Localizer.Get(52738, "别名"), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52739, "应用名"), 150, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52740, "所属数据库名"), 250, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52741, "创建时间"), 150, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Zero width hides this column. It holds AppId, which DeleteSelected reads as the
			// app's key.
			this.dataGrid.AddColumn(Module.fq<string>(2664471544u), 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(69702, "同步角色"), 150, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Counting the added columns from 1, column 5 is the hidden AppId column and column 2
			// is the application-name column.
			this.state.DeleteKeyIndex = 5;
			this.state.DeleteKeyDesc = 2;
			ESApplicationRepo appRepo = new ESApplicationRepo();
			appRepo.TCInitDBOperateObject(AppContext.App, Module.fo<string>(3779085704u), "");
			cESApplications list = appRepo.DbOperateApplicationSelectByClusterId2();
			// On a repository error the new columns stay in place but no rows are written.
			if (appRepo.GetErrNo() != 0)
			{
				ErrorReporter.ShowError(this, appRepo.GetErrNo(), appRepo.GetErrMsg(), "");
				return;
			}
			// Sizes the grid up front, then fills each row by index. SetRow values follow the
			// column order added above.
			this.dataGrid.RowCount = list.Count;
			for (int i = 0; i < list.Count; i++)
			{
				// Roles other than Master and Slave leave the sync-role cell empty.
				string text = "";
				if (list[i].SyncRole == CESEnum_SyncRole.Master)
				{
					text = Localizer.Get(69727, "主机");
				}
				else if (list[i].SyncRole == CESEnum_SyncRole.Slave)
				{
					text = Localizer.Get(69728, "备机");
				}
				this.dataGrid.SetRow(i, new object[]
				{
					list[i].Alias,
					list[i].AppName,
					list[i].Db,
					list[i].CreateTime,
					list[i].AppId,
					text
				});
			}
		}
		catch (Exception ex)
		{
			// Errors thrown anywhere above are reported with error number 0.
			ErrorReporter.ShowError(this, 0, ex.Message, "");
		}
	}

	/// <summary>
	/// Opens the settings dialog for the service in the current row. The service number is read
	/// from the key column that ShowServices sets to 1.
	/// </summary>
	private void OpenServiceSettings()
	{
		// int.Parse throws on a non-integer cell, and this method has no catch.
		int serviceNo = int.Parse(this.dataGrid.GetCellValue(this.dataGrid.CurrentCellAddress.Y, this.state.DeleteKeyIndex).ToString());
		switch (serviceNo)
		{
		// Only the values 2, 3 and 4 open a dialog. Any other number falls through and does
		// nothing.
		case 2:
			this.ConfigureSms();
			break;
		case 3:
			this.ConfigureSmtp();
			break;
		case 4:
			this.ConfigurePrompt();
			break;
		}
	}

	/// <summary>
	/// Loads the grid for state.Node and records what it now shows. page and countPerPage are
	/// passed to the paged loaders, defaulting to page 1 with 50 rows. deptId is needed only for
	/// the organisation, department and safety nodes.
	/// </summary>
	private void ShowOpts(int page = 1, int countPerPage = 50, string deptId = "")
	{
		// The grid is hidden before any loader runs. This method does not make it visible again.
		this.dataGrid.Visible = false;
		this.mainPage.Enabled = true;
		switch (this.state.Node)
		{
		case AdminForm.FilterKind.nodApps:
			this.ShowApps();
			// state.Type is assigned after the loader returns, so during loading it still holds
			// the previous kind.
			this.state.Type = AdminForm.CategoryKind.App;
			break;
		case AdminForm.FilterKind.nodSrv:
			this.ShowServices();
			this.state.Type = AdminForm.CategoryKind.Service;
			break;
		case AdminForm.FilterKind.nodSess:
			this.LoadSessions();
			this.state.Type = AdminForm.CategoryKind.Sess;
			// Sessions take their key from column 1 and their description from column 2. These
			// values are set here because LoadSessions is not shown setting them.
			this.state.DeleteKeyIndex = 1;
			this.state.DeleteKeyDesc = 2;
			break;
		case AdminForm.FilterKind.nodSms_wait:
			this.LoadSendSms(CESEnum_SmState.wait);
			this.state.Type = AdminForm.CategoryKind.sms;
			this.state.DeleteKeyIndex = 1;
			// SMS nodes set only DeleteKeyIndex. DeleteKeyDesc keeps its earlier value, which is
			// harmless because DeleteSelected never reads it for sms kinds.
			break;
		case AdminForm.FilterKind.nodSms_succ:
			this.LoadSendSms(CESEnum_SmState.@do);
			this.state.Type = AdminForm.CategoryKind.sms;
			this.state.DeleteKeyIndex = 1;
			break;
		case AdminForm.FilterKind.nodSms_fail:
			this.LoadSendSms(CESEnum_SmState.fail);
			this.state.Type = AdminForm.CategoryKind.sms;
			this.state.DeleteKeyIndex = 1;
			break;
		case AdminForm.FilterKind.nodSmRecv:
			this.LoadRecvSms(CESEnum_SmState.recv);
			this.state.Type = AdminForm.CategoryKind.smsRecv;
			this.state.DeleteKeyIndex = 1;
			break;
		case AdminForm.FilterKind.nodlog_today:
			this.ApplySysLogFilter(AdminForm.FilterKind.nodlog_today, page, countPerPage);
			this.state.Type = AdminForm.CategoryKind.Log;
			break;
		case AdminForm.FilterKind.nodlog_week:
			this.ApplySysLogFilter(AdminForm.FilterKind.nodlog_week, page, countPerPage);
			this.state.Type = AdminForm.CategoryKind.Log;
			break;
		case AdminForm.FilterKind.nodlog_month:
			this.ApplySysLogFilter(AdminForm.FilterKind.nodlog_month, page, countPerPage);
			this.state.Type = AdminForm.CategoryKind.Log;
			break;
		case AdminForm.FilterKind.nodlog_result:
			this.ApplySysLogFilter(AdminForm.FilterKind.nodlog_result, page, countPerPage);
			this.state.Type = AdminForm.CategoryKind.Log;
			break;
		case AdminForm.FilterKind.nodBackup:
			this.LoadBackupPlans();
			this.state.Type = AdminForm.CategoryKind.Task;
			break;
		case AdminForm.FilterKind.nodmail_wait:
			// ApplyMailDateFilter takes the row count before the page number, the reverse of
			// ApplySysLogFilter and ApplyImFilter.
			this.ApplyMailDateFilter(CESEnum_mailState.wait, countPerPage, page);
			this.state.Type = AdminForm.CategoryKind.mailWait;
			this.state.DeleteKeyIndex = 1;
			break;
		case AdminForm.FilterKind.nodmail_fail:
			this.ApplyMailDateFilter(CESEnum_mailState.fail, countPerPage, page);
			this.state.Type = AdminForm.CategoryKind.mailFailed;
			this.state.DeleteKeyIndex = 1;
			break;
		// The four completed-mail nodes share one call with the done state and the same kind.
		case AdminForm.FilterKind.nodmail_succ:
		case AdminForm.FilterKind.nodmail_today:
		case AdminForm.FilterKind.nodmail_week:
		case AdminForm.FilterKind.nodmail_month:
			this.ApplyMailDateFilter(CESEnum_mailState.done, countPerPage, page);
			this.state.Type = AdminForm.CategoryKind.mail;
			this.state.DeleteKeyIndex = 1;
			break;
		case AdminForm.FilterKind.nodImWait:
		case AdminForm.FilterKind.nodImWaitNormal:
		case AdminForm.FilterKind.nodImWaitWx:
		case AdminForm.FilterKind.nodImSucc:
		case AdminForm.FilterKind.nodImSuccNormal:
		case AdminForm.FilterKind.nodImSuccNormalToday:
		case AdminForm.FilterKind.nodImSuccNormalWeek:
		case AdminForm.FilterKind.nodImSuccNormalMonth:
		case AdminForm.FilterKind.nodImSuccWx:
		case AdminForm.FilterKind.nodImSuccWxToday:
		case AdminForm.FilterKind.nodImSuccWxWeek:
		case AdminForm.FilterKind.nodImSuccWxMonth:
		case AdminForm.FilterKind.nodImFail:
		case AdminForm.FilterKind.nodImFailNormal:
		case AdminForm.FilterKind.nodImFailWx:
		case AdminForm.FilterKind.nodImResult:
			// Every IM node goes through the same call. Any difference between them is not passed
			// here.
			this.ApplyImFilter(page, countPerPage);
			this.state.Type = AdminForm.CategoryKind.im;
			break;
		case AdminForm.FilterKind.nodTaskSch:
		case AdminForm.FilterKind.nodTaskSchCom:
		case AdminForm.FilterKind.nodTaskSchWait:
		case AdminForm.FilterKind.nodTaskSchResult:
			// The task-schedule nodes leave state.Type and the key columns unchanged.
			// QueryTaskSche picks its filter from state.Node itself.
			this.QueryTaskSche(page, countPerPage);
			break;
		case AdminForm.FilterKind.nodOrg:
		case AdminForm.FilterKind.nodDept:
			// Without a department id, the organisation and department nodes load nothing and
			// leave state.Type as it was. The safety node below does the same.
			if (!string.IsNullOrEmpty(deptId))
			{
				this.LoadUserGrid(page, countPerPage, deptId);
				this.state.Type = AdminForm.CategoryKind.user;
				this.state.DeleteKeyIndex = 1;
				this.state.DeleteKeyDesc = 2;
			}
			break;
		case AdminForm.FilterKind.nodSafe:
			if (!string.IsNullOrEmpty(deptId))
			{
				this.SetupGridColumns();
				this.state.Type = AdminForm.CategoryKind.Safe;
				this.state.DeleteKeyIndex = 1;
				this.state.DeleteKeyDesc = 2;
			}
			break;
		}
	}

	/// <summary>
	/// Lists scheduled automatic tasks for one page into a six-column grid. The first column has
	/// zero width and holds the task Id. It finishes by updating the page view with the total count
	/// the repository returns.
	/// </summary>
	private void QueryTaskSche(int page, int countPerPage)
	{
		try
		{
			this.dataGrid.Columns.Clear();
			this.dataGrid.AddColumn(Module.fn<string>(3316169069u), 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52873, Module.fq<string>(2709553674u)), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52739, "任务名称"), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52874, "时间"), 160, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52875, "最近启动"), 160, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52876, "备注"), 300, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			int total = 0;
			ESAutoTaskRepo taskRepo = new ESAutoTaskRepo();
			taskRepo.TCInitDBOperateObject(AppContext.App, "", "");
			// The default filter covers every task type. StartDate and EndDate are both set to
			// DateTime.MinValue.
			CESType_FilterTaskSche filter = new CESType_FilterTaskSche();
			filter.StartDate = DateTime.MinValue;
			filter.EndDate = DateTime.MinValue;
			filter.TaskType = CESEnum_AutoTaskType.TaskTypeNone;
			switch (this.state.Node)
			{
			case AdminForm.FilterKind.nodTask:
			case AdminForm.FilterKind.nodTaskSch:
				// State -1 is used for the all-tasks nodes, 1 for completed and 0 for waiting.
				// Nodes not listed keep the filter's own default State.
				filter.State = -1;
				break;
			case AdminForm.FilterKind.nodTaskSchCom:
				filter.State = 1;
				break;
			case AdminForm.FilterKind.nodTaskSchWait:
				filter.State = 0;
				break;
			case AdminForm.FilterKind.nodTaskSchResult:
				// The result node replaces the whole filter with the stored taskFilter, so the
				// defaults set above are dropped.
				filter = this.taskFilter;
				break;
			}
			// total is passed by ref and filled by the repository. It is later used for paging,
			// while list holds only the requested page.
			List<ESTaskSche> list = taskRepo.TCAutoTaskTypeGetList(page, countPerPage, ref total, filter);
			foreach (ESTaskSche task in list)
			{
				string typeText = "";
				// Task types not listed leave the type cell empty. Custom tasks show their own
				// name, taken before the renaming below. So a custom task's type cell shows the
				// name without those replacements.
				switch (task.TaskType)
				{
				case CESEnum_AutoTaskType.TaskTypeSafe:
					typeText = Localizer.Get(52877, "安全策略");
					break;
				case CESEnum_AutoTaskType.TaskTypeDbCheck:
					typeText = Localizer.Get(52878, "异常自动修复");
					break;
				case CESEnum_AutoTaskType.TaskTypeDbOpTransition:
					typeText = Localizer.Get(52879, "转储");
					break;
				case CESEnum_AutoTaskType.TaskTypeDbOpDefrag:
					typeText = Localizer.Get(52880, "碎片整理");
					break;
				case CESEnum_AutoTaskType.TaskTypeDbBakFull:
					typeText = Localizer.Get(52884, "完全备份");
					break;
				case CESEnum_AutoTaskType.TaskTypeDbBakLog:
					typeText = Localizer.Get(52885, "日志备份");
					break;
				case CESEnum_AutoTaskType.TestTask:
					typeText = Localizer.Get(Module.fq<string>(3321017481u), "测试");
					break;
				case CESEnum_AutoTaskType.TaskTypeCustom:
					typeText = task.TaskName;
					break;
				case CESEnum_AutoTaskType.TaskTypeAebak:
					typeText = Localizer.Get(Module.fr<string>(90602813u), "引擎热备");
					break;
				case CESEnum_AutoTaskType.TaskTypeAeRestore:
					typeText = Localizer.Get(Module.fp<string>(4183822320u), "恢复引擎");
					break;
				}
				// Status 1 and 0 override the task's own StateText with fixed localized text. Any
				// other status keeps StateText.
				string stateText = task.StateText;
				if (task.Status == 1)
				{
					stateText = Localizer.Get(52871, "执行中");
				}
				if (task.Status == 0)
				{
					stateText = Localizer.Get(52872, "未执行");
				}
				// Each task grows the grid by one row and fills the new last row at RowCount - 1.
				this.dataGrid.RowCount++;
				// These four Replace calls assign back to task.TaskName. The change therefore
				// stays on the ESTaskSche objects in the returned list, not only in the grid.
				task.TaskName = task.TaskName.Replace(Module.fq<string>(1449800227u), string.Concat(TextUtil.Combine(Module.fn<string>(2911447779u), Module.fq<string>(3851445083u)), Module.fp<string>(453115980u), TextUtil.Combine(Module.fo<string>(2210171288u), Module.fp<string>(3418678990u))));
				task.TaskName = task.TaskName.Replace(Module.fp<string>(2294209962u), string.Concat(TextUtil.Combine(Module.fp<string>(3801250655u), Module.fr<string>(2590679304u)), Module.fn<string>(122404782u), TextUtil.Combine(Module.fp<string>(1169740934u), Module.fr<string>(3387283869u))));
				task.TaskName = task.TaskName.Replace(Module.fr<string>(914773077u), string.Concat(TextUtil.Combine(Module.fr<string>(1992382369u), Module.fn<string>(900035170u)), Module.fq<string>(388557575u), TextUtil.Combine(Module.fp<string>(833661203u), Module.fp<string>(1013324052u))));
				task.TaskName = task.TaskName.Replace(Module.fo<string>(972258316u), string.Concat(TextUtil.Combine(Module.fq<string>(1877086438u), Module.fq<string>(3851445083u)), Module.fo<string>(3104866633u), TextUtil.Combine(Module.fp<string>(4183822320u), Module.fn<string>(355751014u))));
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					task.Id,
					task.TaskName,
					task.ScheduleTime,
					typeText,
					task.LastStartTime,
					stateText
				});
			}
			// The page view is given mainPage.CurrentPage rather than the page argument.
			this.UpdatePageView(countPerPage, total, this.mainPage.CurrentPage);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, Module.fr<string>(1659620289u));
		}
	}

	/// <summary>
	/// Rebuilds the services grid. It restores the row that was current before the rebuild when
	/// that row still exists.
	/// </summary>
	private void ShowServices()
	{
		try
		{
			// Captured before the columns are cleared. -1 means there was no current cell.
			int selectedRowIndex = this.dataGrid.CurrentCellAddress.Y;
			this.dataGrid.Columns.Clear();
			this.dataGrid.AddColumn(Module.fn<string>(3316169069u), 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52743, "名称"), 250, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52720, "说明"), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			this.dataGrid.AddColumn(Localizer.Get(52747, "服务状态"), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Column 1 is the hidden service-number column read by OpenServiceSettings, and column
			// 2 is the name.
			this.state.DeleteKeyIndex = 1;
			this.state.DeleteKeyDesc = 2;
			// Always false, so whether the optional rows appear depends only on the feature checks
			// below.
			bool showAll = false;
			ESSysSettingRepo sysSettingRepo = new ESSysSettingRepo();
			sysSettingRepo.TCInitDBOperateObject(AppContext.App, "", "");
			// The system and SMTP settings are loaded once and cached in AppContext. Later calls
			// reuse them without going back to the database.
			if (AppContext.SysSetting == null)
			{
				AppContext.SysSetting = sysSettingRepo.TCSysSettingGet();
			}
			if (AppContext.SmtpSetting == null)
			{
				AppContext.SmtpSetting = sysSettingRepo.TCSmtpSettingGet();
			}
			// If the SMTP settings could not be loaded, an error is shown and the system-service
			// row is left out. The remaining rows are still added.
			if (AppContext.SmtpSetting == null)
			{
				ErrorReporter.ShowError(this, sysSettingRepo.GetErrNo(), sysSettingRepo.GetErrMsg(), this.Name);
			}
			else
			{
				this.dataGrid.RowCount = 1;
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					AdminForm.ServiceNo.sysService,
					Localizer.Get(52733, ""),
					Module.fr<string>(1478502548u),
					BackgroundActions.IsServiceEnabled(Module.fp<string>(1200112937u)) ? Localizer.Get(52779, "") : Localizer.Get(52782, "")
				});
			}
			// The system-options and operation-assistant rows are added on every call. Their last
			// column uses a fixed value rather than a live service check.
			this.dataGrid.RowCount++;
			this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
			{
				AdminForm.ServiceNo.sysOption,
				Localizer.Get(52836, "系统选项"),
				Module.fp<string>(1924685076u),
				Module.fo<string>(1564410321u)
			});
			this.dataGrid.RowCount++;
			this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
			{
				AdminForm.ServiceNo.OpInterval,
				Localizer.Get(52837, "操作助手"),
				Module.fn<string>(275824742u),
				Module.fo<string>(1564410321u)
			});
			// The SMS, mail and file-service rows appear only when the login's feature value is
			// above zero.
			if (AppContext.App.loginInfo.feature > 0)
			{
				ESSmsSettingRepo smsSettingRepo = new ESSmsSettingRepo();
				smsSettingRepo.TCInitDBOperateObject(AppContext.App, "", "");
				cESSmsSetting smsSetting = smsSettingRepo.TCSmsSettingGet();
				// Reads the SMTP settings again here instead of using the cached
				// AppContext.SmtpSetting. That fresh value decides the mail row's enabled text.
				ESSmtpSetting smtpSetting = sysSettingRepo.TCSmtpSettingRead();
				this.dataGrid.RowCount++;
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					AdminForm.ServiceNo.smsService,
					Localizer.Get(52776, "短信服务"),
					smsSetting.sendSms ? Localizer.Get(52780, "") : Localizer.Get(52781, ""),
					BackgroundActions.IsServiceEnabled(Module.fo<string>(1262872506u)) ? Localizer.Get(52779, "") : Localizer.Get(52782, "")
				});
				this.dataGrid.RowCount++;
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					AdminForm.ServiceNo.smtpService,
					Localizer.Get(52777, "邮件服务"),
					smtpSetting.UseSmtp ? Localizer.Get(52780, "") : Localizer.Get(52781, ""),
					Module.fq<string>(3254120751u)
				});
				// The file-service row additionally needs its feature to be enabled.
				if (BackgroundActions.IsFeatureEnabled(Module.fr<string>(2388997629u)) || showAll)
				{
					this.dataGrid.RowCount++;
					this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
					{
						AdminForm.ServiceNo.NFSService,
						Localizer.Get(52863, "文件服务"),
						Module.fp<string>(1924685076u),
						BackgroundActions.IsServiceEnabled(Module.fr<string>(2388997629u)) ? Localizer.Get(52779, "") : Localizer.Get(52782, "")
					});
				}
			}
			// The workbench and shared-document rows depend only on their feature checks, not on
			// the login feature value.
			if (BackgroundActions.IsFeatureEnabled(Module.fo<string>(2269961464u)) || showAll)
			{
				this.dataGrid.RowCount++;
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					AdminForm.ServiceNo.promptService,
					Localizer.Get(52778, "工作台服务"),
					AppContext.IsPromptServiceRunning() ? Localizer.Get(52780, "") : Localizer.Get(52781, ""),
					BackgroundActions.IsServiceEnabled(Module.fp<string>(2341523045u)) ? Localizer.Get(52779, "") : Localizer.Get(52782, "")
				});
			}
			if (BackgroundActions.IsFeatureEnabled(Module.fo<string>(2190768366u)) || showAll)
			{
				this.dataGrid.RowCount++;
				this.dataGrid.SetRow(this.dataGrid.RowCount - 1, new object[]
				{
					AdminForm.ServiceNo.ShareDocService,
					Localizer.Get(52860, "共享文档服务"),
					AppContext.IsShareDocServiceRunning() ? Localizer.Get(52780, Module.fr<string>(3320056644u)) : Localizer.Get(52781, Module.fn<string>(2047909434u)),
					BackgroundActions.IsServiceEnabled(Module.fp<string>(4011285507u)) ? Localizer.Get(52779, Module.fr<string>(1271726811u)) : Localizer.Get(52782, Module.fn<string>(3548182690u))
				});
			}
			// Selects column 1 of the remembered row rather than the zero-width column 0. If that
			// row index no longer exists, no selection is set.
			if (selectedRowIndex != -1 && selectedRowIndex < this.dataGrid.RowCount)
			{
				this.dataGrid.CurrentCell = this.dataGrid.Rows[selectedRowIndex].Cells[1];
			}
		}
		catch (Exception ex)
		{
			// Any exception during the rebuild is reported with error number -1.
			ErrorReporter.ShowError(this, -1, ex.Message, Module.fo<string>(2717811899u));
		}
	}
}
