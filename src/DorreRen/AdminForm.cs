/*
 * Administration form logic that manages a department tree, exports departments and users to
 * spreadsheet files, fills a grid of safety categories, switches automatic tasks on or off and
 * checks a temporary safety password. Click handlers ask for input such as a save path, a
 * confirmation or a dialog result, then call a worker method that reads through a repository
 * initialised with the general read connection. Department changes end by reloading the tree and
 * reselecting the node whose tag was read before the change. The shared `state` object carries the
 * grid's id and name column indexes, the current category and the search key between these
 * methods. Errors are shown through ErrorReporter, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ESCore3;
using Ocx11;
using ClESNfs;
using CLDBCommon;

namespace DorreRen
{
    internal partial class AdminForm : BaseForm
    {
        private void OpenDepartmentSettings(object sender, EventArgs e)
        {
            // The privilege check runs before anything else, so a user without the department
            // privilege sees only the localized refusal prompt and no dialog opens.
            if (!CheckMyPrivilege(AppContext.DeptManagePrivilege))
            {
                ErrorReporter.Prompt(Localizer.GetString("51340", ""), false, "");
                return;
            }
            TreeNode nd = GetSelectedNode(DeptTree);
            int tyID = 0;
            string nm = "";
            // ParseTag fills both ref variables from the selected node's tag. Only the node itself
            // is used later, to restore the selection.
            NodeCodec.ParseTag(GetNodeTag(nd), ref tyID, ref nm);
            DepartmentDialog dlg = new DepartmentDialog();
            if (dlg.Open(this) == DialogResult.OK)
            {
                LoadDeptTree();
                // The tag is read from the node captured before LoadDeptTree rebuilt the tree, so
                // the refresh can target the same department even if the node objects were
                // replaced.
                RefreshTreeNode(GetNodeTag(nd));
            }
        }

        /// <summary>
        /// Builds a four-column DataTable from every department and hands it to the reporting tool,
        /// which writes it to the path `f` chosen by ExportDepartmentsClick.
        /// </summary>
        private void ExportDepartments(string f)
        {
            ESDeptRepo m_Repo = GetIntanceOfESDeptRepo();
            InitRepository(m_Repo, AppContext.DbReadGeneral, "", "");
            // Passing -1 and an empty filter requests the full department list, which the loop
            // below filters.
            ESDepts all = m_Repo.GetDepartments(-1, "");

            DataTable dt = new DataTable();

            InitDataTable(dt, ReplaceText(Localizer.GetString(51814, ""), "", ""));
            AddColToDataTable(dt.Columns, ReplaceText(Localizer.GetString(51102, ""), "", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, ReplaceText(Localizer.GetString(51103, ""), "", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString(51213, ""), Type.GetType("System.Int32"));
            AddColToDataTable(dt.Columns, Localizer.GetString(80438, ""), Type.GetType("System.DateTime"));

            // Departments whose Gpxh is exactly "001001" or "001002" are skipped. Every other
            // department becomes one row, in the order the repository returned them.
            foreach (ESDept i in all)
            {
                if (i.Gpxh != "001001")
                {
                    if (i.Gpxh != "001002")
                    {
                        DataRow drr = dt.NewRow();

                        SetRowVal(drr, 0, i.Gpxh);
                        SetRowVal(drr, 1, i.Mc);
                        // When Jc equals the literal in the comparison, an empty cell is written
                        // instead of that text.
                        SetRowVal(drr, 2, i.Jc == "禁用" ? "" : i.Jc);
                        SetRowVal(drr, 3, i.Sfjy);

                        dt.Rows.Add(drr);
                    }
                }
            }

            // Only the spreadsheet write is wrapped. If it throws, the exception text is shown and
            // the success tip is not displayed.
            try
            {
                ExcelOperator oper = GetReportingTool();
                oper.SetDatas(dt, f);
                MsgTip(Localizer.GetString("50224", ""));
            }
            catch (Exception er)
            {
                ErrorReporter.Show(this, -1, CATCHER_TO_STRING(er), "");
            }
        }

        private void ExportDepartmentsClick(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            SetDlgFilter(sf, Localizer.GetString("50460", ""));
            SetDlgFilterIndex(sf, 0);

            // Cancelling the dialog or getting back an empty path both end the handler without
            // exporting anything.
            if (sf.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            string file = GetDlgFilePath(sf);
            if (string.IsNullOrEmpty(file))
            {
                return;
            }
            ExportDepartments(file);
        }

        /// <summary>
        /// Exports all users as 21 columns, indexes 0 to 20. Each SetRowVal index below must match
        /// the order in which the columns are added here.
        /// </summary>
        private void ExportUsers(string f)
        {
            DataTable dt = new DataTable();

            InitDataTable(dt, Localizer.GetString("51150", ""));
            AddColToDataTable(dt.Columns, Localizer.GetString("50946", ""), Type.GetType("System.Int32"));
            AddColToDataTable(dt.Columns, Localizer.GetString("50921", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("50173", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("50204", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51510", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51139", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51145", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51143", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51144", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51140", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51141", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51511", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString(80438, ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51037", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51035", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51512", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51513", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51514", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51515", ""), Type.GetType("System.String"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51125", ""), Type.GetType("System.Int32"));
            AddColToDataTable(dt.Columns, Localizer.GetString("51127", ""), Type.GetType("System.Int32"));

            ESUserRepo m_Repo = GetIntanceOfESUserRepo();
            InitRepository(m_Repo, AppContext.DbReadGeneral, "", "");
            // This argument set fetches users without a department filter, unlike the call in
            // DeleteDepartmentClick, which passes a department id.
            ESUsers all = m_Repo.GetManyUser("", 0, -1, "", false, "", false, 0, false, true);

            foreach (ESUser i in all)
            {
                DataRow drr = dt.NewRow();

                SetRowVal(drr, 0, i.Yhid);
                SetRowVal(drr, 1, i.Yhbh);
                SetRowVal(drr, 2, i.Xm);
                SetRowVal(drr, 3, i.Szdwmc);
                SetRowVal(drr, 4, i.Zwmc);
                // Columns 5, 9, 10 and 11 always receive empty strings, so those headings appear
                // in the file with no data.
                SetRowVal(drr, 5, "");
                SetRowVal(drr, 6, i.Gwzz);
                SetRowVal(drr, 7, i.Cddm);
                SetRowVal(drr, 8, i.Zhdm);
                SetRowVal(drr, 9, "");
                SetRowVal(drr, 10, "");
                SetRowVal(drr, 11, "");
                SetRowVal(drr, 12, i.Sfzh);
                SetRowVal(drr, 13, i.Zzmmxx);
                // Flag columns hold localized text or an empty string. Column 14 is filled when
                // Sfqy is false, the reverse of columns 15 to 18, which are filled when their flag
                // is true.
                SetRowVal(drr, 14, !i.Sfqy ? Localizer.GetString("51135", "") : "");
                SetRowVal(drr, 15, i.Hddm ? Localizer.GetString("51136", "") : "");
                SetRowVal(drr, 16, i.Xldm ? Localizer.GetString("51135", "") : "");
                SetRowVal(drr, 17, i.Sgdm ? Localizer.GetString("51136", "") : "");
                SetRowVal(drr, 18, i.Sfgly ? Localizer.GetString("51136", "") : "");
                SetRowVal(drr, 19, i.Mzmc);
                SetRowVal(drr, 20, i.Gzs);

                dt.Rows.Add(drr);
            }

            try
            {
                ExcelOperator oper = GetReportingTool();
                oper.SetDatas(dt, f);
                MsgTip(Localizer.GetString("50430", ""));
            }
            catch (Exception er)
            {
                ErrorReporter.Show(this, -1, CATCHER_TO_STRING(er), "");
            }
        }

        private void ExportUsersClick(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            SetDlgFilter(sf, Localizer.GetString("50460", ""));
            SetDlgFilterIndex(sf, 0);

            if (sf.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            string file = GetDlgFilePath(sf);
            if (string.IsNullOrEmpty(file))
            {
                return;
            }
            ExportUsers(file);
        }

        /// <summary>
        /// Opens the edit dialog for the selected department. With inert true (add) it passes (0,
        /// id), and with false (edit) it passes (id, 0). For a tag whose name part is "12", add
        /// calls Open(this, 0, 12) and edit calls Open(this, 12, 0).
        /// </summary>
        private void ShowDepartmentDialog(bool inert = true)
        {
            TreeNode nd = GetSelectedNode(DeptTree);
            int tyID = 0;
            string nm = "";
            NodeCodec.ParseTag(GetNodeTag(nd), ref tyID, ref nm);
            DepartmentEditDialog dlg = new DepartmentEditDialog();
            if (dlg.Open(this, inert ? 0 : ToInt(nm), inert ? ToInt(nm) : 0) == DialogResult.OK)
            {
                LoadDeptTree();
                RefreshTreeNode(GetNodeTag(nd));
            }
        }

        private void AddDepartmentClick(object sender, EventArgs e)
        {
            ShowDepartmentDialog(true);
        }

        private void EditDepartmentClick(object sender, EventArgs e)
        {
            ShowDepartmentDialog(false);
        }

        /// <summary>
        /// Deletes the selected department only when it exists, the user confirms, no department
        /// names it as parent and it has no users. A failure at any of these steps returns before
        /// anything is removed.
        /// </summary>
        private void DeleteDepartmentClick(object sender, EventArgs e)
        {
            TreeNode nd = GetSelectedNode(DeptTree);
            int tyID = 0;
            string nm = "";
            NodeCodec.ParseTag(GetNodeTag(nd), ref tyID, ref nm);

            ESDeptRepo m_Repo = GetIntanceOfESDeptRepo();
            InitRepository(m_Repo, AppContext.DbReadGeneral, "", "");
            ESDept one = m_Repo.GetOneDept(ToInt(nm), false);
            // If no department matches the parsed id, the handler does nothing and shows no
            // message.
            if (one != null)
            {
                string r = Localizer.GetString("51021", "");
                string strMsg = ErrorReporter.Format(r, new object[] { MESDEPT_GetMC(one) });
                if (ErrorReporter.Prompt(strMsg, false, "") == DialogResult.OK)
                {
                    ESDepts all = m_Repo.GetDepartments(-1, "");
                    foreach (ESDept i in all)
                    {
                        // Any department whose parent id equals this department's GPID blocks the
                        // deletion. The first match shows the error and returns.
                        if (MESDEPT_GetPARENT_ID(i) == MESDEPT_GetGPID(one))
                        {
                            ErrorReporter.Show(this, -1, Localizer.GetString("52168", ""), "");
                            return;
                        }
                    }

                    ESUserRepo m_One = GetIntanceOfESUserRepo();
                    InitRepository(m_One, AppContext.DbReadGeneral, "", "");
                    // Users are looked up by this department's GPID as a string. One or more
                    // matches stops the deletion.
                    ESUsers usrs = m_One.GetManyUser("", 0, -1, MESDEPT_GetGPID(one).ToString(), true, "", false, 0, false, true);
                    if (usrs.Count > 0)
                    {
                        ErrorReporter.Show(this, -1, Localizer.GetString("52167", ""), "");
                        return;
                    }
                    else
                    {
                        if (!m_Repo.DelOneDept(MESDEPT_GetGPXH(one), null))
                        {
                            ErrorReporter.Show(this, -1, m_Repo.ErrMsg, "");
                            return;
                        }
                        else
                        {
                            // Relations are cleared only after DelOneDept succeeds. The tree node
                            // is then removed and the selection is refreshed with an empty tag.
                            ClearDeptRelations(m_Repo, one);
                            RemoveTreeNode(DeptTree, GetNodeTag(nd));
                            RefreshTreeNode("");
                        }
                    }
                }
            }
        }

        private void LoadInitialPage(object sender, EventArgs e)
        {
            // Loads the user grid with the arguments 1 and 50 and the search key kept in `state`.
            LoadUserGrid(1, 50, state.SearchKey);
        }

        /// <summary>
        /// Rebuilds the grid as a fixed list of four safety categories. The hidden zero-width
        /// "col_index" column holds each category's SafeKind value, and the localized column holds
        /// its label.
        /// </summary>
        private void SetupGridColumns()
        {
            try
            {
                GetCurrentRow(dataGrid);
                M_ClearGridRows(dataGrid);

                AddGridColumn(dataGrid, "col_index", 0, MyGrid.CESEnum_GridColEditStyle.ProtectedText,
                    MyGrid.CESEnum_GridColDataType.StringType, DataGridViewContentAlignment.MiddleCenter,
                    -1, DataGridViewColumnSortMode.Automatic,
                    false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
                AddGridColumn(dataGrid, Localizer.GetString(52743, ""), 250, MyGrid.CESEnum_GridColEditStyle.ProtectedText,
                    MyGrid.CESEnum_GridColDataType.StringType, DataGridViewContentAlignment.MiddleCenter,
                    -1, DataGridViewColumnSortMode.Automatic,
                    false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

                // Later code reads ids and names through these indexes, for example SetTaskEnabled
                // parses the cell at IdColumn, so they must match the column layout.
                state.IdColumn = 1;
                state.NameColumn = 2;

                // Each step grows the row count by one and writes to the last index. The counts go
                // 1, 2, 3, 4, filling rows 0 to 3 with password, ACL, temporary and IP entries.
                SetRowCount(dataGrid, 1);
                SetRowValues(dataGrid, GetRowCount(dataGrid) - 1,
                    new object[] { SafeKind.safePwd, Localizer.GetString(52201, "") });
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                SetRowValues(dataGrid, GetRowCount(dataGrid) - 1,
                    new object[] { SafeKind.safeAcl, Localizer.GetString(50127, "") });
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                SetRowValues(dataGrid, GetRowCount(dataGrid) - 1,
                    new object[] { SafeKind.safeTmp, Localizer.GetString(50128, "") });
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                SetRowValues(dataGrid, GetRowCount(dataGrid) - 1,
                    new object[] { SafeKind.safeIp, Localizer.GetString(52898, "") });
            }
            catch (Exception er)
            {
                ErrorReporter.Show(this, -1, CATCHER_TO_STRING(er), "");
            }
        }

        /// <summary>
        /// Each Run helper creates a new runner instance and calls Run on it. No runner is kept
        /// between calls.
        /// </summary>
        private void RunSyncJob()
        {
            new SyncRunner().Run();
        }

        private void RunLoginCheck()
        {
            new LoginChecker().Run();
        }

        private void RunCacheJob()
        {
            new CacheRunner().Run();
        }

        private void RunReportJob()
        {
            new ReportRunner().Run();
        }

        private void DisableTaskClick(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from SetTaskEnabled, including a failed int.Parse of the id cell, are
                // caught here and shown with the form's text as caption.
                SetTaskEnabled(false);
            }
            catch (Exception er)
            {
                ErrorReporter.Show(this, -1, GetErrorText(er), GetFormText(this));
            }
        }

        private void EnableTaskClick(object sender, EventArgs e)
        {
            try
            {
                SetTaskEnabled(true);
            }
            catch (Exception er)
            {
                ErrorReporter.Show(this, -1, GetErrorText(er), GetFormText(this));
            }
        }

        /// <summary>
        /// The repository is updated only when the current category is Task. The message send and
        /// SelectRow("") run for every category, and they also run after a failed update.
        /// </summary>
        private void SetTaskEnabled(bool enable)
        {
            if (state.Category == CategoryKind.Task)
            {
                // The id is parsed from the current row's IdColumn cell. Empty or non-numeric text
                // makes int.Parse throw, and the click handler catches it.
                int id = int.Parse(GetCellText(dataGrid, GetCurrentRow(dataGrid), state.IdColumn));
                ESAutoTaskRepo m_Repo = GetIntanceOfESAutoTaskRepo();
                InitRepository(m_Repo, AppContext.DbReadGeneral, "", "");
                if (!m_Repo.UpdateOneEnable(id, enable))
                {
                    // A failed update shows the repository's error code and message but does not
                    // stop the steps below.
                    ErrorReporter.Show(this, m_Repo.ErrCode, m_Repo.ErrMsg, GetFormText(this));
                }
            }

            Repository.Send(CESEnum_IMesop.ITP_ALOG_ENBL, "", "", "", "", "", "");

            SelectRow("");
        }

        private void WriteSysLog(string u, string des)
        {
            ESSysLogRepo m_Repo = GetIntanceOfESSysLogRepo();
            InitLogRepository(m_Repo, AppContext.DbReadGeneral, "", "");
            // Logs the entry for user `u` as an operation type with the default application
            // number, through the separately initialised log repository.
            m_Repo.AddOneLog(MESYSLOG_DefineOne(u, des, default(CESEnum_AppNo), CESEnum_LogType.LT_OPERATE, ""));
        }

        /// <summary>
        /// Returns true when the temporary safety feature is off or the entered password is
        /// accepted. It returns false when the settings cannot be read, the input dialog is
        /// cancelled or either password path fails.
        /// </summary>
        private bool CheckSafePassword()
        {
            ESTmpSafeRepo obj = GetIntanceOfESTmpSafeRepo();
            InitRepository(obj, AppContext.DbReadGeneral, "", "");
            ESTmpSafe All = obj.GetTmpSafe();
            // A null result means the settings could not be read. The repository's error is shown
            // and the check fails.
            if (All == null)
            {
                ErrorReporter.Show(this, obj.ErrCode, obj.ErrMsg, "");
                return false;
            }
            if (!MESTMPSAFE_GetTMPENB(All))
            {
                return true;
            }
            // The prompt text depends on whether a temporary account is stored. The same test then
            // picks between the two branches below.
            string a = (string.IsNullOrEmpty(MESTMPSAFE_GetTMPACC(All)) ? Localizer.GetString("51959", "") : Localizer.GetString("52193", ""));
            string newPass = "";
            InputDialog dlg = new InputDialog();
            if (dlg.ShowInput(this, a, Localizer.GetString("51290", ""), ref newPass, true, false) == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(MESTMPSAFE_GetTMPACC(All)))
                {
                    /* 临时管理员密码 */
                    ESSysSettingRepo m_Repo = GetIntanceOfESSysSettingRepo();
                    InitSettingRepository(m_Repo, AppContext.DbReadGeneral, "", "");
                    // With no stored account, the typed text is passed unencrypted to
                    // SetAdPassWord. A false result shows a message and fails the check.
                    if (!m_Repo.SetAdPassWord(newPass, false))
                    {
                        ShowMessage(Localizer.GetString("52729", ""), "", MessageBoxButtons.OK);
                        return false;
                    }
                    return true;
                }
                // With a stored account, the typed text is encrypted and checked against that
                // account. A true result shows a message and returns false, and a false result
                // returns true.
                if (MyPassWordUpate(EncryptPassword(newPass), MESTMPSAFE_GetTMPACC(All)))
                {
                    ShowMessage(Localizer.GetString("52689", ""), "", MessageBoxButtons.OK);
                    return false;
                }
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. Finalizer calls skip
            // straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
