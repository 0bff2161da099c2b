/*
 * Validates the decoded phenomenon and its descriptors according to the message type. A SIGMET is
 * checked for which descriptors may go with which phenomenon. An AIRMET is checked for allowed
 * descriptor and phenomenon pairs, then cloud heights, surface visibility and surface wind.
 * AllDescriptionPhenomenonRules stores the result and group string in static fields that every
 * check reads. Each failure throws ParserStopException through AddError, so only the first error
 * is reported and the remaining checks are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using SigmetAirmet.Entity;
using SigmetAirmet.ParserResult;
using static System.Convert;

namespace SigmetAirmet.Rules
{
    public static class DescriptionPhenomenonRules
    {
        private static string _groupString = string.Empty;
        private static SigmetAirmetResultParser _parserResult;

        public static void AllDescriptionPhenomenonRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            // Message types other than Sigmet and Airmet get no checks.
            switch (parserResult.MsgType)
            {
                case MeteoType.Sigmet:
                    CheckSigmetDescriptors();
                    break;
                case MeteoType.Airmet:
                    CheckAirmetDescriptors();
                    CheckAirmetHeightValue();
                    CheckAirmetVisibilityValue();
                    CheckWind();
                    break;
            }
        }

        private static void CheckSigmetDescriptors()
        {
            var descriptionPhenomenon = _parserResult.DecodedInfo.DescriptionPhenomenon;

            // Contains also admits values such as "TSGR", but CheckSigmetTs returns at once unless
            // the phenomenon is exactly "TS".
            if (descriptionPhenomenon.Phenomenon.Contains("TS"))
            {
                CheckSigmetTs(descriptionPhenomenon);
            }

            CheckSigmetSev(descriptionPhenomenon);
            CheckSigmetHvy(descriptionPhenomenon);
            CheckSigmetPhenomenons();
        }

        private static void CheckSigmetTs(DescriptionPhenomenon descriptionPhenomenon)
        {
            if (descriptionPhenomenon.Phenomenon != "TS")
            {
                return;
            }

            // With "TS", every descriptor must be EMBD, FRQ, SQL or OBSC. An empty entry counts as
            // a missing descriptor. For example, ["SEV"] with "TS" gives an invalid combination
            // and stops before CheckSigmetSev runs.
            foreach (var phenomenon in descriptionPhenomenon.DescriptorOfPhenomenon)
            {
                switch (phenomenon)
                {
                    case "EMBD":
                    case "FRQ":
                    case "SQL":
                    case "OBSC":
                        break;
                    case "":
                        AddError(phenomenon, ErrorCode.SigmetAirmetPhenomenonDescriptorNotFound);
                        break;
                    default:
                        AddError(phenomenon, ErrorCode.SigmetAirmetInvalidCombinationDescriptionWithTs);
                        break;
                }
            }
        }

        private static void CheckSigmetSev(DescriptionPhenomenon descriptionPhenomenon)
        {
            // Each "SEV" descriptor is tested against the phenomenon. With "TURB" it passes. With
            // an empty phenomenon it reports descriptor not found. With, for example, "DS" it
            // reports an incorrect descriptor, using the "SEV" text as the error text.
            var sevDescriptors = descriptionPhenomenon
                .DescriptorOfPhenomenon
                .Where(descriptor => descriptor == "SEV");

            foreach (var error in sevDescriptors)
            {
                switch (descriptionPhenomenon.Phenomenon)
                {
                    case "TURB":
                    case "ICE":
                    case "ICE (FZRA)":
                    case "MTW":
                        break;
                    case "":
                        AddError(error, ErrorCode.SigmetAirmetPhenomenonDescriptorNotFound);
                        break;
                    default:
                        AddError(error, ErrorCode.SigmetAirmetDescriptionPhenomenonIncorrectDescriptor);
                        break;
                }
            }
        }

        private static void CheckSigmetHvy(DescriptionPhenomenon descriptionPhenomenon)
        {
            // "HVY" is accepted only with DS or SS; the empty and other cases are handled as in
            // the SEV check.
            var hvyDescriptors = descriptionPhenomenon
                .DescriptorOfPhenomenon
                .Where(d => d == "HVY");

            foreach (var error in hvyDescriptors)
            {
                switch (descriptionPhenomenon.Phenomenon)
                {
                    case "DS":
                    case "SS":
                        break;
                    case "":
                        AddError(error, ErrorCode.SigmetAirmetPhenomenonDescriptorNotFound);
                        break;
                    default:
                        AddError(error, ErrorCode.SigmetAirmetDescriptionPhenomenonIncorrectDescriptor);
                        break;
                }
            }
        }

        private static void CheckSigmetPhenomenons()
        {
            // An empty phenomenon is skipped here.
            if (_parserResult.DecodedInfo.DescriptionPhenomenon.Phenomenon.Length == 0)
            {
                return;
            }

            var descriptionPhenomenon = _parserResult.DecodedInfo.DescriptionPhenomenon;

            var phenomenon = descriptionPhenomenon.Phenomenon;

            // VA is the only phenomenon accepted without any descriptor.
            if (phenomenon == "VA")
            {
                return;
            }

            // Example: "TURB" with an empty descriptor list is reported as descriptor not found,
            // located by the phenomenon text.
            if (descriptionPhenomenon.DescriptorOfPhenomenon.Count == 0)
            {
                AddError(phenomenon, ErrorCode.SigmetAirmetPhenomenonDescriptorNotFound);
            }
        }

        private static void CheckAirmetDescriptors()
        {
            // Each listed descriptor limits which phenomenon may follow it, and descriptors not
            // named in the switch are not checked. For example, "MOD" with "CB" fails, because MOD
            // allows only ICE, TURB or MTW.
            foreach (var descriptor in _parserResult.DecodedInfo.DescriptionPhenomenon.DescriptorOfPhenomenon)
            {
                switch (descriptor)
                {
                    case "ISOL":
                        CheckAirmetDescriptorsCombination(new List<string> { "TS", "TSGR", "CB", "TCU" });
                        break;
                    case "OCNL":
                        CheckAirmetDescriptorsCombination(new List<string> { "TS", "TSGR", "CB", "TCU" });
                        break;
                    case "MT":
                        CheckAirmetDescriptorsCombination(new List<string> { "OBSC" });
                        break;
                    case "BKN":
                        CheckAirmetDescriptorsCombination(new List<string> { "CLD" });
                        break;
                    case "OVC":
                        CheckAirmetDescriptorsCombination(new List<string> { "CLD" });
                        break;
                    case "FRQ":
                        CheckAirmetDescriptorsCombination(new List<string> { "CB", "TCU" });
                        break;
                    case "MOD":
                        CheckAirmetDescriptorsCombination(new List<string> { "ICE", "TURB", "MTW" });
                        break;
                }
            }
        }

        private static void CheckAirmetDescriptorsCombination(List<string> phenomenonsList)
        {
            var phenomenon = _parserResult.DecodedInfo.DescriptionPhenomenon.Phenomenon;

            // The match is exact, so "TS" does not satisfy a list that holds only "CB" and "TCU".
            if (phenomenonsList.Any(item => item == phenomenon))
            {
                return;
            }

            AddError(phenomenon, ErrorCode.SigmetAirmetDescriptionPhenomenonIncorrectDescriptor);
        }

        private static void CheckAirmetHeightValue()
        {
            var clouds = _parserResult.DecodedInfo.DescriptionPhenomenon.Cloudiness;

            var cellTopHeight = clouds.HeightValueUp;
            var baseHeight = clouds.HeightValueDown;

            // A top below the base is an error unless the lower bound is the surface. For example,
            // a top of 50 and a base of 100 fails.
            if (cellTopHeight < baseHeight && !clouds.IsSFCDown)
            {
                AddError(cellTopHeight.ToString(), ErrorCode.GametCloudinessLowerBoundaryMoreTop);
            }

            // A base of 300 or more fails (299 < base), again unless the lower bound is the
            // surface.
            if (299 < baseHeight && !clouds.IsSFCDown)
            {
                AddError(baseHeight.ToString(), ErrorCode.GametCloudinessLowerMoreThan300);
            }
        }

        private static void CheckAirmetVisibilityValue()
        {
            var visibilityValue = _parserResult.DecodedInfo.DescriptionPhenomenon.VisibilityValue;

            if (string.IsNullOrEmpty(visibilityValue))
            {
                return;
            }

            // The conversion runs before the length check, so non-numeric text raises
            // FormatException rather than a rule error.
            var visibilityIntValue = ToInt32(visibilityValue);

            // The value must have exactly four digits. For example, "800" fails with "800M" as the
            // error text, while "6000" passes this test but fails the limit below.
            if (visibilityValue.Length > 0 && visibilityValue.Length != 4)
            {
                AddError(visibilityValue + "M", ErrorCode.SigmetAirmetSfcVisIncorrectFormat);
            }

            if (4999 < visibilityIntValue)
            {
                AddError(visibilityValue + "M", ErrorCode.SigmetAirmetSfcVisIncorrectVisibility);
            }
        }

        private static void CheckWind()
        {
            var wind = _parserResult.DecodedInfo.DescriptionPhenomenon.Wind;

            // Without a direction, every wind check is skipped.
            if (wind?.Direction == null || wind.Direction.Length == 0)
            {
                return;
            }

            // The direction must be three characters and the speed two. The error uses the full
            // group, or empty text when that is null.
            if (wind.Direction.Length != 3 || wind.Speed.Length != 2)
            {
                AddError(wind.FullGroup ?? "", ErrorCode.SigmetAirmetSfcWindIncorrectFormat);
            }

            var directionInt = ToInt32(wind.Direction);
            var speedInt = ToInt32(wind.Speed);

            // Directions above 359 are rejected.
            if (359 < directionInt)
            {
                AddError(wind.Direction ?? "", ErrorCode.InvalidDestinationWind);
            }

            // Speeds below 15 are rejected. For example, "10" is reported as "10MPS".
            if (15 > speedInt)
            {
                AddError(wind.Speed + "MPS", ErrorCode.InvalidWindSpeed);
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            // The position comes from the raw message's CalculateIndex, using the stored group
            // string and the offending text, and the error is thrown rather than collected.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);

            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
