/*
 * Parses the pressure-systems section into Psys2Line objects and renders it as Russian text. Each
 * non-empty line takes one of three forms. It may be NIL. It may contain an HPA token, read by
 * position: hour, system type, pressure, coordinates and movement. Otherwise it is a run of free
 * words, split by ParseWords against PsysCodeTable keys, with optional movement after MOV.
 * ConvertToText translates words through PsysCodeTable first, then GametWordsCodeTable, and falls
 * back to the raw word. Lines are joined with semicolons and end with a period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using Meteo.Application.WarepCodeTables;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2PSysParser : GametGroupParserBase<Psys2Line>
    {
        #region base methods
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Psys2Line>();

            text.Split('\n').ToList()
                .Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !String.IsNullOrEmpty(x))
                .ToList()
                .ForEach(ly =>
                {
                    var lineObj = new Psys2Line {NewLineAfter = true};
                    var line = ly;
                    SetAllWords(line, lineObj);
                    // NIL is matched case-insensitively. Such a line keeps no other fields and
                    // renders as "не имеется".
                    if (line.StartsWith("NIL", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lineObj.IsNotDefined = true;
                        Lines.Add(lineObj);
                        AddToParsedWords("NIL", lineObj);
                    }
                    else
                    {
                        // Slashes, backslashes and commas act as separators here, so "HPA" and the
                        // MOV tokens stand alone for positional reading. IndexOf is
                        // case-sensitive, so a lowercase "hpa" falls into the free-word branch.
                        var textLst = line.Split(new[] {" ", "\\", "/", ","}, StringSplitOptions.RemoveEmptyEntries).ToList();
                        var indexOfHpa = textLst.IndexOf("HPA");
                        if (indexOfHpa != -1)
                        {
                            lineObj = ParseWithHpa(lineObj, textLst, indexOfHpa);
                        }
                        else
                        {
                            // заполнение Words
                            List<string> psysWords = new List<string>();
                            var indexMov = textLst.IndexOf("MOV");
                            if (indexMov != -1)
                            {
                                // Free words are taken from the raw line up to MOV, not from the
                                // token list, so a time range like "11/17" stays one word. The
                                // Substring search ignores case, but the MOV check above does not.
                                psysWords = ParseWords(lineObj, psysWords, line.Substring(0, line.IndexOf("MOV", StringComparison.InvariantCultureIgnoreCase)));
                                // Movement is read from the slash-split token list, using the MOV
                                // index found there.
                                lineObj = ParseMove(lineObj, textLst, indexMov);
                            }
                            else
                            {
                                psysWords = ParseWords(lineObj, psysWords, line);
                            }
                            lineObj.Words = psysWords;
                        }

                        Lines.Add(lineObj);
                    }
                });

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            StringBuilder result = new StringBuilder();
            result.Append("Синоптическая ситуация: ");
            var codeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            var psysCodeTable = CodeTable<PsysCodeTable>.CreateInstance();
            Lines.ForEach(x =>
            {
                if (x.IsNotDefined)
                {
                    result.Append("не имеется");
                    result = AddSemicolon(result, x);
                    return;
                }

                // Zero pressure together with free words selects word rendering. HPA lines with a
                // parsed pressure take the positional branch.
                if (x.PressureValue == 0 && x.Words.Any()) // Hpa not defined
                {
                    x.Words.ForEach(w =>
                    {
                        if (w.Contains("/"))
                        {
                            // Example: "11/17" renders as "между 11.00 и 17.00 UTC ".
                            var splitedW = w.Split(new[] {"/"}, StringSplitOptions.RemoveEmptyEntries); // "11/17"
                            result.Append($"между {splitedW[0]}.00 и {splitedW[1]}.00 UTC ");
                        }
                        else
                        {
                            var word = psysCodeTable.TryGetValueByString(w);
                            if (String.IsNullOrEmpty(word))
                            {
                                word = codeTable.TryGetValueByString(w);
                            }
                            if (String.IsNullOrEmpty(word))
                            {
                                word = w;
                            }

                            result.Append(word ?? "");
                            // A space follows each word except the last, so adjacent words do not
                            // run together.
                            if (x.Words.IndexOf(w) < x.Words.Count - 1)
                            {
                                result.Append(" ");
                            }
                        }
                    });
                }
                else
                {
                    var utcTime = string.Empty;
                    // Positional example: hour "06", pressure 1005, N2600 and E04526 render
                    // roughly as "в 06 UTC: … с давлением 1005 гектопаскаля в точке 26 00' градуса
                    // с.ш., 045 26' градусов в.д.".
                    if (!String.IsNullOrEmpty(x.UtcHour))
                        utcTime = "в " + x.UtcHour + " UTC: ";
                    var pressureType = string.Empty;
                    if (!String.IsNullOrEmpty(x.PressureType))
                        pressureType = codeTable.GetValueByString(x.PressureType);
                    var latLon = string.Empty;
                    if (!String.IsNullOrEmpty(x.LatitudeDegree) && !String.IsNullOrEmpty(x.LongitudeDegree))
                    {
                        // Any direction other than "E", including an empty one, is rendered as
                        // west.
                        var lonDir = x.LongitudeDirection == "E" ? "в.д." : "з.д.";
                        latLon = string
                            .Format("в точке {0} {1}' градуса с.ш., {2} {3}' градусов {4} ", x.LatitudeDegree, x.LatitudeMinute,
                            x.LongitudeDegree, x.LongitudeMinute, lonDir);
                    }

                    result.Append($"{utcTime}{pressureType} с давлением {x.PressureValue} гектопаскаля {latLon}");
                }

                // Movement is appended after either branch, since both parse paths can set
                // IsMoving.
                if (x.IsMoving)
                {
                    string movingDir = string.Empty;
                    if (!String.IsNullOrEmpty(x.MovingDirection))
                    {
                        movingDir = codeTable.GetValueByString(x.MovingDirection);
                    }
                    result.Append(" ожидается смещение в " + movingDir + " направлении со скоростью " + x.MovingSpeed +
                                  " км/ч");
                }

                // Set only when ParseMove found a token three places after MOV.
                if (!String.IsNullOrEmpty(x.ExpectedIntensityChange))
                {
                    string expInt = codeTable.GetValueByString(x.ExpectedIntensityChange);

                    result.Append(" и " + expInt);
                }

                result = ToStringPlace(result, x);
                result = AddSemicolon(result, x);
            });
            // Drops the trailing separator from the last line and closes with a period.
            return result.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }

        /// <summary>
        /// Splits text into words, preferring code-table keys as prefixes. Each pass tries every
        /// key in turn against the remaining text. Each matching prefix is consumed and trimmed, so
        /// one pass can take several keys in a row. When no key matches, the next space-delimited
        /// word is taken as is, and the final word ends the loop. Every word taken is also recorded
        /// as parsed.
        /// </summary>
        private List<string> ParseWords(Psys2Line lineObj, List<string> psysWords, string line)
        {
            var psysCodeTable = CodeTable<PsysCodeTable>.CreateInstance();
            var textLine = line;
            // The 100-pass cap bounds the loop even if the text never shrinks.
            for (int i = 0; textLine.Length > 0 && i < 100; i++)
            {
                bool found = false;
                foreach (var key in psysCodeTable.Keys)
                {
                    // StartsWith here is culture-sensitive and case-sensitive, and a key matches
                    // even when it is only the start of a longer word.
                    if (textLine.StartsWith(key))
                    {
                        psysWords.Add(key);
                        textLine = textLine.Substring(key.Length).Trim();
                        found = true;
                        AddToParsedWords(key, lineObj);
                    }
                }

                if (!found)
                {
                    var indexOfSpace = textLine.IndexOf(" ", StringComparison.InvariantCultureIgnoreCase);
                    if (indexOfSpace == -1)
                    {
                        // No space left means this is the last word; it is added and the loop
                        // stops.
                        textLine = textLine.Trim();
                        psysWords.Add(textLine);
                        AddToParsedWords(textLine, lineObj);
                        break;
                    }
                    else
                    {
                        var word = textLine.Substring(0, indexOfSpace).Trim();
                        psysWords.Add(word);
                        textLine = textLine.Substring(indexOfSpace).Trim();
                        AddToParsedWords(word, lineObj);
                    }
                }
            }

            return psysWords;
        }

        /// <summary>
        /// Reads an HPA line by position. Token 0 is always taken as the UTC hour. Token 1 becomes
        /// the pressure type only if GametWordsCodeTable knows it. The token just before HPA is the
        /// pressure, if it parses as an integer. Coordinates and movement are then read after HPA.
        /// </summary>
        private Psys2Line ParseWithHpa(Psys2Line lineObj, List<string> textLst, int indexOfHpa)
        {
            var codeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            AddToParsedWords(textLst[indexOfHpa], lineObj);
            lineObj.UtcHour = textLst[0];
            AddToParsedWords(textLst[0], lineObj);

            if (codeTable.TryGetValueByString(textLst[1]) != null)
            {
                lineObj.PressureType = textLst[1];
                AddToParsedWords(textLst[1], lineObj);
            }

            int pressureValue;
            if (int.TryParse(textLst[indexOfHpa - 1], out pressureValue))
            {
                lineObj.PressureValue = pressureValue;
                AddToParsedWords(textLst[indexOfHpa - 1], lineObj);
            }

            lineObj = ParsePlaceLocal(lineObj, textLst, indexOfHpa);

            // MOV may be absent (-1); ParseMove then leaves the line unchanged.
            var indexMov = textLst.IndexOf("MOV");

            lineObj = ParseMove(lineObj, textLst, indexMov);

            return lineObj;
        }

        private Psys2Line ParseMove(Psys2Line lineObj, List<string> textLst, int indexOfMov)
        {
            // At least one token must follow MOV, the direction. Otherwise no movement is
            // recorded.
            if (indexOfMov > -1 && textLst.Count >= indexOfMov + 2)
            {
                lineObj.IsMoving = true;
                lineObj.MovingDirection = textLst[indexOfMov + 1];
                AddToParsedWords(textLst[indexOfMov], lineObj);
                AddToParsedWords(textLst[indexOfMov + 1], lineObj);

                // The speed token must end with KMH; "20KMH" gives MovingSpeed "20".
                if (textLst.Count > indexOfMov + 2 && textLst[indexOfMov + 2].EndsWith("KMH"))
                {
                    var movingSpeed = textLst[indexOfMov + 2];
                    movingSpeed = movingSpeed.Substring(0,
                        movingSpeed.IndexOf("KMH", StringComparison.InvariantCultureIgnoreCase));
                    lineObj.MovingSpeed = movingSpeed;
                    AddToParsedWords(textLst[indexOfMov + 2], lineObj);
                }

                // The intensity change is always the third token after MOV, whether or not a KMH
                // speed token was found before it.
                if (textLst.Count > indexOfMov + 3)
                {
                    lineObj.ExpectedIntensityChange = textLst[indexOfMov + 3];
                    AddToParsedWords(textLst[indexOfMov + 3], lineObj);
                }
            }

            return lineObj;
        }

        private Psys2Line ParsePlaceLocal(Psys2Line lineObj, List<string> textLst, int indexOfHpa)
        {
            // Needs at least one token after HPA to hold a coordinate.
            if (textLst.Count < indexOfHpa + 2)
            {
                return lineObj;
            }

            if (textLst[indexOfHpa + 1].StartsWith("N"))
            {
                // N2600E4526
                var latInfo = textLst[indexOfHpa + 1].Substring(1);
                // Latitude is N followed by two degree digits; the rest is minutes, so "N2600"
                // gives 26 and "00".
                lineObj.LatitudeDegree = latInfo.Substring(0, 2);
                lineObj.LatitudeMinute = latInfo.Substring(2);
                AddToParsedWords(textLst[indexOfHpa + 1], lineObj);
            }

            if (textLst.Count > indexOfHpa + 2 && (textLst[indexOfHpa + 2].StartsWith("W") || textLst[indexOfHpa + 2].StartsWith("E")))
            {
                var longInfo = textLst[indexOfHpa + 2];
                lineObj.LongitudeDirection = longInfo.Substring(0, 1);
                longInfo = longInfo.Substring(1);
                // Longitude uses three degree digits after the direction letter: "E04526" gives E,
                // "045" and "26".
                lineObj.LongitudeDegree = longInfo.Substring(0, 3);
                lineObj.LongitudeMinute = longInfo.Substring(3);
                AddToParsedWords(textLst[indexOfHpa + 2], lineObj);
            }

            return lineObj;
        }

        /// <summary>
        /// Ends a line with "; " and a newline when NewLineAfter is set. ConvertToText later trims
        /// the last one away.
        /// </summary>
        private StringBuilder AddSemicolon(StringBuilder stringBuilder, Psys2Line line)
        {
            if (line.NewLineAfter)
            {
                stringBuilder.Append("; " + Environment.NewLine);
            }

            return stringBuilder;
        }
        #endregion
    }
}
