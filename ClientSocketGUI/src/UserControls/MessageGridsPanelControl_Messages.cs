/*
 * Feeds the message grids and reacts to the user's selection in them. A pool thread loads the
 * stored message files into the shared queue, while two endless pool loops drive refreshing: one
 * raises the data flag every five seconds, and the other polls the flags every 500 ms and hands
 * grid rebinding and highlighting to InvokeEx. The Click and focused-row events of each message
 * grid go to one selection method per grid. That method updates SelectedMessage, restarts the read
 * timer for VIP and WAREP, and raises SelectedMessageTextChanged when the text differs from the
 * previous selection. WAREP selections are also decoded and combined with the original text for
 * display and printing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using AbstractParser;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Customization.Controls;
using DevExpress.XtraTab;
using Meteo.Application.Logic;
using Meteo.Common.UnimasClient.Builders;
using Meteo.Common.UnimasClient.Model;
using NLog;
using Message = Meteo.Common.UnimasClient.Model.Message;

namespace ClientSocketGUI.UserControls
{
    public partial class MessageGridsPanelControl
    {
        /// <summary>
        /// Builds one line per queued message. Each message is split on CR and LF, each piece is
        /// trimmed of spaces and CR/LF, empty pieces are dropped and the first remaining line is
        /// skipped. The rest are joined with &lt;&lt;# after each one, and the result is cut before
        /// the first '='. Example: "HDR\r\nAB C\r\nDEF=X" gives the lines HDR, AB C and DEF=X, then
        /// "AB C&lt;&lt;#DEF=X&lt;&lt;#", and finally "AB C&lt;&lt;#DEF". A message with a single
        /// non-empty line yields an empty row, and an empty msgs binds an empty sequence.
        /// </summary>
        public void RefreshQueueGrid(IEnumerable<string> msgs) {
            _logger.Trace($"RefreshQueueGrid. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            var resultList = new List<string>();

            foreach (var msg in msgs) {
                var temp = msg.Split(new[] { '\r', '\n' }).ToList();
                var resultListTemp = temp
                    .Select(x => x.Trim(' ').Trim('\r', '\n'))
                    .Where(x => !string.IsNullOrEmpty(x))
                    .ToArray();

                var sb = new StringBuilder();
                var i = 0;
                foreach (var s in resultListTemp) {
                    i++;
                    if (i == 1) {
                        continue;
                    }
                    var str = s.Replace(((char) 14).ToString(), "");
                    sb.Append(str);
                    sb.Append("<<#");
                }
                var resMsg = sb.ToString();
                if (resMsg.Contains('=')) {
                    resultList.Add(resMsg.Substring(0, resMsg.IndexOf('=')));
                } else {
                    resultList.Add(resMsg.Substring(0));
                }
            }

            gridQueue.BeginUpdate();
            gridQueue.DataSource = null;
            // The rows are anonymous objects whose OneLineText property matches the field name of
            // the queue grid's text column.
            gridQueue.DataSource = resultList.Select(x => new { OneLineText = x });
            gridQueue.EndUpdate();
        }

        private void SetRefreshMessagesGridsTimer() {
            _logger.Trace($"Load messages (UC). Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");

            // The loader and both loops are queued independently, so the grids can refresh while
            // files are still being enqueued.
            ThreadPool.QueueUserWorkItem(_ => LoadMessages());

            // Never exits: it raises the data flag every five seconds, so the grids are rechecked
            // even when nothing else reports a change.
            ThreadPool.QueueUserWorkItem(_ => {
                while (true) {
                    _gridsDataModified = true;
                    Thread.Sleep(5 * 1000);
                }
            });

            // Never exits: every 500 ms it consumes each raised flag, clearing the flag before
            // queuing the work so that a flag raised in the meantime is kept for the next pass.
            ThreadPool.QueueUserWorkItem(_ => {
                while (true) {
                    if (_gridsDataModified) {
                        _gridsDataModified = false;
                        _logger.Trace($"Refresh messages grid by loop. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
                        this.InvokeEx(__ => {
                            // The whole pass, including the VIP and WAREP grids and the
                            // highlighting, is skipped when the main grid is already bound and its
                            // count equals Messages.Count; it runs when the main grid is unbound
                            // or the counts differ.
                            if (gridMessages.DataSource == null || ((List<Message>)gridMessages.DataSource).Count == Messages.Count) {
                                if (gridMessages.DataSource != null) {
                                    return;
                                }
                            }

                            // The main grid gets the messages that are neither VIP nor WAREP, and
                            // each grid then applies its own count check inside
                            // RefreshMessageGrid.
                            RefreshMessageGrid(gridMessages,
                                gridViewMessages,
                                Messages.Where(x => !x.IsVip).Where(x => !x.IsWarep).ToList(),
                                gridViewMessages_Click,
                                gridViewMessages_FocusedRowChanged);
                            RefreshMessageGrid(gridVipMessages,
                                gridViewVipMessages,
                                VipMessages,
                                gridViewVipMessages_Click,
                                gridViewVipMessages_FocusedRowChanged);
                            RefreshMessageGrid(gridWarepMessages,
                                gridViewWarepMessages,
                                WarepMessages,
                                gridViewWarepMessages_Click,
                                gridViewWarepMessages_FocusedRowChanged);

                            RefreshVipWarepGridHighlighting();
                        });
                    }

                    // Either read flag only recolors the headers and redraws the rows; no data
                    // source is replaced.
                    if (_vipIsReadModified) {
                        _vipIsReadModified = false;
                        this.InvokeEx(__ => RefreshVipWarepGridHighlighting());
                    }

                    if (_warepIsReadModified) {
                        _warepIsReadModified = false;
                        this.InvokeEx(__ => RefreshVipWarepGridHighlighting());
                    }
                    Thread.Sleep(500);
                }
            });
        }

        private void LoadMessages() {
            _logger.Trace($"LoadMessages. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            Tuple<List<string>, bool> res;
            try {
                _logger.Trace("Begin clear old files: {0}", DateTime.UtcNow.ToString("hh:mm:ss.fff"));
                // Returns the files to load together with a flag that reports errors while old
                // messages were being deleted.
                res = InputOutputFilesHelper.ClearOldFiles();
                _logger.Trace("End clear old files: {0}", DateTime.UtcNow.ToString("hh:mm:ss.fff"));
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.TraceError("Ошибка при загрузке старых сообщений: {0}", ex);
                // If ClearOldFiles throws, an empty file list with the error flag set is used, so
                // nothing is loaded but the error box is still shown.
                res = new Tuple<List<string>, bool>(new List<string>(), true);
            }

            var files = res.Item1;

            if (res.Item2) {
                TopMostMessageBox.Show("Возникли ошибки при удалении старых сообщений.", "Ошибка удаления старых сообщений");
            }

            _logger.Trace("Begin load msg files: {0}", DateTime.UtcNow.ToString("hh:mm:ss.fff"));
            // Files are loaded in slices of at most 100 and enqueued as each slice returns, so the
            // refresh loop can show messages before all of them are loaded. Example: 250 files
            // give the ranges 0-99, 100-199 and 200-249.
            for (int i = 0; i < files.Count; i = i + 100) {
                InputOutputFilesHelper.LoadMessages(files.GetRange(i, Math.Min(100, files.Count - i))).ForEach(x => Messages.Enqueue(x));
            }
            _logger.Trace("End load msg files: {0}", DateTime.UtcNow.ToString("hh:mm:ss.fff"));
        }

        private void gridViewMessages_SelectedRowChanged() {
            _logger.Trace($"gridViewMessages_SelectedRowChanged. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");

            // The check uses the active tab page's Name, so only the grid on the shown tab changes
            // the selection.
            if (xtraTabControlMessages.SelectedTabPage.Name != "tabPageMessages") {
                return;
            }
            // Negative handles mean that no data row is focused, and the second check compares the
            // handle with the count of the whole queue.
            if (gridViewMessages.FocusedRowHandle < 0 || Messages.Count < gridViewMessages.FocusedRowHandle) {
                return;
            }

            var selectedMessage = ((Message)gridViewMessages.GetRow(gridViewMessages.FocusedRowHandle));
            if (selectedMessage == null) {
                return;
            }
            SelectedMessage = selectedMessage;
            var text = ((Message)gridViewMessages.GetRow(gridViewMessages.FocusedRowHandle)).Text.Trim('\n');
            // The assignment above stored the previous message's untrimmed text, so the event is
            // skipped only on an exact match. Example: clicking the same row twice returns here on
            // the second click when its text has no leading or trailing newline.
            if (PreviousSelectedMessageText == text) {
                return;
            }
            OnSelectedMessageTextChanged(text);
        }

        private void gridViewVipMessages_SelectedRowChanged() {
            _logger.Trace($"gridViewVipMessages_SelectedRowChanged. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");

            if (xtraTabControlMessages.SelectedTabPage.Name != "tabPageVip") {
                return;
            }
            if (gridViewVipMessages.FocusedRowHandle < 0 || VipMessages.Count < gridViewVipMessages.FocusedRowHandle) {
                return;
            }

            // Stopping the timer before the assignment and starting it after restarts the
            // two-second countdown on every selection. A null row returns with the timer left
            // stopped.
            _vipMsgsTimer.Stop();

            var selectedMessage = ((Message)gridViewVipMessages.GetRow(gridViewVipMessages.FocusedRowHandle));
            if (selectedMessage == null) {
                return;
            }
            SelectedMessage = selectedMessage;

            _vipMsgsTimer.Start();

            var text = selectedMessage.Text.Trim('\n');
            if (PreviousSelectedMessageText == text) {
                return;
            }
            OnSelectedMessageTextChanged(text);
        }

        private void gridViewWarepMessages_SelectedRowChanged() {
            _logger.Trace($"gridViewWarepMessages_SelectedRowChanged. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");

            if (xtraTabControlMessages.SelectedTabPage.Name != "tabPageWarep") {
                return;
            }
            if (gridViewWarepMessages.FocusedRowHandle < 0 || WarepMessages.Count < gridViewWarepMessages.FocusedRowHandle) {
                return;
            }

            _warepMsgsTimer.Stop();

            var selectedMessage = ((Message)gridViewWarepMessages.GetRow(gridViewWarepMessages.FocusedRowHandle));
            if (selectedMessage == null) {
                return;
            }
            SelectedMessage = selectedMessage;
            // A click on the same message keeps its decoded text. Another message with the text
            // shown before returns below with DecodedMsg and FullMsg null, which PrintMessage ignores.
            if (_selectedWarepMsg?.OriginalMsg != selectedMessage.Text) {
                _selectedWarepMsg = new WarepMsgDto { OriginalMsg = selectedMessage.Text };
            }

            _warepMsgsTimer.Start();

            var text = selectedMessage.Text.Trim('\n');
            if (PreviousSelectedMessageText == text) {
                return;
            }

            // Decoding failures are only traced: decodedMsg stays null, DecodedMsg is not set, and
            // the plain text is shown and stored as FullMsg.
            string decodedMsg = null;
            try {
                decodedMsg = WarepParser.CreateString(WarepParser.Parse(text));
                _selectedWarepMsg.DecodedMsg = decodedMsg;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.TraceError($"Error during WAREP parsing. Message: {text}.\r\nError:{ex}");
            }

            var allMessage = text;
            if (decodedMsg != null) {
                // On success, the displayed text holds a result heading, the decoded text, an
                // original heading and the raw text, each on its own lines.
                allMessage = $"Результат обработки:\r\n{decodedMsg} \r\nОригинал сообщения:\r\n{text}";
            }
            _selectedWarepMsg.FullMsg = allMessage;
            OnSelectedMessageTextChanged(allMessage);
        }


        private void AddSetAllAsReadMenuItem(PopupMenuShowingEventArgs e, List<Message> messages, EventHandler action) {
            _logger.Trace($"AddSetAllAsReadMenuItem. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            // Only row menus get this item. Inserting at index 0 puts it first, and it is enabled
            // only when some message in the given list is unread.
            if (e.MenuType != GridMenuType.Row) {
                return;
            }
            if (e.Menu == null) return;
            e.Menu.Items.Insert(0, new DXMenuItem("Отметить все как прочитанные", action));
            e.Menu.Items[0].Enabled = messages.Any(x => !x.IsRead);
        }

        private void allGridViews_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            GridViewHelper.DisableGroupPanelMenuItem(sender, e);
            GridViewHelper.DisableSortingMenuItem(sender, e);
        }

        private void gridViewMessages_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            GridViewHelper.DisableGroupPanelMenuItem(sender, e);
            GridViewHelper.DisableSortingMenuItem(sender, e);
        }

        private void gridViewWarepMessages_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            _logger.Trace($"gridViewWarepMessages_PopupMenuShowing. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            GridViewHelper.DisableGroupPanelMenuItem(sender, e);
            GridViewHelper.DisableSortingMenuItem(sender, e);
            AddSetAllAsReadMenuItem(e, WarepMessages, MakeAllWarepAsRead);

            if (e.MenuType != GridMenuType.Row) {
                return;
            }
            if (e.Menu == null) {
                return;
            }
            // Items 1 to 3 follow the mark-read item at index 0, which AddSetAllAsReadMenuItem
            // inserted under the same row-menu check. They print the texts stored in
            // _selectedWarepMsg, and whether they are enabled depends only on SelectedMessage,
            // which all three grids share.
            e.Menu.Items.Insert(1,
                new DXMenuItem("Печать (оригинал)",
                    (o, args) => {
                        PrintMessage(_selectedWarepMsg.OriginalMsg);
                    }));
            e.Menu.Items[1].Enabled = SelectedMessage != null;
            e.Menu.Items[1].BeginGroup = true;
            if (e.Menu == null) {
                return;
            }
            e.Menu.Items.Insert(2,
                new DXMenuItem("Печать (раскодированное)",
                    (o, args) => {
                        PrintMessage(_selectedWarepMsg.DecodedMsg);
                    }));
            e.Menu.Items[2].Enabled = SelectedMessage != null;

            if (e.Menu == null) {
                return;
            }
            e.Menu.Items.Insert(3,
                new DXMenuItem("Печать (полностью)",
                    (o, args) => {
                        PrintMessage(_selectedWarepMsg.FullMsg);
                    }));
            e.Menu.Items[3].Enabled = SelectedMessage != null;
        }

        private void gridViewVipMessages_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            GridViewHelper.DisableGroupPanelMenuItem(sender, e);
            GridViewHelper.DisableSortingMenuItem(sender, e);
            AddSetAllAsReadMenuItem(e, VipMessages, MakeAllVipAsRead);
        }

        private void allGridViews_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e) {
            GridViewHelper.RemoveCustomFilter(e);
        }

        /// <summary>
        /// When this grid has a data row focused, a double-click prints SelectedMessage, the
        /// message last set by any grid's selection handler.
        /// </summary>
        private void gridMessages_DoubleClick(object sender, EventArgs e) {
            if (gridViewMessages.FocusedRowHandle >= 0) {
                PrintSelectedMessage();
            }
        }

        private void gridVipMessages_DoubleClick(object sender, EventArgs e) {
            if (gridViewVipMessages.FocusedRowHandle >= 0) {
                PrintSelectedMessage();
            }
        }

        private void gridWarepMessages_DoubleClick(object sender, EventArgs e) {
            if (gridViewWarepMessages.FocusedRowHandle >= 0) {
                PrintSelectedMessage();
            }
        }

        /// <summary>
        /// Click and FocusedRowChanged lead to the same selection method: a focus change covers
        /// keyboard moves, and Click covers clicking a row that is already focused, which raises no
        /// focus change.
        /// </summary>
        private void gridViewMessages_Click(Object sender, EventArgs e) {
            gridViewMessages_SelectedRowChanged();
        }

        private void gridViewVipMessages_Click(Object sender, EventArgs e) {
            gridViewVipMessages_SelectedRowChanged();
        }

        private void gridViewWarepMessages_Click(Object sender, EventArgs e) {
            gridViewWarepMessages_SelectedRowChanged();
        }

        private void gridViewMessages_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e) {
            gridViewMessages_SelectedRowChanged();
        }

        private void gridViewVipMessages_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e) {
            gridViewVipMessages_SelectedRowChanged();
        }

        private void gridViewWarepMessages_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e) {
            gridViewWarepMessages_SelectedRowChanged();
        }
    }
}
