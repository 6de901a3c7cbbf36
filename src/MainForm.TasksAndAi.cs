/*
 * Fills the shared dataGrid for several admin categories (safety indicators, AI model parameters,
 * Coze parameters and log files) and handles the toolbar actions on the selected row: enabling or
 * disabling tasks, editing, deleting or defaulting AI parameters, and opening log or service
 * files. Each loader sets state.Page to 1, and the handlers later pass state.Page as the column
 * index when they read the selected row's key, so a loader must have run before its handlers.
 * Every data access creates a fresh repository, connects it with AppState.ConnectionState, and
 * reports a failed call through the repository's GetErrNumber and GetErrDescription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ocx11;

/// <summary>
/// 入口管理
/// </summary>
internal partial class MainForm : BaseForm
{
    /// <summary>
    /// 初始化安全指标表格数据
    /// </summary>
    private void FillSafeSettingsGrid()
    {
        // Column setup and row filling share one try block, so any exception ends the fill
        // part-way and is shown with error code -1.
        try
        {
            GetCurrentRowIndex(dataGrid);

            // 列内容初始化
            ClearGridColumns(dataGrid);
            // The first column has width 0, so it carries the row's SafeCheck identifier and the
            // user does not see it; the second, 250 wide, holds the readable text.
            AddGridColumn(dataGrid, Module.fz<string>(300841761u), 0,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(52743, Module.fw<string>(2367385115u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            // Handlers read the row key from column state.Page, which is column 1 here, the hidden
            // identifier column.
            state.Page = 1;
            state.Size = 2;

            // The first row is added by setting the count to 1; each later row raises the count by
            // one and writes to index count - 1, giving rows 0 to 3 in the order safePwd, safeAcl,
            // safeTmp, safeIp.
            SetRowCount(dataGrid, 1);
            // The description is three pieces joined by ConcatThreeStrings: a translated prefix, a
            // fixed middle part and a translated suffix.
            SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
            {
                SafeCheck.safePwd,
                ConcatThreeStrings(LocalizationHelper.TranslateKey(70609, Module.fy<string>(2434303218u)), Module.fx<string>(1536151112u), LocalizationHelper.TranslateKey(52201, Module.fw<string>(3588107868u)))
            });

            SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
            SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
            {
                SafeCheck.safeAcl,
                ConcatThreeStrings(LocalizationHelper.TranslateKey(70609, Module.fy<string>(2434303218u)), Module.fv<string>(1660551749u), LocalizationHelper.TranslateKey(50127, Module.fz<string>(3415671695u)))
            });

            SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
            SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
            {
                SafeCheck.safeTmp,
                ConcatThreeStrings(LocalizationHelper.TranslateKey(70609, Module.fw<string>(12354309u)), Module.fv<string>(1660551749u), LocalizationHelper.TranslateKey(50128, Module.fy<string>(164398541u)))
            });

            // Unlike the three rows above, the safeIp description is a single translated string
            // with no joined parts.
            SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
            SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
            {
                SafeCheck.safeIp,
                LocalizationHelper.TranslateKey(52898, Module.fx<string>(3339481450u))
            });
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), Module.fv<string>(3476474827u));
        }
    }

    /// <summary>
    /// Each of these four openers creates a new dialog instance on every call and discards whatever
    /// the show method returns, so no grid is reloaded afterwards.
    /// </summary>
    private void OpenAutoTaskWindow()
    {
        new LoginRuleDialog().ShowAndGetResult();
    }

    private void OpenLogWindow()
    {
        new AclRuleEditForm().ShowEditDialog();
    }

    private void OpenSafeWindow()
    {
        new PasswordSettingsDialog().ShowPasswordDialog();
    }

    private void OpenScheduleWindow()
    {
        new ServerSettingsForm().ShowSettingsDialog();
    }

    /// <summary>
    /// 停用任务
    /// </summary>
    private void OnRunClick2(object sender, EventArgs e)
    {
        // Passes false to RunTask to disable the selected task; any exception, including a failed
        // parse of the row key, is caught here and shown with the form's caption.
        try
        {
            RunTask(false);
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ObjectToString(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// 启用任务
    /// </summary>
    private void OnRunNowClick(object sender, EventArgs e)
    {
        // Same as the disable handler but passes true, enabling the selected task.
        try
        {
            RunTask(true);
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ObjectToString(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// 设置任务启用状态
    /// </summary>
    /// <param name="enable">启用或停用</param>
    private void RunTask(bool enable)
    {
        // The selected task is changed only under the Task or LogTask categories; in any other
        // category nothing is changed, but the refresh below still runs.
        if (state.Category == NodeCategory.Task || state.Category == NodeCategory.LogTask)
        {
            // The key cell must hold an integer: for example, text "17" gives taskKeyID 17, while
            // empty or non-numeric text makes int.Parse throw, and the calling click handler
            // catches that.
            int taskKeyID = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
            ESAutoTaskRepo esAutoTaskRepo = CreateAutoTaskRepo();
            ConnectBoSet(esAutoTaskRepo, AppState.ConnectionState, "", "");
            // A false result leaves the task unchanged and shows the repository's error number and
            // description.
            if (!SetAutoTaskEnable(esAutoTaskRepo, taskKeyID, enable))
            {
                MessageHelper.OpenErrorDialog(this, GetErrNumber(esAutoTaskRepo), GetErrDescription(esAutoTaskRepo), GetControlText(this));
            }
        }

        // A refresh message with empty arguments is queued, and then RefreshSelection reloads the
        // current selection so the grid shows the new enabled state.
        messageSink.QueueMessage(CESEnum_IMesop.mesopRefresh, "", "", "", "", "", "");
        RefreshSelection("");
    }

    /// <summary>
    /// Each call creates and connects its own system-log repository and adds one entry of type
    /// ltOperate under the anSysAdmin application number.
    /// </summary>
    private void WriteLog(string source, string detail)
    {
        ESSysLogRepo esSysLogRepo = CreateSysLogRepo();
        ConnectSysLogRepo(esSysLogRepo, AppState.ConnectionState, "", "");
        AddSysLog(esSysLogRepo, CreateLogItem(source, detail, CESEnum_AppNo.anSysAdmin, CESEnum_LogType.ltOperate, ""));
    }

    /// <summary>
    /// Returns true only when access is allowed: the delete-password flag is off, or the user
    /// confirms the prompt with a matching password. A failed settings load, a cancelled prompt or
    /// a wrong password returns false.
    /// </summary>
    private bool CheckTmpSafeAccess()
    {
        ESTmpSafeRepo eSTmpSafeRepo = CreateTmpSafeRepo();
        ConnectBoSet(eSTmpSafeRepo, AppState.ConnectionState, "", "");
        ESTmpSafe tmpSafe = GetTmpSafe(eSTmpSafeRepo);
        // A null settings object means the load failed, so the repository error is shown and
        // access is refused.
        if (tmpSafe == null)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(eSTmpSafeRepo), GetErrDescription(eSTmpSafeRepo), "");
            return false;
        }
        // If the settings do not require a password, access is granted without any prompt.
        if (!GetTmpSafeDelAppNeedPwd(tmpSafe))
        {
            return true;
        }
        // The prompt text differs depending on whether the settings hold their own delete
        // password; an empty stored value means the system password is checked instead.
        string promptText = IsNullOrEmptyText(GetTmpSafeDelPwd(tmpSafe))
            ? LocalizationHelper.TranslateKey(Module.fz<string>(30604281u), Module.fz<string>(4004979174u))
            : LocalizationHelper.TranslateKey(Module.fz<string>(1864587007u), Module.fx<string>(3082162521u));
        string enteredPassword = "";
        PromptDialog promptDialog = new PromptDialog();
        // The entered text comes back through the ref argument, and only an OK result goes on to
        // the checks.
        if (promptDialog.ShowPrompt(this, promptText, LocalizationHelper.TranslateKey(Module.fv<string>(3347656951u), Module.fv<string>(3358391774u)), ref enteredPassword, true, false) == DialogResult.OK)
        {
            if (IsNullOrEmptyText(GetTmpSafeDelPwd(tmpSafe)))
            {
                // With no dedicated delete password stored, the input is checked against the
                // system settings password through CheckPassword.
                ESSysSettingRepo eSSysSettingRepo = CreateSysSettingRepo();
                ConnectSysSettings(eSSysSettingRepo, AppState.ConnectionState, "", "");
                if (!CheckPassword(eSSysSettingRepo, enteredPassword, false))
                {
                    ShowMessageWithButtons(LocalizationHelper.TranslateKey(Module.fz<string>(1723137988u), Module.fw<string>(2149764710u)), "", MessageBoxButtons.OK);
                    return false;
                }
                return true;
            }
            // The stored delete password is compared with the SM3 hash of the input, so the
            // setting holds a hash and not the plain text.
            if (IsStringDifferent(ComputeSm3Hash(enteredPassword), GetTmpSafeDelPwd(tmpSafe)))
            {
                ShowMessageWithButtons(LocalizationHelper.TranslateKey(Module.fz<string>(1723137988u), Module.fy<string>(1958093043u)), "", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        // Reached when the prompt is cancelled or closed without OK.
        return false;
    }

    /// <summary>
    /// 初始化 AI模型参数表格数据
    /// </summary>
    private void LoadAiModelParams()
    {
        try
        {
            GetCurrentRowIndex(dataGrid);

            // 列内容初始化
            ClearGridColumns(dataGrid);
            // Four columns are built: a hidden identifier column, the parameter name, the model
            // name and a default marker.
            AddGridColumn(dataGrid, Module.fv<string>(1974983735u), 0,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(52743, Module.fv<string>(631054668u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(87315, Module.fx<string>(894960737u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(87316, Module.fz<string>(486268778u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            state.Page = 1;
            state.Size = 2;

            ESAiModelParamRepo esAiModelParamRepo = CreateAiModelParamRepo();
            ConnectAiModelParamRepo(esAiModelParamRepo, AppState.ConnectionState, "", "");
            // A null result signals a load failure; an empty collection simply adds no rows.
            ESAiModelParams esAiModelParams = GetAiModelParamList(esAiModelParamRepo, false);

            // On failure the method returns after the columns are built but before any rows are
            // added.
            if (esAiModelParams == null)
            {
                MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiModelParamRepo), GetErrDescription(esAiModelParamRepo), GetControlText(this));
                return;
            }

            // Each parameter is appended as a new last row, in the order the collection returns
            // them.
            foreach (ESAiModelParam esAiModelParam in esAiModelParams)
            {
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                // The fourth cell holds a fixed marker string for the default parameter and an
                // empty string for every other row.
                SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
                {
                    GetAiModelParamId(esAiModelParam),
                    GetAiModelParamName(esAiModelParam),
                    GetAiModelParamModelName(esAiModelParam),
                    GetAiModelParamIsDefault(esAiModelParam) ? Module.fy<string>(3566782032u) : ""
                });
            }
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), Module.fy<string>(1660059939u));
        }
    }

    /// <summary>
    /// 初始化 AI COZE参数表格数据
    /// </summary>
    private void LoadAiCozeParams()
    {
        try
        {
            GetCurrentRowIndex(dataGrid);

            // 列内容初始化
            ClearGridColumns(dataGrid);
            // Three columns are built: a hidden key column, the name, and a visible bot-id column.
            AddGridColumn(dataGrid, Module.fv<string>(1974983735u), 0,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(52743, Module.fw<string>(2367385115u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(87314, Module.fw<string>(1712749988u)), 250,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            state.Page = 1;
            state.Size = 2;

            ESAiCozeParamRepo esAiCozeParamRepo = CreateAiCozeParamRepo();
            ConnectAiCozeParamRepo(esAiCozeParamRepo, AppState.ConnectionState, "", "");
            ESAiCozeParams esAiCozeParams = GetAiCozeParamList(esAiCozeParamRepo);

            if (esAiCozeParams == null)
            {
                MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiCozeParamRepo), GetErrDescription(esAiCozeParamRepo), GetControlText(this));
                return;
            }

            foreach (ESAiCozeParam esAiCozeParam in esAiCozeParams)
            {
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                // GetAiCozeParamBotId fills both the hidden key column and the third column, so
                // the key that the edit and delete handlers read is the bot id.
                SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
                {
                    GetAiCozeParamBotId(esAiCozeParam),
                    GetAiCozeParamName(esAiCozeParam),
                    GetAiCozeParamBotId(esAiCozeParam)
                });
            }
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), Module.fz<string>(1351048859u));
        }
    }

    /// <summary>
    /// 删除 AI模型参数
    /// </summary>
    private void RemoveAiModelParam()
    {
        // An empty key, for example when no row is selected, returns without touching the
        // repository.
        string key = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page);
        if (IsNullOrEmptyText(key)) return;

        ESAiModelParamRepo esAiModelParamRepo = CreateAiModelParamRepo();
        ConnectAiModelParamRepo(esAiModelParamRepo, AppState.ConnectionState, "", "");
        // This method does not reload the grid after the delete, whether it succeeds or fails.
        if (!DeleteAiModelParam(esAiModelParamRepo, key))
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiModelParamRepo), GetErrDescription(esAiModelParamRepo), GetControlText(this));
        }
    }

    /// <summary>
    /// 删除 AI COZE参数
    /// </summary>
    private void RemoveAiCozeParam()
    {
        // Same flow as RemoveAiModelParam, using the Coze repository and the bot id as the key.
        string key = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page);
        if (IsNullOrEmptyText(key)) return;

        ESAiCozeParamRepo esAiCozeParamRepo = CreateAiCozeParamRepo();
        ConnectAiCozeParamRepo(esAiCozeParamRepo, AppState.ConnectionState, "", "");
        if (!DeleteAiCozeParam(esAiCozeParamRepo, key))
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiCozeParamRepo), GetErrDescription(esAiCozeParamRepo), GetControlText(this));
        }
    }

    /// <summary>
    /// 编辑 设置
    /// </summary>
    private void OnEditClick3(object sender, EventArgs e)
    {
        // The key is read before the category check; for any category other than the two AI ones
        // it goes unused and the method returns.
        string key = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page);

        switch (state.Category)
        {
            case NodeCategory.AiModelParam:
                EditAiModelParam(key);
                break;
            case NodeCategory.AiCozeParam:
                EditAiCozeParam(key);
                break;
            default: return;
        }
    }

    /// <summary>
    /// 编辑 AI模型参数
    /// </summary>
    private void EditAiModelParam(string key = "")
    {
        // An empty key is passed through as is to ShowFor; the grid is reloaded only when the
        // dialog closes with OK.
        ModelParamForm modelParamForm = new ModelParamForm();
        if (modelParamForm.ShowFor(key) == DialogResult.OK)
        {
            LoadAiModelParams();
        }
    }

    /// <summary>
    /// 编辑 AI COZE参数
    /// </summary>
    private void EditAiCozeParam(string key = "")
    {
        // Same pattern as EditAiModelParam, reloading the Coze grid only when the result is OK.
        CozeParamDialog cozeParamDialog = new CozeParamDialog();
        if (cozeParamDialog.ShowEditor(key) == DialogResult.OK)
        {
            LoadAiCozeParams();
        }
    }

    #region 设置默认项
    /// <summary>
    /// AI模型参数 设置默认项后 刷新数据
    /// </summary>
    private void OnRefreshModelClick(object sender, EventArgs e)
    {
        // The key is read before the category check; outside AiModelParam nothing changes and no
        // reload happens.
        string key = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page);
        if (state.Category != NodeCategory.AiModelParam) return;

        // The grid is reloaded whether or not the default change was saved, so it shows what the
        // repository now holds.
        ApplyDefaultModelParam(key);
        LoadAiModelParams();
    }

    /// <summary>
    /// AI模型参数 设置默认项，其余默认项取消
    /// </summary>
    private void ApplyDefaultModelParam(string key)
    {
        // Marks the parameter whose id matches key as the default and clears the flag on any other
        // default, saving only the objects it changed.
        if (IsNullOrEmptyText(key)) return;

        ESAiModelParamRepo esAiModelParamRepo = CreateAiModelParamRepo();
        ConnectAiModelParamRepo(esAiModelParamRepo, AppState.ConnectionState, "", "");
        ESAiModelParams esAiModelParams = GetAiModelParamList(esAiModelParamRepo, false);
        if (esAiModelParams == null)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiModelParamRepo), GetErrDescription(esAiModelParamRepo), GetControlText(this));
            return;
        }

        // changed collects only the items whose flag was set here. Example: A is the default, B
        // and C are not, and key is B; A is cleared, B is set, so changed = [A, B] and C is left
        // alone.
        List<ESAiModelParam> changed = new List<ESAiModelParam>();
        foreach (ESAiModelParam esAiModelParam in esAiModelParams)
        {
            // The matching item is added even if it is already the default, so it is saved again.
            // If no id matches, only the old default is cleared.
            if (IsStringEqual(GetAiModelParamId(esAiModelParam), key))
            {
                SetAiModelParamIsDefault(esAiModelParam, true);
                changed.Add(esAiModelParam);
            }
            else if (GetAiModelParamIsDefault(esAiModelParam))
            {
                SetAiModelParamIsDefault(esAiModelParam, false);
                changed.Add(esAiModelParam);
            }
        }

        // Nothing is saved unless at least one changed item passes ValidateAiModel; when one does,
        // every changed item is saved, including those that did not pass.
        if (changed.Exists(ValidateAiModel))
        {
            foreach (ESAiModelParam esAiModelParam in changed)
            {
                // Saving stops at the first failure; items saved before it stay saved, so for a
                // moment there may be no default, or two.
                if (!SaveAiModelParam(esAiModelParamRepo, esAiModelParam))
                {
                    MessageHelper.OpenErrorDialog(this, GetErrNumber(esAiModelParamRepo), GetErrDescription(esAiModelParamRepo), GetControlText(this));
                    return;
                }
            }
        }
    }
    #endregion 设置默认项

    /// <summary>
    /// 初始化日志表格数据
    /// </summary>
    private void LoadLogGrid()
    {
        try
        {
            GetCurrentRowIndex(dataGrid);

            // 列内容初始化
            ClearGridColumns(dataGrid);
            // Three columns: a hidden numeric column, a translated log name, and a 400-wide path
            // column.
            AddGridColumn(dataGrid, Module.fy<string>(609183597u), 0,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(Module.fx<string>(3772218687u), Module.fy<string>(3062177752u)), 200,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(Module.fy<string>(1434736529u), Module.fv<string>(3486517586u)), 400,
                MyGrid.CESEnum_GridColEditStyle.gceNone, MyGrid.CESEnum_GridColDataType.gcdString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            state.Page = 1;
            state.Size = 2;

            // The grid always has exactly two fixed rows, numbered 1 and 2 in the hidden column,
            // and is not read from any repository.
            SetRowCount(dataGrid, 2);
            SetGridRow(dataGrid, 0, new object[]
            {
                1,
                LocalizationHelper.TranslateKey(Module.fy<string>(916492686u), Module.fw<string>(1277509178u)),
                ConcatStrings(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fx<string>(1179351055u))
            });
            SetGridRow(dataGrid, 1, new object[]
            {
                2,
                LocalizationHelper.TranslateKey(Module.fx<string>(146387928u), Module.fw<string>(1321033259u)),
                ConcatStrings(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fw<string>(1509637610u))
            });
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), Module.fw<string>(1466113529u));
        }
    }

    /// <summary>
    /// 日志 打开
    /// </summary>
    private void OnAiLogOpenClick(object sender, EventArgs e)
    {
        if (state.Category != NodeCategory.AiLog) return;

        // With state.Page at 1 this reads column 3, under the same indexing in which column 1
        // holds the key, so it picks the path column that LoadLogGrid fills.
        string logPath = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page + 2);
        // A missing log file is first created empty and its stream closed at once, so StartProcess
        // always receives a path that exists.
        if (!FileExists(logPath))
        {
            CloseStream(CreateFile(logPath));
        }
        StartProcess(logPath);
    }

    /// <summary>
    /// 日志 查看
    /// </summary>
    private void OnAiLogViewClick(object sender, EventArgs e)
    {
        if (state.Category != NodeCategory.AiLog) return;

        // Same steps as OnAiLogOpenClick: read the path, create the file if it is missing, then
        // start it.
        string logPath = ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page + 2);
        if (!FileExists(logPath))
        {
            CloseStream(CreateFile(logPath));
        }
        StartProcess(logPath);
    }

    /// <summary>
    /// 打开服务配置
    /// </summary>
    private void OnOpenServiceClick(object sender, EventArgs e)
    {
        string path = "";
        // Column 1 holds the service number; it is compared as text with each ServiceNo value
        // converted by ObjectToString.
        string serviceType = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), 1);
        if (IsStringEqual(serviceType, ObjectToString(ServiceNo.sysService)))
        {
            path = CombinePath(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fz<string>(672169688u));
        }
        else if (IsStringEqual(serviceType, ObjectToString(ServiceNo.smsService)))
        {
            path = CombinePath(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fw<string>(2699295824u));
        }
        else if (IsStringEqual(serviceType, ObjectToString(ServiceNo.NFSService)))
        {
            path = CombinePath(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fw<string>(2771835959u));
        }
        else if (IsStringEqual(serviceType, ObjectToString(ServiceNo.promptService)))
        {
            path = CombinePath(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fy<string>(2741612307u));
        }
        else if (IsStringEqual(serviceType, ObjectToString(ServiceNo.ShareDocService)))
        {
            path = CombinePath(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fy<string>(2809209330u));
        }
        else if (IsStringEqual(serviceType, ObjectToString(ServiceNo.AiService)))
        {
            // The AI service file sits in a nested location, so its path is built from four parts
            // instead of two.
            path = CombinePathOfFour(GetAppBaseDirectory(GetCurrentAppDomain()), Module.fx<string>(4195728284u), Module.fz<string>(3826216391u), Module.fz<string>(3364174969u));
        }

        // An unrecognised service number leaves path empty and returns before the progress
        // indicator is shown.
        if (IsNullOrEmptyText(path)) return;

        // The progress indicator is closed after StartProcess returns, or before a failure to
        // create or open the file is shown.
        WorkerThreadHost.ShowProgress("", true);
        try
        {
            // As with the log files, a missing configuration file is created empty before it is
            // opened.
            if (!FileExists(path))
            {
                CloseStream(CreateFile(path));
            }
            StartProcess(path);
        }
        catch (Exception ex)
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    private void OnRefreshClick2(object sender, EventArgs e)
    {
        // Reloads the session grid through LoadSessionGrid, whatever category is selected.
        LoadSessionGrid();
    }

    /// <summary>
    /// 详情
    /// </summary>
    private void OnDetailClick2(object sender, EventArgs e)
    {
        // Column 3 of the selected row is passed unchanged as the detail text of a new
        // DatabaseCheckForm.
        string detail = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), 3);
        DatabaseCheckForm databaseCheckForm = new DatabaseCheckForm();
        databaseCheckForm.ShowAsDialog(this, detail);
    }

    protected override void Dispose(bool disposing)
    {
        // Owned components are disposed only on an explicit dispose and only if the container
        // exists; base.Dispose always runs afterwards.
        if (disposing && components != null)
        {
            DisposeObject(components);
        }
        base.Dispose(disposing);
    }
}
