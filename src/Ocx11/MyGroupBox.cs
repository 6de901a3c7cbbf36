using System.ComponentModel;
using System.Windows.Forms;

namespace Ocx11
{
    public class MyGroupBox : GroupBox
    {
        /// <summary>
        /// A null container is allowed. Otherwise the container owns the box and disposes it with
        /// itself.
        /// </summary>
        public MyGroupBox(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }
    }
}
