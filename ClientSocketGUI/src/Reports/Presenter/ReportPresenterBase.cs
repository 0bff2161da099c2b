/*
 * Gives presenters a settable title that defaults to "unnamed" on first read.
 */
namespace ClientSocketGUI.Reports.Presenter
{
    public class ReportPresenterBase : IReportPresenter
    {
        private string _title;
        public virtual string Title
        {
            get => _title ?? (_title = "unnamed");
            set => _title = value;
        }
    }
}
