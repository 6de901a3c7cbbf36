using System;

namespace Ocx11
{
    /// <summary>The cell (grid row and column index) whose popup button was pressed.</summary>
    public class BtnPopupEventArgs : EventArgs
    {
        public BtnPopupEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }
    }
}
