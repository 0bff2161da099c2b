/*
 * View contract for the main window. The settable Presenter property links it to
 * IMainWindowPresenter, and the view exposes its editor type and a settable error collection.
 */
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.Enums;
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Enums;

namespace ClientSocketGUI.MainForm.View
{
    public interface IMainWindow
    {
        void Show();
        void Activate();
        /// <summary>
        /// Calling with no arguments uses MeteoType.Other and a null parser result.
        /// </summary>
        void HighlightOptions(MeteoType type = MeteoType.Other, ParserResult parserResult = null);
        void HighlightErrors(ICollection<ErrorInfo> errorInfos);
        void ClearErrors();

        IMainWindowPresenter Presenter { get; set; }
        EditorType CurrentEditorType { get; }
        ICollection<ErrorInfo> Errors { get; set; }
    }
}
