/*
 * Presenter contract for the main window. It covers startup, activation and error clearing, plus
 * asynchronous parsing, chronology checks and message-number updates driven by MessageEventArgs.
 */
using ClientSocketGUI.MainForm.View;
using System;
using System.Threading.Tasks;

namespace ClientSocketGUI.MainForm.Presenter
{
    public interface IMainWindowPresenter
    {
        void Run();
        void ActivateWindow();
        void ClearErrorList();
        Task ParseMessage(MessageEventArgs e);
        Task<string> CheckChronologyError(MessageEventArgs e);
        Task<Tuple<string, int>> UpdateMessageNumber(MessageEventArgs e, int maxDuration);
    }
}
