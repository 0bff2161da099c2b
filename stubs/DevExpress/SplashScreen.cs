// Stands in for DevExpress.XtraSplashScreen (the "please wait" form of a form or user
// control) and the DevExpress.XtraWaitForm base of wait forms. The wait form is shown on the
// owner's UI thread; Show/Close may be called from any thread, Close when nothing is shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType
    {
        Form,
        UserControl
    }

    /// <summary>
    /// Shows and closes the wait form of its owner.
    /// </summary>
    public class SplashScreenManager : Component
    {
        private readonly object _lock = new object();
        private readonly Control _owner;
        private readonly Type _waitFormType;
        private volatile bool _visible;
        private string _description;
        private Form _form;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            _owner = parentForm;
            _waitFormType = splashFormType;
        }

        public SplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, Type parentType)
        {
            _owner = parentControl;
            _waitFormType = splashFormType;
        }

        public SplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType)
        {
            _owner = parentControl;
            _waitFormType = splashFormType;
        }

        /// <summary>
        /// Whether a wait form is shown (or about to be); the same on every thread.
        /// </summary>
        public bool IsSplashFormVisible => _visible;

        public void ShowWaitForm()
        {
            lock (_lock)
            {
                if (_visible)
                {
                    return;
                }

                _visible = true;
            }

            OnOwnerThread(ShowCore);
        }

        public void CloseWaitForm()
        {
            lock (_lock)
            {
                if (!_visible)
                {
                    return;
                }

                _visible = false;
            }

            OnOwnerThread(CloseCore);
        }

        public void SetWaitFormDescription(string description)
        {
            _description = description;
            OnOwnerThread(() => (_form as WaitForm)?.SetDescription(description));
        }

        /// <summary>
        /// Runs an action on the owner's thread: at once on that thread, queued from others.
        /// </summary>
        private void OnOwnerThread(Action action)
        {
            if (_owner == null || !_owner.IsHandleCreated || !_owner.InvokeRequired)
            {
                if (_owner == null || !_owner.InvokeRequired)
                {
                    action();
                }

                return;
            }

            try
            {
                _owner.BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
                // The owner is closing; there is nothing to show on it.
            }
        }

        private void ShowCore()
        {
            if (!_visible || _form != null)
            {
                return;
            }

            _form = CreateForm();
            if (_description != null)
            {
                (_form as WaitForm)?.SetDescription(_description);
            }

            var owner = _owner?.FindForm();
            _form.StartPosition = FormStartPosition.Manual;
            var area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            _form.Location = new Point(area.Left + (area.Width - _form.Width) / 2, area.Top + (area.Height - _form.Height) / 2);
            _form.Show();
            _form.Refresh();
        }

        private void CloseCore()
        {
            if (_visible || _form == null)
            {
                return;
            }

            _form.Close();
            _form.Dispose();
            _form = null;
        }

        private Form CreateForm()
        {
            if (_waitFormType != null && typeof(Form).IsAssignableFrom(_waitFormType))
            {
                try
                {
                    return (Form)Activator.CreateInstance(_waitFormType);
                }
                catch (Exception)
                {
                    // The program's wait form could not be made; the plain one is shown instead.
                }
            }

            return new WaitForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _form != null)
            {
                _visible = false;
                OnOwnerThread(CloseCore);
            }

            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// A small top-most "please wait" form with a caption and a description.
    /// </summary>
    public class WaitForm : XtraForm
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(Control.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.BottomLeft };
        private readonly Label _description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopLeft };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 80);
            Padding = new Padding(12, 4, 12, 4);
            Controls.Add(_description);
            Controls.Add(_caption);
            _caption.Text = "Пожалуйста, подождите";
            _description.Text = "Операция выполняется...";
        }

        protected override bool ShowWithoutActivation => true;

        public virtual void SetDescription(string description) => _description.Text = description;
    }
}
