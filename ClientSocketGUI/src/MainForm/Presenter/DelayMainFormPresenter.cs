/*
 * Wraps another main-window presenter so that parsing is debounced. Each ParseMessage call cancels
 * the pending one, then waits the configured ParsingDelayMilliseconds before passing the message
 * on. Every other call is forwarded unchanged.
 */
using AbstractParser.Interfaces;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Properties;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ClientSocketGUI.MainForm.Presenter
{
    public class DelayMainFormPresenter : IMainWindowPresenter
    {
        private readonly IMainWindowPresenter _innerPresenter;
        private CancellationTokenSource _cancelTokenSource = new CancellationTokenSource();

        public DelayMainFormPresenter(IMainWindowPresenter innerPresenter)
        {
            _innerPresenter = innerPresenter;
        }

        public void Run()
        {
            _innerPresenter.Run();
        }

        public void ActivateWindow()
        {
            _innerPresenter.ActivateWindow();
        }

        public void ClearErrorList()
        {
            _innerPresenter.ClearErrorList();
        }

        public async Task ParseMessage(MessageEventArgs e)
        {
            // A new call cancels the previous call's delay, so in a rapid series only the last
            // message is parsed. The cancelled call's await throws TaskCanceledException to its
            // own caller.
            _cancelTokenSource?.Cancel();
            _cancelTokenSource = new CancellationTokenSource();

            await Task.Delay(TimeSpan.FromMilliseconds(Settings.Default.ParsingDelayMilliseconds),
                _cancelTokenSource.Token);
            // Once the delay has passed, the source is cleared, so a later call has nothing to
            // cancel while this parse runs.
            _cancelTokenSource = null;
            await _innerPresenter.ParseMessage(e);
        }

        public async Task<string> CheckChronologyError(MessageEventArgs e)
        {
            return await _innerPresenter.CheckChronologyError(e);
        }

        public async Task<Tuple<string, int>> UpdateMessageNumber(MessageEventArgs e, int maxDuration)
        {
            return await _innerPresenter.UpdateMessageNumber(e, maxDuration);
        }
    }
}
