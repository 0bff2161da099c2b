using DevExpress.XtraWaitForm;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// The form shown while the program downloads and installs an update.
    /// </summary>
    public partial class UpdateWaitForm : WaitForm
    {
        public UpdateWaitForm()
        {
            InitializeComponent();
            SetDescription("Выполняется обновление программы...");
        }
    }
}
