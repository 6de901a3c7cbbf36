/*
 * Runs a three-step wizard that imports departments from an Excel sheet or from the department
 * table of another application database. In step 0, LoadExcel or ReadFromApplication fills the
 * shared DataTable dt with a fixed column order: number, name, superior number, full name, matched
 * department, action. In step 1 the user picks a match key and a rule for existing departments;
 * CompareDepts then writes an action code into every row and fills the grid from a copy. In step
 * 2, ImportDepts reads the codes back from the grid and passes the kept rows to CompareUpdate,
 * which saves them through ESDeptRepo. SetCurStep must run after every change of dtStep.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using BorderStyle = System.Windows.Forms.BorderStyle;
using Ocx11;
using MetroFramework;
using MetroFramework.Controls;

internal class DeptImportDialog : BaseForm
{
    /// <summary>
    /// Index of the wizard page being shown: 0 is the source choice, 1 is the sync options and 2 is
    /// the comparison grid. Only btnNext_Click and btnPrev_Click change it.
    /// </summary>
    private int dtStep;
    private IContainer components;
    private Panel pnlSource;
    private MetroLabel lblFrom;
    private Panel pnlOption;
    private MetroLabel lblOrdType;
    private MetroLabel lblSyncType;
    private CheckBox chkCreateSuper;
    private Panel pnlGrid;
    private MyGrid grdData;
    private Panel pnlBottom;
    private MetroButton btnPrev;
    private MetroButton btnNext;
    private MetroButton btnCancel;
    private MetroLabel lblLineDark;
    private MetroLabel lblLineLight;
    private MyNoEditCbo ddlFrom;
    private MyNoEditCbo ddlSyncType;
    private Panel pnlAD;
    private Panel pnlExecel;
    private MetroLabel lblTemplate;
    public MetroTextBox FilePathBox;
    public MetroButton BrowseButton;
    private MetroLabel lblTip2;
    private MetroLabel lblTip1;
    private MetroLabel lblFile;
    private MyNoEditCbo ddlAppType;
    private MetroLabel lblApp;
    private Panel pnlOrd;
    private RadioButton rdoGN;
    private RadioButton rdoLN;
    private RadioButton rdoSN;
    private LinkLabel lnkTemplate;
    /// <summary>
    /// Working table shared by all steps. The code reads and writes it by position, so columns 0 to
    /// 5 must stay in the order number, name, superior number, full name, matched department,
    /// action.
    /// </summary>
    private DataTable dt = new DataTable();

    public DeptImportDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 显示当前步骤
    /// </summary>
    private void SetCurStep()
    {
        // The three step panels share almost the same location and size, so showing exactly one of
        // them per step is what switches pages.
        pnlSource.Visible = (0 == dtStep);
        pnlOption.Visible = (1 == dtStep);
        pnlGrid.Visible = (2 == dtStep);
        btnPrev.Visible = (dtStep != 0);
        // On the last step the forward button becomes the finish button, and its next click runs
        // ImportDepts instead of moving on.
        btnNext.Text = dtStep == 2
            ? LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.Finish", "完成")
            : LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.Next", "下一步");
    }

    #region event listeners

    /// <summary>
    /// Next
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnNext_Click(object sender, EventArgs e)
    {
        //==step1 非空验证：数据来源选择Excel，空白时报错
        if (dtStep == 0 && ddlFrom.SelectedIndex == 0 && FilePathBox.Text == "")
        {
            // An empty path is only rejected for the Excel source (index 0). The application
            // source needs no file.
            MessageHelper.OpenErrorDialog(this,
                    -1,
                    LocalizationHelper.TranslateKey("DorreRen.Label.Grid.FilePath", "请选择导入文件"),
                    "");
            return;
        }

        //数据来源选择应用系统时，读取该系统的部门
        if (dtStep == 0 && ddlFrom.SelectedIndex == 1)
        {
            // The application's departments are loaded into dt before leaving step 0, so step 1
            // always works on a filled table.
            ReadFromApplication();
        }

        //跳转step3
        if (dtStep == 1)
        {
            // When a row lacks its match key, CompareDepts returns false and the early return
            // keeps dtStep at 1, so the user stays on the options page.
            if (!CompareDepts())
            {
                return;
            }
        }
        //结束之前
        else if (dtStep == 2)
        {
            ImportDepts();
        }

        //操作后处理
        dtStep++;

        //显示画面
        SetCurStep();
    }

    /// <summary>
    /// 与现有部门比较，确定每行的处理方式
    /// </summary>
    /// <returns></returns>
    private bool CompareDepts()
    {
        // Every existing department is loaded once, and each imported row is then matched against
        // this list in memory.
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        ESDepts depts = repo.GetList(-1, "");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow row = dt.Rows[i];
            ESDept dept = null;
            // Default action for a row with no existing match: 3 (add) when missing departments
            // are to be created, otherwise 2 (skip). These codes match the grid dropdown values
            // "1", "2" and "3".
            int action = chkCreateSuper.Checked ? 3 : 2;
            switch (ddlSyncType.SelectedIndex)
            {
                case 0:
                    // Sync type 0 matches on the full name in column 3, and sync type 1 matches on
                    // the number in column 0. The key in use must not be blank, or the whole
                    // comparison stops with an error that names the row by column 1.
                    if (string.IsNullOrWhiteSpace(row[3].ToString()))
                    {
                        MessageHelper.OpenErrorDialog(this, -1,
                            string.Concat("[", row[1], LocalizationHelper.TranslateKey("DorreRen.Message.Dept.FullNameEmpty", "]部门全称不能为空")), "");
                        return false;
                    }
                    dept = depts.FirstOrDefault(delegate(ESDept o)
                    {
                        return o.FullName == row[3].ToString();
                    });
                    break;
                case 1:
                    if (string.IsNullOrWhiteSpace(row[0].ToString()))
                    {
                        MessageHelper.OpenErrorDialog(this, -1,
                            string.Concat("[", row[1], LocalizationHelper.TranslateKey("DorreRen.Message.Dept.NoEmpty", "]部门编号不能为空")), "");
                        return false;
                    }
                    dept = depts.FirstOrDefault(delegate(ESDept o)
                    {
                        return o.No == row[0].ToString();
                    });
                    break;
            }

            //部门已存在时使用用户选择的处理方式
            if (dept != null)
            {
                // A matched row takes the code of the checked radio button instead of the default:
                // update gives 1, skip gives 2, add gives 3. Example: with rdoLN checked by
                // default, a match gets 2 even when chkCreateSuper is on.
                if (rdoSN.Checked)
                {
                    action = 1;
                }
                else if (rdoLN.Checked)
                {
                    action = 2;
                }
                else if (rdoGN.Checked)
                {
                    action = 3;
                }
            }
            // Column 5 is the action column in both the Excel layout and the application layout.
            row[5] = action;
        }

        // The grid is filled from a copy, so later edits in the grid do not change dt; ImportDepts
        // reads the final codes from the grid itself.
        InitGrid(dt.Copy());
        return true;
    }

    /// <summary>
    /// 导入部门
    /// </summary>
    private void ImportDepts()
    {
        // Rows the user kept, built from dt values plus the action code taken from the grid.
        List<ImportRow> impDepts = new List<ImportRow>();

        // Code of the checked "already exists" radio button, using the same 1/2/3 codes as
        // CompareDepts.
        int ordNum = 1;
        if (rdoSN.Checked)
        {
            ordNum = 1;
        }
        else if (rdoLN.Checked)
        {
            ordNum = 2;
        }
        else if (rdoGN.Checked)
        {
            ordNum = 3;
        }

        //获取grid行数据
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The loop index i is also the Tag that InitGrid put on the matching grid row, which
            // lets that row be found again after the grid has been re-sorted.
            DataRow row = dt.Rows[i];

            //避免重复插入重复主键的部门
            if (!string.IsNullOrWhiteSpace(row[0].ToString()) && impDepts.FirstOrDefault(delegate(ImportRow o)
            {
                // Only the first row with a given non-blank number is imported; later rows with
                // the same number are skipped. Rows with a blank number are never deduplicated.
                return o.No == row[0].ToString();
            }) != null)
            {
                continue;
            }

            //判断该grid行数据是否需要处理
            short action = Convert.ToInt16(grdData.GetText(grdData.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Tag, i)).Index, 4));
            // Code 2 means skip, so these rows never reach CompareUpdate. Any other code is stored
            // in OrdNum and later decides between update and copy.
            if (action != 2)
            {
                ImportRow impDept = new ImportRow();
                impDept.No = row[0].ToString();
                impDept.Name = row[1].ToString();
                impDept.FullName = row[3].ToString();
                // SuperFullName starts empty; CompareUpdate sets it only for the row whose number
                // is "0".
                impDept.SuperNo = row[2].ToString();
                impDept.SuperFullName = "";
                impDept.OrdNum = action;
                impDepts.Add(impDept);
            }
        }

        // impDepts is passed by ref, and CompareUpdate fills DeptNo and ParentNo on each of its
        // items.
        CompareUpdate(chkCreateSuper.Checked, ddlSyncType.SelectedIndex, ordNum, ref impDepts);

        string message = LocalizationHelper.TranslateKey("DorreRen.Message.Have.Error", "共导入{0}个部门");
        // The reported count is the number of rows handed to CompareUpdate after skips and
        // duplicates were dropped.
        MessageHelper.ShowWarning(MessageHelper.FormatString(message, new object[] { impDepts.Count }), false, "");

        //成功后关闭窗口
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        // The dialog closes with OK right after the import, so the caller sees OK once
        // CompareUpdate has returned.
        this.Close();
    }

    /// <summary>
    /// 获取部门列表
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public List<ESDept> GetDeptList(string text)
    {
        // Connects a new repository on every call, so each call returns the department table as it
        // is at that moment.
        ESDeptRepo repo = new ESDeptRepo();
        List<ESDept> lList = new List<ESDept>();

        //连接数据库
        repo.Connect(AppState.ConnectionState, "", "");
        //读取部门
        lList = repo.GetList(-1, "");
        //读取错误处理
        if (lList == null)
        {
            // A null list stands for a read failure: the repository's error text is shown and null
            // goes back to the caller.
            MessageHelper.OpenErrorDialog(this, -1, repo.ErrDescription, "");
            return null;
        }

        return lList.ToList();
    }

    /// <summary>
    /// 比较并更新
    /// </summary>
    /// <param name="bInType">是否创建缺少的上级部门</param>
    /// <param name="restrict">同步方式：0 按部门全称，1 按部门编号</param>
    /// <param name="ordNum"></param>
    /// <param name="lstDeptList"></param>
    private void CompareUpdate(bool bInType, int restrict, int ordNum, ref List<ImportRow> lstDeptList)
    {
        // One connection is used for every Save in the loop.
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState, "", "");

        foreach (ImportRow curDept in lstDeptList)
        {
            //获取最新部门表
            List<ESDept> dts = GetDeptList("");
            string deptNo = curDept.No;
            string fullName = curDept.FullName;

            //该部门是否已存在
            ESDept dept = null;
            switch (restrict)
            {
                case 0:
                    dept = dts.FirstOrDefault(delegate(ESDept o)
                            {
                                return o.FullName == fullName;
                            });
                    break;
                case 1:
                    dept = dts.FirstOrDefault(delegate(ESDept o)
                            {
                                return o.No == deptNo;
                            });
                    break;
            }

            // The full name is a '-' separated path from the top level down to the department
            // itself. Example: "A-B-C" splits into [A, B, C], and C is the department's own name.
            string[] arr_FullName = fullName.Split('-');
            // The department whose number is "0" is the root. Every ancestor walk starts under its
            // Id.
            ESDept root = dts.FirstOrDefault(delegate(ESDept o)
                    {
                        return o.No == "0";
                    });
            int superId = root.Id;
            curDept.DeptNo = deptNo;

            //顶层部门
            if (curDept.No == "0")
            {
                // A row numbered "0" is the root itself. It only records the root's full name and
                // number and saves nothing.
                curDept.SuperFullName = root.FullName;
                curDept.ParentNo = root.No;
                continue;
            }

            //该部门已存在
            if (dept != null)
            {
                switch (curDept.OrdNum)
                {
                    // Update (1) and copy (3) both first make sure every ancestor in the full-name
                    // path exists, so the department can hang under the right superior.
                    case 1:
                    case 3:
                        string superFullName = "";
                        // Walks every segment except the last. For "A-B-C" it looks up "A" and
                        // then "A-B", each built as a prefix and trimmed of the trailing '-'.
                        for (int i = 0; i < arr_FullName.Length - 1; i++)
                        {
                            string text = arr_FullName[i];
                            superFullName = superFullName + text + "-";
                            string token = AppState.GenerateRandomToken(5);
                            ESDept parent = dts.FirstOrDefault(delegate(ESDept o)
                                    {
                                        return o.FullName == superFullName.Trim('-');
                                    });
                            if (parent == null)
                            {
                                // A missing ancestor gets a number of "D" plus a random token and
                                // is placed under the superior found or created one level above
                                // it.
                                parent = new ESDept();
                                parent.Id = 0;
                                parent.No = "D" + token;
                                parent.Name = text;
                                parent.SuperId = superId;
                                repo.Save(parent, null, null);
                            }
                            // The Id of the level just resolved becomes the superior for the next
                            // level, and at the end for the department itself.
                            superId = parent.Id;
                        }

                        if (curDept.OrdNum == 1)
                        {
                            //移动到新的上级部门
                            dept.SuperId = (superId == 0 || string.IsNullOrWhiteSpace(fullName)) ? dept.SuperId : superId;
                            // Update: moves the existing department under the resolved superior
                            // and renames it to the last path segment. A blank full name or a
                            // superId of 0 keeps its current superior, and a blank full name also
                            // keeps its name.
                            dept.Name = string.IsNullOrWhiteSpace(fullName) ? dept.Name : arr_FullName[arr_FullName.Length - 1];
                        }
                        else
                        {
                            //复制为新部门
                            dept.Id = 0;
                            dept.SuperId = superId == 0 ? dept.SuperId : superId;
                            dept.No = dept.No + "_" + AppState.GenerateRandomToken(5);
                            dept.Name = arr_FullName[arr_FullName.Length - 1] + "_" + AppState.GenerateRandomToken(5);
                        }
                        repo.Save(dept, null, null);
                        curDept.ParentNo = dept.No;
                        continue;
                    default:
                        // Any other code leaves the existing department unchanged and only records
                        // its number.
                        curDept.ParentNo = dept.No;
                        continue;
                }
            }

            //该部门不存在
            if (bInType)
            {
                // Builds the ancestor path in the same way as the update/copy branch above.
                string path = "";
                for (int i = 0; i < arr_FullName.Length - 1; i++)
                {
                    string text = arr_FullName[i];
                    path = path + text + "-";
                    ESDept parent = dts.FirstOrDefault(delegate(ESDept o)
                            {
                                return o.FullName == path.Trim('-');
                            });
                    if (parent == null)
                    {
                        // With no existing parent, the missing ancestor is attached to the level
                        // found or created just before it.
                        parent = new ESDept();
                        parent.Id = 0;
                        parent.No = "D" + AppState.GenerateRandomToken(5);
                        parent.Name = text;
                        parent.SuperId = superId;
                        repo.Save(parent, null, null);
                    }
                    superId = parent.Id;
                }

                //插入新的部门
                dept = new ESDept();
                dept.Id = 0;
                // The new department always gets a generated "D" number, not the number from the
                // imported row. That number is what ParentNo records.
                dept.No = "D" + AppState.GenerateRandomToken(5);
                dept.Name = arr_FullName[arr_FullName.Length - 1];
                dept.SuperId = superId;
                repo.Save(dept, null, null);
                curDept.ParentNo = dept.No;
            }
            else
            {
                // Without the create option, a new number is only generated and recorded in
                // ParentNo; nothing is saved in this branch.
                dept = new ESDept();
                dept.Id = 0;
                dept.No = "D" + AppState.GenerateRandomToken(5);
                curDept.ParentNo = dept.No;
            }
        }
    }

    /// <summary>
    /// 上一步
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnPrev_Click(object sender, EventArgs e)
    {
        // btnPrev is hidden on step 0 by SetCurStep, so the step cannot go below 0 through this
        // handler.
        dtStep--;
        SetCurStep();
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        //传递结果
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// 以对话框方式显示
    /// </summary>
    /// <param name="owner"></param>
    /// <returns></returns>
    public DialogResult ShowAsDialog(Form owner)
    {
        // The first panel has to be set before the dialog opens, because the designer leaves all
        // three step panels visible.
        SetCurStep();
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(owner);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeptImportDialog_Load(object sender, EventArgs e)
    {
        //初始化来源下拉框
        ddlFrom.AddItem(0, LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.From.Excel", "Excel"), true);
        ddlFrom.AddItem(1, LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.From.AD", "AD"), true);
        // The index order matters: btnNext_Click and ddlFrom_SelectedIndexChanged treat 0 as Excel
        // and 1 as the application source.
        ddlFrom.SelectedIndex = 0;

        //初始化同步方式下拉框
        ddlSyncType.AddItem(0, LocalizationHelper.TranslateKey(80438, "部门全称"), true);
        ddlSyncType.AddItem(1, LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptNo", "部门编号"), true);
        // Index 0 matches by full name and index 1 by number, as CompareDepts and CompareUpdate
        // expect.
        ddlSyncType.SelectedIndex = 0;

        //初始化应用类型
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        cESApplications apps = repo.GetAll();
        foreach (cESApplication o in apps)
        {
            // Each item carries the application's Db value, which ReadFromApplication reads back
            // through ItemData to choose the database it connects to.
            ddlAppType.AddItem(o.Db, o.AppName, true);
        }
        ddlAppType.SelectedIndex = 0;
    }

    /// <summary>
    /// 数据来源改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ddlFrom_SelectedIndexChanged(object sender, EventArgs e)
    {
        //数据来源选择excel
        pnlExecel.Visible = (ddlFrom.SelectedIndex == 0);
        //数据来源选择AD
        pnlAD.Visible = (ddlFrom.SelectedIndex == 1);
    }

    /// <summary>
    /// 选择导入文件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        // A file is accepted only when LoadExcel succeeds. After a failed load the path box keeps
        // its old text, and dt keeps its old contents.
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = false;
        dialog.Filter = "Excel|*.xls;*.xlsx";
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
            && !string.IsNullOrWhiteSpace(dialog.FileName)
            && LoadExcel(dialog.FileName))
        {
            FilePathBox.Text = dialog.FileName;
        }
    }

    /// <summary>
    /// 导出模板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lnkTemplate_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.ExcelFilter", "Excel|*.xls");
        dialog.FilterIndex = 0;
        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
        {
            return;
        }

        string fileName = dialog.FileName;
        // The four template columns follow the order that the import reads by position: number,
        // name, superior number, full name. The table name becomes the sheet name.
        DataTable template = new DataTable();
        template.TableName = LocalizationHelper.TranslateKey("DorreRen.Form.ImportForm.Dept", "部门");
        template.Columns.Add(LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptNo", "部门编号"), Type.GetType("System.String"));
        template.Columns.Add(LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptName", "部门名称"), Type.GetType("System.String"));
        template.Columns.Add(LocalizationHelper.TranslateKey("DorreRen.Label.Grid.SuperNo", "上级部门编号"), Type.GetType("System.String"));
        template.Columns.Add(LocalizationHelper.TranslateKey(80438, "部门全称"), Type.GetType("System.String"));
        try
        {
            ExcelOperator excel = new ExcelOperator();
            excel.Export(template, fileName);
            MessageBox.Show(LocalizationHelper.TranslateKey("DorreRen.Message.Export.Success", "导出成功"));
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, "");
        }
    }
    #endregion

    #region 帮助方法

    /// <summary>
    /// 读取Excel内容
    /// </summary>
    /// <param name="excelFile"></param>
    /// <param name="sheetName"></param>
    /// <param name="isFirstRowColumn"></param>
    /// <returns></returns>
    public DataTable ReadExcelSheet(string excelFile, string sheetName, bool isFirstRowColumn)
    {
        ISheet sheet = null;
        DataTable data = new DataTable();
        int startRow = 0;
        try
        {
            // The workbook type is chosen by file extension. XLSX uses XSSFWorkbook and XLS uses
            // HSSFWorkbook.
            FileStream fs = new FileStream(excelFile, FileMode.Open, FileAccess.Read);
            IWorkbook workbook = null;

            //XSSFWorkbook 适用XLSX格式，HSSFWorkbook 适用XLS格式
            if (excelFile.ToLower().EndsWith(".xlsx"))
            {
                workbook = new XSSFWorkbook(fs);
            }
            else if (excelFile.ToLower().EndsWith(".xls"))
            {
                workbook = new HSSFWorkbook(fs);
            }
            // A sheet that is not found by name falls back to the first sheet. An empty name, as
            // LoadExcel passes, also ends on the first sheet unless a sheet really has that name.
            if (sheetName != null)
            {
                sheet = workbook.GetSheet(sheetName);
                if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                {
                    sheet = workbook.GetSheetAt(0);
                }
            }
            else
            {
                sheet = workbook.GetSheetAt(0);
            }
            if (sheet != null)
            {
                IRow firstRow = sheet.GetRow(0);
                // The width of the header row sets how many cells are read from every later row.
                // Cells beyond it are ignored.
                int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数

                if (isFirstRowColumn)
                {
                    for (short i = firstRow.FirstCellNum; i < cellCount; i++)
                    {
                        ICell cell = firstRow.GetCell(i);
                        if (cell != null)
                        {
                            // Header cells are read as strings and become the DataTable column
                            // names. This only holds for a header row made of text cells.
                            string cellValue = cell.StringCellValue;
                            if (cellValue != null)
                            {
                                DataColumn column = new DataColumn(cellValue);
                                data.Columns.Add(column);
                            }
                        }
                    }
                    startRow = sheet.FirstRowNum + 1;
                }
                else
                {
                    startRow = sheet.FirstRowNum + 1;
                }

                //最后一行的标号
                int rowCount = sheet.LastRowNum;
                // LastRowNum is inclusive, so the final data row is read. Rows that are entirely
                // absent come back null and are skipped instead of being added as blank rows.
                for (int i = startRow; i <= rowCount; ++i)
                {
                    IRow row = sheet.GetRow(i);
                    if (row == null) continue; //没有数据的行默认是null

                    DataRow dataRow = data.NewRow();
                    for (int j = row.FirstCellNum; j < cellCount; ++j)
                    {
                        if (row.GetCell(j) != null) //同理，没有数据的单元格都默认是null
                            dataRow[j] = row.GetCell(j).ToString();
                    }
                    data.Rows.Add(dataRow);
                }
            }

            return data;
        }
        catch (Exception ex)
        {
            // Any read error is shown here and turns into a null result.
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, "");
            return null;
        }
    }

    /// <summary>
    /// 从应用系统读取部门
    /// </summary>
    private void ReadFromApplication()
    {
        // Db value of the selected application, stored by DeptImportDialog_Load. It is passed to
        // Connect to read that application's departments.
        string appDb = Convert.ToString(ddlAppType.ItemData);

        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState, appDb, "");
        ESDepts depts = repo.GetList(-1, "");

        dt = new DataTable();
        // Same six columns, in the same order, as an Excel table after LoadExcel, so CompareDepts
        // can index both the same way.
        string[] columns = new string[]
        {
            LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptNo", "部门编号"),
            LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptName", "部门名称"),
            LocalizationHelper.TranslateKey("DorreRen.Label.Grid.SuperNo", "上级部门编号"),
            LocalizationHelper.TranslateKey(80438, "部门全称"),
            LocalizationHelper.TranslateKey(81995, "匹配部门"),
            LocalizationHelper.TranslateKey(80033, "处理方式")
        };
        foreach (string colName in columns)
        {
            DataColumn column = new DataColumn();
            column.Caption = colName;
            column.ColumnName = colName;
            column.DataType = Type.GetType("System.String");
            column.AllowDBNull = true;
            dt.Columns.Add(column);
        }

        foreach (ESDept dept in depts)
        {
            // The matched column starts with the department name and the action column starts
            // empty until CompareDepts fills it.
            dt.Rows.Add(new object[] { dept.No, dept.Name, dept.SuperNo, dept.FullName, dept.Name, "" });
        }
    }

    /// <summary>
    /// 初始化比较结果表格
    /// </summary>
    /// <param name="table"></param>
    private void InitGrid(DataTable table)
    {
        grdData.ClearCols();
        grdData.AddCol(LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptNo", "部门编号"), 80,
            MyGrid.CESEnum_GridColEditStyle.csGridColEditStyle_None, MyGrid.CESEnum_GridColDataType.csGridColDataType_Text,
            DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
            false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        grdData.AddCol(LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptName", "部门名称"), 80,
            MyGrid.CESEnum_GridColEditStyle.csGridColEditStyle_None, MyGrid.CESEnum_GridColDataType.csGridColDataType_Text,
            DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
            false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        grdData.AddCol(LocalizationHelper.TranslateKey(81995, "匹配部门"), 120,
            MyGrid.CESEnum_GridColEditStyle.csGridColEditStyle_Text, MyGrid.CESEnum_GridColDataType.csGridColDataType_Text,
            DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
            false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        grdData.AddCol(LocalizationHelper.TranslateKey(80033, "处理方式"), 120,
            MyGrid.CESEnum_GridColEditStyle.csGridColEditStyle_Combo, MyGrid.CESEnum_GridColDataType.csGridColDataType_Text,
            DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic,
            false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        //处理方式下拉项
        ArrayList items = new ArrayList();
        // Dropdown values are the action codes that CompareDepts writes and ImportDepts reads: 1
        // update, 2 skip, 3 add.
        items.Add(new CboItem(LocalizationHelper.TranslateKey(80858, "修改"), "1"));
        items.Add(new CboItem(LocalizationHelper.TranslateKey(80227, "跳过"), "2"));
        items.Add(new CboItem(LocalizationHelper.TranslateKey(80361, "新增"), "3"));
        grdData.SetDropDown(LocalizationHelper.TranslateKey(80033, "处理方式"), ref items);

        grdData.RowCount = table.Rows.Count;
        int rowIndex = 0;
        foreach (DataRow row in table.Rows)
        {
            // The grid shows only number, name, matched department and action. Superior number and
            // full name remain only in dt.
            grdData.SetRow(rowIndex, new object[]
            {
                row[LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptNo", "部门编号")],
                row[LocalizationHelper.TranslateKey("DorreRen.Label.Grid.DeptName", "部门名称")],
                row[LocalizationHelper.TranslateKey(81995, "匹配部门")],
                row[LocalizationHelper.TranslateKey(80033, "处理方式")]
            });
            // The Tag keeps the row's position in the table, so ImportDepts can find the row again
            // when AutoSort has changed the display order.
            grdData.Rows[rowIndex].Tag = rowIndex;
            rowIndex++;
        }
    }

    /// <summary>
    /// 读取Excel文件到数据表
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private bool LoadExcel(string fileName)
    {
        try
        {
            // The first row is taken as column headers. The sheet must follow the template so that
            // number, name, superior number and full name land in columns 0 to 3.
            DataTable table = ReadExcelSheet(fileName, "", true);
            // These two columns are added after the sheet columns, so with a four-column template
            // they land at indexes 4 and 5, where CompareDepts and InitGrid expect them.
            table.Columns.Add(new DataColumn(LocalizationHelper.TranslateKey(81995, "匹配部门")));
            table.Columns.Add(new DataColumn(LocalizationHelper.TranslateKey(80033, "处理方式")));
            foreach (DataRow row in table.Rows)
            {
                // Starts the matched column with the department number read from the sheet.
                row[4] = row[0];
            }
            // dt is replaced only after the whole load has succeeded.
            dt = table;
            return true;
        }
        catch (Exception ex)
        {
            // When ReadExcelSheet has already returned null, the Columns.Add call above throws and
            // ends here, so the method returns false.
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, "");
            return false;
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // Frees the designer component container along with the form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the designer controls and sets their layout. The three step panels overlap on the
    /// form, updating existing departments defaults to skip, and creating missing departments is
    /// checked by default.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        this.pnlSource = new Panel();
        this.ddlFrom = new MyNoEditCbo();
        this.lblFrom = new MetroLabel();
        this.pnlExecel = new Panel();
        this.lnkTemplate = new LinkLabel();
        this.lblTemplate = new MetroLabel();
        this.FilePathBox = new MetroTextBox();
        this.BrowseButton = new MetroButton();
        this.lblTip2 = new MetroLabel();
        this.lblTip1 = new MetroLabel();
        this.lblFile = new MetroLabel();
        this.pnlAD = new Panel();
        this.ddlAppType = new MyNoEditCbo();
        this.lblApp = new MetroLabel();
        this.pnlOption = new Panel();
        this.pnlOrd = new Panel();
        this.rdoGN = new RadioButton();
        this.rdoLN = new RadioButton();
        this.rdoSN = new RadioButton();
        this.ddlSyncType = new MyNoEditCbo();
        this.chkCreateSuper = new CheckBox();
        this.lblOrdType = new MetroLabel();
        this.lblSyncType = new MetroLabel();
        this.pnlGrid = new Panel();
        this.grdData = new MyGrid();
        this.pnlBottom = new Panel();
        this.btnPrev = new MetroButton();
        this.btnNext = new MetroButton();
        this.btnCancel = new MetroButton();
        this.lblLineDark = new MetroLabel();
        this.lblLineLight = new MetroLabel();
        this.pnlSource.SuspendLayout();
        this.pnlExecel.SuspendLayout();
        this.pnlAD.SuspendLayout();
        this.pnlOption.SuspendLayout();
        this.pnlOrd.SuspendLayout();
        this.pnlGrid.SuspendLayout();
        ((ISupportInitialize)this.grdData).BeginInit();
        this.pnlBottom.SuspendLayout();
        this.SuspendLayout();
        //
        // pnlSource
        //
        this.pnlSource.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlSource.BackColor = SystemColors.Control;
        this.pnlSource.BorderStyle = BorderStyle.FixedSingle;
        this.pnlSource.Controls.Add(this.ddlFrom);
        this.pnlSource.Controls.Add(this.lblFrom);
        this.pnlSource.Controls.Add(this.pnlExecel);
        this.pnlSource.Controls.Add(this.pnlAD);
        this.pnlSource.Cursor = Cursors.Default;
        this.pnlSource.ForeColor = SystemColors.ControlText;
        this.pnlSource.Location = new Point(14, 54);
        this.pnlSource.Name = "pnlSource";
        this.pnlSource.Size = new Size(759, 515);
        this.pnlSource.TabIndex = 16;
        this.pnlSource.TabStop = true;
        //
        // ddlFrom
        //
        this.ddlFrom.DisplayMember = "Text";
        this.ddlFrom.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.ddlFrom.FormattingEnabled = true;
        this.ddlFrom.ItemData = null;
        this.ddlFrom.ItemHeight = 22;
        this.ddlFrom.Location = new Point(17, 38);
        this.ddlFrom.Name = "ddlFrom";
        this.ddlFrom.Size = new Size(136, 28);
        this.ddlFrom.TabIndex = 16;
        this.ddlFrom.UseSelectable = true;
        this.ddlFrom.ValueMember = "Value";
        this.ddlFrom.SelectedIndexChanged += new EventHandler(this.ddlFrom_SelectedIndexChanged);
        //
        // lblFrom
        //
        this.lblFrom.BackColor = Color.Transparent;
        this.lblFrom.Cursor = Cursors.Default;
        this.lblFrom.ForeColor = SystemColors.ControlText;
        this.lblFrom.Location = new Point(12, 16);
        this.lblFrom.Name = "lblFrom";
        this.lblFrom.Size = new Size(88, 22);
        this.lblFrom.TabIndex = 7;
        this.lblFrom.Tag = "DorreRen.Form.ImportForm.From";
        this.lblFrom.Text = "数据来源";
        //
        // pnlExecel
        //
        this.pnlExecel.Controls.Add(this.lnkTemplate);
        this.pnlExecel.Controls.Add(this.lblTemplate);
        this.pnlExecel.Controls.Add(this.FilePathBox);
        this.pnlExecel.Controls.Add(this.BrowseButton);
        this.pnlExecel.Controls.Add(this.lblTip2);
        this.pnlExecel.Controls.Add(this.lblTip1);
        this.pnlExecel.Controls.Add(this.lblFile);
        this.pnlExecel.Location = new Point(12, 72);
        this.pnlExecel.Name = "pnlExecel";
        this.pnlExecel.Size = new Size(524, 273);
        this.pnlExecel.TabIndex = 19;
        //
        // lnkTemplate
        //
        this.lnkTemplate.AutoSize = true;
        this.lnkTemplate.Location = new Point(166, 14);
        this.lnkTemplate.Name = "lnkTemplate";
        this.lnkTemplate.Size = new Size(125, 12);
        this.lnkTemplate.TabIndex = 20;
        this.lnkTemplate.TabStop = true;
        this.lnkTemplate.Tag = "DorreRen.Form.ImportForm.DownloadTemplate";
        this.lnkTemplate.Text = "下载导入模板";
        this.lnkTemplate.Click += new EventHandler(this.lnkTemplate_Click);
        //
        // lblTemplate
        //
        this.lblTemplate.BackColor = Color.Transparent;
        this.lblTemplate.Cursor = Cursors.Default;
        this.lblTemplate.ForeColor = SystemColors.ControlText;
        this.lblTemplate.Location = new Point(5, 9);
        this.lblTemplate.Name = "lblTemplate";
        this.lblTemplate.Size = new Size(156, 22);
        this.lblTemplate.TabIndex = 23;
        this.lblTemplate.Tag = "DorreRen.Form.ImportForm.Template";
        this.lblTemplate.Text = "导入模板";
        //
        // FilePathBox
        //
        this.FilePathBox.CustomButton.Image = null;
        this.FilePathBox.CustomButton.Location = new Point(305, 1);
        this.FilePathBox.CustomButton.Name = "";
        this.FilePathBox.CustomButton.Size = new Size(23, 23);
        this.FilePathBox.CustomButton.Style = MetroColorStyle.Blue;
        this.FilePathBox.CustomButton.TabIndex = 1;
        this.FilePathBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.FilePathBox.CustomButton.UseSelectable = true;
        this.FilePathBox.CustomButton.Visible = false;
        this.FilePathBox.Lines = new string[0];
        this.FilePathBox.Location = new Point(19, 144);
        this.FilePathBox.MaxLength = 32767;
        this.FilePathBox.Name = "FilePathBox";
        this.FilePathBox.PasswordChar = '\0';
        this.FilePathBox.ReadOnly = true;
        this.FilePathBox.ScrollBars = ScrollBars.None;
        this.FilePathBox.SelectedText = "";
        this.FilePathBox.SelectionLength = 0;
        this.FilePathBox.SelectionStart = 0;
        this.FilePathBox.ShortcutsEnabled = true;
        this.FilePathBox.Size = new Size(329, 25);
        this.FilePathBox.TabIndex = 21;
        this.FilePathBox.UseSelectable = true;
        this.FilePathBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.FilePathBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.FilePathBox.WordWrap = true;
        //
        // BrowseButton
        //
        this.BrowseButton.BackColor = SystemColors.Control;
        this.BrowseButton.Cursor = Cursors.Default;
        this.BrowseButton.ForeColor = SystemColors.ControlText;
        this.BrowseButton.Location = new Point(354, 144);
        this.BrowseButton.Name = "BrowseButton";
        this.BrowseButton.Size = new Size(69, 25);
        this.BrowseButton.TabIndex = 20;
        this.BrowseButton.Tag = "DorreRen.Button.Browse";
        this.BrowseButton.Text = "浏览";
        this.BrowseButton.UseSelectable = true;
        this.BrowseButton.Click += new EventHandler(this.BrowseButton_Click);
        //
        // lblTip2
        //
        this.lblTip2.BackColor = Color.Transparent;
        this.lblTip2.Cursor = Cursors.Default;
        this.lblTip2.ForeColor = SystemColors.ControlText;
        this.lblTip2.Location = new Point(14, 75);
        this.lblTip2.Name = "lblTip2";
        this.lblTip2.Size = new Size(415, 28);
        this.lblTip2.TabIndex = 22;
        this.lblTip2.Tag = "DorreRen.Form.ImportForm.Tip2";
        this.lblTip2.Text = "提示2";
        //
        // lblTip1
        //
        this.lblTip1.BackColor = Color.Transparent;
        this.lblTip1.Cursor = Cursors.Default;
        this.lblTip1.ForeColor = SystemColors.ControlText;
        this.lblTip1.Location = new Point(14, 47);
        this.lblTip1.Name = "lblTip1";
        this.lblTip1.Size = new Size(347, 28);
        this.lblTip1.TabIndex = 21;
        this.lblTip1.Tag = "DorreRen.Form.ImportForm.Tip1";
        this.lblTip1.Text = "提示1";
        //
        // lblFile
        //
        this.lblFile.BackColor = Color.Transparent;
        this.lblFile.Cursor = Cursors.Default;
        this.lblFile.ForeColor = SystemColors.ControlText;
        this.lblFile.Location = new Point(5, 116);
        this.lblFile.Name = "lblFile";
        this.lblFile.Size = new Size(213, 22);
        this.lblFile.TabIndex = 19;
        this.lblFile.Tag = "DorreRen.Label.Grid.FilePath";
        this.lblFile.Text = "文件路径";
        //
        // pnlAD
        //
        this.pnlAD.Controls.Add(this.ddlAppType);
        this.pnlAD.Controls.Add(this.lblApp);
        this.pnlAD.Location = new Point(14, 72);
        this.pnlAD.Name = "pnlAD";
        this.pnlAD.Size = new Size(527, 273);
        this.pnlAD.TabIndex = 17;
        //
        // ddlAppType
        //
        this.ddlAppType.DisplayMember = "Text";
        this.ddlAppType.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.ddlAppType.FormattingEnabled = true;
        this.ddlAppType.ItemData = null;
        this.ddlAppType.ItemHeight = 22;
        this.ddlAppType.Location = new Point(6, 42);
        this.ddlAppType.Name = "ddlAppType";
        this.ddlAppType.Size = new Size(136, 28);
        this.ddlAppType.TabIndex = 21;
        this.ddlAppType.UseSelectable = true;
        this.ddlAppType.ValueMember = "Value";
        //
        // lblApp
        //
        this.lblApp.BackColor = Color.Transparent;
        this.lblApp.Cursor = Cursors.Default;
        this.lblApp.ForeColor = SystemColors.ControlText;
        this.lblApp.Location = new Point(1, 17);
        this.lblApp.Name = "lblApp";
        this.lblApp.Size = new Size(88, 22);
        this.lblApp.TabIndex = 22;
        this.lblApp.Tag = "DorreRen.Form.ImportForm.App";
        this.lblApp.Text = "应用系统";
        //
        // pnlOption
        //
        this.pnlOption.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlOption.BackColor = SystemColors.Control;
        this.pnlOption.BorderStyle = BorderStyle.FixedSingle;
        this.pnlOption.Controls.Add(this.pnlOrd);
        this.pnlOption.Controls.Add(this.ddlSyncType);
        this.pnlOption.Controls.Add(this.chkCreateSuper);
        this.pnlOption.Controls.Add(this.lblOrdType);
        this.pnlOption.Controls.Add(this.lblSyncType);
        this.pnlOption.Cursor = Cursors.Default;
        this.pnlOption.ForeColor = SystemColors.ControlText;
        this.pnlOption.Location = new Point(15, 55);
        this.pnlOption.Name = "pnlOption";
        this.pnlOption.Size = new Size(758, 515);
        this.pnlOption.TabIndex = 17;
        this.pnlOption.TabStop = true;
        //
        // pnlOrd
        //
        this.pnlOrd.Controls.Add(this.rdoGN);
        this.pnlOrd.Controls.Add(this.rdoLN);
        this.pnlOrd.Controls.Add(this.rdoSN);
        this.pnlOrd.Location = new Point(29, 113);
        this.pnlOrd.Name = "pnlOrd";
        this.pnlOrd.Size = new Size(304, 75);
        this.pnlOrd.TabIndex = 28;
        //
        // rdoGN
        //
        this.rdoGN.AutoSize = true;
        this.rdoGN.Location = new Point(5, 52);
        this.rdoGN.Name = "rdoGN";
        this.rdoGN.Size = new Size(251, 16);
        this.rdoGN.TabIndex = 23;
        this.rdoGN.TabStop = true;
        this.rdoGN.Tag = "DorreRen.Form.ImportForm.Copy";
        this.rdoGN.Text = "新增";
        this.rdoGN.UseVisualStyleBackColor = true;
        //
        // rdoLN
        //
        this.rdoLN.AutoSize = true;
        this.rdoLN.Checked = true;
        this.rdoLN.Location = new Point(5, 31);
        this.rdoLN.Name = "rdoLN";
        this.rdoLN.Size = new Size(47, 16);
        this.rdoLN.TabIndex = 22;
        this.rdoLN.TabStop = true;
        this.rdoLN.Tag = "DorreRen.Form.ImportForm.Skip";
        this.rdoLN.Text = "跳过";
        this.rdoLN.UseVisualStyleBackColor = true;
        //
        // rdoSN
        //
        this.rdoSN.AutoSize = true;
        this.rdoSN.Location = new Point(5, 10);
        this.rdoSN.Name = "rdoSN";
        this.rdoSN.Size = new Size(143, 16);
        this.rdoSN.TabIndex = 21;
        this.rdoSN.TabStop = true;
        this.rdoSN.Tag = "DorreRen.Form.ImportForm.Update";
        this.rdoSN.Text = "修改";
        this.rdoSN.UseVisualStyleBackColor = true;
        //
        // ddlSyncType
        //
        this.ddlSyncType.DisplayMember = "Text";
        this.ddlSyncType.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.ddlSyncType.FormattingEnabled = true;
        this.ddlSyncType.ItemData = null;
        this.ddlSyncType.ItemHeight = 22;
        this.ddlSyncType.Location = new Point(35, 60);
        this.ddlSyncType.Name = "ddlSyncType";
        this.ddlSyncType.Size = new Size(136, 28);
        this.ddlSyncType.TabIndex = 26;
        this.ddlSyncType.UseSelectable = true;
        this.ddlSyncType.ValueMember = "Value";
        //
        // chkCreateSuper
        //
        this.chkCreateSuper.AutoSize = true;
        this.chkCreateSuper.Checked = true;
        this.chkCreateSuper.CheckState = CheckState.Checked;
        this.chkCreateSuper.Location = new Point(18, 15);
        this.chkCreateSuper.Name = "chkCreateSuper";
        this.chkCreateSuper.Size = new Size(144, 16);
        this.chkCreateSuper.TabIndex = 16;
        this.chkCreateSuper.Tag = "DorreRen.Form.ImportForm.CreateSuper";
        this.chkCreateSuper.Text = "创建不存在的部门";
        this.chkCreateSuper.UseVisualStyleBackColor = true;
        //
        // lblOrdType
        //
        this.lblOrdType.BackColor = Color.Transparent;
        this.lblOrdType.Cursor = Cursors.Default;
        this.lblOrdType.ForeColor = SystemColors.ControlText;
        this.lblOrdType.Location = new Point(28, 94);
        this.lblOrdType.Name = "lblOrdType";
        this.lblOrdType.Size = new Size(347, 28);
        this.lblOrdType.TabIndex = 10;
        this.lblOrdType.Tag = "DorreRen.Form.ImportForm.ExistAction";
        this.lblOrdType.Text = "部门已存在时";
        //
        // lblSyncType
        //
        this.lblSyncType.BackColor = Color.Transparent;
        this.lblSyncType.Cursor = Cursors.Default;
        this.lblSyncType.ForeColor = SystemColors.ControlText;
        this.lblSyncType.Location = new Point(13, 35);
        this.lblSyncType.Name = "lblSyncType";
        this.lblSyncType.Size = new Size(213, 22);
        this.lblSyncType.TabIndex = 9;
        this.lblSyncType.Tag = "DorreRen.Form.ImportForm.SyncType";
        this.lblSyncType.Text = "同步方式";
        //
        // pnlGrid
        //
        this.pnlGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlGrid.BackColor = SystemColors.Control;
        this.pnlGrid.BorderStyle = BorderStyle.FixedSingle;
        this.pnlGrid.Controls.Add(this.grdData);
        this.pnlGrid.Cursor = Cursors.Default;
        this.pnlGrid.ForeColor = SystemColors.ControlText;
        this.pnlGrid.Location = new Point(15, 56);
        this.pnlGrid.Name = "pnlGrid";
        this.pnlGrid.Size = new Size(758, 515);
        this.pnlGrid.TabIndex = 26;
        this.pnlGrid.TabStop = true;
        //
        // grdData
        //
        this.grdData.AllowUserToAddRows = false;
        this.grdData.AllowUserToDeleteRows = false;
        alternatingStyle.BackColor = Color.FromArgb(247, 247, 248);
        this.grdData.AlternatingRowsDefaultCellStyle = alternatingStyle;
        this.grdData.AutoSort = true;
        this.grdData.BackgroundColor = SystemColors.Window;
        this.grdData.BorderStyle = BorderStyle.Fixed3D;
        this.grdData.ChkMultiSelect = false;
        this.grdData.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = Color.FromArgb(239, 239, 240);
        headerStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        this.grdData.ColumnHeadersDefaultCellStyle = headerStyle;
        this.grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = Color.FromArgb(204, 232, 255);
        cellStyle.SelectionForeColor = SystemColors.WindowText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.grdData.DefaultCellStyle = cellStyle;
        this.grdData.EditMode = DataGridViewEditMode.EditOnEnter;
        this.grdData.GridColor = SystemColors.Control;
        this.grdData.ImageValue = null;
        this.grdData.Location = new Point(12, 9);
        this.grdData.MultiSelectChecked = false;
        this.grdData.Name = "grdData";
        rowHeaderStyle.BackColor = Color.FromArgb(239, 239, 240);
        rowHeaderStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        this.grdData.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.grdData.RowHeadersWidth = 30;
        this.grdData.RowTemplate.Height = 23;
        this.grdData.RowTemplate.Resizable = DataGridViewTriState.False;
        this.grdData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grdData.Size = new Size(735, 490);
        this.grdData.TabIndex = 0;
        this.grdData.Value = null;
        this.grdData.ValueIsIcon = false;
        //
        // pnlBottom
        //
        this.pnlBottom.BackColor = SystemColors.Control;
        this.pnlBottom.Controls.Add(this.btnPrev);
        this.pnlBottom.Controls.Add(this.btnNext);
        this.pnlBottom.Controls.Add(this.btnCancel);
        this.pnlBottom.Controls.Add(this.lblLineDark);
        this.pnlBottom.Controls.Add(this.lblLineLight);
        this.pnlBottom.Cursor = Cursors.Default;
        this.pnlBottom.Dock = DockStyle.Bottom;
        this.pnlBottom.ForeColor = SystemColors.ControlText;
        this.pnlBottom.Location = new Point(20, 584);
        this.pnlBottom.Name = "pnlBottom";
        this.pnlBottom.Size = new Size(747, 38);
        this.pnlBottom.TabIndex = 27;
        this.pnlBottom.TabStop = true;
        //
        // btnPrev
        //
        this.btnPrev.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnPrev.BackColor = SystemColors.Control;
        this.btnPrev.Cursor = Cursors.Default;
        this.btnPrev.ForeColor = SystemColors.ControlText;
        this.btnPrev.Location = new Point(456, 6);
        this.btnPrev.Name = "btnPrev";
        this.btnPrev.Size = new Size(81, 25);
        this.btnPrev.TabIndex = 9;
        this.btnPrev.Tag = "DorreRen.Form.ImportForm.Prev";
        this.btnPrev.Text = "上一步";
        this.btnPrev.UseSelectable = true;
        this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
        //
        // btnNext
        //
        this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnNext.BackColor = SystemColors.Control;
        this.btnNext.Cursor = Cursors.Default;
        this.btnNext.ForeColor = SystemColors.ControlText;
        this.btnNext.Location = new Point(553, 6);
        this.btnNext.Name = "btnNext";
        this.btnNext.Size = new Size(81, 25);
        this.btnNext.TabIndex = 8;
        this.btnNext.Tag = "DorreRen.Form.ImportForm.Next";
        this.btnNext.Text = "下一步";
        this.btnNext.UseSelectable = true;
        this.btnNext.Click += new EventHandler(this.btnNext_Click);
        //
        // btnCancel
        //
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.BackColor = SystemColors.Control;
        this.btnCancel.Cursor = Cursors.Default;
        this.btnCancel.ForeColor = SystemColors.ControlText;
        this.btnCancel.Location = new Point(653, 6);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(81, 25);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Tag = "DorreRen.Button.Cancel";
        this.btnCancel.Text = "取消";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        //
        // lblLineDark
        //
        this.lblLineDark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lblLineDark.BackColor = SystemColors.ControlDark;
        this.lblLineDark.Location = new Point(0, -11);
        this.lblLineDark.Name = "lblLineDark";
        this.lblLineDark.Size = new Size(744, 1);
        this.lblLineDark.TabIndex = 5;
        //
        // lblLineLight
        //
        this.lblLineLight.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lblLineLight.BackColor = SystemColors.ControlLight;
        this.lblLineLight.Location = new Point(0, -10);
        this.lblLineLight.Name = "lblLineLight";
        this.lblLineLight.Size = new Size(744, 1);
        this.lblLineLight.TabIndex = 6;
        //
        // DeptImportDialog
        //
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(787, 642);
        this.Controls.Add(this.pnlBottom);
        this.Controls.Add(this.pnlSource);
        this.Controls.Add(this.pnlGrid);
        this.Controls.Add(this.pnlOption);
        this.MaximizeBox = true;
        this.MinimizeBox = true;
        this.Name = "DeptImportDialog";
        this.Tag = "DorreRen.Form.ImportForm.Text";
        this.Text = "部门导入";
        this.Load += new EventHandler(this.DeptImportDialog_Load);
        this.pnlSource.ResumeLayout(false);
        this.pnlExecel.ResumeLayout(false);
        this.pnlExecel.PerformLayout();
        this.pnlAD.ResumeLayout(false);
        this.pnlOption.ResumeLayout(false);
        this.pnlOption.PerformLayout();
        this.pnlOrd.ResumeLayout(false);
        this.pnlOrd.PerformLayout();
        this.pnlGrid.ResumeLayout(false);
        ((ISupportInitialize)this.grdData).EndInit();
        this.pnlBottom.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// 导入行
    /// </summary>
    public class ImportRow : ESDept
    {
        /// <summary>
        /// The imported row's own number, copied from No in CompareUpdate.
        /// </summary>
        public string DeptNo;
        /// <summary>
        /// Number of the department that stands for this row after CompareUpdate: the root, a
        /// matched, updated or copied department, or a newly generated one.
        /// </summary>
        public string ParentNo;
    }
}
