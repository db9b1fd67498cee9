/*
 * Declares a TreeView subclass that adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    class CustomTreeView : TreeView
    {
    }
}
