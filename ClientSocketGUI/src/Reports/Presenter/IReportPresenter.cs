/*
 * Minimal report presenter contract exposing only a readable and writable title.
 */
namespace ClientSocketGUI.Reports.Presenter
{
    public interface IReportPresenter
    {
        string Title { get; set; }
    }
}
