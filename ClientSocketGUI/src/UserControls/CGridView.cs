using DevExpress.XtraGrid.Views.Grid;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// The message grids' view. DisableScrollToFocusedRow stays false, so the grid scrolls to the
    /// row focused after a rebind.
    /// </summary>
    public class CGridView : GridView
    {
    }
}
