using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>
    /// A search box over a MyGrid: Enter or the button selects the next row (after the current one,
    /// wrapping) that has a cell containing the typed text, case-insensitive; the label shows
    /// "match/matches".
    /// </summary>
    public class SearchBoxControl : UserControl
    {
        private readonly TextBox txtSearch = new TextBox();
        private readonly Button btnSearch = new Button();
        private readonly Label lblResult = new Label();

        public SearchBoxControl()
        {
            Height = 23;
            txtSearch.Name = "txtSearch";
            txtSearch.Dock = DockStyle.Fill;
            txtSearch.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; FindNext(); } };
            txtSearch.TextChanged += delegate { HideResult(); };
            btnSearch.Name = "btnSearch";
            btnSearch.Text = ">";
            btnSearch.Width = 30;
            btnSearch.Dock = DockStyle.Right;
            btnSearch.Click += delegate { FindNext(); };
            lblResult.Name = "lblResult";
            lblResult.AutoSize = false;
            lblResult.Width = 60;
            lblResult.TextAlign = ContentAlignment.MiddleRight;
            lblResult.Dock = DockStyle.Right;
            Controls.Add(txtSearch);
            Controls.Add(lblResult);
            Controls.Add(btnSearch);
            HideResult();
        }

        /// <summary>The grid searched; null switches searching off.</summary>
        public MyGrid Grid { get; set; }

        /// <summary>Hides the match count.</summary>
        public void HideResult()
        {
            lblResult.Text = "";
            lblResult.Visible = false;
        }

        /// <summary>Empties the search text and hides the match count.</summary>
        public void Reset()
        {
            txtSearch.Text = "";
            HideResult();
        }

        /// <summary>Selects the next matching row and returns its index, or -1 when no row matches.</summary>
        private int FindNext()
        {
            string text = txtSearch.Text.Trim();
            if (Grid == null || text.Length == 0 || Grid.RowCount == 0)
                return -1;
            int start = Grid.CurrentRowIndex;
            int found = -1, count = 0, number = 0;
            for (int row = 0; row < Grid.RowCount; row++)
            {
                if (!RowMatches(row, text))
                    continue;
                count++;
                if (found < 0 && row > start) { found = row; number = count; }
            }
            if (found < 0 && count > 0)
            {
                for (int row = 0; row < Grid.RowCount && found < 0; row++)
                    if (RowMatches(row, text)) { found = row; number = 1; }
            }
            if (found >= 0)
                Grid.SelectedRow(found);
            lblResult.Text = number + "/" + count;
            lblResult.Visible = true;
            return found;
        }

        private bool RowMatches(int row, string text)
        {
            for (int col = 1; col < Grid.ColumnCount; col++)
            {
                if (Grid.Columns[col].Visible && Grid.get_Text(row, col).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }
    }
}
