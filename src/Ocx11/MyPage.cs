/*
 * A pager keeps the shown page in currentPageIndex and redraws its label, page box and button
 * states through UpdateView each time CurrentPageIndex is set. Every button, including go, calls
 * GoToPage. GoToPage clamps through that setter and fires PageIndexChanged only when the page
 * actually moved. The owner feeds in page size and record count through ShowPageInfo or
 * SetPageInfo. Both route the page back through the setter, so a new size or count re-clamps the
 * page at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>
    /// Pager for a grid: first/previous/next/last buttons, a page number box and a text with the record
    /// count and "page/pages". Pages are 1-based. The buttons raise PageIndexChanged(newPage, pageSize);
    /// setting CurrentPageIndex from code raises nothing.
    /// </summary>
    public class MyPage : UserControl
    {
        public delegate void PageIndexChangedEventHandler(int pageIndex, int pageSize);

        public event PageIndexChangedEventHandler PageIndexChanged;

        private readonly Panel panel = new Panel();
        private readonly Label lblTitle = new Label();
        private readonly Label lblInfo = new Label();
        private readonly Button btnFirst = new Button();
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnLast = new Button();
        private readonly TextBox txtPage = new TextBox();
        private readonly Button btnGo = new Button();
        private int currentPageIndex = 1;
        private string statement = "";

        public MyPage()
        {
            panel.Name = "metroPanel1";
            panel.Dock = DockStyle.Fill;
            Height = 30;
            int x = 4;
            // Laid out left to right in this order with 4 px gaps. Labels are 140 wide, the text
            // box 40 and buttons 32. This puts lblTitle at 4, btnFirst at 148, btnPrev at 184,
            // txtPage at 220, btnGo at 264, btnNext at 300, btnLast at 336 and lblInfo at 372.
            foreach (Control c in new Control[] { lblTitle, btnFirst, btnPrev, txtPage, btnGo, btnNext, btnLast, lblInfo })
            {
                c.Location = new Point(x, 4);
                c.Width = c is Label ? 140 : c is TextBox ? 40 : 32;
                x += c.Width + 4;
                panel.Controls.Add(c);
            }
            lblTitle.Name = "lblTitle";
            lblInfo.Name = "lblInfo";
            // AutoSize is set after the loop, so the 140 width given above does not hold for
            // lblInfo.
            lblInfo.AutoSize = true;
            SetButton(btnFirst, "btnFirst", "|<", delegate { GoToPage(1); });
            // At page 1 this asks for page 0, which the setter clamps back to 1, so GoToPage sees
            // no change and raises nothing.
            SetButton(btnPrev, "btnPrev", "<", delegate { GoToPage(currentPageIndex - 1); });
            SetButton(btnNext, "btnNext", ">", delegate { GoToPage(currentPageIndex + 1); });
            SetButton(btnLast, "btnLast", ">|", delegate { GoToPage(PageCount); });
            // Text that is not a number is ignored. An out-of-range number is clamped, so 99 with
            // 5 pages goes to page 5.
            SetButton(btnGo, "btnGo", "→", delegate { int n; if (int.TryParse(txtPage.Text, out n)) GoToPage(n); });
            txtPage.Name = "txtPage";
            Controls.Add(panel);
            // PageSize and RecordCount start at 0, so PageCount is 1, the label reads "0  1/1" and
            // all four arrows are disabled.
            UpdateView();
        }

        /// <summary>Rows per page (0: no paging).</summary>
        public int PageSize { get; private set; }

        /// <summary>Total number of records over all pages.</summary>
        public int RecordCount { get; private set; }

        /// <summary>Number of pages: records divided by the page size, rounded up; at least 1.</summary>
        public int PageCount
        {
            // 45 records at 20 per page gives (45 + 19) / 20 = 3. 40 records gives 59 / 20 = 2.
            get { return PageSize <= 0 || RecordCount <= 0 ? 1 : (RecordCount + PageSize - 1) / PageSize; }
        }

        /// <summary>The page shown, 1-based, kept between 1 and PageCount.</summary>
        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set
            {
                // Min runs before Max, so 0 or a negative value always ends at 1, even when
                // PageCount is 1.
                currentPageIndex = Math.Max(1, Math.Min(value, PageCount));
                UpdateView();
            }
        }

        public bool ShowTitle
        {
            get { return lblTitle.Visible; }
            set { lblTitle.Visible = value; }
        }

        public bool MultiSelect { get; set; }
        public bool ByPage { get; set; }
        public bool FilterChecked { get; set; }
        public bool MultiEnabled { get; set; }
        public bool MultiValue { get; set; }
        public bool PreviewChecked { get; set; }
        public bool PreviewSelect { get; set; }
        public bool ShowFilter { get; set; }
        public bool StatisticSelect { get; set; }
        public bool StatisticValue { get; set; }

        /// <summary>Shows or hides the page buttons and sets the page size.</summary>
        public void SetPageInfo(bool buttonsVisible, int pageSize)
        {
            PageSize = pageSize;
            foreach (Control c in new Control[] { btnFirst, btnPrev, txtPage, btnGo, btnNext, btnLast })
                c.Visible = buttonsVisible;
            // Re-assigning re-clamps to the new page count and refreshes the view without an
            // event. Page 3 becomes 2 if the new size leaves only two pages.
            CurrentPageIndex = currentPageIndex;
        }

        /// <summary>Takes the page size, the total record count and the page shown; the text goes before the counts.</summary>
        public void ShowPageInfo(string totalStatement, int pageSize, int recordCount, int pageIndex)
        {
            statement = totalStatement ?? "";
            PageSize = pageSize;
            RecordCount = recordCount;
            // Size and count are stored before the page, so the clamp uses the new PageCount.
            CurrentPageIndex = pageIndex;
        }

        private void GoToPage(int pageIndex)
        {
            int old = currentPageIndex;
            CurrentPageIndex = pageIndex;
            // The page is compared after clamping, so Next on the last page or First on page 1
            // raises no event.
            if (currentPageIndex != old && PageIndexChanged != null)
                PageIndexChanged(currentPageIndex, PageSize);
        }

        private void UpdateView()
        {
            // With statement "Total:", 45 records and page 2 of 3, this shows "Total:45  2/3".
            lblInfo.Text = statement + RecordCount + "  " + currentPageIndex + "/" + PageCount;
            txtPage.Text = currentPageIndex.ToString();
            btnFirst.Enabled = btnPrev.Enabled = currentPageIndex > 1;
            // With a single page, all four arrow buttons end up disabled.
            btnNext.Enabled = btnLast.Enabled = currentPageIndex < PageCount;
        }

        private static void SetButton(Button button, string name, string text, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Click += click;
        }
    }
}
