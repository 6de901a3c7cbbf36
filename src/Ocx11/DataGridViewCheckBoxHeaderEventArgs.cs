using System;

namespace Ocx11
{
    /// <summary>The state the header check box of a grid's check column was set to.</summary>
    public class DataGridViewCheckBoxHeaderEventArgs : EventArgs
    {
        public DataGridViewCheckBoxHeaderEventArgs(bool checkState)
        {
            CheckState = checkState;
        }

        public bool CheckState { get; private set; }
    }
}
