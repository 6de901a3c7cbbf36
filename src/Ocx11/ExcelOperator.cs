using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Ocx11
{
    /// <summary>Writes a DataTable to an Excel file.</summary>
    public class ExcelOperator
    {
        /// <summary>
        /// Writes the table to fileName (.xls: Excel 97-2003, otherwise .xlsx), replacing the file: one
        /// sheet named after the table (made a valid sheet name; Sheet1 when none), a header row of column names, then one row per
        /// table row with every value as text ("" for null).
        /// </summary>
        public void Export(DataTable table, string fileName)
        {
            IWorkbook workbook = string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : WorkbookUtil.CreateSafeSheetName(table.TableName));
            IRow header = sheet.CreateRow(0);
            for (int col = 0; col < table.Columns.Count; col++)
                header.CreateCell(col).SetCellValue(table.Columns[col].ColumnName);
            for (int row = 0; row < table.Rows.Count; row++)
            {
                IRow line = sheet.CreateRow(row + 1);
                for (int col = 0; col < table.Columns.Count; col++)
                    line.CreateCell(col).SetCellValue(Convert.ToString(table.Rows[row][col]));
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }
    }
}
