using DevExpress.XtraGrid;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// The message grids' control; its views are CGridView.
    /// </summary>
    public class CGridControl : GridControl
    {
    }
}
