/*
 * Fills a fixed dialog with the program's name, a version read from Utils.Constants.CurrentVersion
 * and a short description; OK closes it.
 */
using System;
using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Shows the program's name, version and description.
    /// </summary>
    public partial class AboutBox : XtraForm
    {
        public AboutBox()
        {
            InitializeComponent();
            Text = "О программе";
            labelProductName.Text = "АРМ Метеоролога";
            labelVersion.Text = $"Версия {Utils.Constants.CurrentVersion}";
            textBoxDescription.Text = "Составление, проверка и отправка метеорологических сообщений "
                                      + "(METAR, SPECI, TAF, SIGMET, AIRMET, GAMET, AIREP, предупреждения по аэродрому и о сдвиге ветра) "
                                      + "через коммутатор сообщений, приём сообщений, запросы к архиву и печать.";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk is both AcceptButton and CancelButton, so Enter and Esc reach this close as
            // well.
            Close();
        }
    }
}
