/*
 * Checks that the OVD index, the OMS index and the ICAO index of a parsed result each appear in
 * Constants.IcaoRunwaysDictionary with a non-null value. Unlike the other rule classes, AddError
 * here appends to the result's errors instead of throwing. All three checks therefore run, and
 * each unknown index gets its own error. The constructor writes static fields, so building a new
 * instance changes the state that every existing instance uses.
 */
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public class IcaoRules
    {
        private static string _groupString;
        private static SigmetAirmetResultParser _parserResult;

        public IcaoRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
        }

        public void AllRules()
        {
            CheckCorrectOvdValue();
            CheckCorrectOmsValue();
            CheckCorrectIcaoIndexValue();
        }

        public void CheckCorrectOvdValue()
        {
            // An empty index is not looked up, so a missing group produces no error here.
            if (_parserResult.DecodedInfo.IndexOvd.Length == 0)
            {
                return;
            }

            FindIcaoInDictionary(_parserResult.DecodedInfo.IndexOvd);
        }

        public void CheckCorrectOmsValue()
        {
            if (_parserResult.DecodedInfo.IndexOms.Length == 0)
            {
                return;
            }

            FindIcaoInDictionary(_parserResult.DecodedInfo.IndexOms);
        }

        public void CheckCorrectIcaoIndexValue()
        {
            if (_parserResult.IndexIcao.Length == 0)
            {
                return;
            }

            FindIcaoInDictionary(_parserResult.IndexIcao);
        }

        private static void FindIcaoInDictionary(string icao)
        {
            // For a missing key, FirstOrDefault returns a default pair whose Value is null. An
            // absent key and a key mapped to null are therefore both reported.
            if (Constants.IcaoRunwaysDictionary.FirstOrDefault(u => u.Key == icao).Value == null)
            {
                AddError(icao, ErrorCode.IcaoIndexInvalidValue);
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);

            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
