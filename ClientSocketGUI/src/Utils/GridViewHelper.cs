/*
 * DevExpress grid helpers that remove built-in entries from filter dropdowns and column header
 * menus. RemoveCustomFilter works on a filter popup list event, while the two Disable methods
 * match the PopupMenuShowing handler signature. Menu items are found by comparing captions with
 * GridLocalizer.Active strings, so the lookup follows whichever localizer is active.
 */
using System;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace ClientSocketGUI.Utils
{
    public static class GridViewHelper
    {
        public static void RemoveCustomFilter(FilterPopupListBoxEventArgs e)
        {
            // Only the first item whose text equals the localized custom-filter caption is
            // removed. If no item matches, the index stays at -1 and the list is left unchanged.
            var indexOfItemToRemove = -1;
            var caption = GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterCustom);
            for (var itemIndex = 0; itemIndex < e.ComboBox.Items.Count; itemIndex++)
            {
                if (e.ComboBox.Items[itemIndex].ToString() != caption) continue;
                indexOfItemToRemove = itemIndex;
                break;
            }
            if (indexOfItemToRemove >= 0)
                e.ComboBox.Items.RemoveAt(indexOfItemToRemove);
        }
        public static void DisableGroupPanelMenuItem(System.Object sender, PopupMenuShowingEventArgs e)
        {
            // Check whether the menu to be shown is the column header menu
            if (e.MenuType == GridMenuType.Column)
            {
                // Get necessary menu items
                var miGrouping = GetItemByStringId(e.Menu, GridStringId.CustmomizeGridGroupingAreaButton);
                // A null result means the menu has no item with that caption, and that item is
                // then simply skipped.
                var miShowGroupPanel = GetItemByStringId(e.Menu, GridStringId.MenuColumnShowGroupPanel);
                var miHideGroupPanel = GetItemByStringId(e.Menu, GridStringId.MenuColumnHideGroupPanel);

                // Disable necessary menu items
                if (miGrouping != null)
                {
                    // Each found item is both disabled and hidden, so it neither shows nor
                    // responds.
                    miGrouping.Enabled = false;
                    miGrouping.Visible = false;
                }

                if (miShowGroupPanel != null)
                {
                    miShowGroupPanel.Enabled = false;
                    miShowGroupPanel.Visible = false;
                }

                if (miHideGroupPanel != null)
                {
                    miHideGroupPanel.Enabled = false;
                    miHideGroupPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Has an effect only on column header menus; other grid menus are left untouched, as in
        /// DisableGroupPanelMenuItem.
        /// </summary>
        public static void DisableSortingMenuItem(System.Object sender, PopupMenuShowingEventArgs e)
        {
            // Check whether the menu to be shown is the column header menu
            if (e.MenuType == GridMenuType.Column)
            {
                // Get necessary menu items 
                var miClearSorting = GetItemByStringId(e.Menu, GridStringId.MenuColumnClearSorting);

                // Disable necessary menu items
                if (miClearSorting != null)
                {
                    miClearSorting.Enabled = false;
                    miClearSorting.Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns the first item whose caption equals the localized text for id, or null. The
        /// localized string is looked up again for every item.
        /// </summary>
        private static DevExpress.Utils.Menu.DXMenuItem GetItemByStringId(DevExpress.Utils.Menu.DXPopupMenu menu, GridStringId id)
        {
            foreach (DevExpress.Utils.Menu.DXMenuItem item in menu.Items)
            {
                if (item.Caption == GridLocalizer.Active.GetLocalizedString(id))
                    return item;
            }
            return null;
        }
    }
}
