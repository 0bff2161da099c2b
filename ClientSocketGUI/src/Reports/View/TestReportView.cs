using System.Collections.Generic;
using System.Linq;
using ClientSocketGUI.Reports.Presenter;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// Test report: its title and one row per item; a null data source gives the title alone.
    /// </summary>
    public class TestReportView : XtraReport
    {
        public TestReportView(List<object> dataSource)
        {
            var rows = (dataSource ?? new List<object>()).Select(x => x?.ToString());
            Text = string.Join("\n", new[] { new TestReportPresenter().Title }.Concat(rows));
        }
    }
}
