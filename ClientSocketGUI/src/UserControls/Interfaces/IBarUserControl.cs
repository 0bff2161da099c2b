/*
 * Lets a user control hand out its DevExpress BarManager to callers.
 */
using DevExpress.XtraBars;

namespace ClientSocketGUI.UserControls.Interfaces
{
    public interface IBarUserControl
    {
        BarManager GetBarManager();
    }
}
