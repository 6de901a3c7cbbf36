/*
 * Exercises four Ocx11 controls directly, without a host form: the grid's column and row
 * addressing with check marks, the pager stopping at its ends, the tree's lookup of nodes by key,
 * and the Excel export read back through NPOI. Each control is built in a using block so it is
 * disposed when its test ends. The Excel test writes to a random temporary file and deletes it
 * afterwards.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Ocx11;
using Xunit;

public class Ocx11Tests
{
    [Fact]
    public void GridAddressesDataColumnsFromOneAndRowsFromZeroWithCheckedRows()
    {
        using (var grid = new MyGrid())
        {
            // AddCol returns the new column's index, and the first data column gets 1, not 0.
            Assert.Equal(1, grid.AddCol("id", 50));
            Assert.Equal(2, grid.AddCol("name", 80));
            grid.RowCount = 2;
            // SetRow takes the cells in column order. When a bool comes first, as on the next row,
            // it sets the row's check mark, so "2" lands in column 1 and "b" in column 2. Row 0
            // has no bool and stays unchecked.
            grid.SetRow(0, "1", "a");
            grid.SetRow(1, true, "2", "b");
            Assert.Equal("b", grid.get_Text(1, 2));
            Assert.False(grid.get_Checked(0));
            Assert.True(grid.get_Checked(1));
            // FindRow searches column 1 for the text and returns the row that holds it, or -1 when
            // no row does.
            Assert.Equal(1, grid.FindRow(1, "2", 0));
            Assert.Equal(-1, grid.FindRow(1, "3", 0));
        }
    }

    [Fact]
    public void PagerStopsAtTheFirstAndLastPage()
    {
        using (var pager = new MyPage())
        {
            var seen = new List<int>();
            pager.PageIndexChanged += (index, size) => seen.Add(index);
            // With these arguments the pager reports 3 pages, which is 21 items at 10 per page
            // rounded up.
            pager.ShowPageInfo("", 10, 21, 1);
            Assert.Equal(3, pager.PageCount);
            Button Find(string name) => (Button)pager.Controls.Find(name, true)[0];
            // Prev on page 1 raises no event, Last moves to page 3 and raises one, and Next on the
            // last page raises none, so only 3 is recorded.
            Find("btnPrev").PerformClick();
            Find("btnLast").PerformClick();
            Find("btnNext").PerformClick();
            Assert.Equal(new[] { 3 }, seen.ToArray());
            // With a total of 0, the requested page 5 falls back to page 1.
            pager.ShowPageInfo("", 10, 0, 5);
            Assert.Equal(1, pager.CurrentPageIndex);
        }
    }

    [Fact]
    public void TreeFindsNodesByKeyUnderTheirParent()
    {
        using (var tree = new MyTree())
        {
            tree.AddNode("1", "root", "", "", "", false, false, false, System.Drawing.Color.Empty, -1);
            // The child's key "1,5" is one whole string, and the third argument names its parent
            // by the key "1".
            tree.AddNode("1,5", "child", "1", "", "", false, false, false, System.Drawing.Color.Empty, -1);
            Assert.Equal("root", tree.GetNode("1,5").Parent.Text);
            // An unknown key gives null rather than an exception.
            Assert.Null(tree.GetNode("9"));
        }
    }

    [Fact]
    public void ExcelFileIsWrittenAndReadBack()
    {
        var table = new DataTable("users");
        table.Columns.Add("name");
        table.Columns.Add("no");
        table.Rows.Add("张三", 7);
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
        new ExcelOperator().Export(table, file);
        using (var stream = File.OpenRead(file))
        {
            ISheet sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
            Assert.Equal("name", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("张三", sheet.GetRow(1).GetCell(0).StringCellValue);
            // DataTable columns added by name alone are of type string, so the 7 is already stored
            // as "7" and comes back as text.
            Assert.Equal("7", sheet.GetRow(1).GetCell(1).StringCellValue);
        }
        File.Delete(file);
    }
}
