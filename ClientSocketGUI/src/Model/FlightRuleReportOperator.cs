using Meteo.Common.UnimasClient.Utils;

namespace ClientSocketGUI.Model
{
    /// <summary>
    /// Technician is zero, so it is the default for an unset value.
    /// </summary>
    public enum FlightRuleReportOperatorType
    {
        /// <summary>
        /// техник
        /// </summary>
        Technician,

        /// <summary>
        /// синоптик
        /// </summary>
        Meteorologist
    }

    /// <summary>
    /// EnDisplayName gives each member a Cyrillic display label apart from its Latin name.
    /// </summary>
    public enum FlightRuleReportTypeEnum
    {
        /// <summary>
        /// ПВП
        /// </summary>
        [EnDisplayName("ПВП")]
        PVP,

        /// <summary>
        /// ППП
        /// </summary>
        [EnDisplayName("ППП")]
        PPP,
    }
}
