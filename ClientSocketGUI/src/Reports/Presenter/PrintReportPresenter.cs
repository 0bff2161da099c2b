/*
 * Presenter for a print preview whose data is a list of single text lines.
 */
using System.Collections.Generic;

namespace ClientSocketGUI.Reports.Presenter
{
    public class PrintReportPresenter : ReportPresenterBase
    {
        public override string Title => "Печать: Предпросмотр";
        public List<PrintDto> DataSource { get; set; }
    }

    public class PrintDto
    {
        public string Line { get; set; }
    }
}
