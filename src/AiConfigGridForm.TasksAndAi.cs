/*
 * Fills one shared grid with different row sets, depending on which settings view is active:
 * security items, AI model parameters, agent (Coze) parameters, and two fixed routing rows. The
 * other members are handlers that act on the current grid row. Each loader rebuilds the columns,
 * sets viewState.Level to 1 and viewState.Sequence to 2, and then adds rows. The handlers read the
 * row's key from the column at viewState.Level, or at a fixed offset from it, and branch on
 * viewState.AppType. Every repository is created and connected with AppContext.pgm before use, and
 * a failed call is reported through ErrorReporter.pfs with that repository's error number and
 * description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ocx11;

internal partial class AiConfigGridForm : BaseForm
{
	/// <summary>
	/// Builds four fixed rows, one per SafeItemKind. Column 0 has width 0 and holds the kind value,
	/// and column 1 holds the display text. Any exception is reported instead of being thrown to
	/// the caller.
	/// </summary>
	private void BuildSecurityRows()
	{
		try
		{
			GetCurrentRowIndex(grid);
			ClearGridColumns(grid);
			AddGridColumn(grid, "编号",
				0, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(52743, "位置"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);
			viewState.Level = 1;
			viewState.Sequence = 2;

			// The count is set to exactly 1 here, so the next SetGridRow fills row 0. Each later
			// block adds one row and fills the last index, giving rows 0 to 3.
			SetGridRowCount(grid, 1);

			SetGridRow(grid, GetRowCount(grid) - 1, new object[]
			{
				SafeItemKind.safePwd,
				ConcatThreeTexts(ResourceText.pdq(70609, "密码"),
					"3515D0",
					ResourceText.pdq(52201, "安装管理ZNB"))
			});
			SetGridRowCount(grid, GetRowCount(grid) + 1);
			SetGridRow(grid, GetRowCount(grid) - 1, new object[]
			{
				SafeItemKind.safeAcl,
				ConcatThreeTexts(ResourceText.pdq(70609, "控制台"),
					"3515D0",
					ResourceText.pdq(50127, "管理员ZNB"))
			});

			SetGridRowCount(grid, GetRowCount(grid) + 1);
			SetGridRow(grid, GetRowCount(grid) - 1, new object[]
			{
				SafeItemKind.safeTmp,
				ConcatThreeTexts(ResourceText.pdq(70609, "临时授权"),
					"3515D0",
					ResourceText.pdq(50128, "临时授权账户"))
			});

			SetGridRowCount(grid, GetRowCount(grid) + 1);
			SetGridRow(grid, GetRowCount(grid) - 1, new object[]
			{
				SafeItemKind.safeIp,
				ResourceText.pdq(52898, "客户端远程控制OCX CS通讯IP")
			});
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "加载设置");
		}
	}

	/// <summary>
	/// Each of these four helpers creates a new dialog and calls its entry method, and none of them
	/// reads a result.
	/// </summary>
	private void OpenFirstDialog()
	{
		FirstDialog firstDialog = new FirstDialog();
		firstDialog.bfk();
	}

	private void OpenSecondDialog()
	{
		SecondDialog secondDialog = new SecondDialog();
		secondDialog.awn();
	}

	private void OpenThirdDialog()
	{
		ThirdDialog thirdDialog = new ThirdDialog();
		thirdDialog.bkm();
	}

	private void OpenFourthDialog()
	{
		FourthDialog fourthDialog = new FourthDialog();
		fourthDialog.bbd();
	}

	/// <summary>
	/// Passes false to RunAutoTasks, while the "all" handler below passes true. An exception from
	/// either path, including a failed int.Parse of the row key, is caught and reported with the
	/// form's text as the title.
	/// </summary>
	private void OnRunSyncClicked(object sO, EventArgs la)
	{
		try
		{
			RunAutoTasks(false);
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, ObjectToText(ex), GetControlText(this));
		}
	}

	private void OnRunSyncAllClicked(object sO, EventArgs la)
	{
		try
		{
			RunAutoTasks(true);
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, ObjectToText(ex), GetControlText(this));
		}
	}

	/// <summary>
	/// Only in the Task and LogTask views does this save anything. It parses column viewState.Level
	/// of the current row as an int and passes isEdit to SetAutoTaskEnable. In every view the fkw
	/// notification and SelectDepartmentNode("") still run afterwards, even when the save failed
	/// and was reported.
	/// </summary>
	private void RunAutoTasks(
		bool isEdit)
	{
		if (viewState.AppType == LogCategory.Task
			|| viewState.AppType == LogCategory.LogTask)
		{
			var lcUuid = int.Parse(GetGridTextByIndex
				(grid, GetCurrentRowIndex(grid), viewState.Level));

			// save
			var taskRepo = CreateAutoTaskRepo();
			ConnectBoSet(taskRepo, AppContext.pgm, "", "");
			if (!SetAutoTaskEnable(taskRepo, lcUuid, isEdit))
			{
				ErrorReporter.pfs(this, GetErrNumber(taskRepo), GetErrDescription(taskRepo),
					GetControlText(this));
			}
		}

		messageSender.fkw(CESEnum_IMesop.IMesopMF, "", "", "", "", "", "");
		SelectDepartmentNode("");
	}

	/// <summary>
	/// Adds one operate-type log entry with a default app number. The result of AddSysLog is not
	/// checked.
	/// </summary>
	private void WriteSysLog(string function, //operator 操作函数名
		string value)
	{
		// write log
		var logRepo = CreateSysLogRepo();
		ConnectSysLogRepo(logRepo, AppContext.pgm, "", "");
		AddSysLog(logRepo, CreateLogItem(function, value, default(CESEnum_AppNo), CESEnum_LogType.ltOperate, ""));
	}

	/// <summary>
	/// Returns true only when the caller may continue. It returns false if the temporary-safe
	/// record cannot be read, the prompt is cancelled, or the check fails, and it returns true
	/// without prompting when IsDelAppNeedPwd is false.
	/// </summary>
	private bool PromptTmpSafeSetup() // 临时授权密码
	{
		var tmpSafeRepo = CreateTmpSafeRepo();
		ConnectBoSet(tmpSafeRepo, AppContext.pgm, "", "");
		var safeTmp = GetTmpSafe(tmpSafeRepo);
		if (safeTmp == null)
		{
			ErrorReporter.pfs(this, GetErrNumber(tmpSafeRepo), GetErrDescription(tmpSafeRepo), "");
			return false;
		}

		if (!IsDelAppNeedPwd(safeTmp))
		{
			return true;
		}

		// The prompt text depends on whether a password is already stored: an empty stored value
		// asks for a new password, otherwise it asks for the current one.
		var pgTmpSafePassword =
			(IsNullOrEmptyText(GetDelPwd(safeTmp)))
				? ResourceText.pdq("TmpSafeNewPwd", "输入新密码")
				: ResourceText.pdq("TmpSafeOldPwd", "输入原密码");
		var message = "";
		var frmPassword = new InputDialog();
		if (frmPassword.exs(this, pgTmpSafePassword, ResourceText.pdq("SysManageTitle", "系统管理"), ref message,
			true, false)
			== DialogResult.OK)
		{
			// When no password is stored, the typed text is checked with CheckPassword against the
			// system settings repository, not against the safe record.
			if (IsNullOrEmptyText(GetDelPwd(safeTmp)))
			{
				var sysSettingRepo = CreateSysSettingRepo();
				ConnectSysSettingRepo(sysSettingRepo, AppContext.pgm, "", "");
				if (!CheckPassword(sysSettingRepo, message, false))
				{
					ShowMessageBox(ResourceText.pdq("TmpSafeSetPwdFailed", "修改临时授权密码失败,请先登录数据库"), "", MessageBoxButtons.OK);
					return false;
				}

				return true;
			}

			// 验证密码
			if (AreStringsNotEqual(HashSm3(message),
				GetDelPwd(safeTmp)))
			{
				ShowMessageBox(ResourceText.pdq("TmpSafePwdWrong", "密码错误"), "", MessageBoxButtons.OK);
				return false;
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Lists AI model parameter records as id, name, model name, and a default flag column that
	/// shows "是" only for the default model.
	/// </summary>
	private void LoadAiModelParams()
	{
		try
		{
			GetCurrentRowIndex(grid);
			ClearGridColumns(grid);
			AddGridColumn(grid, "模型名称",
				0, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(52743, "位置"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(87315, "ModelKey"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(87316, "URL"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);
			viewState.Level = 1;
			viewState.Sequence = 2;

			var modelParamRepo = CreateAiModelParamRepo();
			ConnectAiModelParamRepo(modelParamRepo, AppContext.pgm, "", "");
			var modelParams = GetAiModelParams(modelParamRepo, false);
			// A null list means the read failed: the error is reported and the method returns with
			// the new columns already in place.
			if (modelParams == null)
			{
				ErrorReporter.pfs(this, GetErrNumber(modelParamRepo), GetErrDescription(modelParamRepo), GetControlText(this));
				return;
			}

			foreach (ESAiModelParam modelParam in modelParams)
			{
				SetGridRowCount(grid, GetRowCount(grid) + 1);
				SetGridRow(grid, GetRowCount(grid) - 1, new object[]
				{
					GetAiModelParamId(modelParam),
					GetAiModelParamName(modelParam),
					GetModelName(modelParam),
					IsDefaultModel(modelParam)
						? "是"
						: ""
				});
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "加载大模型");
		}
	}

	/// <summary>
	/// Lists agent parameter records. GetBotId fills both column 0 and column 2, so the hidden key
	/// column and the link column show the same value.
	/// </summary>
	private void LoadAiCozeParams()
	{
		try
		{
			GetCurrentRowIndex(grid);
			ClearGridColumns(grid);
			AddGridColumn(grid, "N",
				0, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(52743, "位置"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(87314, "智能体Link"),
				250, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);
			viewState.Level = 1;
			viewState.Sequence = 2;

			var cozeParamRepo = CreateAiCozeParamRepo();
			ConnectAiCozeParamRepo(cozeParamRepo, AppContext.pgm, "", "");
			var cozeParams = GetAiCozeParams(cozeParamRepo);
			if (cozeParams == null)
			{
				ErrorReporter.pfs(this, GetErrNumber(cozeParamRepo), GetErrDescription(cozeParamRepo), GetControlText(this));
				return;
			}

			foreach (ESAiCozeParam cozeParam in cozeParams)
			{
				SetGridRowCount(grid, GetRowCount(grid) + 1);
				SetGridRow(grid, GetRowCount(grid) - 1, new object[]
				{
					GetBotId(cozeParam),
					GetAiCozeParamName(cozeParam),
					GetBotId(cozeParam)
				});
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "加载智能体");
		}
	}

	/// <summary>
	/// Reads the key from column viewState.Level of the current row and returns without doing
	/// anything when it is empty. A failed delete is reported, and the grid is not reloaded here.
	/// </summary>
	private void DeleteAiModelParam() // 修改大模型服务参数:删除某个ModelParam
	{
		var primaryKey = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level);
		if (IsNullOrEmptyText(primaryKey))
		{
			return;
		}

		var modelParamRepo = CreateAiModelParamRepo();
		ConnectAiModelParamRepo(modelParamRepo, AppContext.pgm, "", "");
		if (!DeleteAiModelParam(modelParamRepo, primaryKey))
		{
			ErrorReporter.pfs(this, GetErrNumber(modelParamRepo), GetErrDescription(modelParamRepo), GetControlText(this));
		}
	}

	private void DeleteAiCozeParam() // 修改智能体服务参数:删除某个CozeParam
	{
		var primaryKey = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level);
		if (IsNullOrEmptyText(primaryKey))
		{
			return;
		}

		var cozeParamRepo = CreateAiCozeParamRepo();
		ConnectAiCozeParamRepo(cozeParamRepo, AppContext.pgm, "", "");
		if (!DeleteAiCozeParam(cozeParamRepo, primaryKey))
		{
			ErrorReporter.pfs(this, GetErrNumber(cozeParamRepo), GetErrDescription(cozeParamRepo), GetControlText(this));
		}
	}

	/// <summary>
	/// Opens the edit dialog that matches the current view, passing the key from column
	/// viewState.Level. Other views are ignored.
	/// </summary>
	private void OnEditSelected2(object sO, EventArgs la)
	{
		var primaryKey = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level);
		switch (viewState.AppType)
		{
			case LogCategory.AiModelParam:
				// 大模型参数对话框
				EditAiModelParam(primaryKey);
				break;
			case LogCategory.AiCozeParam:
				// 智能体参数对话框
				EditAiCozeParam(primaryKey);
				break;
		}
	}

	//add or edit modelParam
	private void EditAiModelParam(string primaryKey = "" // 创建或修改指定的modelParam
	)
	{
		// An empty key is passed through to ShowEditor unchanged. The list is reloaded only when
		// the dialog returns OK, so a cancelled edit leaves the grid as it was.
		var frmAiModelParamDlg = new AiModelParamDialog();
		if (frmAiModelParamDlg.ShowEditor(primaryKey) == System.Windows.Forms.DialogResult.OK)
		{
			LoadAiModelParams();
		}
	}

	//add or edit cozeParam
	private void EditAiCozeParam(string uuid = "" // 创建或修改指定的cozeParam
	)
	{
		// The list is reloaded only when fsg returns OK.
		var frmAICozeParamDlg = new AiCozeParamDialog();
		if (frmAICozeParamDlg.fsg(uuid) == System.Windows.Forms.DialogResult.OK)
		{
			LoadAiCozeParams();
		}
	}

	/// <summary>
	/// In the model view, this makes the selected row the default model and then reloads the grid
	/// so the flag column updates. The reload runs even when the update returned early.
	/// </summary>
	private void OnEnableAiModel(object sO, EventArgs la)
	{
		var primaryKey = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level);
		switch (viewState.AppType)
		{
			case LogCategory.AiModelParam:
				ApplyAiModelToMatches(primaryKey);
				LoadAiModelParams();
				break;
		}
	}

	/// <summary>
	/// Collects the chosen record with its default flag set to true, plus every other record
	/// currently marked default with the flag cleared. For example, with A as the default and B
	/// chosen, the list becomes [A false, B true], and C is untouched.
	/// </summary>
	private void ApplyAiModelToMatches(string primaryKey) // 默认指定大模型服务
	{
		if (IsNullOrEmptyText(primaryKey))
		{
			return;
		}

		//load modelParams from db
		var modelParamRepo = CreateAiModelParamRepo();
		ConnectAiModelParamRepo(modelParamRepo, AppContext.pgm, "", "");
		var modelParams = GetAiModelParams(modelParamRepo, false);
		if (modelParams == null)
		{
			ErrorReporter.pfs(this, GetErrNumber(modelParamRepo), GetErrDescription(modelParamRepo), GetControlText(this));
			return;
		}

		var modelParamsList = new List<ESAiModelParam>();
		foreach (ESAiModelParam modelParam in modelParams)
		{
			if (AreStringsEqual(GetAiModelParamId(modelParam), primaryKey))
			{
				SetAiModelDefault(modelParam, true);
				modelParamsList.Add(modelParam);
			}
			else if (IsDefaultModel(modelParam))
			{
				SetAiModelDefault(modelParam, false);
				modelParamsList.Add(modelParam);
			}
		}

		// The predicate is created once and cached in the paramMatchPredicate field, then reused
		// on later calls.
		if (paramMatchPredicate == null)
		{
			paramMatchPredicate = new Predicate<ESAiModelParam>(CheckAiModelParam);
		}

		// Nothing is saved unless at least one collected record passes CheckAiModelParam. Saving
		// stops at the first failure, so records saved earlier in the loop keep their new flag.
		if (modelParamsList.Exists(paramMatchPredicate))
		{
			foreach (ESAiModelParam modelParam in modelParamsList)
			{
				if (!SaveAiModelParam(modelParamRepo, modelParam))
				{
					ErrorReporter.pfs(this, GetErrNumber(modelParamRepo), GetErrDescription(modelParamRepo), GetControlText(this));
					return;
				}
			}
		}
	}

	/// <summary>
	/// Always shows exactly two rows, numbered 1 and 2. Each row pairs a time label with a path
	/// made by appending a fixed suffix to the application base directory.
	/// </summary>
	private void LoadAiRoutingRows()
	{
		try
		{
			GetCurrentRowIndex(grid);
			ClearGridColumns(grid);
			AddGridColumn(grid, "N",
				0, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(48970, "时间"),
				200, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);

			AddGridColumn(grid, ResourceText.pdq(72113, "IP"),
				400, MyGrid.CESEnum_GridColEditStyle.ctTextBox,
				MyGrid.CESEnum_GridColDataType.ctAsString,
				DataGridViewContentAlignment.MiddleCenter, -1,
				DataGridViewColumnSortMode.Automatic,
				false, true, false,
				"", DataGridViewImageCellLayout.Normal,
				false, 0);
			viewState.Level = 1;
			viewState.Sequence = 2;

			// Row indexes are set directly after the count is fixed at 2, rather than with the
			// append pattern used by the other loaders.
			SetGridRowCount(grid, 2);
			SetGridRow(grid, 0, new object[]
			{
				1,
				ResourceText.pdq(41143, "时间1"),
				ConcatTexts(GetBaseDirectory(GetAppDomain()), "D40")
			});

			SetGridRow(grid, 1, new object[]
			{
				2,
				ResourceText.pdq(41143, "时间2"),
				ConcatTexts(GetBaseDirectory(GetAppDomain()), "D41")
			});
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "加载审计");
		}
	}

	/// <summary>
	/// Only in the AiLog view, this takes the path in column viewState.Level + 2 of the current
	/// row. If that file does not exist, an empty file is created and its stream closed before
	/// StartProcess opens the path.
	/// </summary>
	private void OnOpenAiLogDetail(object sO, EventArgs la)
	{
		string logMsg;
		switch (viewState.AppType)
		{
			case LogCategory.AiLog:
				logMsg = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level + 2);
				if (!FileExists(logMsg))
				{
					CloseStream(CreateFile(logMsg));
				}
				StartProcess(logMsg);
				break;
		}
	}

	/// <summary>
	/// Does the same as OnOpenAiLogDetail, step for step.
	/// </summary>
	private void OnOpenAiLogDetailCopy(object sO, EventArgs la)
	{
		string logMsg;
		switch (viewState.AppType)
		{
			case LogCategory.AiLog:
				logMsg = GetGridText(grid, GetCurrentRowIndex(grid), viewState.Level + 2);
				if (!FileExists(logMsg))
				{
					CloseStream(CreateFile(logMsg));
				}
				StartProcess(logMsg);
				break;
		}
	}

	/// <summary>
	/// Maps the service number text in column 1 of the current row to a path under the application
	/// base directory. A key that matches none of the six services leaves the path empty, and the
	/// method returns before any file or process work.
	/// </summary>
	private void OnOpenServiceFromGrid(object sO, EventArgs la)
	{
		var logMsg = "";
		var key = GetGridTextByIndex(grid, GetCurrentRowIndex(grid), 1);
		if (AreStringsEqual(key, ObjectToText(ServiceNo.sysService)))
		{
			logMsg = CombinePath(GetBaseDirectory(GetAppDomain()), "系统服务器");
		}
		else if (AreStringsEqual(key, ObjectToText(ServiceNo.smsService)))
		{
			logMsg = CombinePath(GetBaseDirectory(GetAppDomain()), "短消息服务器");
		}
		else if (AreStringsEqual(key, ObjectToText(ServiceNo.NFSService)))
		{
			logMsg = CombinePath(GetBaseDirectory(GetAppDomain()), "文件服务器");
		}
		else if (AreStringsEqual(key, ObjectToText(ServiceNo.promptService)))
		{
			logMsg = CombinePath(GetBaseDirectory(GetAppDomain()), "工作流服务器");
		}
		else if (AreStringsEqual(key, ObjectToText(ServiceNo.ShareDocService)))
		{
			logMsg = CombinePath(GetBaseDirectory(GetAppDomain()), "工作流服务器");
		}
		else if (AreStringsEqual(key, ObjectToText(ServiceNo.AiService)))
		{
			// The AiService key builds its path from four parts, unlike the two-part paths above.
			logMsg = CombineFourPaths(GetBaseDirectory(GetAppDomain()), "工作流服务器", "选择服务器", "选择服务器...");
		}

		if (IsNullOrEmptyText(logMsg))
		{
			return;
		}

		// Shows the busy cursor around the optional file creation and the process start, and
		// clears it with BusyCursor.pbp afterwards.
		BusyCursor.pbn("", true);
		if (!FileExists(logMsg))
		{
			CloseStream(CreateFile(logMsg));
		}
		StartProcess(logMsg);
		BusyCursor.pbp();
	}

	private void OnRefreshClicked(object sO, EventArgs la)
	{
		LoadSessions();
	}

	/// <summary>
	/// Passes the text in column 3 of the current row, a fixed index not tied to viewState.Level,
	/// to the detail dialog together with this form.
	/// </summary>
	private void OnShowDetails(object sO, EventArgs la)
	{
		var serviceKey = GetGridTextByIndex(grid, GetCurrentRowIndex(grid), 3);
		var serviceDialog = new ServiceDetailDialog();
		serviceDialog.hyz(this, serviceKey);
	}

	/// <summary>
	/// Releases the designer components when disposing is true and components exists, then lets the
	/// base form release its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) DisposeObject(components);

		base.Dispose(disposing);
	}
}
