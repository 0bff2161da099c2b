/*
 * Five states, each with a Russian display name: None, then WW and VV sharing one name, and WO and
 * VO sharing another.
 */
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Application

{
    public enum WarepPhenomenonStateEnum
    {
        [EnDisplayName("Не определено")] None,
        [EnDisplayName("Возникновение или усиление явления")] WW,
        [EnDisplayName("Окончание явления")] WO,
        [EnDisplayName("Возникновение или усиление явления")] VV,
        [EnDisplayName("Окончание явления")] VO
    }
}
