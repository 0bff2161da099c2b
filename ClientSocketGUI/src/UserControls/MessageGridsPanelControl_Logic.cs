/*
 * Persists grid layouts, marks VIP and WAREP messages as read, recolors their tab headers, rebinds
 * the message grids and prints message text. Read changes flow one way: SetAsRead or the timer
 * handler sets IsRead and raises a volatile flag. The refresh loop sees that flag and calls
 * RefreshVipWarepGridHighlighting, which recolors the tab headers and redraws the rows so that the
 * red unread format condition is applied again. RefreshMessageGrid rebinds a grid only when its
 * row count changes, and it keeps the user's focused row while doing so.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using AbstractParser;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Meteo.Common.UnimasClient.Builders;
using Meteo.Common.UnimasClient.Model;
using NLog;
using Timer = System.Timers.Timer;
using Message = Meteo.Common.UnimasClient.Model.Message;

namespace ClientSocketGUI.UserControls
{
    public partial class MessageGridsPanelControl
    {
        /// <summary>
        /// For each view it looks in the layout folder for one XML file, named from the view's Name
        /// with either the default or the normal suffix; a view whose file is absent keeps its
        /// current layout. Example: gridViewQueue with restoreDefault true reads
        /// gridViewQueue_layout_default.xml.
        /// </summary>
        public void RestoreGridConfigurations(bool restoreDefault = false)
        {
            var gridViews = new List<GridView>();
            gridViews.AddRange(new List<GridView>
            {
                gridViewMessages,
                gridViewVipMessages,
                gridViewWarepMessages,
                gridViewQueue,
            });

            foreach (var view in gridViews)
            {
                var fileName = restoreDefault ? view.Name + "_layout_default.xml" : view.Name + "_layout.xml";
                string layoutFilePath = Path.Combine(Utils.ConfigurationStorageHelper.GetLayoutConfigurationPath(), fileName);

                if (File.Exists(layoutFilePath))
                {
                    view.RestoreLayoutFromXml(layoutFilePath);
                }
            }
        }

        public void SaveGridConfigurations(bool saveDefault = false)
        {
            var gridViews = new List<GridView>();
            gridViews.AddRange(new List<GridView>
            {
                gridViewMessages,
                gridViewVipMessages,
                gridViewWarepMessages,
                gridViewQueue,
            });

            foreach (var view in gridViews)
            {
                // Each view is saved inside its own try, so a failure is only traced and the
                // remaining views are still written.
                try
                {
                    // _layout_default.xml сохраняем только, если такого файла не существует
                    // _layout.xml всегда перезаписываем при изменении конфигурации
                    if (saveDefault)
                    {
                        var fileName = view.Name + "_layout_default.xml";
                        if (!File.Exists(Path.Combine(Utils.ConfigurationStorageHelper.GetLayoutConfigurationPath(), fileName)))
                        {
                            view.SaveLayoutToXml(Path.Combine(Utils.ConfigurationStorageHelper.GetLayoutConfigurationPath(), fileName));
                        }
                    }
                    else
                    {
                        var fileName = view.Name + "_layout.xml";
                        view.SaveLayoutToXml(Path.Combine(Utils.ConfigurationStorageHelper.GetLayoutConfigurationPath(), fileName));
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError("Ошибка сохранения конфигурации гридов (таблиц): {0}", ex);
                }
            }
        }

        private void SetWarepTabBackround(bool isHighlighte) {
            _logger.Trace($"SetWarepTabBackround. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            SetTabBackground(tabPageWarep, isHighlighte ? Color.OrangeRed : InactiveGlowColor);
        }

        /// <summary>
        /// The normal and hot-tracked header colors are set together, so hovering over the tab
        /// shows the same color, and the Begin/EndUpdate pair applies both as one appearance
        /// change.
        /// </summary>
        private void SetTabBackground(XtraTabPage tabPage, Color color)
        {
            _logger.Trace($"SetTabBackground. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            tabPage.Appearance.BeginUpdate();
            tabPage.Appearance.Header.BackColor = color;
            tabPage.Appearance.HeaderHotTracked.BackColor = color;
            tabPage.Appearance.EndUpdate();
        }

        /// <summary>
        /// Only unread VIP messages are passed on. SetAsRead just queues the work, so this method
        /// returns before any flag or file has changed.
        /// </summary>
        private void MakeAllVipAsRead(object sender, EventArgs args)
        {
            _logger.Trace($"MakeAllVipAsRead. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            ((DXMenuItem)sender).Enabled = false;
            SetAsRead(VipMessages.Where(x => !x.IsRead).ToList(),
                 () => _vipIsReadModified = true);
            ((DXMenuItem)sender).Enabled = true;
        }

        private void MakeAllWarepAsRead(object sender, EventArgs args)
        {
            _logger.Trace($"MakeAllWarepAsRead. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            ((DXMenuItem)sender).Enabled = false;
            SetAsRead(WarepMessages.Where(x => !x.IsRead).ToList(),
                 () => _warepIsReadModified = true);
            ((DXMenuItem)sender).Enabled = true;
        }

        private void SetAsRead(List<Message> messageToProcess, Action action)
        {
            _logger.Trace($"SetAsRead (then all in threadPool). Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            // Runs on a pool thread. All flags are set and the modified flag is raised before any
            // file is written, so the highlighting can update while the files are still being
            // saved. Each file update has its own try, so when one file fails it is traced and the
            // rest are still written.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                messageToProcess.ForEach(x => x.IsRead = true);
                action();
                messageToProcess.ForEach(x =>
                {
                    try
                    {
                        InputOutputFilesHelper.UpdateMessageFile(x);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceError($"Файл {x.FilePath} не может быть обновлён. Ошибка: {ex}.");
                    }
                });
            });
        }

        /// <summary>
        /// Any unread message turns its tab header orange-red; otherwise the header gets
        /// InactiveGlowColor. LayoutChanged redraws the rows, so the format conditions on IsRead
        /// are evaluated again without a rebind.
        /// </summary>
        private void RefreshVipWarepGridHighlighting()
        {
            _logger.Trace($"RefreshVipWarepGridHighlighting (then all in Invoke). Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");

            SetVipTabBackground(VipMessages.Any(x => !x.IsRead));
            gridViewVipMessages.LayoutChanged();

            SetWarepTabBackround(WarepMessages.Any(x => !x.IsRead));
            gridViewWarepMessages.LayoutChanged();
        }

        private void SetVipTabBackground(bool isHighlighted) {
            _logger.Trace($"SetVipTabBackground. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            SetTabBackground(tabPageVip, isHighlighted ? Color.OrangeRed : InactiveGlowColor);
        }

        private void RefreshMessageGrid(
            CGridControl grid, CGridView gridView,
            List<Message> dataSource,
            EventHandler clickAction,
            FocusedRowChangedEventHandler focusedRowChangedAction) {

            _logger.Trace($"RefreshMessageGrid (inside of Invoke). Gridname: {grid.Name}. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            // Only the row count is compared. When the new list has the same count as the bound
            // source, nothing is rebound, so changes that keep the count, such as IsRead, reach
            // the screen only through LayoutChanged. Example: 12 bound rows and a new 12-item list
            // return here, while 13 items cause a rebind.
            if (dataSource != null && grid.DataSource != null) {
                if (dataSource.Count == ((IEnumerable<object>)grid.DataSource).Count()) {
                    return;
                }
            }

            // The focused message and the scroll position are read before the source is replaced,
            // so that both can be put back afterwards.
            var focusedMessage = (Message)gridView.GetFocusedRow();

            var topRowIndex = gridView.TopRowIndex;

            // The handlers are detached while the source is swapped, so focus changes caused by
            // the rebind do not run the selection logic, restart the read timers or raise
            // SelectedMessageTextChanged; they are reattached at the end.
            gridView.Click -= clickAction;
            gridView.FocusedRowChanged -= focusedRowChangedAction;

            grid.BeginUpdate();
            gridView.BeginUpdate();

            grid.DataSource = null;
            // The source is cleared and then reassigned inside the Begin/EndUpdate pairs, so the
            // grid redraws once for the whole swap.
            grid.DataSource = dataSource;

            gridView.EndUpdate();
            grid.EndUpdate();

            // Focus and the top row are restored only when one of the three message grids has
            // input focus or IsPreventUpdate is set; otherwise the grid shows the rebound list
            // from its default position.
            if ((gridMessages.IsFocused || gridVipMessages.IsFocused || gridWarepMessages.IsFocused || IsPreventUpdate) &&
                focusedMessage != null) {
                gridView.TopRowIndex = topRowIndex;
                // The message is found by its index in the new list, and GetRowHandle turns that
                // index into a row handle because the view's sorting can make row order differ
                // from list order. A message no longer in the list leaves focus as it is.
                var index = ((List<Message>)grid.DataSource).ToList().IndexOf(focusedMessage);
                if (index != -1) {
                    var handle = gridView.GetRowHandle(index);
                    gridView.FocusedRowHandle = handle;
                }
            }

            gridView.Click += clickAction;
            gridView.FocusedRowChanged += focusedRowChangedAction;
        }

        private void VipWarepMsgsTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            _logger.Trace($"VipWarepMsgsTimerOnElapsed. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            // Both one-shot timers share this handler, which runs on a timer thread. It acts on
            // whatever message is selected when it fires and does nothing when no message is
            // selected or the selected one is already read.
            if (SelectedMessage == null || SelectedMessage.IsRead)
            {
                return;
            }

            SelectedMessage.IsRead = true;
            try
            {
                InputOutputFilesHelper.UpdateMessageFile(SelectedMessage);
                // The highlighting flag is raised only when the file write succeeds; a failure is
                // only traced.
                _vipIsReadModified = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError($"Файл {SelectedMessage.FilePath} не может быть обновлён. Ошибка: {ex}.");
            }
        }

        protected virtual void OnSelectedMessageTextChanged(string obj) {
            _logger.Trace($"OnSelectedMessageTextChanged. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            SelectedMessageTextChanged?.Invoke(obj);
        }

        /// <summary>
        /// Prints whichever message was last assigned to SelectedMessage by any of the three grids.
        /// </summary>
        private void PrintSelectedMessage() {
            _logger.Trace($"PrintSelectedMessage. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            if (SelectedMessage == null) { 
                return;
            }
            PrintMessage(SelectedMessage.Text);
        }

        /// <summary>
        /// Null or empty text is ignored, which covers the WAREP print items when no decoded text
        /// exists. The text is trimmed and \r\r\n is collapsed to \n for the confirmation window.
        /// After OK, the window's MessageText is printed rather than the original argument.
        /// </summary>
        private void PrintMessage(string message) {
            _logger.Trace($"PrintMessage. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            if (string.IsNullOrEmpty(message)) {
                return;
            }
            message = message.Trim();

            var window = new ConfirmPrintWindow() { MessageText = message.Replace("\r\r\n", "\n") };
            if (window.ShowDialog() == DialogResult.OK) {
                MessagePrintHelper.Print(window.MessageText, PrintType.Auto);
            }
        }
    }
}
