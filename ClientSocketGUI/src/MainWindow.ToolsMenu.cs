/*
 * Handles the main window's Tools menu and a few related events. It restores the default dock and
 * grid layout, opens configuration windows, switches admin mode after a password check, parses the
 * GAMET message selected in the grid and opens the user registration window. Shared state lives on
 * the main window: `_globalSecurityConfiguration` holds the admin flag, and `_gridSelectedMessage`
 * holds the message text. `IsPreventUpdate` on the message grids panel is set while the message
 * editor has focus and cleared when it loses focus.
 */
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Meteo.Domain.Model;
using MetarParser;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

// ReSharper disable LocalizableElement

namespace ClientSocketGUI
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm, MainForm.View.IMainWindow
    {
        private void barBtnRestoreLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The saved layout stream is rewound before each restore, because reading it moves the
            // position to the end and a second restore would otherwise find no data.
            this._defaultDockLayout.Position = 0L;
            this.dockManager.RestoreFromStream(this._defaultDockLayout);
            // Grid column configurations are restored separately from the dock layout, so both
            // must be reset to return to the default view.
            this.messageGridsPanelControl.RestoreGridConfigurations(true);
        }

        private void barBtnSigmetRegions_ItemClick(object sender, ItemClickEventArgs e)
        {
            new SigmetIndexesConfWindow().Show();
        }

        private void barBtnWarepStationIndexes_ItemClick(object sender, ItemClickEventArgs e)
        {
            var window = new WarepStationIndexesConfWindow();
            // Templates are reloaded only after the configuration window closes, so changes made
            // there reach the main window.
            window.Closed += (o, args) => this.LoadhWarepStationIndexTemplates();
            window.Show();
        }

        private void memoEditSelectedMessage_Enter(object sender, EventArgs e)
        {
            if (this.messageGridsPanelControl != null)
            {
                // Paired with the Leave handler below: updates are held back for as long as the
                // editor has focus.
                this.messageGridsPanelControl.IsPreventUpdate = true;
            }
        }

        private void memoEditSelectedMessage_Leave(object sender, EventArgs e)
        {
            if (this.messageGridsPanelControl != null)
            {
                this.messageGridsPanelControl.IsPreventUpdate = false;
            }
        }

        private void barBtnAdminMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A second click while in admin mode leaves it at once without asking for a password.
            if (this._globalSecurityConfiguration.IsAdminMode)
            {
                // ok, we can just exit the admin mode
                this._globalSecurityConfiguration.IsAdminMode = false;
                return;
            }

            var passwordPrompt = new PasswordPromptWindow();
            var result = passwordPrompt.ShowModal();
            var password = result.Item1;
            // Item1 is the typed password and Item2 is the dialog result; a cancelled prompt
            // discards the password without a message.
            if (result.Item2 != DialogResult.OK)
            {
                return;
            }

            if (password == Settings.Default.AdminToken)
            {
                this._globalSecurityConfiguration.IsAdminMode = true;
                return;
            }

            TopMostMessageBox.Show("Пароль администратора введён неверно.", Constants.FormTitle, MessageBoxButtons.OK);
        }

        private void barBtnParseGamet_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(this._gridSelectedMessage))
            {
                TopMostMessageBox.Show("Сообщение не выбрано", Constants.FormTitle, MessageBoxButtons.OK);
                return;
            }

            var originalText = this._gridSelectedMessage;

            // This only shows a warning, and parsing still goes ahead with the same text.
            if (!originalText.StartsWith("FA") && !originalText.StartsWith("FS"))
            {
                TopMostMessageBox.Show(
                    "Сообщение должно начинаться с FA или FS. Возможно, отсутствует заголовок (напр. FARA53...).",
                    Constants.FormTitle,
                    MessageBoxButtons.OK
                );
            }

            string parsedText;
            try
            {
                // The second output list from the parser is discarded here.
                var parsedGamet = Meteo.Application.Logic.GametParser.Parse(originalText, out List<string> _);
                parsedText = Meteo.Application.Logic.GametParser.CreateString(parsedGamet);
            }
            catch (Exception exception)
            {
                // On failure this text takes the place of the parsed result, so the window still
                // opens and shows the original message.
                parsedText = "Ошибка при разборе сообщения GAMET";
                Trace.TraceError(
                    $"Ошибка при разборе сообщения GAMET. Error: {exception}."
                );
            }
            var window = new ParsedGametMessageWindow
            {
                OriginalText = originalText,
                ParsedText = parsedText,
            };
            window.ShowDialog();
        }

        private void barBtnRegisterUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            var registerUserWindow = new RegisterUserWindow(this._users);
            registerUserWindow.Closed += barBtnRegisterUser_Closed;
            registerUserWindow.Show();
        }

        private void barBtnRegisterUser_Closed(object sender, EventArgs eventArgs)
        {
            var window = (RegisterUserWindow) sender;
            // The handler detaches itself, so each registration window triggers only one title
            // refresh.
            window.Closed -= barBtnRegisterUser_Closed;

            RefreshTitle();
        }

        /// <summary>
        ///   Освобождает используемые ресурсы.
        /// </summary>
        /// <param name="disposing">
        ///   Значение <see langword="true"/> если управляемые ресурсы должны быть удалены; иначе, <see langword="false"/>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // `components` is only disposed on an explicit dispose, not during finalization,
            // before the base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
