/*
 * Checks three fields of a decoded runway-state group against fixed code sets. Pollution level
 * must be 1, 2, 5, 9 or "/", and a few listed height and adhesion codes are rejected. The
 * constructor stores the parser result and group text, with newlines turned into spaces, in static
 * fields shared by all instances and read when an error is raised. Each check skips a null field,
 * and a failure throws ParserStopException with the position of the bad code.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Checks for <see cref="RunwayState"/> parts.
    /// </summary>
    public class RunwayStateChunkDecoderRules
    {
        public RunwayStateChunkDecoderRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString.Replace("\n", " ");
        }

        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        /// <summary>
        /// Only the five listed values pass; any other text, such as "3", is reported as it stands.
        /// </summary>
        public void CheckPollutionLevel(RunwayState runwayState)
        {
            if (runwayState.PollutionLevel == null) return;
            switch (runwayState.PollutionLevel)
            {
                case "1":
                    break;
                case "2":
                    break;
                case "5":
                    break;
                case "9":
                    break;
                case "/":
                    break;
                default:
                    AddError(runwayState.PollutionLevel, ErrorCode.RunWayStateIncorrectPollutionLevel);
                    break;
            }
        }

        /// <summary>
        /// Only "91" is rejected; every other value passes, including a non-numeric one.
        /// </summary>
        public void CheckHeightScurf(RunwayState runwayState)
        {
            if (runwayState.HeightScurf == null) return;
            switch (runwayState.HeightScurf)
            {
                case "91":
                    AddError(runwayState.HeightScurf, ErrorCode.RunWayStateIncorrectHeightScurf);
                    break;
            }
        }

        /// <summary>
        /// Only 96, 97 and 98 are rejected; every other value passes.
        /// </summary>
        public void CheckAdhesion(RunwayState runwayState)
        {
            if (runwayState.Adhesion == null) return;
            switch (runwayState.Adhesion)
            {
                case "96":
                    AddError(runwayState.Adhesion, ErrorCode.RunWayStateIncorrectAdhesion);
                    break;
                case "97":
                    AddError(runwayState.Adhesion, ErrorCode.RunWayStateIncorrectAdhesion);
                    break;
                case "98":
                    AddError(runwayState.Adhesion, ErrorCode.RunWayStateIncorrectAdhesion);
                    break;
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
