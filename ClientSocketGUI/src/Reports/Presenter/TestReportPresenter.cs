/*
 * Test presenter with a fixed title and a data source that is always null.
 */
using System.Collections.Generic;

namespace ClientSocketGUI.Reports.Presenter
{
    public class TestReportPresenter : ReportPresenterBase
    {
        public List<object> DataSource => null;
        public override string Title => "Test report";
    }
}
