using DevExpress.XtraWaitForm;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// The "operation in progress" form shown while a query runs; its description is set by the
    /// caller through SetWaitFormDescription.
    /// </summary>
    public partial class QueryWaitForm : WaitForm
    {
        public QueryWaitForm()
        {
            InitializeComponent();
        }
    }
}
