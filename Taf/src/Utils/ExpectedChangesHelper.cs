/*
 * Maps a change-group keyword to its ChangesType, ignoring case and returning Unknown for anything
 * else.
 */
using AbstractParser.Enums;

namespace Taf.Utils
{
    public static class ExpectedChangesHelper
    {
        public static ChangesType GetChangesTypeByString(string str)
        {
            ChangesType result;
            // Matching is on the whole string, so becmg gives Becoming, but PROB30 or a fragment
            // such as TEMP gives Unknown.
            switch (str.ToUpper())
            {
                case "FM":
                    result = ChangesType.Change;
                    break;
                case "TEMPO":
                    result = ChangesType.Tempo;
                    break;
                case "BECMG":
                    result = ChangesType.Becoming;
                    break;
                case "PROB":
                    result = ChangesType.Probability;
                    break;
                default:
                    result = ChangesType.Unknown;
                    break;
            }
            return result;
        }
    }
}
