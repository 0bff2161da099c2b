/*
 * Toolbar merging and tab-caption checks for the DevExpress-based UI.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ClientSocketGUI.UserControls;
using System.Windows.Forms;

namespace ClientSocketGUI.Utils
{
    public static class UIHelper
    {
        /// <summary>
        /// Nothing happens when mainBar is null. When merging, mainBar is reset once per child bar
        /// before that bar's items are added, and each child bar is then hidden. When unmerging,
        /// mainBar is only reset and the child bars' visibility is left as it is.
        /// </summary>
        public static void MergeToolbars(bool merge, BarManager childBarManager, Bar mainBar)
        {
            foreach (Bar item in childBarManager.Bars)
            {
                if (mainBar != null)
                {
                    if (merge)
                    {
                        mainBar.Visible = true;
                        mainBar.Reset();
                        foreach (BarItemLink link in item.ItemLinks)
                        {
                            mainBar.AddItem(link.Item);
                        }

                        item.Visible = false;
                    }
                    else
                    {
                        mainBar.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Case-sensitive substring test: any caption containing one of these words, e.g. "TAF
        /// templates", counts as a template tab.
        /// </summary>
        public static bool IsTemplatesTab(this string tabPageText)
        {
            return new[]
            {
                "METAR", "TAF", "SIGMET", "AIRMET", "GAMET", "предупреждение", "ШТОРМ", "Бортовая", "погода"
            }.Any(tabPageText.Contains);
        }
    }
}
