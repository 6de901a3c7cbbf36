/*
 * Backs the actions of a screen built from a department tree, a data grid and a paging control:
 * building a hint text for the current row, reloading the tree, opening dialogs, editing and
 * deleting selected rows, and filling the grid for the selected tree node. Shared state lives in
 * viewState. OnNodeSelected picks a loader from NodeKind and then records AppType, plus the Level
 * and Sequence column indices in several cases. BuildHintText, EditSelected and DeleteSelected
 * later switch on AppType and read cells at Level and Sequence. A node therefore has to be loaded
 * before edit or delete can act on its rows.
 */
using CLDBCommon;
using ESCore.IM.Model;
using ESCore3.Entity;
using ESCore3.Entity.Ldap;
using ESCore3.Entity.Service;
using ESCore3.Object;
using ESCore3.Persistent;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Ocx11;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal partial class AiConfigGridForm : BaseForm
{
	/// <summary>
	/// Returns a text chosen by viewState.AppType, reading cells of the current grid row for some
	/// categories. Categories missing from the switch, such as Log, im and the file or host
	/// categories, return the initial value of result unchanged.
	/// </summary>
	private string BuildHintText()
	{
		string result = "";
		switch (this.viewState.AppType)
		{
		case AiConfigGridForm.LogCategory.App:
			result = "\u5e94\u7528\u7cfb\u7edf";
			// The suffix is added only when the login feature level is 7 or more.
			if (AppContext.pgm.loginInfo.feature >= 7)
			{
				result = result + "\uff0c\u63a8\u9001\u67e5\u770b";
			}
			// This check runs after the append, so an empty grid replaces anything built above.
			if (this.grid.Rows.Count == 0)
			{
				result = "\u6682\u65e0\u5e94\u7528";
			}
			break;
		case AiConfigGridForm.LogCategory.Service:
		{
			// Column 4 of the current row is compared with resource texts to pick the base text. A
			// value matching none of the branches leaves result at its initial value.
			string value = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), 4);
			if (value == ResourceText.pdq(""))
			{
				result = "";
			}
			else if (value == ResourceText.pdq(""))
			{
				result = "\u5de5\u4f5c";
			}
			else if (value == "\u672a\u77e5")
			{
				result = "\u672a\u77e5\u72b6\u6001";
			}
			// Column 1 of the same row is compared with service names.
			string value2 = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), 1);
			// When the name is AIService and AppContext.phk() returns false, the text chosen from
			// column 4 is replaced.
			if (value2 == "AIService" && !AppContext.phk())
			{
				result = "\u5df2\u5b89\u88c5AI\u670d\u52a1\uff0c\u5f53\u524d\u7248\u672c\u672a\u542f\u7528AI\u670d\u52a1\u6a21\u5757";
			}
			// For these six names a suffix is appended to whatever result holds, including the
			// AIService replacement above.
			if (value2 == "sysService" || value2 == "smsService" || value2 == "NFSService" || value2 == "promptService" || value2 == "ShareDocService" || value2 == "AIService")
			{
				result = result + "\uff0c\u670d\u52a1\u91cd\u5f00\u4f1a\u5bfc\u81f4\u5f53\u524d\u7b80\u7ba1\u6a21\u5757\u79bb\u7ebf\u95ea\u9000\u89e3\u51b3\u6b64\u72b6\u6001\u518d\u6b21\u767b\u5f55";
			}
			break;
		}
		case AiConfigGridForm.LogCategory.sms:
		case AiConfigGridForm.LogCategory.smsRecv:
			result = "";
			break;
		case AiConfigGridForm.LogCategory.Sess:
			result = "";
			break;
		case AiConfigGridForm.LogCategory.Task:
		case AiConfigGridForm.LogCategory.LogTask:
			result = "";
			// Either branch appends to the base text. The column 2 comparison only decides which
			// suffix is added.
			if (GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), 2) == ResourceText.pdq("", ""))
			{
				result = result + "\uff0c\u63a8\u9001\u5185\u5bb9";
			}
			else
			{
				result = result + "\uff0c\u63a8\u9001\u7ed3\u679c";
			}
			// As for App, an empty grid overrides the text built above.
			if (this.grid.Rows.Count == 0)
			{
				result = "\u6682\u65e0\u4efb\u52a1";
			}
			break;
		case AiConfigGridForm.LogCategory.user:
		{
			// The cell at column viewState.Level decides the wording. A null or empty cell picks
			// the first text; any other value picks the second.
			string str = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level);
			result = (string.IsNullOrEmpty(str) ? "\u90e8\u95e8\uff0c\u63a8\u9001<\u7528\u6237>\u67e5\u770b" : "\u7528\u6237\uff0c\u63a8\u9001<\u90e8\u95e8>\u67e5\u770b");
			break;
		}
		case AiConfigGridForm.LogCategory.Safe:
			result = "";
			break;
		case AiConfigGridForm.LogCategory.mail:
		case AiConfigGridForm.LogCategory.mailFailed:
		case AiConfigGridForm.LogCategory.mailWait:
			result = "";
			break;
		case AiConfigGridForm.LogCategory.AiModelParam:
		case AiConfigGridForm.LogCategory.AiCozeParam:
			result = "";
			// Requires at least one row and a current row index other than -1 before the text is
			// changed.
			if (this.grid.Rows.Count > 0 && GetCurrentRowIndex(this.grid) != -1)
			{
				result = "";
				// Only AiModelParam checks column 4 against "azure", using GetGridText rather than
				// GetGridTextByIndex. AiCozeParam never takes this branch.
				if (this.viewState.AppType == AiConfigGridForm.LogCategory.AiModelParam && GetGridText(this.grid, GetCurrentRowIndex(this.grid), 4) != "azure")
				{
					result = result + "";
				}
			}
			break;
		case AiConfigGridForm.LogCategory.AiLog:
			result = "";
			if (this.grid.Rows.Count > 0 && GetCurrentRowIndex(this.grid) != -1)
			{
				result = "";
			}
			break;
		}
		return result;
	}

	private void OnRefreshRequested(object sender, EventArgs e)
	{
		// The whole handler is a tree reload.
		this.ReloadTree();
	}

	/// <summary>
	/// Resets the view to a single root node. The tree and the grid columns are cleared, and
	/// IsEnabled is set to true before the toolbar and search buttons are updated.
	/// </summary>
	private void ReloadTree()
	{
		ClearTree(this.departmentTree);
		string emptyStr = ResourceText.pdq(52701, "");
		// Adds exactly one node built from StatusCodes.ple(1) and a resource caption. No child
		// nodes are added here.
		AddTreeNode(this.departmentTree, StatusCodes.ple(1), emptyStr, "", "", "", false, false, false, default(Color), -1);
		ClearGridColumns(this.grid);
		this.viewState.IsEnabled = true;
		UpdateToolbarState();
		UpdateSearchButtons();
	}

	private void OnShowCvDialog(object sender, EventArgs e)
	{
		// This handler and OnShowCvMenu both open the same dialog.
		this.ShowCvDialog();
	}

	private void OnShowCvMenu(object sender, EventArgs e)
	{
		this.ShowCvDialog();
	}

	private void ShowCvDialog()
	{
		new CvDialog().lpk(this);
	}

	private void OnCheckAndReload(object sender, EventArgs e)
	{
		// Both flags start false, so the tree reloads only if hvn sets both of them to true
		// through its ref parameters.
		bool flag = false;
		bool flag2 = false;
		new RefreshChecker().hvn(this, ref flag2, ref flag);
		if (flag && flag2)
		{
			this.ReloadTree();
		}
	}

	private void OnShowBaDialog(object sender, EventArgs e)
	{
		this.ShowBaDialog();
	}

	private void ShowBaDialog()
	{
		new RecordDialog().eqo(this);
	}

	private void OnOpenPanel(object sender, EventArgs e)
	{
		// The handler only calls CloseForm on this form.
		CloseForm(this);
	}

	private void OnConfirmAndSave(object sender, EventArgs e)
	{
		this.ShowConfirmDialog();
	}

	private void ShowConfirmDialog()
	{
		// Only a DialogResult.OK answer runs jxd and SelectDepartmentNode. Any other result leaves
		// the view as it is.
		if (new ConfirmDialog().ism(this) == DialogResult.OK)
		{
			jxd();
			SelectDepartmentNode("");
		}
	}

	private void OnShowBtDialog(object sender, EventArgs e)
	{
		this.ShowBtDialog();
	}

	private void ShowBtDialog()
	{
		new ExportDialog().hks(this);
	}

	private void OnShowBrDialog(object sender, EventArgs e)
	{
		this.ShowBrDialog();
	}

	private void OnShowBrDialogMenu(object sender, EventArgs e)
	{
		this.ShowBrDialog();
	}

	private void ShowBrDialog()
	{
		// On OK the application grid is rebuilt with LoadApplications, whatever node is currently
		// shown.
		if (new ScheduleDialog().gtp(this) == DialogResult.OK)
		{
			this.LoadApplications();
		}
	}

	private void OnEditSelected(object sender, EventArgs e)
	{
		this.EditSelected();
	}

	private void OnEditSelectedMenu(object sender, EventArgs e)
	{
		this.EditSelected();
	}

	/// <summary>
	/// Routes an edit to the handler for the current AppType. It does nothing when the grid has no
	/// rows or no columns.
	/// </summary>
	private void EditSelected()
	{
		if (this.grid.Rows.Count == 0 || this.grid.Columns.Count == 0)
		{
			return;
		}
		switch (this.viewState.AppType)
		{
		case AiConfigGridForm.LogCategory.App:
			this.EditTaskItem();
			return;
		case AiConfigGridForm.LogCategory.Task:
			EditRecord();
			return;
		case AiConfigGridForm.LogCategory.Service:
			this.HandleServiceNode();
			return;
		// These categories break out of the switch with no action, and values not listed reach
		// default and also return.
		case AiConfigGridForm.LogCategory.sms:
		case AiConfigGridForm.LogCategory.smsRecv:
		case AiConfigGridForm.LogCategory.Sess:
		case AiConfigGridForm.LogCategory.mail:
		case AiConfigGridForm.LogCategory.mailFailed:
		case AiConfigGridForm.LogCategory.mailWait:
		case AiConfigGridForm.LogCategory.im:
		case AiConfigGridForm.LogCategory.eFileServer:
		case AiConfigGridForm.LogCategory.eHostDir:
		case AiConfigGridForm.LogCategory.Safe:
		case AiConfigGridForm.LogCategory.AiModelParam:
		case AiConfigGridForm.LogCategory.AiCozeParam:
		case AiConfigGridForm.LogCategory.AiLog:
			break;
		case AiConfigGridForm.LogCategory.LogTask:
			ViewRecord();
			return;
		case AiConfigGridForm.LogCategory.user:
		{
			// The user id comes from column Level through ToIntFromText. viewState.Caption is
			// converted the same way and passed as the second value.
			int loginMethod = ToIntFromText(GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level));
			if (new UserEditDialog2().eah(this, loginMethod, ToIntFromText(this.viewState.Caption)) == DialogResult.OK)
			{
				SelectDepartmentNode("");
			}
			break;
		}
		default:
			return;
		}
	}

	/// <summary>
	/// Opens the task edit dialog for the current row. int.Parse requires the Level cell to hold
	/// integer text, and throws out of this method otherwise.
	/// </summary>
	private void EditTaskItem()
	{
		int appId = int.Parse(GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level));
		string appName = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Sequence);
		if (new TaskEditDialog().hcm(this, appId, appName) == DialogResult.OK)
		{
			SelectDepartmentNode("");
		}
	}

	private void OnRefreshSelected(object sender, EventArgs e)
	{
		// The handler deletes the selected rows; it does not refresh anything by itself.
		this.DeleteSelected();
	}

	private void OnExportRequested(object sender, EventArgs e)
	{
		// The handler only opens a help topic for this form.
		this.ShowHelpTopic();
	}

	private void ShowHelpTopic()
	{
		HelpService.OpenHelp("", this);
	}

	/// <summary>
	/// Carries out the delete or send action for the current AppType. It returns at once when the
	/// grid has no rows.
	/// </summary>
	private void DeleteSelected()
	{
		if (this.grid.Rows.Count <= 0)
		{
			return;
		}
		// Every category except the sms and mail ones asks for confirmation first. Those five go
		// straight to their action with no question.
		if (this.viewState.AppType != AiConfigGridForm.LogCategory.sms && this.viewState.AppType != AiConfigGridForm.LogCategory.smsRecv && this.viewState.AppType != AiConfigGridForm.LogCategory.mailWait && this.viewState.AppType != AiConfigGridForm.LogCategory.mail && this.viewState.AppType != AiConfigGridForm.LogCategory.mailFailed)
		{
			// By default the confirmation names the current row's Sequence cell.
			string msg = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Sequence);
			if (this.viewState.AppType == AiConfigGridForm.LogCategory.user)
			{
				// For users, every selected row's Sequence cell is concatenated into the message,
				// and TrimEnd drops trailing commas from the end.
				DataGridViewSelectedRowCollection rows = this.grid.SelectedRows;
				msg = "";
				for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
				{
					msg = string.Concat(msg, GetGridText(this.grid, rows[rowIndex].Index, this.viewState.Sequence), "");
				}
				msg = msg.TrimEnd(new char[] { ',' });
			}
			// For App a system log entry is written before the question is shown. Answering No
			// writes a second entry below.
			if (this.viewState.AppType == AiConfigGridForm.LogCategory.App)
			{
				string logTitle = ResourceText.pdq("", "");
				string logFormat = ResourceText.pdq("", "");
				WriteSysLog(logTitle, ResourceText.pds(logFormat, new string[]
				{
					msg,
					ResourceText.pdq("", "")
				}));
			}
			// Button2 (No) is the default button. Answering No returns before the switch, so
			// nothing is changed and SelectDepartmentNode is not called.
			if (MessageBox.Show(ResourceText.pds(52756, new string[] { msg }), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				if (this.viewState.AppType == AiConfigGridForm.LogCategory.App)
				{
					string logTitle2 = ResourceText.pdq("", "");
					string logFormat2 = ResourceText.pdq("", "");
					WriteSysLog(logTitle2, ResourceText.pds(logFormat2, new string[]
					{
						msg,
						ResourceText.pdq("", "")
					}));
				}
				return;
			}
		}
		switch (this.viewState.AppType)
		{
		case AiConfigGridForm.LogCategory.App:
		{
			// int.Parse needs the Level cell to hold integer text. The app name comes from the
			// Sequence cell of the same row.
			int appId = int.Parse(GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level));
			string appName = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Sequence);
			UpdateApplicationRecord(appId, appName);
			break;
		}
		case AiConfigGridForm.LogCategory.Task:
		{
			int taskId = int.Parse(GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level));
			string taskName = GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Sequence);
			SaveBackupPlan(taskId, taskName);
			break;
		}
		case AiConfigGridForm.LogCategory.LogTask:
			UpdateBackupPlanLog();
			break;
		case AiConfigGridForm.LogCategory.sms:
		case AiConfigGridForm.LogCategory.smsRecv:
			// Both sms categories share one action, and the three mail categories below share
			// another.
			SendSmsToChecked();
			break;
		case AiConfigGridForm.LogCategory.mail:
		case AiConfigGridForm.LogCategory.mailFailed:
		case AiConfigGridForm.LogCategory.mailWait:
			SendMailToChecked();
			break;
		case AiConfigGridForm.LogCategory.user:
		{
			DataGridViewSelectedRowCollection rows2 = this.grid.SelectedRows;
			if (rows2.Count > 0)
			{
				// One repository is reused for every selected user. It is connected once before
				// the loop and again after each row.
				ESUserRepo userRepo = CreateUserRepo();
				ConnectBoSet(userRepo, AppContext.pgm, "", "");
				for (int rowIndex2 = 0; rowIndex2 < rows2.Count; rowIndex2++)
				{
					int userId = ToIntFromText(GetGridText(this.grid, rows2[rowIndex2].Index, this.viewState.Level));
					// The user record is read before the delete so that it can still be handed to
					// SyncGlobalUserDelete afterwards.
					ESUser user = GetUserById(userRepo, userId, null, false, false, false, false, null);
					// A failed delete is reported, and the loop continues; the sync is skipped
					// for that user.
					if (!DeleteGlobalUser(userRepo, userId))
					{
						ErrorReporter.pfs(this, GetErrNumber(userRepo), GetErrDescription(userRepo), "");
					}
					else
					{
						SyncGlobalUserDelete(userRepo, user);
					}
					// The reconnect runs after every row, whether the delete succeeded or failed.
					ConnectBoSet(userRepo, AppContext.pgm, "", "");
				}
			}
			break;
		}
		case AiConfigGridForm.LogCategory.AiCozeParam:
			DeleteAiCozeParam();
			break;
		case AiConfigGridForm.LogCategory.AiModelParam:
			DeleteAiModelParam();
			break;
		}
		// Runs after every category, including the ones with no case in the switch.
		SelectDepartmentNode("");
	}

	/// <summary>
	/// Rebuilds the grid as an application list with six columns. Exceptions are caught and
	/// reported with error code 0.
	/// </summary>
	private void LoadApplications()
	{
		try
		{
			ClearGridColumns(this.grid);
			AddGridColumn(this.grid, ResourceText.pdq(52738, ""), 100, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52739, ""), 150, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52740, ""), 250, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52741, ""), 150, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// The zero-width column with an empty header receives AppId, the fifth value in each
			// row below.
			AddGridColumn(this.grid, "", 0, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(69702, ""), 150, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Level 5 and Sequence 2 are the indices EditTaskItem and DeleteSelected pass to
			// GetGridTextByIndex for the app id and name.
			this.viewState.Level = 5;
			this.viewState.Sequence = 2;
			ESApplicationRepo repo = CreateApplicationRepo();
			ConnectApplicationRepo(repo, AppContext.pgm, "", "");
			cESApplications apps = GetApplicationList(repo, "");
			// On a repository error the failure is reported, and the method returns before any row
			// is written.
			if (GetErrNumber(repo) != 0)
			{
				ErrorReporter.pfs(this, GetErrNumber(repo), GetErrDescription(repo), "");
				return;
			}
			// The row count is set once to the list size, and each row is then filled by its
			// index.
			SetGridRowCount(this.grid, apps.Count);
			for (int index = 0; index < apps.Count; index++)
			{
				string str = "";
				// Only the esRply and esSend roles get a label. Any other role leaves the last
				// cell at its initial value.
				if (apps[index].SyncRole == CESEnum_SyncRole.esRply)
				{
					str = ResourceText.pdq(69727, "");
				}
				else if (apps[index].SyncRole == CESEnum_SyncRole.esSend)
				{
					str = ResourceText.pdq(69728, "");
				}
				SetGridRow(this.grid, index, new object[]
				{
					apps[index].Alias,
					apps[index].AppName,
					apps[index].Db,
					GetCreateTime(apps[index]),
					apps[index].AppId,
					str
				});
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, 0, ex.Message, "");
		}
	}

	/// <summary>
	/// Opens a settings dialog chosen by the integer in the current row's Level cell. Types 2, 3
	/// and 4 have dialogs; any other value does nothing. Non-integer text makes int.Parse throw.
	/// </summary>
	private void HandleServiceNode()
	{
		int iType = int.Parse(GetGridTextByIndex(this.grid, GetCurrentRowIndex(this.grid), this.viewState.Level));
		switch (iType)
		{
		case 2:
			ShowSysServiceSettings();
			return;
		case 3:
			ShowSmtpSettings();
			return;
		case 4:
			ShowPromptSettings();
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Fills the grid for viewState.NodeKind, 50 rows per page on page 1 by default. Each case runs
	/// its loader before assigning AppType, so the previous category is still set while the loader
	/// runs. NodeKind values without a case change nothing.
	/// </summary>
	private void OnNodeSelected(int page = 1, int rows = 50, string nodeKey = "")
	{
		// The grid is switched to single selection, while the detail page allows multiple
		// selection.
		SetGridMultiSelect(this.grid, false);
		SetPageMultiSelect(this.detailPage, true);
		switch (this.viewState.NodeKind)
		{
		case AiConfigGridForm.NodeKind.nodApps:
			this.LoadApplications();
			this.viewState.AppType = AiConfigGridForm.LogCategory.App;
			return;
		case AiConfigGridForm.NodeKind.nodSrv:
			LoadServiceGrid();
			this.viewState.AppType = AiConfigGridForm.LogCategory.Service;
			return;
		case AiConfigGridForm.NodeKind.nodSess:
			LoadSessions();
			this.viewState.AppType = AiConfigGridForm.LogCategory.Sess;
			// Level and Sequence are assigned after the loader returns, so they override any
			// values the loader set.
			this.viewState.Level = 1;
			this.viewState.Sequence = 2;
			return;
		case AiConfigGridForm.NodeKind.nodSms_wait:
			LoadSmsSent(CESEnum_SmState.esWait);
			this.viewState.AppType = AiConfigGridForm.LogCategory.sms;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodSms_succ:
			LoadSmsSent(CESEnum_SmState.esSucc);
			this.viewState.AppType = AiConfigGridForm.LogCategory.sms;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodSms_fail:
			LoadSmsSent(CESEnum_SmState.esFail);
			this.viewState.AppType = AiConfigGridForm.LogCategory.sms;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodSmRecv:
			LoadSmsReceived(CESEnum_SmState.esRecv);
			this.viewState.AppType = AiConfigGridForm.LogCategory.smsRecv;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodlog_today:
			// Each log node passes its own kind, letting one filter method serve all four.
			ShowLogFilterForNode(AiConfigGridForm.NodeKind.nodlog_today, page, rows);
			this.viewState.AppType = AiConfigGridForm.LogCategory.Log;
			return;
		case AiConfigGridForm.NodeKind.nodlog_week:
			ShowLogFilterForNode(AiConfigGridForm.NodeKind.nodlog_week, page, rows);
			this.viewState.AppType = AiConfigGridForm.LogCategory.Log;
			return;
		case AiConfigGridForm.NodeKind.nodlog_month:
			ShowLogFilterForNode(AiConfigGridForm.NodeKind.nodlog_month, page, rows);
			this.viewState.AppType = AiConfigGridForm.LogCategory.Log;
			return;
		case AiConfigGridForm.NodeKind.nodlog_result:
			ShowLogFilterForNode(AiConfigGridForm.NodeKind.nodlog_result, page, rows);
			this.viewState.AppType = AiConfigGridForm.LogCategory.Log;
			return;
		case AiConfigGridForm.NodeKind.nodBackup:
			LoadTaskPlanGrid();
			this.viewState.AppType = AiConfigGridForm.LogCategory.Task;
			return;
		case AiConfigGridForm.NodeKind.nodBackupLog:
			LoadLogTaskPlanGrid();
			this.viewState.AppType = AiConfigGridForm.LogCategory.LogTask;
			return;
		case AiConfigGridForm.NodeKind.nodmail_wait:
			// This call takes rows before page, the reverse of the other paged loaders.
			FilterMailByPeriod(CESEnum_mailState.esWaitSend, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mailWait;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodmail_fail:
			FilterMailByPeriod(CESEnum_mailState.esFail, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mailFailed;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodmail_succ:
			FilterMailByPeriod(CESEnum_mailState.esSucc, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mail;
			this.viewState.Level = 1;
			return;
		// The today, week and month mail nodes pass the same state and AppType as nodmail_succ.
		case AiConfigGridForm.NodeKind.nodmail_today:
			FilterMailByPeriod(CESEnum_mailState.esSucc, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mail;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodmail_week:
			FilterMailByPeriod(CESEnum_mailState.esSucc, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mail;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodmail_month:
			FilterMailByPeriod(CESEnum_mailState.esSucc, rows, page);
			this.viewState.AppType = AiConfigGridForm.LogCategory.mail;
			this.viewState.Level = 1;
			return;
		case AiConfigGridForm.NodeKind.nodImWait:
		case AiConfigGridForm.NodeKind.nodImWaitNormal:
		case AiConfigGridForm.NodeKind.nodImWaitWx:
		case AiConfigGridForm.NodeKind.nodImSucc:
		case AiConfigGridForm.NodeKind.nodImSuccNormal:
		case AiConfigGridForm.NodeKind.nodImSuccNormalToday:
		case AiConfigGridForm.NodeKind.nodImSuccNormalWeek:
		case AiConfigGridForm.NodeKind.nodImSuccNormalMonth:
		case AiConfigGridForm.NodeKind.nodImSuccWx:
		case AiConfigGridForm.NodeKind.nodImSuccWxToday:
		case AiConfigGridForm.NodeKind.nodImSuccWxWeek:
		case AiConfigGridForm.NodeKind.nodImSuccWxMonth:
		case AiConfigGridForm.NodeKind.nodImFail:
		case AiConfigGridForm.NodeKind.nodImFailNormal:
		case AiConfigGridForm.NodeKind.nodImFailWx:
		case AiConfigGridForm.NodeKind.nodImResult:
			// All IM queue nodes share one paged loader and the im category.
			LoadImQueuePage(page, rows);
			this.viewState.AppType = AiConfigGridForm.LogCategory.im;
			return;
		case AiConfigGridForm.NodeKind.nodTaskSch:
		case AiConfigGridForm.NodeKind.nodTaskSchCom:
		case AiConfigGridForm.NodeKind.nodTaskSchWait:
		case AiConfigGridForm.NodeKind.nodTaskSchResult:
			// These nodes leave AppType, Level and Sequence at their previous values.
			this.LoadTaskSchedules(page, rows);
			return;
		case AiConfigGridForm.NodeKind.nodOrg:
		case AiConfigGridForm.NodeKind.nodDept:
			// Without a node key the method returns before loading, leaving the grid and viewState
			// untouched.
			if (string.IsNullOrWhiteSpace(nodeKey))
			{
				return;
			}
			LoadUserGrid(page, rows, nodeKey);
			this.viewState.AppType = AiConfigGridForm.LogCategory.user;
			this.viewState.Level = 1;
			this.viewState.Sequence = 2;
			return;
		case AiConfigGridForm.NodeKind.nodSafe:
			if (string.IsNullOrWhiteSpace(nodeKey))
			{
				return;
			}
			// The node key is checked here but not passed to the loader.
			BuildSecurityRows();
			this.viewState.AppType = AiConfigGridForm.LogCategory.Safe;
			this.viewState.Level = 1;
			this.viewState.Sequence = 2;
			return;
		case AiConfigGridForm.NodeKind.nodAiModelParam:
			LoadAiModelParams();
			this.viewState.AppType = AiConfigGridForm.LogCategory.AiModelParam;
			return;
		case AiConfigGridForm.NodeKind.nodAiCozeParam:
			LoadAiCozeParams();
			this.viewState.AppType = AiConfigGridForm.LogCategory.AiCozeParam;
			return;
		case AiConfigGridForm.NodeKind.nodAiLog:
			LoadAiRoutingRows();
			this.viewState.AppType = AiConfigGridForm.LogCategory.AiLog;
			return;
		}
	}

	/// <summary>
	/// Rebuilds the grid as a page of task schedule entries and then updates the pager with the
	/// total row count. Exceptions are caught and reported with error code -1.
	/// </summary>
	private void LoadTaskSchedules(int page, int rows)
	{
		try
		{
			ClearGridColumns(this.grid);
			// The zero-width first column receives the schedule number, the first value of each
			// row below.
			AddGridColumn(this.grid, "", 0, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52873, ""), 200, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52739, ""), 200, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52874, ""), 160, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52875, ""), 160, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(this.grid, ResourceText.pdq(52876, ""), 300, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			int totalRows = 0;
			ESAutoTaskRepo repo = CreateAutoTaskRepo();
			ConnectBoSet(repo, AppContext.pgm, "", "");
			CESType_FilterTaskSche query = CreateTaskScheFilter();
			// Both dates are set to DateTime.MinValue and the task type to esAll, so these three
			// fields do not narrow the query.
			query.StartDate = DateTime.MinValue;
			query.EndDate = DateTime.MinValue;
			query.TaskType = CESEnum_AutoTaskType.esAll;
			// State -1, 1 and 0 select the all, completed and waiting views. nodTaskSchResult
			// replaces the whole query with this.taskFilter, which discards the three settings
			// above. Other kinds keep the State that CreateTaskScheFilter gave.
			switch (this.viewState.NodeKind)
			{
			case AiConfigGridForm.NodeKind.nodTask:
			case AiConfigGridForm.NodeKind.nodTaskSch:
				query.State = -1;
				break;
			case AiConfigGridForm.NodeKind.nodTaskSchCom:
				query.State = 1;
				break;
			case AiConfigGridForm.NodeKind.nodTaskSchWait:
				query.State = 0;
				break;
			case AiConfigGridForm.NodeKind.nodTaskSchResult:
				query = this.taskFilter;
				break;
			}
			// totalRows is filled through ref, and later drives the pager.
			List<ESTaskSche> autoTasks = GetTaskScheLogs(repo, page, rows, ref totalRows, query);
			foreach (ESTaskSche autoTask in autoTasks)
			{
				string name = "";
				// The type column gets a resource label per task type. esDbDS shows the task's own
				// name, and unlisted types leave the label at its initial value.
				switch (GetTaskType(autoTask))
				{
				case CESEnum_AutoTaskType.esDbApplication:
					name = ResourceText.pdq(52877, "");
					break;
				case CESEnum_AutoTaskType.esDbFile:
					name = ResourceText.pdq(52878, "");
					break;
				case CESEnum_AutoTaskType.esDbDSFile:
					name = ResourceText.pdq(52879, "");
					break;
				case CESEnum_AutoTaskType.esDbDSStg:
					name = ResourceText.pdq(52880, "");
					break;
				case CESEnum_AutoTaskType.esDbNFS:
					name = ResourceText.pdq(52884, "");
					break;
				case CESEnum_AutoTaskType.esDbSess:
					name = ResourceText.pdq(52885, "");
					break;
				case CESEnum_AutoTaskType.esSess:
					name = ResourceText.pdq("", "");
					break;
				case CESEnum_AutoTaskType.esDbDS:
					name = GetTaskName(autoTask);
					break;
				case CESEnum_AutoTaskType.esAppDir:
					name = ResourceText.pdq("", "");
					break;
				case CESEnum_AutoTaskType.esAttDir:
					name = ResourceText.pdq("", "");
					break;
				case CESEnum_AutoTaskType.esStgDir:
					name = ResourceText.pdq("", "");
					break;
				case CESEnum_AutoTaskType.esSafeAccess:
					name = ResourceText.pdq("", "安全访问白名单");
					break;
				}
				string result = GetTaskMessage(autoTask);
				// States 1 and 0 replace the task message with a fixed resource text. Any other
				// state shows the message stored on the task.
				if (GetTaskState(autoTask) == 1)
				{
					result = ResourceText.pdq(52871, "");
				}
				if (GetTaskState(autoTask) == 0)
				{
					result = ResourceText.pdq(52872, "");
				}
				MyGrid myGrid = this.grid;
				// The grid grows by one row for each task, and that row is written at the last
				// index below.
				SetGridRowCount(myGrid, myGrid.Rows.Count + 1);
				// Four replacement passes rewrite the name stored on autoTask itself before it is
				// shown.
				SetTaskName(autoTask, ReplaceText(GetTaskName(autoTask), "", ConcatThreeTexts(TextJoiner.pez("", ""), "", TextJoiner.pez("", ""))));
				SetTaskName(autoTask, ReplaceText(GetTaskName(autoTask), "", ConcatThreeTexts(TextJoiner.pez("", ""), "", TextJoiner.pez("", ""))));
				SetTaskName(autoTask, ReplaceText(GetTaskName(autoTask), "", ConcatThreeTexts(TextJoiner.pez("", ""), "", TextJoiner.pez("", ""))));
				SetTaskName(autoTask, ReplaceText(GetTaskName(autoTask), "", ConcatThreeTexts(TextJoiner.pez("", ""), "", TextJoiner.pez("", ""))));
				SetGridRow(this.grid, this.grid.Rows.Count - 1, new object[]
				{
					GetSchNo(autoTask),
					GetTaskName(autoTask),
					GetAppName(autoTask),
					name,
					GetPTime(autoTask),
					result
				});
			}
			// The pager receives the rows per page, the total from the query and the page index it
			// currently shows.
			ShowDetailPage(rows, totalRows, GetCurrentPageIndex(this.detailPage));
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, ex.Message, "");
		}
	}
}
