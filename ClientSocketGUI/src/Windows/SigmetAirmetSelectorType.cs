using AbstractParser;
using ClientSocketGUI.MainForm.View;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Тип выбираемого сообщения
    /// </summary>
    public enum SigmetAirmetSelectorType
    {
        /// <summary>
        /// Не указано
        /// </summary>
        Unspecified,

        /// <summary>
        /// СИГМЕТ
        /// </summary>
        Sigmet,

        /// <summary>
        /// АИРМЕТ
        /// </summary>
        Airmet,

        /// <summary>
        /// АИРЕП
        /// </summary>
        Airep
    }
}
