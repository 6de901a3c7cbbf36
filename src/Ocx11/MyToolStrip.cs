/*
 * A ToolStrip subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace Ocx11
{
    public class MyToolStrip : ToolStrip
    {
    }
}
