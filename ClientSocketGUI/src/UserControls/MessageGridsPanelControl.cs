/*
 * Holds the state behind a tabbed set of message grids: a shared concurrent queue of messages, the
 * currently selected message, and volatile flags that background loops read to decide when to
 * rebind or recolor the grids. Load creates the queue and two one-shot timers before it starts the
 * background refresh, so the other parts of the class rely on Load having run. The VIP and WAREP
 * lists are recomputed from the queue on every access. The selection setter remembers the previous
 * message's text so that selection handlers can skip unchanged text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
    public partial class MessageGridsPanelControl : DevExpress.XtraEditors.XtraUserControl
    {
        private NLog.Logger _logger = NLog.LogManager.GetLogger("gridsLogger");
        private System.Timers.Timer _vipMsgsTimer;
        private System.Timers.Timer _warepMsgsTimer;
        /// <summary>
        /// These flags are written by pool threads, timer threads and UI handlers and are polled by
        /// the refresh loop; volatile makes each write visible to that loop without a lock. The
        /// data flag requests a full rebind, while the two read flags request only a highlighting
        /// pass.
        /// </summary>
        private volatile bool _gridsDataModified;
        private volatile bool _vipIsReadModified;
        private volatile bool _warepIsReadModified;

        private Meteo.Common.UnimasClient.Model.Message _selectedMessage;

        private WarepMsgDto _selectedWarepMsg;

        public event Action<string> SelectedMessageTextChanged;

        public MessageGridsPanelControl() {
            _logger.Trace($"MessageGridsPanelControl (constructor). Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            InitializeComponent();
        }

        public void ShowMessageErrorsTab() {
            MessageErrorsTab.Show();
        }

        private void MessageGridsPanelControl_Load(object sender, EventArgs e) {
            _logger.Trace($"MessageGridsPanelControl_Load. Thread ID:{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            // Messages must exist before SetRefreshMessagesGridsTimer queues the loader that
            // enqueues into it, and raising the data flag makes the first poll bind all grids.
            Messages = new ConcurrentQueue<Message>();
            _selectedWarepMsg = null;
            _gridsDataModified = true;

            // Both timers fire once, two seconds after each Start, and share one handler that
            // marks the current SelectedMessage as read. The VIP and WAREP selection handlers
            // restart them, so a message is marked read by the timer only after it has stayed
            // selected that long.
            _vipMsgsTimer = new System.Timers.Timer();
            _vipMsgsTimer.Elapsed += VipWarepMsgsTimerOnElapsed;
            _vipMsgsTimer.AutoReset = false;
            _vipMsgsTimer.Interval = new TimeSpan(0, 0, 2).TotalMilliseconds;

            _warepMsgsTimer = new System.Timers.Timer();
            _warepMsgsTimer.Elapsed += VipWarepMsgsTimerOnElapsed;
            _warepMsgsTimer.AutoReset = false;
            _warepMsgsTimer.Interval = new TimeSpan(0, 0, 2).TotalMilliseconds;

            SetRefreshMessagesGridsTimer();
        }

        public void SetErrorMessages(ICollection<ErrorInfo> errorInfos) {
            MessageErrorsGridControl.BeginUpdate();
            MessageErrorsGridControl.DataSource = null;
            MessageErrorsGridControl.DataSource = errorInfos;
            MessageErrorsGridControl.EndUpdate();
        }

        public void SetMessageErrorTabColor(Color color)
        {
            MessageErrorsTab.Appearance.Header.BackColor = color;
            MessageErrorsTab.Appearance.HeaderActive.ForeColor = color;
        }

        protected string PreviousSelectedMessageText { get; set; }

        protected Meteo.Common.UnimasClient.Model.Message SelectedMessage {
            get { return _selectedMessage; }
            // The outgoing message's text is captured before it is replaced, so
            // PreviousSelectedMessageText holds the text of the earlier selection. When nothing
            // was selected before, the old value stays as it is.
            set {
                if (_selectedMessage != null)
                {
                    PreviousSelectedMessageText = _selectedMessage.Text;
                }
                _selectedMessage = value; 
            }
        }

        /// <summary>
        /// Each access filters the queue into a new list, so callers get a snapshot; a message
        /// flagged both IsVip and IsWarep appears in both lists.
        /// </summary>
        protected List<Message> VipMessages { get { return Messages.Where(x => x.IsVip).ToList(); } }

        protected List<Message> WarepMessages { get { return Messages.Where(x => x.IsWarep).ToList(); } }
        public Color InactiveGlowColor { get; set; }
        public ConcurrentQueue<Message> Messages { get; set; }

        public bool IsPreventUpdate { get; set; }

        /// <summary>
        /// Keeps the three printable texts of the current WAREP selection for the print menu items;
        /// DecodedMsg stays null when parsing fails.
        /// </summary>
        private class WarepMsgDto
        {
            public string OriginalMsg { get; set; }

            public string DecodedMsg { get; set; }

            public string FullMsg { get; set; }
        }
    }
}
