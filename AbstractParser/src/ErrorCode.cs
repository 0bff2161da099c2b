/*
 * Defines the numeric error codes for checking aviation weather messages, each code paired through
 * DescriptionAttribute with the Russian text that explains the failure. The codes cover GAMET,
 * METAR and SPECI, TAF, SIGMET and AIRMET, aerodrome and wind-shear warnings, and AIREP. They run
 * roughly from header fields to body groups and then to rules that combine several values. The
 * enum keeps no state and needs no call order, so callers depend only on each member's number and
 * its description string. System supplies FlagsAttribute and System.ComponentModel supplies
 * DescriptionAttribute.
 */
using System;
using System.ComponentModel;

namespace AbstractParser
{
    /// <summary>
    /// Each member maps one validation failure to the Russian text in its Description attribute,
    /// which is what the forecaster sees. Values run from 0 up with no gaps. A new member
    /// must take an unused number, because renumbering changes what any stored or compared numeric
    /// code means.
    /// </summary>
    [Flags]
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is also default(ErrorCode), so an uninitialised ErrorCode field or variable reads
        /// as UnexpectedError.
        /// </summary>
        [Description("Специальный код для тестов")]
        UnexpectedError = 0,
        /// <summary>
        /// Test expectations use this value to mean "no error should be reported", not a real
        /// validation failure.
        /// </summary>
        [Description("Специальный код для случая, когда в тестах ожидается, что сообщение должно быть правильное")]
        ValidMessage = 1,
        /// <summary>
        /// Validation needs exactly one message and a header; input with several messages gets this
        /// code instead of per-message checks.
        /// </summary>
        [Description("Проверка возможна для одного сообщения и при наличии заголовка")]
        InvalidParseWithMoreThanOneMessage = 2,
        /// <summary>
        /// A general date failure that names no part of the date. Codes 246 to 248 name the day,
        /// the hour or the minute separately.
        /// </summary>
        [Description("Некорректная дата")]
        InvalidDate = 3,
        /// <summary>
        /// The strict day check: the day in the message must equal the current day, and no
        /// neighbouring day is accepted. Codes 5 to 7 are the looser forms.
        /// </summary>
        [Description("Указанный день не соответствует текущему дню")]
        InvalidDay = 4,
        /// <summary>
        /// Days 5 to 7 cover which neighbouring days are also accepted: next day only, previous day
        /// only, or both. The chosen code tells the reader which window was applied.
        /// </summary>
        [Description("Указанный день не соответствует ни текущему, ни завтрашнему дням")]
        InvalidDayWithPossibleNextDay = 5,
        /// <summary>
        /// Yesterday is accepted as well as today. With current day 15, a message dated 14 or 15
        /// passes and one dated 16 fails.
        /// </summary>
        [Description("Указанный день не соответствует ни текущему, ни вчерашнему дням")]
        InvalidDayWithPossiblePrevDay = 6,
        /// <summary>
        /// This is the widest window. With current day 15, days 14, 15 and 16 pass, while 13 and 17
        /// fail.
        /// </summary>
        [Description("Указанный день не соответствует ни текущему, ни завтрашнему, ни вчерашнему дням")]
        InvalidDayWithPossibleNextAndPrevDays = 7,
        /// <summary>
        /// A time failure with no format in its text, unlike code 9, which names the six-digit
        /// &lt;ДДЧЧММ&gt; group.
        /// </summary>
        [Description("Некорректное время")]
        InvalidTime = 8,
        /// <summary>
        /// &lt;ДДЧЧММ&gt; is six digits, day-hour-minute; for example 151230 is day 15, 12:30.
        /// </summary>
        [Description("Дата и время не соответствует формату <ДДЧЧММ> или не найдена")]
        DateTimeInvalidOrNotFound = 9,
        /// <summary>
        /// Unrecognised text somewhere inside the message. Code 11 reports the same at the end of
        /// the message and code 551 at the start.
        /// </summary>
        [Description("В сообщении найден неопознанный текст")]
        UnrecognizedText = 10,
        /// <summary>
        /// The text covers both leftover text and an empty line at the very end of the message. A
        /// blank line elsewhere has its own code, 15.
        /// </summary>
        [Description("В конце сообщения найден неопознанный текст или пустая строка")]
        RemainMessageAfter = 11,
        /// <summary>
        /// Pairs with code 13. Code 12 means no unit follows a value at all, while 13 means a unit
        /// is present but wrong.
        /// </summary>
        [Description("Нет единицы измерения")]
        MissingUnitOfMeasurement = 12,
        /// <summary>
        /// A unit is present but is not the expected one. Format-specific codes, such as 185 for M
        /// and 179 for MPS, name the expected unit.
        /// </summary>
        [Description("Некорректная единица измерения")]
        InvalidUnitOfMeasurement = 13,
        /// <summary>
        /// A general failure to recognise one section of the message. The text ends with a full
        /// stop, which a literal comparison against the description has to include.
        /// </summary>
        [Description("Не удалось распознать часть сообщения.")]
        IncorrectPartOfMessage = 14,
        /// <summary>
        /// Any blank line inside the message fails. A single line break between two non-empty lines
        /// does not.
        /// </summary>
        [Description("Сообщение не может содержать пустые строки")]
        InvalidEmptyLinefeed = 15,
        /// <summary>
        /// Codes 16 and 17 differ only in wording: 16 also covers an index that is not found at
        /// all, and 17 covers a present but wrong value. Length alone is code 550.
        /// </summary>
        [Description("Неверный указатель (индекс ИКАО) местоположения аэродрома или он не найден")]
        IcaoIndexInvalidOrNotFound = 16,
        /// <summary>
        /// A present index with a wrong value. Format-specific codes such as 30, 343 and 535 state
        /// which indexes are accepted.
        /// </summary>
        [Description("Неверный указатель (индекс ИКАО) местоположения аэродрома")]
        IcaoIndexInvalidValue = 17,
        /// <summary>
        /// The limit counts gusts. Speed 12 with gust 17 m/s passes, while 12 with no gust fails.
        /// </summary>
        [Description("Ветер у земли должен быть 15 м/с и более с учетом порывов")]
        SurfaceWindSpeedAndRushWindLessThan15 = 18,
        /// <summary>
        /// Direction is three digits from 000 to 360. 045 passes, 45 fails on length and 370 fails
        /// on value.
        /// </summary>
        [Description("Направление ветра не может быть больше чем 360 и должно быть представлено 3 цифрами")]
        InvalidDestinationWind = 19,
        /// <summary>
        /// Speed must be two digits and at least 15. 15 and 20 pass, 9 fails on length and 12 fails
        /// on value; code 18 is the check that also counts gusts.
        /// </summary>
        [Description("Скорость ветра не должна быть ниже 15 и должна быть представлена 2 цифрами")]
        InvalidWindSpeed = 20,
        /// <summary>
        /// The doubled backslash in a C# regular string yields a single backslash in the displayed
        /// text, so the user sees "м\с". The same holds in every description below that uses "\\".
        /// </summary>
        [Description("Разница между порывом и скоростью ветра должна быть 5 и более м\\с")]
        InvalidWindAndRush = 21,
        /// <summary>
        /// This is the opposite limit to code 18. Inside WIND/T, both speed and gust must stay
        /// below 15 m/s.
        /// </summary>
        [Description("Скорость ветра и порыв(если указывается) для группы WIND\\T должны быть меньше 15 м\\c ")]
        InvalidWindAndRushMoreThan15 = 22,
        /// <summary>
        /// A length check with no value limit. 05 passes here, while 5 and 105 fail.
        /// </summary>
        [Description("Скорость ветра должна быть представлена 2 цифрами")]
        InvalidLengthWindSpeed = 23,
        /// <summary>
        /// The same two-digit rule applied to the gust after G. G25 passes and G5 fails.
        /// </summary>
        [Description("Порыв ветра должны быть представлены 2 цифрами")]
        InvalidLengthWindRush = 24,
        /// <summary>
        /// A forecast identifier fails when other text follows it with no space in between.
        /// </summary>
        [Description("После идентификатора прогноза должен стоять пробел")]
        GametIdWithoutSpace = 25,
        /// <summary>
        /// A group's own period must lie inside the forecast's validity. With VALID 060600/061200,
        /// a group for hours 07 to 09 passes and one for hours 11 to 13 fails.
        /// </summary>
        [Description("Период действия группы не согласован с периодом действия прогноза")]
        GametGroupPeriodInvalid = 26,
        /// <summary>
        /// Codes 27 and 28 bound the issue time from both sides. Issuing two hours before the start
        /// passes, while issuing three hours before, or thirty minutes before, fails.
        /// </summary>
        [Description("Дата и время выпуска прогноза не согласованы с периодом действия прогноза (Прогноз должен быть выпущен не позднее чем за час)")]
        GametMsgDateTimeInvalid = 27,
        /// <summary>
        /// This is the earliest bound on issue time, the mirror of code 27. With the period
        /// starting at 12:00, issuing at 09:59 is more than two hours early and fails here.
        /// </summary>
        [Description("Дата и время выпуска прогноза не согласованы с периодом действия прогноза (Прогноз должен быть выпущен не ранее чем за два часа)")]
        GametMsgDateTimeInvalidBeforeMoreThan2 = 28,
        /// <summary>
        /// Bulletin numbers are the two-digit range 50 to 59 inclusive; 49 and 60 fail.
        /// </summary>
        [Description("Номер бюллетеня может принимать значения  50 – 59")]
        GametHeaderFirstStringInvalidBulletin = 29,
        /// <summary>
        /// The first header line accepts only the three indexes named in the text. Any other
        /// well-formed four-letter index fails with this code.
        /// </summary>
        [Description("Индекс ИКАО для GAMET может быть только UNKL,UNAA,UOOO")]
        GametHeaderFirstStringInvalidIndexIcao = 30,
        /// <summary>
        /// The description names AAx/CCx headers; code 32 ties AAx to AMD and CCx to COR on the
        /// second line.
        /// </summary>
        [Description("Допустимые значения - AAA,AAВ,ССА,CCВ")]
        GametHeaderFirstStringInvalidCountryPointer = 31,
        /// <summary>
        /// For example, AAB on the first line needs AMD on the second line. AAB with COR, or with
        /// neither word, fails.
        /// </summary>
        [Description("При наличии признака AAx должно указыватсья значение AMD, а при CCx  - COR")]
        GametHeaderFirstStringInvalidCountryPointerWithAmdOrCor = 32,
        /// <summary>
        /// With UNKL in the first line, a second line that starts and ends with UNKL passes, while
        /// one that ends with UNAA fails.
        /// </summary>
        [Description("Индекс ICAO должен совпадать с индексом ICAO из первой строки сообщения")]
        GametHeaderSecondStringFirstAndLastWordNotEqual = 33,
        /// <summary>
        /// The word after the leading index on the second line must be exactly GAMET, following the
        /// format shown in code 54.
        /// </summary>
        [Description("Ожидаемое слово - GAMET")]
        GametHeaderSecondStringInvalidGametWord = 34,
        /// <summary>
        /// VALID comes after GAMET and after the optional AMD or COR, so UNKL GAMET AMD VALID is
        /// accepted.
        /// </summary>
        [Description("Ожидаемое слово - VALID")]
        GametHeaderSecondStringInvalidValidWord = 35,
        /// <summary>
        /// The normal span is six hours, for example 060600/061200. It may be shorter only when AMD
        /// is present.
        /// </summary>
        [Description("Период времени должен быть 6 часов(Если есть AMD то период действия может быть меньше 6 часов)")]
        GametHeaderSecondStringInvalidRange = 36,
        /// <summary>
        /// A general failure of the validity period itself. Its length is code 36, and its
        /// agreement with the issue time is codes 27 and 28.
        /// </summary>
        [Description("Неправильный период действия прогноза")]
        GametHeaderSecondStringPeriodInvalid = 37,
        /// <summary>
        /// The third line must begin with UNKL, the index of the air traffic services unit.
        /// </summary>
        [Description("Допустимое значение - UNKL")]
        GametHeaderThirdStringInvalidIndexOvd = 38,
        /// <summary>
        /// The word after the index on the third line must be KRASNOYARSK, following the format
        /// shown in code 56.
        /// </summary>
        [Description("Допустимое значение - KRASNOYARSK")]
        GametHeaderThirdStringInvalidCity = 39,
        /// <summary>
        /// The name after FIR/ on the third line is missing, or it does not match the expected
        /// form.
        /// </summary>
        [Description("Наименование аэродрома отсутствует или не соответствует формату")]
        GametHeaderThirdStringFirCityNotfoundOrIncorrect = 40,
        /// <summary>
        /// The area numbers after the name are absent, malformed, or not those belonging to the
        /// aerodrome. Code 42 is the narrower case.
        /// </summary>
        [Description("Номера районов аэродрома отсутствуют или не соответствуют формату, или не соответствуют аэродрому")]
        GametHeaderThirdStringAreaNumbersNotfoundOrIncorrect = 41,
        /// <summary>
        /// The numbers parse, but one of them is not an allowed area value.
        /// </summary>
        [Description("Недопустимое значение номера района аэродрома")]
        GametHeaderThirdStringAreaNumbersIncorrect = 42,
        /// <summary>
        /// FL100 is the normal ceiling; FL150 or higher applies in mountain areas. Codes 122 and
        /// 123 use the matching 3000 m and 4500 m cloud-top limits.
        /// </summary>
        [Description("Допустимое значение FL - 100 (150, или выше в горных районах)")]
        GametHeaderThirdStringInvalidFlValue = 43,
        /// <summary>
        /// Codes 44 to 51 each report a mandatory section-2 identifier that is absent, written with
        /// its colon. Code 80 and its neighbours report an identifier that is present but has
        /// nothing after it.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор группы \"Центры барических образований и фронты\"(PSYS:)")]
        GametPsysNotFoundError = 44,
        /// <summary>
        /// The WIND/T: identifier is absent. Absent content after a present identifier is code 83.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор группы \"Ветер и температура навысотах\"(WIND/T:)")]
        GametWindTNotFoundError = 45,
        /// <summary>
        /// The CLD: identifier is absent from section 2. Section 1 uses the separate SIG CLD group,
        /// which has codes 67 to 69.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор группы \"Облачность\" в секции 2(CLD:)")]
        GametCloudSecn2NotFoundError = 46,
        /// <summary>
        /// Part of the CLD: content in section 2 is malformed while the rest parses. Code 84 covers
        /// the content as a whole.
        /// </summary>
        [Description("Часть содержания группы  группы  \"Облачность\"(CLD:) в секции 2 не соответствует формату")]
        GametCloudSecn2InvalidPartOfBadBody = 47,
        /// <summary>
        /// The FZLVL: identifier is absent. Codes 135 to 146 check the content that should follow
        /// it.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор  группы \"Уровень замерзания\"(FZLVL:)")]
        GametFzlvlNotFoundError = 48,
        /// <summary>
        /// The MNM QNH: identifier is absent. Codes 150 to 154 check the pressure values in its
        /// content.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор группы \"Прогноз минимального давления,\"(MNM QNH:)")]
        GametMnmqnhNotFoundError = 49,
        /// <summary>
        /// Only part of the MNM QNH: content is malformed. Code 88 is the whole-content form.
        /// </summary>
        [Description("Часть содержания группы \"Прогноз минимального давления,\"(MNM QNH:) не соответствует формату")]
        GametMnmqnhInvalidPartOfBadBody = 50,
        /// <summary>
        /// The VA: identifier is absent. Code 149 allows only NIL as its content.
        /// </summary>
        [Description("Отсутствует обязательный идентификатор группы \"Название вулкана\"(VA:)")]
        GametVaNotFoundError = 51,
        /// <summary>
        /// The first line exists but breaks FARA&lt;NN&gt; nnnn &lt;ДДЧЧММ&gt; [AAA]: FARA plus a
        /// two-digit bulletin number (code 29), an index, the six-digit issue time, and an optional
        /// AAx or CCx mark (code 31).
        /// </summary>
        [Description("Первая строка не соответствует формату Gamet: FARA<NN> nnnn <ДДЧЧММ> [AAA]")]
        GametFirstStringBadBody = 52,
        /// <summary>
        /// The first line is missing entirely, as opposed to code 52, where it exists but is
        /// malformed. The same BadBody and NotFoundBody pairing repeats for most groups below.
        /// </summary>
        [Description("Первая строка :FARA<NN> nnnn <ДДЧЧММ> [AAA] отсутствует")]
        GametFirstStringNotFoundBody = 53,
        /// <summary>
        /// The second line takes an index, GAMET, an optional AMD or COR, VALID, two six-digit
        /// times joined by a slash, and the index followed by a hyphen, for example UNKL GAMET
        /// VALID 060600/061200 UNKL-.
        /// </summary>
        [Description("Вторая строка не соответствует формату Gamet: nnnn GAMET [AMD|COR] VALID <ДДЧЧММ>/<ДДЧЧММ> nnnn-")]
        GametSecondStringBadBody = 54,
        /// <summary>
        /// The second line is missing. Code 54 gives the full shape of this line, including the
        /// trailing hyphen.
        /// </summary>
        [Description("Вторая строка: nnnn GAMET [AMD|COR] VALID <ДДЧЧММ>/<ДДЧЧММ> nnnn отсутствует")]
        GametSecondStringNotFoundBody = 55,
        /// <summary>
        /// The third line takes the index, KRASNOYARSK FIR/KRASNOYARSK, area numbers in the
        /// angle-bracket slot, and BLW FL100. Code 43 lets the ceiling be FL150 or higher in
        /// mountain areas.
        /// </summary>
        [Description("Третья строка не соответствует формату Gamet: nnnn KRASNOYARSK FIR/KRASNOYARSK <...> BLW FL100 ")]
        GametThirdStringBadBody = 56,
        /// <summary>
        /// The third line is missing. The sentence form mirrors code 55 for the second line.
        /// </summary>
        [Description("Третья строка : nnnn KRASNOYARSK FIR/KRASNOYARSK <...> BLW FL100 отсутствует")]
        GametThirdStringNotFoundBody = 57,
        /// <summary>
        /// The SFC WIND content as a whole does not match its format. Codes 18 to 24 cover the
        /// speed, gust and direction values inside it.
        /// </summary>
        [Description("Содержание группы \"Приземный ветер\"(SFC WIND) не соответствует формату")]
        GametWindBadBody = 58,
        /// <summary>
        /// The SFC WIND identifier is present but nothing follows it.
        /// </summary>
        [Description("Содержание группы \"Приземный ветер\"(SFC WIND) отсутствует")]
        GametWindBadBodyNotFoundBody = 59,
        /// <summary>
        /// The SFC VIS content as a whole is malformed. Codes 99 to 113 check the visibility values
        /// and the weather that comes with them.
        /// </summary>
        [Description("Содержание группы \"Видимость у поверхности земли\"(SFC VIS) не соответствует формату")]
        GametVisibilitySurfaceEarthBadBody = 60,
        /// <summary>
        /// Only part of SFC VIS is malformed; the rest of the group parsed.
        /// </summary>
        [Description("Часть содержания группы \"Видимость у поверхности земли\"(SFC VIS) не соответствует формату")]
        GametVisibilitySurfaceEarthPartOfBadBody = 61,
        /// <summary>
        /// The SFC VIS identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Видимость у поверхности земли\"(SFC VIS) отсутствует")]
        GametVisibilitySurfaceEarthNotFoundBody = 62,
        /// <summary>
        /// The SIGWX content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Особые явления погоды\"(SIGWX) не соответствует формату")]
        GametSpecialWeatherPhenomenalBadBody = 63,
        /// <summary>
        /// The SIGWX identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Особые явления погоды\"(SIGWX) отсутствует")]
        GametSpecialWeatherPhenomenalNotFoundBody = 64,
        /// <summary>
        /// The MT OBSC content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Закрытие гор\"(MT OBSC) не соответствует формату")]
        GametMountainClosureBadBody = 65,
        /// <summary>
        /// The MT OBSC identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Закрытие гор\"(MT OBSC) отсутствует")]
        GametMountainClosureNotFoundBody = 66,
        /// <summary>
        /// The SIG CLD content as a whole is malformed. Codes 121 to 134 check its cloud amounts,
        /// boundaries and units.
        /// </summary>
        [Description("Содержание группы \"Облачность\"(SIG CLD) не соответствует формату")]
        GametCloudinessBadBody = 67,
        /// <summary>
        /// Only part of the SIG CLD content is malformed.
        /// </summary>
        [Description("Часть содержания группы \"Облачность\"(SIG CLD) не соответствует формату")]
        GametCloudinessIncorrectPartBadBody = 68,
        /// <summary>
        /// The SIG CLD identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Облачность\"(SIG CLD) отсутствует")]
        GametCloudinessNotFoundBody = 69,
        /// <summary>
        /// The ICE content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Обледеление\"(ICE) не соответствует формату")]
        GametIcingBadBody = 70,
        /// <summary>
        /// The ICE identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Обледеление\"(ICE) отсутствует")]
        GametIcingNotFoundBody = 71,
        /// <summary>
        /// The TURB content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Турбулентность\"(TURB) не соответствует формату")]
        GametTurbulenceBadBody = 72,
        /// <summary>
        /// The TURB identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Турбулентность\"(TURB) отсутствует")]
        GametTurbulenceNotFoundBody = 73,
        /// <summary>
        /// The MTW content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Горные волны\"(MTW) не соответствует формату")]
        GametMountainWavesBadBody = 74,
        /// <summary>
        /// The MTW identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Горные волны\"(MTW) отсутствует")]
        GametMountainWavesNotFoundBody = 75,
        /// <summary>
        /// The SIGMET APPLICABLE content does not match its format.
        /// </summary>
        [Description("Содержание группы \"SIGMET\"(SIGMET APPLICABLE) не соответствует формату")]
        GametSigmetBadBody = 76,
        /// <summary>
        /// The SIGMET APPLICABLE identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"SIGMET\"(SIGMET APPLICABLE) отсутствует")]
        GametSigmetNotFoundBody = 77,
        /// <summary>
        /// The PSYS content is malformed. PSYS is the one group here with three content codes:
        /// malformed (78), must be filled (79) and absent (80).
        /// </summary>
        [Description("Содержание группы \"Центры барических образований и фронты\"(PSYS) не соответствует формату")]
        GametPsysBadBody = 78,
        /// <summary>
        /// The wording stresses that PSYS is compulsory. A forecast cannot omit its content and
        /// still pass.
        /// </summary>
        [Description("Группа \"Центры барических образований и фронты\"(PSYS) обязательна к заполнению")]
        GametPsysEmptyBody = 79,
        /// <summary>
        /// The PSYS content is absent after its identifier. Code 44 covers the identifier itself
        /// being absent.
        /// </summary>
        [Description("Содержание группы \"Центры барических образований и фронты\"(PSYS) отсутствует")]
        GametPsysBadNotFoundBody = 80,
        /// <summary>
        /// The WIND/T content as a whole is malformed. Codes 157 to 182 check the individual
        /// height, speed, unit and temperature entries.
        /// </summary>
        [Description("Содержание группы \"Ветер и температура на высотах\"(WIND/T) не соответствует формату")]
        GametWindTBadBody = 81,
        /// <summary>
        /// One WIND/T entry is malformed while the others parse.
        /// </summary>
        [Description("Часть cодержания группы \"Ветер и температура на высотах\"(WIND/T) не соответствует формату")]
        GametWindTInvalidPartOfBody = 82,
        /// <summary>
        /// The WIND/T identifier is present with nothing after it.
        /// </summary>
        [Description("Содержание группы \"Ветер и температура на высотах\"(WIND/T) отсутствует")]
        GametWindTNotFoundBody = 83,
        /// <summary>
        /// The CLD content in section 2 is malformed. Codes 155 and 156 restrict which amounts and
        /// cloud types section 2 may use.
        /// </summary>
        [Description("Содержание группы \"Облачность\"(CLD) не соответствует формату")]
        GametCldSecn2BadBody = 84,
        /// <summary>
        /// The CLD identifier in section 2 is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Облачность\"(CLD) отсутствует")]
        GametCldSecn2BNotFoundBody = 85,
        /// <summary>
        /// The FZLVL content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Уровень замерзания\"(FZLVL) не соответствует формату")]
        GametFzlvlBadBody = 86,
        /// <summary>
        /// The FZLVL identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Уровень замерзания\"(FZLVL) отсутствует")]
        GametFzlvlNotFoundBody = 87,
        /// <summary>
        /// The whole MNM QNH content is malformed, as opposed to code 50, where only part of it is.
        /// </summary>
        [Description("Содержание группы \"Прогноз минимального давления\"(MNM QNH) не соответствует формату")]
        GametMnmqnhBadBody = 88,
        /// <summary>
        /// This description ends abruptly in "с", unlike its pair at code 88. Any code that matches
        /// on the text must use it exactly as written.
        /// </summary>
        [Description("Содержание группы \"Прогноз минимального давления\"(MNM QNH) с")]
        GametMnmqnhNotFoundBody = 89,
        /// <summary>
        /// The SEA content does not match its format. Codes 147 and 148 set the temperature and
        /// wave-height limits.
        /// </summary>
        [Description("Содержание группы \"Температура поверхности моря исостояние моря\"(SEA) не соответствует формату")]
        GametSeaBadBody = 90,
        /// <summary>
        /// The SEA identifier is present with no content after it.
        /// </summary>
        [Description("Содержание группы \"Температура поверхности моря исостояние моря\"(SEA) отсутствует")]
        GametSeaNotFoundBody = 91,
        /// <summary>
        /// The VA content does not match its format.
        /// </summary>
        [Description("Содержание группы \"Вулканические извержения\"(VA) не соответствует формату")]
        GametVaBadBody = 92,
        /// <summary>
        /// The VA identifier is present with no content after it. Code 51 covers the identifier
        /// itself being absent.
        /// </summary>
        [Description("Содержание группы \"Вулканические извержения\"(VA) отсутствует")]
        GametVaNotFoundBody = 93,
        [Description("Отсутствует обязательный индентификатор группы SECN I или он не обособлен на отдельной строке")]
        GametSecn1Missed = 94,
        /// <summary>
        /// The same rule as code 94, applied to SECN II.
        /// </summary>
        [Description("Отсутствует обязательный индентификатор группы SECN II или он не обособлен на отдельной строке")]
        GametSecn2Missed = 95,
        /// <summary>
        /// The mean speed must stay strictly below the gust. 15G20 passes, while 20G20 and 20G15
        /// fail; code 21 then asks for a gap of at least 5.
        /// </summary>
        [Description("Ветер должен быть меньше порыва")]
        GametSpeedWindMoreRush = 96,
        /// <summary>
        /// Ranges of hours compare first to second; an equal pair such as 06-06 also fails.
        /// </summary>
        [Description("Первое значение в промежутке больше или равно второму")]
        GametIncorrectRangeHours = 97,
        /// <summary>
        /// Above 5000 m none of IC, FU, HZ, DU, SA, BR or FG may appear. 6000 with BR fails, while
        /// 4000 with BR passes this check.
        /// </summary>
        [Description("При видимости более 5000м не может быть IC, FU, HZ, DU, SA, BR, FG")]
        GametIncorrectVisibilityCombination = 98,
        [Description("Значение видимости для SECN I должно быть меньше 5000 и состоять из 4 знаков")]
        GametIncorrectVisibility = 99,
        /// <summary>
        /// Section II takes the complementary range: four digits and at least 5000. 5000 passes and
        /// 4900 fails.
        /// </summary>
        [Description("Значение видимости для SECN 2 должно быть больше или равно 5000 и состоять из 4 знаков")]
        GametIncorrectVisibilitySecn2 = 100,
        /// <summary>
        /// In section II, at 6000 or more, precipitation is the only phenomenon allowed. 6000 with
        /// RA passes and 6000 with BR fails.
        /// </summary>
        [Description("При указании видимости 6000 и более(только для Secn 2) сообщаются только осадки")]
        GametIncorrectPhenomenonWithVisibilityCombinationForSecn2 = 101,
        /// <summary>
        /// Codes 102 to 104 pick the intensity from visibility. 0800 needs HVY, 1500 takes none,
        /// and 3000 needs FBL.
        /// </summary>
        [Description("При указании видимости менее 1000 указывается знак интенсивности \"HVY\"")]
        GametMissingHvyWithVisibilityLessThan1000 = 102,
        /// <summary>
        /// Here an intensity sign is forbidden rather than required, unlike codes 102 and 104 on
        /// either side of this band.
        /// </summary>
        [Description("При указании видимости от 1000 до 2000 знак интенсивности(FBL или HVY) не указывается")]
        GametInvalidVisibilityWithVisibilityFrom1000To2000 = 103,
        /// <summary>
        /// FBL marks light intensity. As in codes 102 and 103, the visibility value alone decides
        /// which sign is required.
        /// </summary>
        [Description("При указании видимости от 2000 указывается знак интенсивности \"FBL\"")]
        GametMissingFblWithVisibilityMoreThan2000 = 104,
        /// <summary>
        /// A visibility value is given with no unit after it.
        /// </summary>
        [Description("Отсутствует ед. измерения видимости")]
        GametMissingQuantity = 105,
        /// <summary>
        /// The phenomenon is well formed but is not one that the SFC VIS group allows.
        /// </summary>
        [Description("Недопустимое явление в группе \"Видимость у поверхности земли\"")]
        GametInvalidWeatherPhenomenon = 106,
        /// <summary>
        /// An SFC VIS line has no phenomenon, or a misspelt one. The group needs both a visibility
        /// and the phenomenon that reduces it.
        /// </summary>
        [Description("Отсутствует явление погоды в строке группы \"SFC VIS:\" или оно записано неверно")]
        GametMissingWeatherPhenomenon = 107,
        /// <summary>
        /// Text that is not recognised follows the phenomenon in the line.
        /// </summary>
        [Description("Найден неопознанный текст после явления")]
        GametInvalidTextAfterWeatherPhenomenon = 108,
        /// <summary>
        /// An intensity sign is given with a phenomenon that takes none.
        /// </summary>
        [Description("Интенсивность не может сочетаться с данным явлением")]
        GametWeatherPhenomenonInvalidIntensity = 109,
        /// <summary>
        /// The same as code 109, but here the phenomenon carries a descriptor in front of it.
        /// </summary>
        [Description("Интенсивность не может сочетаться с данным явлением и дескриптором")]
        GametWeatherPhenomenonWithDescriptorInvalidIntensity = 110,
        /// <summary>
        /// The phenomenon requires an intensity and none is given.
        /// </summary>
        [Description("Для данного явления и дескриптора  необходимо указывать интенсивность")]
        GametWeatherPhenomenonMissingIntensity = 111,
        /// <summary>
        /// The text is identical to code 111. Only the member name adds the descriptor case, so the
        /// user sees the same sentence for both.
        /// </summary>
        [Description("Для данного явления и дескриптора  необходимо указывать интенсивность")]
        GametWeatherPhenomenonWithDescriptorMissingIntensity = 112,
        /// <summary>
        /// The weather phenomenon in an SFC VIS line is not correct.
        /// </summary>
        [Description("Некорректное явление погоды в группе \"SFC VIS:\"")]
        GametIncorrectWeatherPhenomenon = 113,
        /// <summary>
        /// The first letter of an area bound is N, S, W or E; otherwise the bound must be written
        /// as free text.
        /// </summary>
        [Description("Данный символ может быть только N или S, или W, или E либо должен быть свободный формат")]
        GametIncorrectFirstSymbol = 114,
        /// <summary>
        /// The second letter is N, W or E. S is not allowed after OF, which matches the pairs
        /// listed in code 116.
        /// </summary>
        [Description("Данный символ может быть только N или W, или E либо должен быть свободный формат")]
        GametIncorrectSecondSymbol = 115,
        /// <summary>
        /// Only N OF N, S OF N, W OF W, W OF E and E OF W are accepted. S OF N passes and N OF S
        /// fails.
        /// </summary>
        [Description("Некорректное сочетание символов(возможные варианты: N OF N,S OF N,W OF W, W OF E,E OF W")]
        GametIncorrectCombination = 116,
        /// <summary>
        /// Latitude is at most 90 and two digits, for example N 55. Longitude, in code 118, is at
        /// most 180 and three digits, for example E 092.
        /// </summary>
        [Description("Широта не может быть больше 90 и должна быть записана 2 цифрами")]
        GametIncorrectN = 117,
        /// <summary>
        /// E 92 fails on length and E 185 fails on value.
        /// </summary>
        [Description("Долгота не может быть больше 180 и должна быть записана 3 цифрами")]
        GametIncorrectW = 118,
        /// <summary>
        /// A direction letter has no latitude or longitude number after it.
        /// </summary>
        [Description("Отсутствует значение широты или долготы")]
        MissingLongitudeOrLatitudeValue = 119,
        /// <summary>
        /// AREA written twice in a row, as in AREA AREA, fails.
        /// </summary>
        [Description("Служебное слово AREA не может встречаться несколько раз подряд")]
        GametRepeatingWord = 120,
        /// <summary>
        /// In section 1, BKN or OVC must be followed by heights, so BKN with nothing after it
        /// fails.
        /// </summary>
        [Description("Недопустимое значение облачности в SECN 1- после BKN или OVC должны идти значения высот")]
        GametIncorrectCloudinessValue = 121,
        /// <summary>
        /// Under FL100 the cloud-top limit is 3000 m, and a top above that is written XXX. A top of
        /// 3200 fails unless written XXX, while 3000 and 2800 are written as numbers.
        /// </summary>
        [Description("Для FL100 и высоты верхней границы более 3000 значение должно указываться как XXX")]
        GametIncorrectCloudinessTopBoundaryFlOver100 = 122,
        /// <summary>
        /// The FL150 counterpart of code 122: a top of 4800 must be XXX, while 4500 is written as a
        /// number.
        /// </summary>
        [Description("Для FL150 и высоты верхней границы более 4500 значение должно указываться как XXX")]
        GametIncorrectCloudinessTopBoundaryFlOver150 = 123,
        /// <summary>
        /// The top is three or four digits, or XXX. 900, 1200 and XXX pass; 90 fails.
        /// </summary>
        [Description("Высота верхней границы должна состоять из 3 или 4 цифр(также допустимо значение XXX)")]
        GametIncorrectCloudinessTopBoundary = 124,
        /// <summary>
        /// Lower boundaries must be multiples of 10 with three or four digits. 450 passes, 455
        /// fails, and 90 fails on length.
        /// </summary>
        [Description("Высота нижней границы должна состоять из 3 или 4 цифр и должна быть кратна 10")]
        GametIncorrectCloudinessLowerBoundary = 125,
        /// <summary>
        /// Together with code 127, a lower boundary of 300 with a top of 250 fails twice: the top
        /// is lower, and code 127 applies.
        /// </summary>
        [Description("Значение нижней границы не должно быть больше чем 300")]
        GametCloudinessLowerMoreThan300 = 126,
        /// <summary>
        /// The lower boundary must not exceed the upper, so equal values pass this check.
        /// </summary>
        [Description("Значение нижней границы не должно быть больше верхней")]
        GametCloudinessLowerBoundaryMoreTop = 127,
        /// <summary>
        /// A height is given without the unit M after it.
        /// </summary>
        [Description("Отсутствует ед. измерения(M)")]
        GametCloudinessMissingM = 128,
        /// <summary>
        /// A unit is present but is not M.
        /// </summary>
        [Description("Некорректные ед. измерения должно быть - M")]
        GametIncorrectM = 129,
        /// <summary>
        /// The height reference must be either AGL or AMSL; any other word fails.
        /// </summary>
        [Description("Некорректное значение - возможные варианты AGL или AMSL")]
        GametIncorrectAmslOrAgl = 130,
        /// <summary>
        /// Cloud groups whose periods overlap fail. For example, hours 06 to 09 and 08 to 10
        /// overlap.
        /// </summary>
        [Description("Периоды действия групп облачности не должны пересекаться")]
        GametCloudinessPeriodIntersection = 131,
        /// <summary>
        /// A flight-level value takes three or four digits. 100 and 1000 pass; 90 fails.
        /// </summary>
        [Description("Значение для эшелона должно состоять из 3 или 4 цифр")]
        GametIncorrectEchelon = 132,
        /// <summary>
        /// The top must be strictly greater than the bottom, so equal values fail here, unlike the
        /// cloud rule in code 127.
        /// </summary>
        [Description("Значение верхней границы должно быть больше нижней")]
        GametIncorrectTopLessThanBottom = 133,
        /// <summary>
        /// ABV leaves the range open upward, so no top value may follow it.
        /// </summary>
        [Description("Значение верхней границы не может сочетаться с модификатором ABV")]
        GametIncorrectTopEchelonWithAbv = 134,
        /// <summary>
        /// FZLVL has no height value.
        /// </summary>
        [Description("Высота не найдена")]
        GametFreezingLevelHeightNotFound = 135,
        /// <summary>
        /// Freezing level is four digits, for example 1200 M AMSL, with a space before M (code
        /// 138).
        /// </summary>
        [Description("Высота должна состоять из 4 цифр")]
        GametFreezingLevelIncorrectHeightLength = 136,
        /// <summary>
        /// No M follows the freezing-level height.
        /// </summary>
        [Description("Единица изменерения (М) не найдена")]
        GametFreezingLevelMNotFound = 137,
        /// <summary>
        /// 1200M fails and 1200 M passes.
        /// </summary>
        [Description("Между высотой и единицей изменерения (М) должен быть пробел")]
        GametFreezingLevelHeightAndMWithoutSpace = 138,
        /// <summary>
        /// AMSL must follow the unit, giving 1200 M AMSL.
        /// </summary>
        [Description("Высота уровня замерзания (0°C) указывается в метрах (М) над средним уровнем моря с применением сокращения AMSL")]
        GametFreezingLevelAmslNotFound = 139,
        /// <summary>
        /// Temperatures from MS00 to MS29 inclusive require FZFG. MS30 and below, or any PS value,
        /// do not.
        /// </summary>
        [Description("При температуре воздуха у земли (SFC) от 0 (MS00) до -29°С (MS29) должен прогнозироваться замерзающий туман (FZFG)")]
        GametIncorrectFgPhenomenon = 140,
        /// <summary>
        /// The reverse of code 140: FZFG needs an SFC temperature from MS00 to MS29. FZFG with PS03
        /// or with MS31 fails.
        /// </summary>
        [Description("При прогнозировании замерзающего тумана (FZFG) температуре воздуха у земли (SFC) должна находиться в пределах от 0 (MS00) до -29°С (MS29)")]
        GametIncorrectFzFgTemperature = 141,
        /// <summary>
        /// The freezing-level height lies outside its allowed range.
        /// </summary>
        [Description("Некорректная высота уровня замерзания FZLVL (0°C)")]
        GametFreezingLevelIncorrectRange = 142,
        /// <summary>
        /// The height given must be a level where the temperature is 0 °C.
        /// </summary>
        [Description("Указанная высота должная иметь уровень замерзания (0°C)")]
        GametFreezingLevelIncorrectValue = 143,
        /// <summary>
        /// If WIND/T temperatures change sign between heights, such as PS02 at 600 m and MS01 at
        /// 900 m, FZLVL must carry a value.
        /// </summary>
        [Description("При наличии в группе WIND/T значений переходящих из плюсовой температуры в минусовую, значение в FZLVL должно быть обязательно")]
        GametFreezingLevelIncorrectValueWithWindt = 144,
        /// <summary>
        /// Where this context allows only a keyword, the two accepted words are SFC and NIL.
        /// </summary>
        [Description("В данном контексте возможные варианты - SFC или NIL")]
        GametFreezingLevelIncorrectSfcOrNil = 145,
        /// <summary>
        /// When every WIND/T temperature is positive, FZLVL takes ABV.
        /// </summary>
        [Description("При положительной температуре на всех уровнях в группе FZLVL применимо сокращение ABV")]
        GametFreezingLevelAbvNotFound = 146,
        /// <summary>
        /// The sea temperature runs from 00 upward, and the text treats values above 30 as unlikely
        /// rather than impossible.
        /// </summary>
        [Description("Температура моря не может быть ниже 00 градусов и, вряд ли, выше 30")]
        GametIncorrectSeaTemperature = 147,
        /// <summary>
        /// A wave height above 5 m is rejected as unlikely.
        /// </summary>
        [Description("Высота волны вряд ли может быть выше 5 метра")]
        GametIncorrectSeaHeightSeaOfWaves = 148,
        /// <summary>
        /// The only content the VA group accepts is NIL.
        /// </summary>
        [Description("Единственное возможное значение - NIL")]
        GametIncorrectVolcanic = 149,
        /// <summary>
        /// The hPa and mmHg ranges describe the same span, since 1 hPa is about 0.750 mmHg: 850 hPa
        /// is about 637 mmHg and 1100 hPa about 825 mmHg. Code 152 compares the two values by this
        /// same ratio.
        /// </summary>
        [Description("Давление в гекта паскалях должно быть в промежутке между 850 и 1100")]
        GametIncorrectHpa = 150,
        /// <summary>
        /// 760 passes and 600 fails on the lower bound.
        /// </summary>
        [Description("Давление в мм ртутного столба должно быть в промежутке между 637 и 825")]
        GametIncorrectMmhg = 151,
        /// <summary>
        /// The two readings must agree through the ratio. 1013 hPa and 760 mmHg agree, since 1013 ×
        /// 0.750 ≈ 760, while 1013 with 740 does not.
        /// </summary>
        [Description("Несоответствие значений в гекта паскалях и в мм ртутного столба")]
        GametHpaIsNotEqualMmhg = 152,
        /// <summary>
        /// After the mmHg number the word must be MM.
        /// </summary>
        [Description("Ожидаемое слово - MM")]
        GametMmWordInvalid = 153,
        /// <summary>
        /// After MM the word must be HG.
        /// </summary>
        [Description("Ожидаемое слово - HG")]
        GametHgWordInvalid = 154,
        /// <summary>
        /// In section 2 the amount must be BKN, OVC, FEW or SCT. OVC passes and SKC fails.
        /// </summary>
        [Description("Недопустимое значение облачности в SECN 2 - возможные варианты BKN или OVC, или FEW, или SCT")]
        GametIncorrectCloudinessFirstModificatorSecn2Value = 155,
        /// <summary>
        /// The cloud type after the amount must be ST, SC, CU, AS, AC or NS. BKN SC passes and BKN
        /// CB fails.
        /// </summary>
        [Description("Недопустимое значение модификатора облачности в SECN 2 - возможные варианты ST или SC, или CU, или AS, или AC, или NS")]
        GametIncorrectCloudinessSecondModificatorSecn2Value = 156,
        /// <summary>
        /// Codes 157 to 175 each name one required WIND/T height, from 100 m to 5000 m. A new
        /// required height needs its own member.
        /// </summary>
        [Description("WIND/T: Отсутствуют данные по высоте 100 м")]
        GametWindTMissing100Height = 157,
        [Description("WIND/T: Отсутствуют данные по высоте 300 м")]
        GametWindTMissing300Height = 158,
        [Description("WIND/T: Отсутствуют данные по высоте 500 м")]
        GametWindTMissing500Height = 159,
        [Description("WIND/T: Отсутствуют данные по высоте 600 м")]
        GametWindTMissing600Height = 160,
        [Description("WIND/T: Отсутствуют данные по высоте 900 м")]
        GametWindTMissing900Height = 161,
        [Description("WIND/T: Отсутствуют данные по высоте 1000 м")]
        GametWindTMissing1000Height = 162,
        [Description("WIND/T: Отсутствуют данные по высоте 1200 м")]
        GametWindTMissing1200Height = 163,
        [Description("WIND/T: Отсутствуют данные по высоте 1500 м")]
        GametWindTMissing1500Height = 164,
        [Description("WIND/T: Отсутствуют данные по высоте 1800 м")]
        GametWindTMissing1800Height = 165,
        [Description("WIND/T: Отсутствуют данные по высоте 2000 м")]
        GametWindTMissing2000Height = 166,
        [Description("WIND/T: Отсутствуют данные по высоте 2100 м")]
        GametWindTMissing2100Height = 167,
        [Description("WIND/T: Отсутствуют данные по высоте 2500 м")]
        GametWindTMissing2500Height = 168,
        [Description("WIND/T: Отсутствуют данные по высоте 2800 м")]
        GametWindTMissing2800Height = 169,
        [Description("WIND/T: Отсутствуют данные по высоте 3000 м")]
        GametWindTMissing3000Height = 170,
        [Description("WIND/T: Отсутствуют данные по высоте 3500 м")]
        GametWindTMissing3500Height = 171,
        [Description("WIND/T: Отсутствуют данные по высоте 4000 м")]
        GametWindTMissing4000Height = 172,
        [Description("WIND/T: Отсутствуют данные по высоте 4200 м")]
        GametWindTMissing4200Height = 173,
        [Description("WIND/T: Отсутствуют данные по высоте 4500 м")]
        GametWindTMissing4500Height = 174,
        [Description("WIND/T: Отсутствуют данные по высоте 5000 м")]
        GametWindTMissing5000Height = 175,
        /// <summary>
        /// Code 176 rejects a height that appears twice, such as two 1500 entries.
        /// </summary>
        [Description("Данная высота уже указана в сообщении")]
        GametDoubleHeight = 176,
        /// <summary>
        /// A WIND/T height takes three or four digits. 600 and 1500 pass; 50 fails.
        /// </summary>
        [Description("Высота должна быть записана 3 или 4 цифрами")]
        GametInvalidWindTHeight = 177,
        /// <summary>
        /// A WIND/T speed takes two digits, so 05 passes and 5 fails.
        /// </summary>
        [Description("Скорость ветра должна быть записана 2 цифрами")]
        GametInvalidWindTSpeedLength = 178,
        /// <summary>
        /// The WIND/T speed unit must be MPS.
        /// </summary>
        [Description("Недопустимое значение ед.измерения ветра - должно быть MPS")]
        GametInvalidWindTmps = 179,
        /// <summary>
        /// Where the surface entry is expected, the word must be SFC.
        /// </summary>
        [Description("Ожидаемое значение - SFC")]
        GametInvalidWindSfc = 180,
        /// <summary>
        /// The temperature prefix is MS for minus or PS for plus. MS05 passes and M05 fails.
        /// </summary>
        [Description("Недопустимый префикс темературы  - возможные варианты MS или PS")]
        GametInvalidWindTTemperaturePrefix = 181,
        /// <summary>
        /// The temperature takes two digits after its prefix, so MS05 passes and MS5 fails.
        /// </summary>
        [Description("Температура должна быть записана 2 цифрами")]
        GametInvalidWindTTemperatureLength = 182,
        /// <summary>
        /// A surface wind group must come with a period.
        /// </summary>
        [Description("При написании группы приземного ветра должен быть указан период")]
        GametWindTWithoutPeriod = 183,
        /// <summary>
        /// The reverse of code 183: a period must come with a surface wind group.
        /// </summary>
        [Description("При написании периода должна быть указана группа приземного ветра")]
        GametWindTPeriodWithoutWind = 184,
        /// <summary>
        /// The only accepted unit here is M.
        /// </summary>
        [Description("Некорректная единица измерения - допустимое значение M")]
        GametInvalidUnitOfMeasurement = 185,
        /// <summary>
        /// Surface wind appears in neither section. Wind in one section is enough to avoid this
        /// code.
        /// </summary>
        [Description("Информации о приземном ветре нет ни в первой ни во второй секции")]
        GametSfcWindValueNotExist = 186,
        /// <summary>
        /// The periods must not overlap.
        /// </summary>
        [Description("Не должно быть пересечений периодов")]
        GametIntersectionOfPeriods = 187,
        /// <summary>
        /// Showers need CB cloud, so SHRA without CB fails.
        /// </summary>
        [Description("При указании ливневых осадков должна быть кучево-дождевая облачность (CB)")]
        GametIncorrectCombinationCloudWithWeatherSh = 188,
        /// <summary>
        /// CB cloud needs showery precipitation, so CB with plain RA fails.
        /// </summary>
        [Description("Если облачность кучево-дождевая (CB), то должны быть осадки с дескриптором SH")]
        GametIncorrectCombinationCloudWithWeatherCb = 189,
        /// <summary>
        /// With header areas 1, 2 and 3, groups that name only 1 and 2 fail.
        /// </summary>
        [Description("В группе перечислены не все районы")]
        GametMissedLocation = 190,
        /// <summary>
        /// Codes 190 to 194 check areas against the header list. They cover a missing area, an
        /// extra area, a repeat within one AREA, a repeat across AREAs, and overlapping sub-areas.
        /// </summary>
        [Description("В группе перечислены районы, не указанные в заголовке")]
        GametExcessLocation = 191,
        /// <summary>
        /// For example, AREA 1 1 names the same area twice inside one AREA.
        /// </summary>
        [Description("Повторение района в AREA")]
        GametSameLocation = 192,
        /// <summary>
        /// For example, AREA 1 followed by AREA 1 2 repeats area 1 across two AREAs.
        /// </summary>
        [Description("Повторение района из другой  AREA")]
        GametSameLocationInOtherGroup = 193,
        /// <summary>
        /// Sub-areas inside one group overlap or repeat.
        /// </summary>
        [Description("Пересечение либо повторение суб-районов в группе")]
        GametSubLocationIntersection = 194,
        /// <summary>
        /// The formats in the description use Cyrillic letters, for example С, А, П, Р.
        /// </summary>
        [Description("Отсутствует указатель сообщения не соответствует формату <С(А|П)Р(С|А)xх> или")]
        MetarHeaderPointerInvalidOrNotFound = 195,
        /// <summary>
        /// The METAR header has no communication-centre index.
        /// </summary>
        [Description("Отсутствует указатель центра связи")]
        MetarHeaderCommunicationCenterNotFound = 196,
        /// <summary>
        /// The communication-centre index must be КРЕМ, written in Cyrillic.
        /// </summary>
        [Description("Указатель центра связи не соответствует формату <КРЕМ>")]
        MetarHeaderCommunicationCenterInvalid = 197,
        /// <summary>
        /// The header has no issue date and time.
        /// </summary>
        [Description("Отсутствуют дата и время выпуска сообщения")]
        MetarHeaderDateTimeNotFound = 198,
        /// <summary>
        /// The header issue time must be the six digits &lt;ДДЧЧММ&gt;.
        /// </summary>
        [Description("Дата и время выпуска сообщения не соответствует формату <ДДЧЧММ>")]
        MetarHeaderDateTimeInvalid = 199,
        /// <summary>
        /// The body has no observation date and time.
        /// </summary>
        [Description("Отсутствуют дата и время наблюдения")]
        MetarDateTimeNotFound = 200,
        /// <summary>
        /// The observation time is six digits followed by Z, for example 151230Z. 151230 without
        /// the Z fails.
        /// </summary>
        [Description("Дата и время наблюдения не соответствуют формату <ДДЧЧММZ>")]
        MetarDateTimeInvalid = 201,
        /// <summary>
        /// METAR minutes are 00 or 30; SPECI, in code 203, is any other minute. 1200 and 1230 are
        /// METAR times, and 1215 is a SPECI time.
        /// </summary>
        [Description("METAR выпускается только в 00 и 30 минут каждого часа")]
        MetarIncorrectTimeCombination = 202,
        /// <summary>
        /// SPECI at 1215 passes, while SPECI at 1230 fails.
        /// </summary>
        [Description("SPECI выпускаются в любое время за исключением 00 и 30 минут каждого часа")]
        SpeciIncorrectTimeCombination = 203,
        /// <summary>
        /// In METAR, vertical visibility also satisfies the rule alongside CB. GAMET code 188 asks
        /// for CB only.
        /// </summary>
        [Description("При указании ливневых осадков должна быть кучево-дождевая облачность (CB) или вертикальная видимость")]
        MetarIncorrectCombinationCloudWithWeatherSh = 204,
        /// <summary>
        /// TS alone, or precipitation with TS, needs CB or vertical visibility. TSRA with only BKN
        /// cloud fails.
        /// </summary>
        [Description("При указании TS (гроза) или осадков с дескриптором TS обязательно должна быть кучево-дождевая облачность (CB) или вертикальная видимость")]
        MetarIncorrectCombinationCloudWithWeatherTs = 205,
        /// <summary>
        /// With CB, any precipitation must be showery. CB with RA fails and CB with SHRA passes.
        /// </summary>
        [Description("Если облачность кучево-дождевая (CB) - осадки только ливневые с дескриптором SH")]
        MetarIncorrectCombinationCloudWithWeatherCb = 206,
        /// <summary>
        /// Temperatures below 0 and above -30 require FZ. For example M05 with FG needs FZFG.
        /// </summary>
        [Description("Любой вид тумана при температуре ниже 0 и выше -30, следует сообщать как замерзающий туман")]
        MetarIncorrectCombinationWeatherWithTemperatureNoFz = 207,
        /// <summary>
        /// The phenomenon or precipitation cannot occur at the reported temperature.
        /// </summary>
        [Description("При указанной температуре не может быть указанного явления/осадков")]
        MetarIncorrectCombinationWeatherWithTemperature = 208,
        /// <summary>
        /// IC, FU, DU, SA and HZ are used only at 5000 m or less, with DRSA excepted. HZ with 6000
        /// fails and DRSA with 6000 does not.
        /// </summary>
        [Description("Буквенные сокращения IС, FU, DU, SA и HZ (за исключением DRSA) используются только в тех случаях, когда видимость снижена сообщаемым явлением до 5000 метров и менее")]
        MetarCombinationIncorrectPhenomenaWithVisibility = 209,
        /// <summary>
        /// An extra visibility group requires a phenomenon that lowers visibility.
        /// </summary>
        [Description("При указании дополнительного значения видимости также должны быть указаны явления, ограничивающие видимость")]
        MetarCombinationExtraVisibilityWithoutPhenomena = 210,
        /// <summary>
        /// BCFG and MIFG need at least 1000 m. BCFG with 0800 fails and BCFG with 1200 passes.
        /// </summary>
        [Description("Туман клочьями (BCFG), туман поземный (MIFG) указываются при видимости 1000 м или более")]
        CombinationIncorrectFgWithVisibility = 211,
        /// <summary>
        /// BR is reported from 1000 to 5000 m inclusive. 0800 BR and 6000 BR fail, while 3000 BR
        /// passes.
        /// </summary>
        [Description("Дымка BR сообщается при видимости, по меньшей мере, 1000 м, но не более 5000 м")]
        CombinationIncorrectBrWithVisibility = 212,
        /// <summary>
        /// The same as code 209, with BR and FG added to the list.
        /// </summary>
        [Description("Буквенные сокращения IС, FU, DU, SA, BR, FG и HZ (за исключением DRSA) используются только в тех случаях, когда видимость снижена сообщаемым явлением до 5000 метров и менее")]
        CombinationIncorrectPhenomenaWithVisibility = 213,
        /// <summary>
        /// When the main forecast has no CAVOK, BECMG must carry NSW.
        /// </summary>
        [Description("Так как основном прогнозе нет CAVOK, то в BECMG должно быть NSW")]
        CombinationIncorrectNswInBecmg = 214,
        /// <summary>
        /// NSW is not used in an FM group.
        /// </summary>
        [Description("В группе FM сокращение NSW не применимо")]
        CombinationIncorrectNswInFm = 215,
        /// <summary>
        /// The counterpart of code 214: NSW in BECMG is allowed only when the main forecast lacks
        /// CAVOK.
        /// </summary>
        [Description("В группе BECMG сокращение NSW применимо только если в основном прогнозе нет CAVOK")]
        CombinationIncorrectNswInBecmgNoCavok = 216,
        /// <summary>
        /// CB cloud must also appear in the expected-change group.
        /// </summary>
        [Description("Облачность СВ также должна быть указана в группе ожидаемых изменений")]
        CombinationCbInExpectedGroupNotFound = 217,
        /// <summary>
        /// BL needs a mean wind of at least 6 m/s, so 05 MPS with BLSN fails.
        /// </summary>
        [Description("При дескрипторе BL средняя скорость ветра не может быть менее 6 м/с")]
        CombinationIncorrectBlWithWindSpeed = 218,
        /// <summary>
        /// Below 1000 m the only fog forms allowed are FG, FZFG and PRFG.
        /// </summary>
        [Description("При видимости менее 1000м могут быть только (FG, FZFG, PRFG")]
        CombinationIncorrectFgWithSmallVisibility = 219,
        /// <summary>
        /// At 1000 m or more the only fog forms allowed are BCFG and MIFG.
        /// </summary>
        [Description("При видимости 1000м или более могут быть только туман клочьями (BCFG) и туман поземный (MIFG)")]
        CombinationIncorrectFgWithBigVisibility = 220,
        /// <summary>
        /// VCFG is accepted only with visibility 8000, 9000 or 9999.
        /// </summary>
        [Description("Туман вблизи (VCFG): видимость 8000м, 9000м, 10000м (9999)")]
        CombinationIncorrectVcFgWithVisibility = 221,
        /// <summary>
        /// DRSN, DRSA and DRDU need at least 5 m/s. BLSN and BLDU, in codes 226 and 227, need at
        /// least 6 m/s, matching code 218.
        /// </summary>
        [Description("Снежный поземок (DRSN) используется при видимости 7000м и более; при скорости ветра 5 м/с и более")]
        CombinationIncorrectDrsnWithWindSpeedAndVisibility = 222,
        /// <summary>
        /// DRSN with 04 MPS fails and DRSN with 05 MPS passes.
        /// </summary>
        [Description("Снежный поземок (DRSN) используется при скорости ветра 5 м/с и более")]
        CombinationIncorrectDrsnWithWindSpeed = 223,
        /// <summary>
        /// DRSA with 04 MPS fails.
        /// </summary>
        [Description("Песчаный поземок (DRSA) используется при скорости ветра 5 м/с и более")]
        CombinationIncorrectDrsaWithWindSpeed = 224,
        /// <summary>
        /// DRDU with 04 MPS fails.
        /// </summary>
        [Description("Пыльный поземок (DRDU) используется при скорости ветра 5 м/с и более")]
        CombinationIncorrectDrduWithWindSpeed = 225,
        /// <summary>
        /// BLSN needs visibility below 10 000 m. Since 9999 means 10 km or more, BLSN with 9999
        /// fails.
        /// </summary>
        [Description("Низовая снежная метель (BLSN) используется при видимости менее 10000м; при скорости ветра 6 м/с и более")]
        CombinationIncorrectBlsnWithWindSpeedAndVisibility = 226,
        /// <summary>
        /// BLDU needs visibility of 5000 m or less and a wind of at least 6 m/s.
        /// </summary>
        [Description("Низовая пыльная метель (BLDU) используется при видимости 5000м и менее; при скорости ветра 6 м/с и более")]
        CombinationIncorrectBlduWithWindSpeedAndVisibility = 227,
        /// <summary>
        /// FG, FZFG and PRFG need visibility below 1000 m, so 1000 itself fails.
        /// </summary>
        [Description("Туман (FG, FZFG, PRFG): видимость менее 1000м")]
        CombinationIncorrectVisibilityWithFg = 228,
        /// <summary>
        /// CAVOK is required when visibility is 10 km or more (9999), there is NSC, and there is no
        /// weather group.
        /// </summary>
        [Description("При текущих условиях (Видимость 10км и более; NSC; Нет явлений погоды) должен быть CAVOK")]
        CombinationFullConditionsForCavok = 229,
        /// <summary>
        /// Vertical visibility together with 9999 fails.
        /// </summary>
        [Description("Вертикальная видимость не может быть при видимости 10км и более")]
        CombinationVisibilityWithVerticalVisIncorrect = 230,
        /// <summary>
        /// The ICAO index and the runway number do not belong together.
        /// </summary>
        [Description("Недопустимое сочетание индекса ИКАО и номера ВПП")]
        InvalidCombinationIcaoAndVpp = 231,
        /// <summary>
        /// The data-centre index and the ICAO index do not belong together.
        /// </summary>
        [Description("Недопустимое сочетание индекса центра подачи данных и индекса ИКАО")]
        InvalidCombinationDpcAndIcao = 232,
        /// <summary>
        /// The bulletin number and the aerodrome ICAO index do not belong together.
        /// </summary>
        [Description("Недопустимое сочетание номера бюллетеня и индекса ИКАО аэродрома")]
        InvalidCombinationNumberAndIcao = 233,
        /// <summary>
        /// At 5000 m or less a weather group must be present. 4000 with no phenomenon fails.
        /// </summary>
        [Description("При видимости 5000м и менее обязательно должна сообщаться группа явления")]
        CombinationEmptyWeatherGroup = 234,
        /// <summary>
        /// The cloud group is absent.
        /// </summary>
        [Description("Отсутствует группа облачности")]
        CloudNotFound = 235,
        /// <summary>
        /// The cloud group does not match its format.
        /// </summary>
        [Description("Группа облачности не соответствует формату")]
        CloudInvalidFormat = 236,
        /// <summary>
        /// The cloud layers appear out of order.
        /// </summary>
        [Description("Нарушен порядок следования слоев облачности")]
        CloudIncorrectLayerOrder = 237,
        /// <summary>
        /// The rule reference is kept in the user-facing text; only one FEW layer is allowed.
        /// </summary>
        [Description("Нельзя поставить более одного слоя FEW (ИМ П.П. 1.8.8)")]
        CloudFewCountMoreThan1 = 238,
        /// <summary>
        /// Cloud may be stated in only one way, so two different forms in the same report fail.
        /// </summary>
        [Description("Возможен лишь один из способов задания облачности")]
        CloudIncorrectSetValues = 239,
        /// <summary>
        /// The layer type is not accepted.
        /// </summary>
        [Description("Некорректный тип слоя")]
        CloudIncorrectLayerType = 240,
        /// <summary>
        /// At most one CB layer is allowed.
        /// </summary>
        [Description("Количество CB не может быть больше 1")]
        CloudIncorrectCbCount = 241,
        /// <summary>
        /// No layer carries CB or TCU.
        /// </summary>
        [Description("Нет облачности с CB или TCU")]
        CloudMissingCbTcu = 242,
        /// <summary>
        /// At most one vertical-visibility group is allowed.
        /// </summary>
        [Description("Не может быть больше одной группы вертикальной видимости")]
        CloudVvMoreThan1 = 243,
        /// <summary>
        /// Each layer base must be higher than the one before it, so a lower base after a higher
        /// one fails.
        /// </summary>
        [Description("Слои облачности должны идти обязательно с увеличением высоты")]
        CloudIncorrectBaseHeight = 244,
        /// <summary>
        /// Vertical visibility steps by 30 m up to 600 m, so 30, 60 and so on up to 600; 45 fails.
        /// </summary>
        [Description("Вертикальная видимость, сообщается с интервалом, кратным 30 м (100 футам), до высоты 600 м (2 000 фут)")]
        VerticalVisibleIncorrectValue = 245,
        /// <summary>
        /// The day is wrong.
        /// </summary>
        [Description("Неверно указан день")]
        DatetimeIncorrectDay = 246,
        /// <summary>
        /// The hour is wrong.
        /// </summary>
        [Description("Неверно указан час")]
        DatetimeIncorrectHour = 247,
        /// <summary>
        /// The minute is wrong.
        /// </summary>
        [Description("Неверно указана минута")]
        DatetimeIncorrectMinute = 248,
        /// <summary>
        /// The location group is absent.
        /// </summary>
        [Description("Отсутствует группа местоположения")]
        MetarIcaoNotFound = 249,
        /// <summary>
        /// The location group does not match its format.
        /// </summary>
        [Description("Группа местоположения не соответствует формату")]
        MetarIcaoInvalidFormat = 250,
        /// <summary>
        /// The present-weather group is absent.
        /// </summary>
        [Description("Отсутствует группа текущей погоды")]
        PresentWeatherNotFound = 251,
        /// <summary>
        /// The present-weather group does not match its format.
        /// </summary>
        [Description("Группа текущей погоды не соответствует формату")]
        PresentWeatherInvalidFormat = 252,
        /// <summary>
        /// The descriptors used do not combine with each other.
        /// </summary>
        [Description("Невалидные сочетания дескрипторов")]
        PresentWeatherInvalidValues = 253,
        /// <summary>
        /// The elements inside one weather group are in the wrong order.
        /// </summary>
        [Description("Неверный порядок написания элементов в группе")]
        PresentWeatherIncorrectSequenceInString = 254,
        /// <summary>
        /// The same phenomenon appears twice, such as RA in two groups.
        /// </summary>
        [Description("Одно и то же явление не может наблюдаться несколько раз")]
        PresentWeatherRepeatOfWeatherTypes = 255,
        /// <summary>
        /// -RA BR passes and BR -RA fails.
        /// </summary>
        [Description("Сначала должны идти осадки, затем явления, ухудшающие видимость, затем другие явления")]
        PresentWeatherIncorrectSequenceGroup = 256,
        /// <summary>
        /// At most three weather groups, for example "-SHRA BR VCTS". A fourth fails.
        /// </summary>
        [Description("Должно быть не более трех групп погоды")]
        PresentWeatherExtraItems = 257,
        /// <summary>
        /// All precipitation forms go in one group, so -RASN passes and -RA SN fails.
        /// </summary>
        [Description("Осадки должны идти одной группой")]
        PresentWeatherRainfallsInInvalidGroup = 258,
        /// <summary>
        /// This kind of precipitation takes no intensity sign.
        /// </summary>
        [Description("С данными осадками интенсивность не указывается")]
        PresentWeatherIncorrectUsingOfIntensity = 259,
        /// <summary>
        /// TS alone takes no intensity, so +TS fails.
        /// </summary>
        [Description("При «TS» (гроза без осадков) интенсивность не указывается")]
        PresentWeatherIncorrectUsingOfIntensityWithCharacteristicTs = 260,
        /// <summary>
        /// TS is used with RA, SN, GR or GS, or with a mix of these. TSRA passes and TSDZ fails.
        /// </summary>
        [Description("Дескриптор TS используется для сообщения о грозе: – с дождем: TSRA; – со снегом: TSSN; – с градом: TSGR; – с мелким градом/снежной крупой: TSGS; – или в сочетании с этими формами осадков")]
        PresentWeatherIncorrectUsingOfTs = 261,
        /// <summary>
        /// VC is allowed only with the codes listed in the text. VCSH passes and VCRA fails.
        /// </summary>
        [Description("Указатель VC близости к аэродрому (окрестности) используется только с буквенными сокращениями: SH, TS, FG, VA, BLDU, BLSA, BLSN, PO, FC, SS, DS")]
        PresentWeatherIncorrectUsingOfVc = 262,
        /// <summary>
        /// SH is allowed only with RA, SN, GR and GS. SHRA passes and SHDZ fails.
        /// </summary>
        [Description("Дескриптор SH используется c сокращениями для сообщения о ливневом: – дожде SHRA; – снеге SHSN; – граде SHGR; – мелком граде или снежной крупе SHGS или для сочетаний этих форм осадков")]
        PresentWeatherIncorrectUsingOfSh = 263,
        /// <summary>
        /// FZ is allowed only with FG, DZ and RA. FZRA passes and FZSN fails.
        /// </summary>
        [Description("Дескриптор FZ используется только с сокращениями FG, DZ и RA")]
        PresentWeatherIncorrectUsingOfFz = 264,
        /// <summary>
        /// MI, BC and PR are allowed only with FG. BCFG passes and BCBR fails.
        /// </summary>
        [Description("Дескрипторы MI, BC, PR используются только с сокращением FG")]
        PresentWeatherIncorrectUsingOfFg = 265,
        /// <summary>
        /// BL is allowed with SN, SA and DU, and VA is also named in the text. BLSN passes and BLRA
        /// fails.
        /// </summary>
        [Description("Дескриптор BL используется с сокращениями: SN, SA, DU (VA)")]
        PresentWeatherIncorrectUsingOfBl = 266,
        /// <summary>
        /// Codes 267 to 269 use bands on visibility: below 1000 m needs heavy precipitation, 1000
        /// to 2000 m inclusive needs moderate, and above 2000 m needs light.
        /// </summary>
        [Description("При видимости от 1000м до 2000м включительно должны быть умеренные осадки")]
        PresentWeatherIncorrectIntensity = 267,
        /// <summary>
        /// At 2500 m, RA must be -RA.
        /// </summary>
        [Description("При видимости более 2000м должны быть слабые осадки")]
        PresentWeatherIncorrectLowIntensity = 268,
        /// <summary>
        /// At 0800 m, RA must be +RA.
        /// </summary>
        [Description("При видимости менее 1000м должны быть сильные осадки")]
        PresentWeatherIncorrectHighIntensity = 269,
        /// <summary>
        /// Precipitation comes first when it is combined with a phenomenon, so RA BR passes and BR
        /// RA fails.
        /// </summary>
        [Description("При комбинации в сводке осадков и явления, осадки ставятся всегда на первое место")]
        PresentWeatherIncorrectSequenceWithPrecipitation = 270,
        /// <summary>
        /// When precipitation or phenomena end, NSW reports that they have ended.
        /// </summary>
        [Description("В случае прекращения осадков/явлений применяется сокращение NSW")]
        PresentWeatherNswNotFound = 271,
        /// <summary>
        /// Codes 272 and 273 give the bounds 850 and 1100 for a four-character value (code 276),
        /// for example 0995 or 1013.
        /// </summary>
        [Description("Значение давления должно быть более 850")]
        PressureOutOfIntervalDown = 272,
        /// <summary>
        /// The wording "менее" makes 1100 itself fail, just as "более" in code 272 makes 850 itself
        /// fail.
        /// </summary>
        [Description("Значение давления должно быть менее 1100")]
        PressureOutOfIntervalUp = 273,
        /// <summary>
        /// The pressure group is absent.
        /// </summary>
        [Description("Отсутствует группа давления")]
        PressureNotFound = 274,
        /// <summary>
        /// The pressure group does not match its format.
        /// </summary>
        [Description("Группа давления не соответствует формату")]
        PressureInvalidFormat = 275,
        /// <summary>
        /// A value with fewer than four characters, such as 995, fails this check.
        /// </summary>
        [Description("Значение давления не соответствует формату написания в 4 символа")]
        PressureInvalidValueFormat = 276,
        /// <summary>
        /// The report status is not correct.
        /// </summary>
        [Description("Некорректный статус")]
        ReportStatusIncorrectStatus = 277,
        /// <summary>
        /// The description repeats the pressure text of code 274, although the name concerns data
        /// after a NIL status. Message lookups return this text.
        /// </summary>
        [Description("Отсутствует группа давления")]
        ReportStatusNoInformationExpectedAfterNilStatus = 278,
        /// <summary>
        /// The runway contamination value is wrong.
        /// </summary>
        [Description("Неверное значение степени загрязнения ВВП")]
        RunWayStateIncorrectPollutionLevel = 279,
        /// <summary>
        /// The depth of the deposit is wrong.
        /// </summary>
        [Description("Неверное значение высоты отложения")]
        RunWayStateIncorrectHeightScurf = 280,
        /// <summary>
        /// The friction or braking-action value is wrong.
        /// </summary>
        [Description("Неверное значение  коэффициента сцепления/эффективности торможения ")]
        RunWayStateIncorrectAdhesion = 281,
        /// <summary>
        /// The RVR group is absent.
        /// </summary>
        [Description("Отсутствует группа дальности видимости на ВПП")]
        RunWayVisibilityNotFound = 282,
        /// <summary>
        /// The RVR group does not match its format.
        /// </summary>
        [Description("Группа дальности видимости на ВПП не соответствует формату")]
        RunWayVisibilityIncorrectFormat = 283,
        /// <summary>
        /// At most four RVR groups, with no runway repeated (code 285).
        /// </summary>
        [Description("Групп дальности видимости на ВПП не должно быть более 4-х")]
        RunWayVisibilityExtraAmount = 284,
        /// <summary>
        /// The same runway appears in two RVR groups.
        /// </summary>
        [Description("ВПП с таким номером уже была указана")]
        RunWayVisibilityDuplicate = 285,
        /// <summary>
        /// An RVR below the lowest value that can be assessed is written M0050.
        /// </summary>
        [Description("В тех случаях, когда дальность видимости на ВПП ниже минимального значения, которое может быть оценено, то она сообщается как М0050.")]
        RunWayVisibilityIncorrectValueWithM = 286,
        /// <summary>
        /// An RVR assessed above 2000 m is written P2000.
        /// </summary>
        [Description("Когда дальность видимости на ВПП оценивается значением, превышающим 2 000 м, то она сообщается как Р2000")]
        RunWayVisibilityIncorrectValueWithP = 287,
        /// <summary>
        /// RVR is assessed from 50 m up to 2000 m. Codes 286 and 287 show how values outside this
        /// range are written.
        /// </summary>
        [Description("Верхним пределом оценки дальности видимости на ВПП считается 2 000 м, нижним – 50 м.")]
        RunWayVisibilityIncorrectLimit = 288,
        /// <summary>
        /// RVR steps are 25 m below 400, 50 m from 400 to 800, and 100 m above 800. 375, 450 and
        /// 900 pass; 410 and 850 fail.
        /// </summary>
        [Description("Интервалы сообщений: – кратные 25 м при RVR менее 400 м; кратные 50 м при RVR от 400 м до 800 м; кратные 100 м при RVR более 800 м.")]
        RunWayVisibilityIncorrectMultiplicity = 289,
        /// <summary>
        /// The runway is not written correctly.
        /// </summary>
        [Description("Неверно указана ВВП")]
        RunWayVisibilityIncorrectRunwayValue = 290,
        /// <summary>
        /// The runway number does not exist at the aerodrome named by the ICAO index.
        /// </summary>
        [Description("Неверное сочетание ИКАО индекса аэродрома и номера ВПП")]
        RunWayIncorrectCombinationIcaoAndRunwayNumber = 291,
        /// <summary>
        /// A direction is given, but the speed that goes with it is wrong.
        /// </summary>
        [Description("При имеющем направление ветре указанная скорость неверна")]
        SurfaceWindIncorrectSpeedValueDirectionInNotNull = 292,
        /// <summary>
        /// The wind direction must lie from 0 to 360.
        /// </summary>
        [Description("Значение направления ветра должно быть в интервале от 0 до 360")]
        SurfaceWindIncorrectDirectionInterval = 293,
        /// <summary>
        /// The wind speed value is not correct.
        /// </summary>
        [Description("Некорректное значение скорости ветра")]
        SurfaceWindIncorrectSpeedFormat = 294,
        /// <summary>
        /// The gust value after G is not correct.
        /// </summary>
        [Description("Некорректное значение порыва ветра (после G)")]
        MetarSurfaceWindIncorrectSpeedVariationsFormat = 295,
        /// <summary>
        /// The lower limit of the direction variation is not correct.
        /// </summary>
        [Description("Некорректное значение нижнего предела изменения направления ветра")]
        SurfaceWindIncorrectMinDirectionVariationsFormat = 296,
        /// <summary>
        /// The upper limit of the direction variation is not correct.
        /// </summary>
        [Description("Некорректное значение верхнего предела изменения направления ветра")]
        SurfaceWindIncorrectMaxDirectionVariationsFormat = 297,
        /// <summary>
        /// The direction must be a multiple of 10. 240 passes and 245 fails.
        /// </summary>
        [Description("Значение направления ветра должно быть кратно 10")]
        SurfaceWindIncorrectDirectionMultiplicity = 298,
        /// <summary>
        /// The variation span runs from 60 to 180 degrees. 300V060 spans 120 and passes, while
        /// 350V020 spans 30 and fails.
        /// </summary>
        [Description("Значение изменение направления приземного ветра должно быть в интервале от 60 до 180 градусов")]
        SurfaceWindDirectionIsNotInInterval = 299,
        /// <summary>
        /// The mean direction must lie inside the variation range. 350 with 300V060 passes because
        /// the range crosses north, while 200 fails.
        /// </summary>
        [Description("Значение диапазона изменение направления приземного ветра должно включать в себя преобладающее направления приземного ветра")]
        SurfaceMeanWindDirectionIsNotInInterval = 300,
        /// <summary>
        /// 08G13 passes and 08G12 fails.
        /// </summary>
        [Description("Значение порыва ветра (после G) должно быть больше чем основное значение минимум на 5 м\\с")]
        SurfaceWindIncorrectSpeedVariationsValue = 301,
        /// <summary>
        /// A variable direction also needs a mean speed above 1.5 m/s, so 1 MPS with 300V060 fails.
        /// </summary>
        [Description("Если есть диапазон изменения направления ветра, то его скорость должна быть более 1.5 м\\с")]
        SurfaceWindIncorrectSpeedValueWithDirectionVariations = 302,
        /// <summary>
        /// With the P indicator the speed must read 49, for example P49MPS.
        /// </summary>
        [Description("Если поставлен буквенный указатель скорости P, то значение скорости должно быть установлено 49")]
        SurfaceWindIncorrectSpeedValueWithHighSpeedDescriptor = 303,
        /// <summary>
        /// The surface wind group is absent.
        /// </summary>
        [Description("Отсутствует группа приземного ветра")]
        SurfaceWindNotFound = 304,
        /// <summary>
        /// The group reads direction, speed, an optional G and gust, then MPS, for example
        /// 24010G15MPS.
        /// </summary>
        [Description("Группа приземного ветра не соответствует формату <dddffGfmfmMPS>")]
        SurfaceWindIncorrectFormat = 305,
        /// <summary>
        /// CAVOK stands alone, so CAVOK with 9999, or CAVOK with a cloud group, fails.
        /// </summary>
        [Description("CAVOK должен быть без какой-либо другой информации о видимости и облачности")]
        VisibilityIncorrectDetectCavok = 306,
        /// <summary>
        /// Visibility steps are 50 m below 800, 100 m from 800 up to 4999, and 1000 m from 5000 up
        /// to 9999. 10 km or more is written 9999, so 0750, 1200 and 6000 pass, while 0775 and 5500
        /// fail.
        /// </summary>
        [Description("Видимость указывается в величинах: – кратных 50 м при значениях менее 800 м; – кратных 100 м при значениях от 800 м и более, но менее 5 000 м; – кратных 1 000 м при значениях от 5 000 м и более, но менее 10000 м; – 10 км и более кодируют как 9999.")]
        VisibilityIncorrectMultiplicity = 307,
        /// <summary>
        /// The extra value is reported only below half the main one. With main 4000, 1500 qualifies
        /// and 2500 does not.
        /// </summary>
        [Description("Дополнительная видимость указывается, если она менее 50% от основной")]
        VisibilityMinimumVisibility = 308,
        /// <summary>
        /// An extra visibility value must carry a direction, so 1500 without one fails.
        /// </summary>
        [Description("Дополнительная видимость указывается только с указателем направления")]
        VisibilityMinVisibilityDirectionNotFound = 309,
        /// <summary>
        /// The visibility group is absent.
        /// </summary>
        [Description("Отсутствует группа видимости")]
        VisibilityNotFound = 310,
        /// <summary>
        /// The visibility group must end with a separator.
        /// </summary>
        [Description("Группа видимости не соответствует формату (в конце должен стоять разделительный знак)")]
        VisibilityInvalidFormat = 311,
        /// <summary>
        /// A visibility group must be four characters, so 800 fails and 0800 passes.
        /// </summary>
        [Description("Группа видимости не соответствует формату (Длина слова должна быть 4 знака)")]
        VisibilityInvalidWordLength = 312,
        /// <summary>
        /// 05/03 passes and 05/07 fails.
        /// </summary>
        [Description("Температура точки росы не должна быть больше температуры воздуха")]
        TemperatureBigDewPointTemperature = 313,
        /// <summary>
        /// The temperature group is absent.
        /// </summary>
        [Description("Отсутствует группа температуры")]
        TemperatureNotFound = 314,
        /// <summary>
        /// The temperature group does not match its format.
        /// </summary>
        [Description("Группа температуры не соответствует формату")]
        TemperatureInvalidFormat = 315,
        /// <summary>
        /// The message-type group is absent.
        /// </summary>
        [Description("Отсутствует группа типа сообщения")]
        MetarTypeNotFound = 316,
        /// <summary>
        /// The message-type group does not match its format.
        /// </summary>
        [Description("Группа типа сообщения не соответствует формату")]
        MetarTypeInvalidFormat = 317,
        /// <summary>
        /// The additional-information group does not match its format.
        /// </summary>
        [Description("Группа дополнительной информации не соответствует формату")]
        MetarAdditionalInfoIncorrectFormat = 318,
        /// <summary>
        /// The TREND group is absent.
        /// </summary>
        [Description("Отсутствует группа прогноза TREND")]
        MetarTrendNotFound = 319,
        /// <summary>
        /// The TREND group has an incorrect format.
        /// </summary>
        [Description("Группа прогноза TREND имеет некорректный формат")]
        MetarTrendIncorrectFormat = 320,
        /// <summary>
        /// The TREND group must differ from the main report, so a TREND that repeats it fails.
        /// </summary>
        [Description("Группа прогноза TREND не должна совпадать с группой основого прогноза")]
        MetarTrendIdenticalGroup = 321,
        /// <summary>
        /// The RMK group has an incorrect format.
        /// </summary>
        [Description("Группа RMK имеет некорректный формат")]
        MetarRmkIncorrectFormat = 322,
        /// <summary>
        /// The RMK cloud-height and threshold-pressure values are missing or malformed.
        /// </summary>
        [Description("Значения высоты облаков и давления на уровне порога ВВП группы RMK не найдены или имеют некорректный формат")]
        MetarRmkNotFoundOrInvalidValues = 323,
        /// <summary>
        /// The RMK cloud height, or vertical visibility, is above the maximum allowed.
        /// </summary>
        [Description("Значение высоты облаков группы RMK (вертикальной видимости) выше максимально допустимого")]
        MetarRmkQbbBigValue = 324,
        /// <summary>
        /// The RMK cloud height, or vertical visibility, is below the minimum allowed.
        /// </summary>
        [Description("Значение высоты облаков группы RMK (вертикальной видимости) ниже минимально допустимого")]
        MetarRmkQbbSmallValue = 325,
        /// <summary>
        /// Codes 326 and 327 bound RMK QFE to 705 through 795 inclusive, by the wording
        /// "максимально/минимально допустимого".
        /// </summary>
        [Description("Значение давления на уровне порога ВПП группы RMK выше максимально допустимого 795")]
        MetarRmkQfeBigValue = 326,
        /// <summary>
        /// 700 fails and 750 passes.
        /// </summary>
        [Description("Значение давления на уровне порога ВПП группы RMK ниже минимально допустимого 705")]
        MetarRmkQfeSmallValue = 327,
        /// <summary>
        /// The TAF header pointer is absent.
        /// </summary>
        [Description("Отсутствует указатель сообщения")]
        TafHeaderPointerNotFound = 328,
        /// <summary>
        /// The pointer is Ф, then Ц or Т, then РА1, then one more character.
        /// </summary>
        [Description("Указатель сообщения не соответствует формату <Ф(Ц|Т)РА1х>")]
        TafHeaderPointerInvalidFormat = 329,
        /// <summary>
        /// The TAF communication-centre index is absent.
        /// </summary>
        [Description("Отсутствует указатель центра связи")]
        TafHeaderCommunicationCenterNotFound = 330,
        /// <summary>
        /// The TAF communication-centre index must be КРЕМ.
        /// </summary>
        [Description("Указатель центра связи не соответствует формату <КРЕМ>")]
        TafHeaderCommunicationCenterInvalidFormat = 331,
        /// <summary>
        /// The TAF header has no issue date and time.
        /// </summary>
        [Description("Отсутствует дата и время выпуска сообщения")]
        TafHeaderDateTimeNotFound = 332,
        /// <summary>
        /// The TAF header issue time must be the six digits &lt;ДДЧЧММ&gt;.
        /// </summary>
        [Description("Дата и время выпуска сообщения не соответствует формату <ДДЧЧММ>")]
        TafHeaderDateTimeInvalidFormat = 333,
        /// <summary>
        /// The issue time and the validity period do not fit together under the time-code rules.
        /// </summary>
        [Description("Дата и время выпуска прогноза не соответствуют условиям единого кода времени (Проверьте сочетание времени выпуска и периода)")]
        TafHeaderDateTimeInvalidValue = 334,
        /// <summary>
        /// The issue time is not a standard TAF issue time.
        /// </summary>
        [Description("Дата и время выпуска сообщения не соответствует стандартному времени выпуска")]
        TafCreationDateTimeInvalid = 335,
        /// <summary>
        /// The correction mark does not match [ЦЦх].
        /// </summary>
        [Description("Идентификатор исправления сообщения не соответствует формату [ЦЦх]")]
        TafCorrectionMarkInvalidFormat = 336,
        /// <summary>
        /// The correction mark is absent.
        /// </summary>
        [Description("Отсутствует идентификатор исправления сообщения")]
        TafCorrectionMarkNotFound = 337,
        /// <summary>
        /// The message type lacks its correction marker.
        /// </summary>
        [Description("Отсутствует маркер исправления в типе сообщения")]
        TafCorrectionMarkInReportTypeNotFound = 338,
        /// <summary>
        /// The correction marker does not go with the message type.
        /// </summary>
        [Description("Невалидное сочетание маркера исправления и типа сообщения")]
        TafCorrectionMarkWithReportTypeInvalidCombination = 339,
        /// <summary>
        /// The message type is absent.
        /// </summary>
        [Description("Отсутствует тип сообщения")]
        TafMsgTypeNotFound = 340,
        /// <summary>
        /// The message type must be TAF.
        /// </summary>
        [Description("Тип сообщения не соответствует формату <TAF>")]
        TafMsgTypeInvalidFormat = 341,
        /// <summary>
        /// The aerodrome location index is absent.
        /// </summary>
        [Description("Отсутствует индекс местоположения аэродрома")]
        TafIcaoNotFound = 342,
        /// <summary>
        /// The aerodrome index must take the form of UNKL.
        /// </summary>
        [Description("Индекс местоположения аэродрома не соответствует формату <UNKL>")]
        TafIcaoInvalidFormat = 343,
        /// <summary>
        /// The forecast issue date and time are absent.
        /// </summary>
        [Description("Отсутствует дата и время выпуска прогноза")]
        TafDateTimeNotFound = 344,
        /// <summary>
        /// The forecast time is six digits followed by Z, for example 150500Z.
        /// </summary>
        [Description("Дата и время выпуска прогноза не соответствуют формату <ДДЧЧММZ>")]
        TafDateTimeInvalidFormat = 345,
        /// <summary>
        /// The stated date does not go with the issue date.
        /// </summary>
        [Description("Указанная дата не сочетается с датой выпуска")]
        TafDatetimeNotCorrespondToReleaseDatetime = 346,
        /// <summary>
        /// The stated date falls after the start of the validity period.
        /// </summary>
        [Description("Указанная дата не сочетается с периодом действия (находится за началом периода действия)")]
        TafDatetimeNotEqualWithForecastPeriod = 347,
        /// <summary>
        /// The forecast cannot be compiled during its validity or after it ends.
        /// </summary>
        [Description("Указанная дата составления прогноза не может быть в периоде действия или позднее его")]
        TafDatetimeLateOfForecastPeriod = 348,
        /// <summary>
        /// The start of the validity period does not meet the time-code rules.
        /// </summary>
        [Description("Указанное время начала периода действия не удовлетворяет условиям единого кода времени")]
        TafForecastPeriodInvalidTimeOfStartPeriod = 349,
        /// <summary>
        /// The compile time cannot be later than the issue time.
        /// </summary>
        [Description("Время составления сообщения не может быть позднее времени выпуска")]
        TafDatetimeReleaseEarlyThanDatetimeCreation = 350,
        /// <summary>
        /// A change period cannot start at the same time as the whole forecast.
        /// </summary>
        [Description("Начало периода изменений не может совпадать с началом периода всего прогноза")]
        TafInvalidDatetimeStartOfBecmgOrFromChanges = 351,
        /// <summary>
        /// The validity period is absent.
        /// </summary>
        [Description("Отсутствует период действия сообщения")]
        TafPeriodNotFound = 352,
        /// <summary>
        /// The period is written as day and hour, a slash, then day and hour, for example
        /// 0106/0206.
        /// </summary>
        [Description("Период действия сообщения не соответствует формату <Y1Y1G1G1/Y2Y2G2G2>")]
        TafPeriodInvalidFormat = 353,
        /// <summary>
        /// A period whose start equals its end, such as 0106/0106, fails.
        /// </summary>
        [Description("Начало и конец периода не могут совпадать совпадают")]
        TafEqualStartAndEndOfForecastPeriod = 354,
        /// <summary>
        /// The end of the period falls before its start.
        /// </summary>
        [Description("Конец периода не может быть раньше, чем его начало")]
        TafLateStartOfForecastPeriod = 355,
        /// <summary>
        /// FT forecasts span 24 or 30 hours, for example 0106/0206. FC forecasts (code 357) span
        /// exactly 9.
        /// </summary>
        [Description("С учетом типа ФТ, период должен быть или 24 или 30 часов")]
        TafIncorrectForecastPeriodWithTypeFt = 356,
        /// <summary>
        /// An FC forecast must span exactly 9 hours, for example 0609/0618.
        /// </summary>
        [Description("С учетом типа ФЦ, период должен быть 9 часов")]
        TafIncorrectForecastPeriodWithTypeFc = 357,
        /// <summary>
        /// The start of a change period is &lt;ДДЧЧ&gt;, day and hour, for example 0612.
        /// </summary>
        [Description("Период действия сообщения не соответствует формату <ДДЧЧ>")]
        TafIncorrectTempoPeriodFromFormat = 358,
        /// <summary>
        /// The TAF surface wind group is absent.
        /// </summary>
        [Description("Отсутствует группа приземного ветра")]
        TafSfcWindNotFound = 359,
        /// <summary>
        /// The TAF wind group has no MPS in its format, for example 24010G15.
        /// </summary>
        [Description("Группа приземного ветра не соответствует формату <dddffGfmfm>")]
        TafSfcWindInvalidFormat = 360,
        /// <summary>
        /// A direction is given, but the speed that goes with it is wrong.
        /// </summary>
        [Description("При имеющем направление ветре указанная скорость неверна")]
        TafSfcWindIncorrectSpeedValueDirectionInNotNull = 361,
        /// <summary>
        /// The wind direction must be three digits, so 240 passes and 24 fails.
        /// </summary>
        [Description("Значение направления ветра должно быть 3 цифры")]
        TafSfcWindIncorrectDirectionFormat = 362,
        /// <summary>
        /// The wind speed value is not correct.
        /// </summary>
        [Description("Некорректное значение скорости ветра")]
        TafSfcWindIncorrectSpeedFormat = 363,
        /// <summary>
        /// Gust minus mean must be at least 5 m/s. 10G15 passes and 10G14 fails.
        /// </summary>
        [Description("Отклонение максимальной скорости ветра (порыв) от средней не может быть менее 5 м/с")]
        SurfaceWindIncorrectSpeedVariationsFormat = 364,
        /// <summary>
        /// Codes 365 and 366 tie variable wind to SQ. Without SQ the mean is at most 1 m/s; with SQ
        /// it is at least 11 m/s.
        /// </summary>
        [Description("Средняя скорость ветра не может быть более 1 м/с при отсутствии явления SQ (шквал)")]
        TafSfcWindIncorrectVariableSpeedWithoutSq = 365,
        /// <summary>
        /// SQ with a mean of 10 m/s fails and SQ with 11 m/s passes.
        /// </summary>
        [Description("Средняя скорость ветра не может быть менее 11 м/с при наличии явления SQ (шквал)")]
        TafSfcWindIncorrectVariableSpeedWithSq = 366,
        /// <summary>
        /// The horizontal visibility group is absent.
        /// </summary>
        [Description("Отсутствует группа горизонтальной видимости")]
        TafVisibilityNotFound = 367,
        /// <summary>
        /// The horizontal visibility group does not match its format.
        /// </summary>
        [Description("Группа горизонтальной видимости не соответствует формату")]
        TafVisibilityInvalidFormat = 368,
        /// <summary>
        /// CAVOK is not used at the mountain aerodromes listed in the text.
        /// </summary>
        [Description("Аэродром горный, термин CAVOK не используется (только для аэродромов Байкит (UNIB), Северо-Енисейск (UNIS), Кызыл (UNKY)")]
        TafVisibilityIncorrectCavokWithMountainAirfields = 369,
        /// <summary>
        /// The significant-weather group is absent.
        /// </summary>
        [Description("Отсутствует группа особых явлений погоды")]
        TafWeatherNotFound = 370,
        /// <summary>
        /// The significant-weather group does not match its format.
        /// </summary>
        [Description("Группа особых явлений погоды не соответствует формату")]
        TafWeatherInvalidFormat = 371,
        /// <summary>
        /// The cloud group is absent.
        /// </summary>
        [Description("Группа облачности отсутствует")]
        TafCloudinessNotFound = 372,
        /// <summary>
        /// The cloud group does not match its format.
        /// </summary>
        [Description("Группа облачности не соответствует формату")]
        TafCloudinessInvalidFormat = 373,
        /// <summary>
        /// The temperature group is absent.
        /// </summary>
        [Description("Группа температуры отсутствует")]
        TafTemperatureNotFound = 374,
        /// <summary>
        /// The temperature group does not match its format.
        /// </summary>
        [Description("Группа температуры не соответствует формату")]
        TafTemperatureInvalidFormat = 375,
        /// <summary>
        /// At most two temperature groups, one TN and one TX.
        /// </summary>
        [Description("Групп температуры может быть только две - минимальная (TN) и максимальная (TX) температура")]
        TafTemperatureGroupsCountLimit = 376,
        /// <summary>
        /// The change-period group is absent.
        /// </summary>
        [Description("Отсутствует группа периода значительных изменений")]
        TafExpectedChangesNotFound = 377,
        /// <summary>
        /// The change group must begin with TEMPO, BECMG or FM.
        /// </summary>
        [Description("Период значительных изменений не соответствует формату (TEMPO, BECMG, FM)")]
        TafExpectedChangesInvalidFormat = 378,
        /// <summary>
        /// The first word must be TEMPO, BECMG, FM or PROB. PROB also appears here, unlike in code
        /// 378.
        /// </summary>
        [Description("Некорретно указано первое слово группы значительных изменений (TEMPO, BECMG, FM, PROB)")]
        TafExpectedChangesInvalidFirstWordFormat = 379,
        /// <summary>
        /// PROB takes only 30 or 40; PROB50 fails.
        /// </summary>
        [Description("Группа вероятности (PROB) указывается только значениями 30 и 40")]
        TafExpectedChangesInvalidProbValue = 380,
        /// <summary>
        /// The change period does not agree with the main forecast period.
        /// </summary>
        [Description("Период значительных изменений не согласуется с периодом основного прогноза")]
        TafChangesPeriodInvalid = 381,
        /// <summary>
        /// The FM date does not match the date of the issued forecast.
        /// </summary>
        [Description("Дата группы изменения FM не соответствует дате выпущенного прогноза")]
        TafFmChangesPeriodInvalid = 382,
        /// <summary>
        /// A change group starts before the main forecast begins.
        /// </summary>
        [Description("Период группы изменений ранее начала действия основного прогноза")]
        TafEarlyPeriodOfChanges = 383,
        /// <summary>
        /// The time of the expected change falls outside the main forecast period.
        /// </summary>
        [Description("Время ожидаемых изменений не попадает в период основного прогноза")]
        TafIncorrectFmGroupDatetimeOfChanges = 384,
        /// <summary>
        /// FM groups must run in time order, so FM061200 followed by FM061000 fails.
        /// </summary>
        [Description("Время ожидаемых изменений не соответствует хронологическому порядку")]
        TafIncorrectFmGroupOrderDatetimeOfChanges = 385,
        /// <summary>
        /// A change group cannot run past the end of the main forecast.
        /// </summary>
        [Description("Период группы изменения не может превышать период действия основного прогноза")]
        TafLatePeriodOfChanges = 386,
        /// <summary>
        /// BECMG lasts at most four hours. 0610/0614 passes and 0610/0615 fails.
        /// </summary>
        [Description("Время действия группы BECMG не может превышать 4 ч.")]
        TafBecmgIncorrectPeriodDuration = 387,
        /// <summary>
        /// The start of a change period falls after its end.
        /// </summary>
        [Description("Начало периода не может быть позднее его конца")]
        TafIncorrectValueOfStartPeriodOfChanges = 388,
        /// <summary>
        /// Change periods must not overlap, so TEMPO 0610/0614 and TEMPO 0612/0616 together fail.
        /// </summary>
        [Description("Не должно быть пересечений периодов ожидаемых изменений")]
        TafIntersectionOfPeriods = 389,
        /// <summary>
        /// BECMG carries at most two elements, and code 391 requires at least one change in TEMPO
        /// or BECMG.
        /// </summary>
        [Description("В группе изменений BECMG может быть указано не более 2-х элементов")]
        TafManyElementsInBecmg = 390,
        [Description("В группе изменений должно быть указано не менее одного изменения")]
        TafWrongElementsCountInTempoBecmg = 391,
        /// <summary>
        /// A BECMG inside a TEMPO's time is accepted only when it carries a wind group that the
        /// TEMPO lacks.
        /// </summary>
        [Description("Группа BECMG, включенная по времени действия в группу TEMPO, допускается при указании группы ветра при ее отсутствии в TEMPO")]
        TafTempoUseWindWithBecmg = 392,
        /// <summary>
        /// FM starts a full new forecast, so every group must follow it; codes 400 to 403 name the
        /// group that is missing.
        /// </summary>
        [Description("После сокращения FM указываются все группы прогноза")]
        TafNotFullListOfGroupsAfterFm = 393,
        /// <summary>
        /// A change group must not repeat an unchanged surface wind from the main forecast.
        /// </summary>
        [Description("Если группа приземного ветра не изменилась, то она не должна включаться в группу ожидаемых изменений")]
        TafRepeatOfSurfaceWindOfMainMsg = 394,
        /// <summary>
        /// A change group must not repeat unchanged visibility from the main forecast.
        /// </summary>
        [Description("Если видимость основного прогноза не изменилась, то она не должна включаться в группу ожидаемых изменений")]
        TafRepeatOfVisibilityOfMainMsg = 395,
        /// <summary>
        /// A change group must not repeat unchanged weather from the main forecast.
        /// </summary>
        [Description("Если погода основного прогноза не изменилась, то она не должна включаться в группу ожидаемых изменений")]
        TafRepeatOfWeatherOfMainMsg = 396,
        /// <summary>
        /// A change group must not repeat unchanged cloud from the main forecast.
        /// </summary>
        [Description("Если облачность основного прогноза не изменилась, то она не должна включаться в группу ожидаемых изменений")]
        TafRepeatOfCloudOfMainMsg = 397,
        /// <summary>
        /// The weather in TEMPO or BECMG must not simply copy the main forecast.
        /// </summary>
        [Description("Погодные явления в группе TEMPO/BECMG не должны полностью повторять основной прогноз")]
        TafFullRepeatOfWeatherPhenomenons = 398,
        /// <summary>
        /// The visibility change is too small to be reported.
        /// </summary>
        [Description("Видимость изменилась не достаточно")]
        TafVisibilityChangedNotEnough = 399,
        /// <summary>
        /// An FM group has no surface wind.
        /// </summary>
        [Description("Отсутствует группа приземного ветра, в группе ожидаемых изменений FM")]
        TafNullScfWindOfFmGroup = 400,
        /// <summary>
        /// An FM group has no visibility.
        /// </summary>
        [Description("Отсутствует группа видимости, в группе ожидаемых изменений FM")]
        TafNullVisibilityOfFmGroup = 401,
        /// <summary>
        /// An FM group has no weather.
        /// </summary>
        [Description("Отсутствует группа погоды, в группе ожидаемых изменений FM")]
        TafNullWeatherOfFmGroup = 402,
        /// <summary>
        /// An FM group has no cloud.
        /// </summary>
        [Description("Отсутствует группа облачности, в группе ожидаемых изменений FM")]
        TafNullCloudOfFmGroup = 403,
        /// <summary>
        /// The FM periods overlap.
        /// </summary>
        [Description("Не должно быть пересечений периодов")]
        TafIntersectionOfFmPeriods = 404,
        /// <summary>
        /// A main forecast with CAVOK and a TEMPO containing TS fails together.
        /// </summary>
        [Description("В основном прогнозе указано CAVOK, но группа TEMPO содержит TS")]
        TafCavokWithTs = 405,
        /// <summary>
        /// The group holding data type, location and bulletin number is absent.
        /// </summary>
        [Description("Отсутствует группа типа данных, местоположения и номера бюллетеня")]
        SigmetAirmetTypeCountryBulletinNotFound = 406,
        /// <summary>
        /// That group does not match its format.
        /// </summary>
        [Description("Группа типа данных, местоположения и номера бюллетеня не соответствует формату")]
        SigmetAirmetTypeCountryBulletinInvalidFormat = 407,
        /// <summary>
        /// The bulletin number is wrong.
        /// </summary>
        [Description("Неправильный номер бюллетеня")]
        SigmetAirmetBulletinInvalidValue = 408,
        /// <summary>
        /// Only the RA region is accepted here.
        /// </summary>
        [Description("В нашем регионе используется только регион RA")]
        SigmetAirmetIncorrectMsgLocation = 409,
        /// <summary>
        /// The communication-centre location index is absent.
        /// </summary>
        [Description("Отсутствует группа индекса местоположения центра связи")]
        SigmetAirmetLocationOfMsgNotFound = 410,
        /// <summary>
        /// The communication-centre location index does not match its format.
        /// </summary>
        [Description("Группа индекса местоположения центра связи не соответствует формату")]
        SigmetAirmetLocationOfMsgInvalidFormat = 411,
        /// <summary>
        /// The index of the air traffic services unit serving the FIR is absent.
        /// </summary>
        [Description("Отсутствует группа индекса органа ОВД, обслуживающего FIR")]
        SigmetAirmetIndexOvdNotFound = 412,
        /// <summary>
        /// That index does not match its format.
        /// </summary>
        [Description("Группа индекса органа ОВД, обслуживающего FIR не соответствует формату")]
        SigmetAirmetIndexOvdInvalidFormat = 413,
        /// <summary>
        /// The time group is absent.
        /// </summary>
        [Description("Отсутствует группа времени")]
        SigmetAirmetDatetimeNotFound = 414,
        /// <summary>
        /// The time group must be six digits &lt;ДДЧЧММ&gt;.
        /// </summary>
        [Description("Группа времени не соответствует формату <ДДЧЧММ>")]
        SigmetAirmetInvalidDatetimeFormat = 415,
        /// <summary>
        /// The forecast or observation time takes four digits and Z, for example 1230Z.
        /// </summary>
        [Description("Группа времени не соответствует формату <ЧЧММZ>")]
        SigmetAirmetFcstObsInvalidDatetimeFormat = 416,
        /// <summary>
        /// The date or time is not valid, even though the group has the expected shape.
        /// </summary>
        [Description("Некорректная дата или время. Проверьте соответствие группы формату <ДДЧЧММ>")]
        SigmetAirmetInvalidDatetime = 417,
        /// <summary>
        /// The daily sequence number is absent.
        /// </summary>
        [Description("Отсутствует группа ежедневного порядкового номера сообщения")]
        SigmetAirmetDailySequenceNumberNotFound = 418,
        /// <summary>
        /// The daily sequence number does not match its format.
        /// </summary>
        [Description("Группа ежедневного порядкового номера сообщения не соответствует формату")]
        SigmetAirmetDailySequenceNumberInvalidFormat = 419,
        /// <summary>
        /// The validity period is absent.
        /// </summary>
        [Description("Отсутствует группа периода действия")]
        SigmetAirmetValidityPeriodNotFound = 420,
        /// <summary>
        /// The validity period does not match its format.
        /// </summary>
        [Description("Группа периода действия не соответствует формату")]
        SigmetAirmetValidityPeriodIncorrectFormat = 421,
        /// <summary>
        /// The values in the validity period are wrong.
        /// </summary>
        [Description("Неверно указан период действия")]
        SigmetAirmetInvalidValidityPeriodValues = 422,
        /// <summary>
        /// A WS type cannot carry VA.
        /// </summary>
        [Description("С типом WS не может быть явление \"Вулканический пепел\" (VA)")]
        SigmetAirmetInvalidTypeAndPhenomenon = 423,
        /// <summary>
        /// The period is too long for this message type.
        /// </summary>
        [Description("Слишком большой период для сообщения данного типа")]
        SigmetAirmetInvalidValidityPeriodForCurrentMsgType = 424,
        /// <summary>
        /// The start of the period falls after its end.
        /// </summary>
        [Description("Начало периода не может быть позднее его конца")]
        SigmetAirmetLateStartPeriodThanEndPeriod = 425,
        /// <summary>
        /// The index of the meteorological office that prepared the message is absent.
        /// </summary>
        [Description("Отсутствует группа индекса органа ОМС, подготовившего сообщение")]
        SigmetAirmetIndexOmsNotFound = 426,
        /// <summary>
        /// That index does not match its format.
        /// </summary>
        [Description("Группа индекса органа ОМС, подготовившего сообщение не соответствует формату")]
        SigmetAirmetIndexOmsInvalidFormat = 427,
        /// <summary>
        /// The FIR or FIR/UIR index and name group is absent.
        /// </summary>
        [Description("Отсутствует группа индекса местоположения и наименования FIR, FIR/UIR")]
        SigmetAirmetIndexAndNameFirNotFound = 428,
        /// <summary>
        /// The FIR or FIR/UIR index and name group does not match its format.
        /// </summary>
        [Description("Группа индекса местоположения и наименования FIR, FIR/UIR не соответствует формату")]
        SigmetAirmetIndexAndNameFirInvalidFormat = 429,
        /// <summary>
        /// The phenomenon-description group could not be recognised.
        /// </summary>
        [Description("Не удалось распознать группу описания явления")]
        SigmetAirmetDescriptionPhenomenonNotFound = 430,
        /// <summary>
        /// The phenomenon-description group does not match its format.
        /// </summary>
        [Description("Ггруппу описания явления не соответствует формату")]
        SigmetAirmetDescriptionPhenomenonInvalidFormat = 431,
        /// <summary>
        /// The surface wind reads SFC WIND, three digits, a slash, two digits and MPS, for example
        /// SFC WIND 240/20MPS.
        /// </summary>
        [Description("Описание приземного ветра не соответствует формату <SFC WIND nnn/nnMPS>")]
        SigmetAirmetSfcWindIncorrectFormat = 432,
        /// <summary>
        /// Visibility reads SFC VIS, four digits and M, for example SFC VIS 0800M.
        /// </summary>
        [Description("Описание видимости не соответствует формату <SFC VIS nnnnM>")]
        SigmetAirmetSfcVisIncorrectFormat = 433,
        /// <summary>
        /// Visibility over a wide area must be below 5000, so 4000 passes and 5000 fails.
        /// </summary>
        [Description("Видимость на обширном пространстве должна быть менее 5000")]
        SigmetAirmetSfcVisIncorrectVisibility = 434,
        /// <summary>
        /// The phenomenon has no descriptor in front of it.
        /// </summary>
        [Description("Дескриптор перед явлением отсутствует")]
        SigmetAirmetPhenomenonDescriptorNotFound = 435,
        /// <summary>
        /// The descriptor in front of the phenomenon is not correct.
        /// </summary>
        [Description("Некорректный дескриптор описания явления")]
        SigmetAirmetDescriptionPhenomenonIncorrectDescriptor = 436,
        /// <summary>
        /// The phenomenon is not found.
        /// </summary>
        [Description("Явление не найдено")]
        SigmetAirmetDescriptionPhenomenonPhenomenonNotFound = 437,
        /// <summary>
        /// The descriptor does not combine with TS.
        /// </summary>
        [Description("Некорректное сочетание дескриптора с грозой (TS)")]
        SigmetAirmetInvalidCombinationDescriptionWithTs = 438,
        /// <summary>
        /// The group stating whether the phenomenon is observed or forecast is absent.
        /// </summary>
        [Description("Отсутствует группа указания на то, наблюдается или прогнозируется явление")]
        SigmetAirmetObservedPredictedNotFound = 439,
        /// <summary>
        /// That group does not match its format.
        /// </summary>
        [Description("Группа указания на то, наблюдается или прогнозируется явление не соответствует формату")]
        SigmetAirmetObservedPredictedInvalidFormat = 440,
        /// <summary>
        /// The location group is absent.
        /// </summary>
        [Description("Отсутствует группа местоположения явления")]
        SigmetAirmetPhenomenonLocationNotFound = 441,
        /// <summary>
        /// The location group does not match its format.
        /// </summary>
        [Description("Группа местоположения явления не соответствует формату")]
        SigmetAirmetPhenomenonLocationInvalidFormat = 442,
        /// <summary>
        /// The word AND is missing from the location group.
        /// </summary>
        [Description("Отсутствует слово AND в группе местоположения явления")]
        SigmetAirmetPhenomenonLocationAndNotFound = 443,
        /// <summary>
        /// The word WI is missing from the location group.
        /// </summary>
        [Description("Отсутствует слово WI в группе местоположения явления")]
        SigmetAirmetPhenomenonLocationWiNotFound = 444,
        /// <summary>
        /// Latitude takes two or four digits, for example N55 or N5530.
        /// </summary>
        [Description("Некорректная широта, должно быть 2\\4 цифры")]
        SigmetAirmetPhenomenonLocationIncorrectLatitudeValueFormat = 445,
        /// <summary>
        /// Longitude takes three or five digits, for example E092 or E09230.
        /// </summary>
        [Description("Некорректная долгота, должно быть 3\\5 цифр")]
        SigmetAirmetPhenomenonLocationIncorrectLongitudeValueFormat = 446,
        /// <summary>
        /// W longitude is not accepted in this region.
        /// </summary>
        [Description("В текущем регионе не может быть долготы W")]
        SigmetAirmetPhenomenonLocationIncorrectRegionLongitude = 447,
        /// <summary>
        /// N91 fails and N90 passes.
        /// </summary>
        [Description("Значение широты, не может быть более 90")]
        SigmetAirmetPhenomenonLocationIncorrectLatitudeValue = 448,
        /// <summary>
        /// E181 fails and E180 passes.
        /// </summary>
        [Description("Значение долготы, не может быть более 180")]
        SigmetAirmetPhenomenonLocationIncorrectLongitudeValue = 449,
        /// <summary>
        /// The direction letter does not go with the coordinate.
        /// </summary>
        [Description("Некорректное сочетание направления и координаты")]
        SigmetAirmetPhenomenonLocationIncorrectDirectionWithCoordinate = 450,
        /// <summary>
        /// A closed polygon ends with the same point it starts with.
        /// </summary>
        [Description("Значение последней координаты не равно первой координате")]
        SigmetAirmetPhenomenonLocationFirstAndLastPointIsNotEqual = 451,
        /// <summary>
        /// Codes 452 and 453 both name 4 points, so a polygon passes only with exactly four. Code
        /// 451 also requires the last point to equal the first.
        /// </summary>
        [Description("В группе местоположения должно быть не менее 4-х точек")]
        SigmetAirmetPhenomenonLocationSmallAmountOfPoints = 452,
        [Description("В группе местоположения должно быть не более 4-х точек")]
        SigmetAirmetPhenomenonLocationBigAmountOfPoints = 453,
        /// <summary>
        /// A line-bounded sector takes two to four points, unlike the polygon rule above.
        /// </summary>
        [Description("При описании сектора FIR, определяемого линией, в группе местоположения должно быть от 2 до 4 точек")]
        SigmetAirmetPhenomenonLocationWithLineIncorrectAmountOfPoints = 454,
        /// <summary>
        /// The vertical-extent group is absent.
        /// </summary>
        [Description("Отсутствует группа вертикальной протяженности")]
        SigmetAirmetVerticalLengthNotFound = 455,
        /// <summary>
        /// The vertical-extent group does not match its format.
        /// </summary>
        [Description("Группа вертикальной протяженности не соответствует формату")]
        SigmetAirmetVerticalLengthIncorrectFormat = 456,
        /// <summary>
        /// Flight levels and heights must be multiples of 10, for example FL250 or 3000M; FL255
        /// fails.
        /// </summary>
        [Description("Эшелон полета и высота должны быть кратны 10")]
        SigmetAirmetVerticalLengthIncorrectMultiplicity = 457,
        /// <summary>
        /// The movement or expected-movement group is absent.
        /// </summary>
        [Description("Отсутствует группа смещения или ожидаемого смещения явления")]
        SigmetAirmetOffsetNotFound = 458,
        /// <summary>
        /// The movement group does not match its format.
        /// </summary>
        [Description("Неправильный формат группы смещения или ожидаемого смещения явления")]
        SigmetAirmetOffsetIncorrectFormat = 459,
        /// <summary>
        /// The speed value in the movement group is not correct.
        /// </summary>
        [Description("Некорректное значение скорости")]
        SigmetAirmetOffsetIncorrectSpeedValue = 460,
        /// <summary>
        /// The expected intensity-change group is absent.
        /// </summary>
        [Description("Отсутствует группа ожидаемых изменений интенсивности явления")]
        SigmetAirmetChangePhenomenonIntensityNotFound = 461,
        /// <summary>
        /// The intensity-change group does not match its format.
        /// </summary>
        [Description("Группа ожидаемых изменений интенсивности явления не соответствует формату")]
        SigmetAirmetChangePhenomenonIntensityInvalidFormat = 462,
        /// <summary>
        /// The forecast-location group is absent.
        /// </summary>
        [Description("Отсутствует группа прогноза местоположения явления")]
        ForecastLocationNotFound = 463,
        /// <summary>
        /// The forecast-location group does not match its format.
        /// </summary>
        [Description("Группа прогноза местоположения явления не соответствует формату")]
        ForecastLocationInvalidFormat = 464,
        /// <summary>
        /// The text does not fit any optional group's format.
        /// </summary>
        [Description("Указанный текст не соответствует формату необязательной группы")]
        SigmetAirmetOptionalGroupInvalidFormat = 465,
        /// <summary>
        /// The issue time is wrong for this message type.
        /// </summary>
        [Description("Неверное время выпуска для сообщения указанного типа")]
        SigmetAirmetIncorrectMsgTime = 466,
        /// <summary>
        /// The forecast or observation time falls outside the validity period.
        /// </summary>
        [Description("Время пргноза/наблюдения не попадает в период действия")]
        SigmetAirmetIncorrectFcstObsTime = 467,
        /// <summary>
        /// The validity period starts before the message's issue time.
        /// </summary>
        [Description("Период действия SIGMET не должен наступать ранее даты/времени выпуска данного сообщения")]
        SigmetAirmetPeriodBeginBeforeMsgDateTime = 468,
        /// <summary>
        /// TS requires a vertical-extent group.
        /// </summary>
        [Description("При явлении TS должна быть группа вертикальной протяженности")]
        SigmetAirmetPhenomenonTsWithVerticalLength = 469,
        /// <summary>
        /// The number of the message being cancelled is not correct.
        /// </summary>
        [Description("Некорректное значения номера отменяемого сообщения")]
        SigmetAirmetCancelMsgInvalidSequenceValue = 470,
        /// <summary>
        /// The cancellation group does not match its format.
        /// </summary>
        [Description("Группа отмены сообщения не соответствует формату")]
        SigmetAirmetCancelMsgInvalidFormat = 471,
        /// <summary>
        /// An aerodrome warning must have ВБРА as its data-type and country indicator.
        /// </summary>
        [Description("Указатель типа данных и страны для предупреждений по аэродрому может принимать только ВБРА")]
        InvalidTypeHeaderAerodrome = 472,
        /// <summary>
        /// Sheet number is two characters from 10 to 29, so "09" and "30" fail.
        /// </summary>
        [Description("Номер листа бюллетеня для предупреждений по аэродрому может принимать значения в промежутке 10-29 и строго 2 символами")]
        InvalidNumberHeaderAerodrome = 473,
        /// <summary>
        /// Only КРЕМ, КРАБ and КРНО are accepted as the communication-centre index.
        /// </summary>
        [Description("Указатель центра связи должен быть \"КРЕМ\", \"КРАБ\" или \"КРНО\"")]
        InvalidCenterCommunicationIndex = 474,
        /// <summary>
        /// The correction mark does not match &lt;ЦЦх&gt;.
        /// </summary>
        [Description("Идентификатор исправления сообщения не соответствует формату <ЦЦх>")]
        InvalidAerodromeIdCorrection = 475,
        /// <summary>
        /// The header does not match &lt;ТТААИИ ЦЦЦЦ ДДЧЧММ [ЦЦx]&gt;.
        /// </summary>
        [Description("Заголовок Предупреждения по аэродрому не соответствует формату <ТТААИИ ЦЦЦЦ ДДЧЧММ [ЦЦx]>")]
        InvalidHeaderAerodromeWarnings = 476,
        /// <summary>
        /// The aerodrome warning header is absent.
        /// </summary>
        [Description("Заголовок Предупреждения по аэродрому  отсутствует <ТТААИИ ЦЦЦЦ ДДЧЧММ [ЦЦx]>")]
        MissingHeaderAerodromeWarnings = 477,
        /// <summary>
        /// The location group is an index with an optional COR.
        /// </summary>
        [Description("Группа \"Указатель местоположения аэродрома\" не соответствует формату <nnnn [COR]>")]
        InvalidPointerLocationAerodromeBody = 478,
        /// <summary>
        /// The location group is absent.
        /// </summary>
        [Description("Группа \"Указатель местоположения аэродрома\" отсутствует <nnnn [COR]>")]
        MissingPointerLocationAerodromeBody = 479,
        /// <summary>
        /// The type and sequence number read AD WRNG and one or two digits, for example AD WRNG 3.
        /// </summary>
        [Description("Тип сообщения и порядковый номер не соответствуют формату <AD WRNG [n]n>")]
        InvalidIdAerodromeBody = 480,
        /// <summary>
        /// AD WRNG and its number are not found.
        /// </summary>
        [Description("Тип сообщения и порядковый номер <AD WRNG [n]n> не найден")]
        MissingIdAerodromeBody = 481,
        /// <summary>
        /// The group is the compile time, VALID, then two six-digit times joined by a slash.
        /// </summary>
        [Description("Группа \"Время составления и период действия\" не соответствует формату <nnnnnn VALID nnnnnn/nnnnnn>")]
        InvalidDateCreationAndPeriodAerodromeBody = 482,
        /// <summary>
        /// The compile-time and validity group is absent.
        /// </summary>
        [Description("Группа \"Время составления и период действия\" отсутствует <nnnnnn VALIDnnnnnn/nnnnnn>")]
        MissingDateCreationAndPeriodAerodromeBody = 483,
        /// <summary>
        /// The phenomenon group does not match its format.
        /// </summary>
        [Description("Группа \"Явление(я)\" не соответствует формату")]
        InvalidAerodromePhenomenon = 484,
        /// <summary>
        /// The phenomenon group is absent.
        /// </summary>
        [Description("Группа \"Явление(я)\" отсутствует")]
        MissingAerodromePhenomenon = 485,
        /// <summary>
        /// The group is OBS with an optional AT time, or FCST.
        /// </summary>
        [Description("Группа \"Наблюдаемое(ые) или прогнозирумое(ые) явление(я)\" не соответствует формату <OBS [AT nnnnZ] или FCST>")]
        InvalidAerodromeWatchingPhenomenon = 486,
        /// <summary>
        /// The observed-or-forecast group is absent.
        /// </summary>
        [Description("Группа \"Наблюдаемое(ые) или прогнозирумое(ые) явление(я)\" отсутствует <OBS [AT nnnnZ] или FCST>")]
        MissingAerodromeWatchingPhenomenon = 487,
        /// <summary>
        /// The intensity change is INTSF, KN or NC.
        /// </summary>
        [Description("Группа \"Изменение интенсивности\" не соответствует формату <INTSF или KN  или NC>")]
        InvalidAerodromeIntensity = 488,
        /// <summary>
        /// The number takes one or two characters, so 7 and 12 pass and 123 fails.
        /// </summary>
        [Description("Номер должен состоять из 1 или 2 символов")]
        InvalidAerodromeNumber = 489,
        /// <summary>
        /// An aerodrome forecast may last at most 24 hours.
        /// </summary>
        [Description("Прозноз по аэродрому должен иметь период действия не более 24 часа")]
        InvalidRangeForecastAerodrome = 490,
        /// <summary>
        /// A compile time later than the start of the period fails.
        /// </summary>
        [Description("Дата составления не может быть больше даты начала периода")]
        DateCreationMoreThanForecastAerodrome = 491,
        /// <summary>
        /// A VALID from/to period is used only with FCST.
        /// </summary>
        [Description("Период действия в формате VALID <ОТ>/<ПО> применим только к сообщениям с FCST")]
        IncorrectCombinationOfPeriodWithoutFcst = 492,
        /// <summary>
        /// FCST is used only with a VALID from/to period, the converse of code 492.
        /// </summary>
        [Description("Сообщения с FCST применяются только с периодом действия в формате VALID <ОТ>/<ПО>")]
        IncorrectCombinationOfFcstWithoutPeriod = 493,
        /// <summary>
        /// OBS requires VALID TL in the header.
        /// </summary>
        [Description("Если сдвиг наблюдаемый (OBS) то в заголовке должно быть VALID TL")]
        IncorrectCombinationOfObsWithoutTl = 494,
        /// <summary>
        /// A wind-shear warning must have ВГРА as its indicator.
        /// </summary>
        [Description("Указатель типа данных и страны для предупреждений по аэродрому может принимать только ВГРА")]
        InvalidTypeHeaderWindShift = 495,
        /// <summary>
        /// The communication-centre index is missing, or it is not КРЕМ.
        /// </summary>
        [Description("Указатель центра связи не соответствует формату <КРЕМ> или не найден")]
        WindShiftHeaderCommunicationCenterInvalidOrNotFound = 496,
        /// <summary>
        /// The wind-shear warning header does not match its format.
        /// </summary>
        [Description("Заголовок сообщения типа \"Предупреждения о сдвиге ветра\" не соответствует формату <ТТААИИ ЦЦЦЦ ДДЧЧММ [ЦЦx]>")]
        WindShiftWarningInvalidHeader = 497,
        /// <summary>
        /// The wind-shear warning header is absent.
        /// </summary>
        [Description("Заголовок сообщения типа \"Предупреждения о сдвиге ветра\" отсутствует <ТТААИИ ЦЦЦЦ ДДЧЧММ [ЦЦx]>")]
        WindShiftWarningMissingHeader = 498,
        /// <summary>
        /// The type and sequence number read WS WRNG and one or two digits.
        /// </summary>
        [Description("Тип сообщения и порядковый номер не соответствуют формату <WS WRNG [n]n>")]
        WindShiftMsgTypeAndOrderInvalid = 499,
        /// <summary>
        /// WS WRNG and its number are not found.
        /// </summary>
        [Description("Тип сообщения и порядковый номер <WS WRNG [n]n>  не найден")]
        WindShiftMsgTypeAndOrderNotFound = 500,
        /// <summary>
        /// The index is followed by an optional COR.
        /// </summary>
        [Description("Указатель (индекс ИКАО) местоположения не соответствует формату <nnnn [COR]>")]
        WindShiftIcaoInvalid = 501,
        /// <summary>
        /// The location index is absent.
        /// </summary>
        [Description("Указатель (индекс ИКАО) местоположения отсутствует <nnnn [COR]>")]
        WindShiftIcaoNotFound = 502,
        /// <summary>
        /// The trailing "\n" puts a line break into the text shown to the user.
        /// </summary>
        [Description("Группа время составления и период действия не соответствуют формату nnnnnn [VALID TL nnnnnn] или [VALID nnnnnn/nnnnnn] \n")]
        WindShiftDateTimeAndPeriodInvalid = 503,
        /// <summary>
        /// The compile time and validity period are absent.
        /// </summary>
        [Description("Группа время составления и период действия nnnnnn [VALID TL nnnnnn] или [VALID nnnnnn/nnnnnn] отсутствует или [VALID nnnnnn/nnnnnn] отсутствует")]
        WindShiftDateTimeAndPeriodNotFound = 504,
        /// <summary>
        /// The cancellation group follows CNL WS WRNG with a number and a period.
        /// </summary>
        [Description("Группа \"Отмена\" не соответствует формату <CNL WS WRNG [n]nnnnnnn/nnnnnn>")]
        WindShiftCancelInvalid = 505,
        /// <summary>
        /// The phenomenon group does not match its format.
        /// </summary>
        [Description("Группа \"Явление(я)\" не соответствует формату")]
        WindShiftPhenomenonInvalid = 506,
        /// <summary>
        /// The phenomenon group is absent.
        /// </summary>
        [Description("Группа \"Явление(я)\" отсутствует")]
        WindShiftPhenomenonNotFound = 507,
        /// <summary>
        /// The cause is OBS with an optional AT time, REP AT with a time, or FCST.
        /// </summary>
        [Description("Описание явления, служащего причиной выпуска предупреждения о сдвиге ветра, не соответствуют формату <OBS [AT nnnnZ], илиREP AT nnnn [nnnnnnnn], или FCST>")]
        WindShiftForecastTypeInvalid = 508,
        /// <summary>
        /// The cause group is absent.
        /// </summary>
        [Description("Описание явления, служащего причиной выпуска предупреждения о сдвиге ветра, отсутствует <OBS [AT nnnnZ], илиREP AT nnnn [nnnnnnnn], или FCST>")]
        WindShiftForecastTypeNotFound = 509,
        /// <summary>
        /// The detailed-information group is missing or does not match its format.
        /// </summary>
        [Description("Группа \"Подробная информация о явлении\" не соответствует формату")]
        InvalidOrNotFoundInformationWindShift = 510,
        /// <summary>
        /// The forecast form lasts up to three hours and the observed form up to one hour, or 30
        /// minutes at the two aerodromes named in the text.
        /// </summary>
        [Description("Прогнозируемый формат предупреждения о сдвиге ветра должен быть не более 3 часов, а наблюдаемый - не более часа(Абакан и Емельяново(30 мин))")]
        WindShiftInvalidDateTimeRange = 511,
        /// <summary>
        /// The ЦЦx mark is allowed only together with COR.
        /// </summary>
        [Description("Метка корректировки ЦЦx может идти только с COR")]
        InvalidIdCorrectionCombinationAerodrome = 512,
        /// <summary>
        /// The maximum wind speed cannot be below the mean.
        /// </summary>
        [Description("Максимальная скорость ветра не может быть меньше основной")]
        WindSpeedMoreThanMaxWindSpeedPhenomenonValue = 513,
        /// <summary>
        /// The MS value cannot exceed MNM.
        /// </summary>
        [Description("Значение MS не может быть больше MNM")]
        MsMoreThanMnmPhenomenonValue = 514,
        /// <summary>
        /// The PS value cannot exceed Max.
        /// </summary>
        [Description("Значение PS не может быть больше Max")]
        PsMoreThanMaxPhenomenonValue = 515,
        /// <summary>
        /// A warning cancelling number 5 must itself have a number above 5.
        /// </summary>
        [Description("Номер отменяемого должен быть меньше чем номер выпускаемого")]
        InvalidCancelNumberCombination = 516,
        /// <summary>
        /// The cancellation period has already expired.
        /// </summary>
        [Description("Период отмены истек")]
        CancelPeriodHasExpired = 517,
        /// <summary>
        /// The description speaks of 24 hours; the name reads this as a warning, not a hard
        /// failure.
        /// </summary>
        [Description("Период отмены истекает через 24 часа")]
        CancelPeriodWillExpireAfter24Hours = 518,
        /// <summary>
        /// The start of the period must fall strictly before its end, so equal times also fail.
        /// </summary>
        [Description("Начало периода не может быть позднее или равно его конца")]
        InvalidCancelMessagePeriod = 519,
        /// <summary>
        /// The AIREP header does not match &lt;TTAAii CCCC&gt;.
        /// </summary>
        [Description("Заголовок для распространения специальных сообщений в виде AIREP не соответствует формату <TTAAii CCCC>")]
        AirepHeaderInvalidOrNotFound = 520,
        /// <summary>
        /// The ARS designator is not correct.
        /// </summary>
        [Description("Условное обозначение специального сообщения(ARS) некорректно")]
        AirepArsWrong = 521,
        /// <summary>
        /// The ARS designator is not found.
        /// </summary>
        [Description("Условное обозначение специального сообщения(ARS) не найдено <ARS>")]
        AirepArsNotFound = 522,
        /// <summary>
        /// The aircraft identifier is not found.
        /// </summary>
        [Description("Идентификатор воздушного судна не найден")]
        AirepAircraftIdNotFound = 523,
        /// <summary>
        /// The observed phenomenon does not match its format.
        /// </summary>
        [Description("Наблюдаемое явление не соответствует формату")]
        AirepPhenomenonInvalidBody = 524,
        /// <summary>
        /// The observed phenomenon is absent.
        /// </summary>
        [Description("Наблюдаемое явление отсутствует")]
        AirepPhenomenonNotFound = 525,
        /// <summary>
        /// The time reads OBS AT, four digits and Z, for example OBS AT 1230Z.
        /// </summary>
        [Description("Время наблюдения явления не соответствует формату <OBS AT nnnnZ>")]
        AirepTimeWatchingInvalidBody = 526,
        /// <summary>
        /// The observation time is absent.
        /// </summary>
        [Description("Время наблюдения явления отсутствует <OBS AT nnnnZ>")]
        AirepTimeWatchingNotFound = 527,
        /// <summary>
        /// The position reads N, four digits, then E or W and five digits, for example N5530E09230.
        /// </summary>
        [Description("Местоположение ВС по широте и долготе не соответствует формату <NnnnnEnnnnn NnnnnWnnnnn>")]
        AirepAircraftLocationInvalidBody = 528,
        /// <summary>
        /// The position is absent.
        /// </summary>
        [Description("Местоположение ВС по широте и долготе отсутствует  <NnnnnEnnnnn NnnnnWnnnnn>")]
        AirepAircraftLocationNotFound = 529,
        /// <summary>
        /// The group is FL and three digits, FL and a range such as FL100/120, or four digits and
        /// M.
        /// </summary>
        [Description("Эшелон полета или высота не соответствует формату <FLnnn или FLnnn/nnn илиnnnnM>")]
        AirepFlightLevelOrHeightInvalid = 530,
        /// <summary>
        /// The flight level or height is absent.
        /// </summary>
        [Description("Эшелон полета или высота отсутствует <FLnnn или FLnnn/nnn илиnnnnM>")]
        AirepFlightLevelOrHeightNotFound = 531,
        /// <summary>
        /// The country or territory indicator must be UARA.
        /// </summary>
        [Description("Неверный указатель страны или территории(возможные варианты - UARA)")]
        AirepTypeOrCountryInvalid = 532,
        /// <summary>
        /// Bulletin numbers run from 60 to 79 and are two characters; 70 to 79 are kept for
        /// volcanic-ash reports (code 534).
        /// </summary>
        [Description("Неверный номер бюллетеня(возможные варианты 60-79 и строго 2 символами)")]
        AirepMsgNumberInvalid = 533,
        [Description("Неверный номер бюллетеня(Вариант 70-79 подходит только для специальные сообщения с борта ВСо вулканическом пепле)")]
        AirepMsgNumberVolcanoInvalid = 534,
        /// <summary>
        /// The ICAO index for AIREP must be RUKR.
        /// </summary>
        [Description("Допустимое значение индекса ICAO для AIREP - RUKR")]
        AirepInvalidIcaoIndex = 535,
        /// <summary>
        /// Only E longitude is accepted.
        /// </summary>
        [Description("Допустима только восточная долгота(E)")]
        AirepTimeWatchingInvalidE = 536,
        /// <summary>
        /// Latitude takes four digits, so 5530 passes and 553 fails.
        /// </summary>
        [Description("Широта должна состоять из 4 цифр")]
        AirepLatitudeInvalid = 537,
        /// <summary>
        /// Latitude is four digits in degrees and minutes, so 4956 is 49°56′. The bounds run from
        /// 4956 to 7800 inclusive.
        /// </summary>
        [Description("Невалидная широта - Красноярский FIR самая северная точка = 7800, самая южная точка = 4956")]
        AirepLatitudeKrskFirInvalid = 538,
        /// <summary>
        /// Longitude takes five digits, so 09230 passes and 9230 fails.
        /// </summary>
        [Description("Долгота должна состоять из 5 цифр")]
        AirepLongitudeInvalid = 539,
        /// <summary>
        /// Longitude is five digits in degrees and minutes, from 07041 to 11445, and it is east
        /// only (code 536).
        /// </summary>
        [Description("Невалидная долгота - Красноярский FIR самая западная точка = 7041, самая восточная точка = 11445")]
        AirepLongitudeKrskFirInvalid = 540,
        /// <summary>
        /// The expected word is OBS.
        /// </summary>
        [Description("Ожидаемое слово - OBS")]
        AirepTimeWatchingInvalidObs = 541,
        /// <summary>
        /// The expected word is AT.
        /// </summary>
        [Description("Ожидаемое слово - AT")]
        AirepTimeWatchingInvalidAt = 542,
        /// <summary>
        /// The expected word is Z.
        /// </summary>
        [Description("Ожидаемое слово - Z")]
        AirepTimeWatchingInvalidZ = 543,
        /// <summary>
        /// The upper flight level takes three digits.
        /// </summary>
        [Description("Верхняя граница эшелона полета должна быть представлена 3 цифрами")]
        AirepInvalidTopEchelonLength = 544,
        /// <summary>
        /// The lower flight level takes three digits.
        /// </summary>
        [Description("Нижняя граница эшелона полета должна быть представлена 3 цифрами")]
        AirepInvalidLowEchelonLength = 545,
        /// <summary>
        /// A height takes four digits, for example 3000M.
        /// </summary>
        [Description("Высота полета должна быть представлена 4 цифрами")]
        AirepInvalidHeightEchelonLength = 546,
        /// <summary>
        /// Lower must be strictly below upper. FL100/120 passes and FL120/120 fails.
        /// </summary>
        [Description("Нижняя граница должна быть меньше верхней")]
        AirepInvalidEchelonRange = 547,
        /// <summary>
        /// The expected word is ARS.
        /// </summary>
        [Description("Ожидаемое слово - ARS")]
        AirepInvalidArs = 548,
        /// <summary>
        /// This code is used when the message type cannot be determined, so no format-specific
        /// check runs.
        /// </summary>
        [Description("Невозможно провести валидацию из-за отсутствия типа у сообщения")]
        CanNotIdentifyParser = 549,
        /// <summary>
        /// Length is checked separately from the value codes 16 and 17, so "UNK" hits this code
        /// first.
        /// </summary>
        [Description("Индекс ICAO должен состоять из 4 символов")]
        IcaoIndexLengthInvalid = 550,
        /// <summary>
        /// Unrecognised text comes before the first group of the message.
        /// </summary>
        [Description("В начале сообщения найден неопознанный текст")]
        ExtraSymbolsInStartOfMessage = 551,
        /// <summary>
        /// The text says this code stops the parse and is not shown to the user.
        /// </summary>
        [Description("Служебный код остановки разбора (пользователю не показывается)")]
        UserCode = 552,
        /// <summary>
        /// The message identifier conflicts with another one.
        /// </summary>
        [Description("Конфликт идентификатора сообщения")]
        IdCollapse = 553,
        /// <summary>
        /// For MBST, the forecast and observation labels must be the same.
        /// </summary>
        [Description("Для микропорыва (MBST) метки прогноза и наблюдения не могут различаться")]
        MbstCannotHaveDifferentForecastLabels = 554,
        /// <summary>
        /// A group has no content after its identifier.
        /// </summary>
        [Description("Содержание группы отсутствует")]
        GametGroupBodyNotFound = 555,
        /// <summary>
        /// A required group is missing.
        /// </summary>
        [Description("Отсутствует обязательная группа")]
        GametRequiredGroupNotFound = 556,
        /// <summary>
        /// The codes of GAMET's replacement tables (GametParserUtils): a required group and the same group out of
        /// order. No decoder raises them, so the tables change no report.
        /// </summary>
        [Description("Отсутствует обязательная группа BL OW PSN PSO")]
        ERROR_REQUIRED_BL_OW_PSN_PSO_GROUP = 557,
        /// <summary>
        /// The radioactive cloud group is required without a radiation subgroup.
        /// </summary>
        [Description("Отсутствует обязательная группа радиоактивного облака (RDOACT CLD) без подгруппы радиации")]
        ERROR_REQUIRED_RDOACT_CLD_GROUP_WITHOUT_RADIATION_SUBGROUP = 558,
        /// <summary>
        /// The radioactive cloud group is required with a radiation subgroup.
        /// </summary>
        [Description("Отсутствует обязательная группа радиоактивного облака (RDOACT CLD) с подгруппой радиации")]
        ERROR_REQUIRED_RDOACT_CLD_GROUP_WITH_RADIATION_SUBGROUP = 559,
        /// <summary>
        /// The BLSN group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа низовой метели (BLSN)")]
        ERROR_REQUIRED_SIMPLE_BLSN_GROUP = 560,
        /// <summary>
        /// The DRSN group with wind of 8 m/s is required.
        /// </summary>
        [Description("Отсутствует обязательная группа поземка (DRSN) при ветре 8 м/с")]
        ERROR_REQUIRED_DRSN_WITH_WIND_8_MPS_GROUP = 561,
        /// <summary>
        /// The same as code 561, but with wind of 13 m/s.
        /// </summary>
        [Description("Отсутствует обязательная группа поземка (DRSN) при ветре 13 м/с")]
        ERROR_REQUIRED_DRSN_WITH_WIND_13_MPS_GROUP = 562,
        /// <summary>
        /// The wind group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа ветра")]
        ERROR_REQUIRED_WIND_GROUP_BL_AT = 563,
        /// <summary>
        /// The wind group at 40 m/s is required.
        /// </summary>
        [Description("Отсутствует обязательная группа ветра при скорости 40 м/с")]
        ERROR_REQUIRED_WIND_GROUP_BL_AT_WITH_SPEED_40_MPS = 564,
        /// <summary>
        /// The visibility group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа видимости")]
        ERROR_REQUIRED_VIS_GROUP_BL_VIS = 565,
        /// <summary>
        /// The weather group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа явлений погоды")]
        ERROR_REQUIRED_PHMO_GROUP_BL_WX = 566,
        /// <summary>
        /// The TURB group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа турбулентности (TURB)")]
        ERROR_REQUIRED_TURB_GROUP_BL_TURB = 567,
        /// <summary>
        /// The ICE group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа обледенения (ICE)")]
        ERROR_REQUIRED_ICING_ICE_BL_ICE = 568,
        /// <summary>
        /// The MTW group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа горных волн (MTW)")]
        ERROR_REQUIRED_MTW_GROUP_BL_MTW = 569,
        /// <summary>
        /// The TS group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа грозы (TS)")]
        ERROR_REQUIRED_TS_TSGR_GROUP_BL_TS = 570,
        /// <summary>
        /// The TSGR group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа грозы с градом (TSGR)")]
        ERROR_REQUIRED_TS_TSGR_GROUP_BL_TSGR = 571,
        /// <summary>
        /// The CLD group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа облачности (CLD)")]
        ERROR_REQUIRED_CLD_GROUP_BL_CLD = 572,
        /// <summary>
        /// The wind group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа ветра в прогнозе TREND")]
        ERROR_REQUIRED_WIND_TRND_GROUP_WND = 573,
        /// <summary>
        /// The visibility group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа видимости в прогнозе TREND")]
        ERROR_REQUIRED_VIS_WIND_TRND_GROUP_VIS = 574,
        /// <summary>
        /// The weather group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа явлений погоды в прогнозе TREND")]
        ERROR_REQUIRED_PHMO_TRND_GROUP_WX = 575,
        /// <summary>
        /// The SKC group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа SKC в прогнозе TREND")]
        ERROR_REQUIRED_SKC_NSC_TRND_GROUP_SKC = 576,
        /// <summary>
        /// The CB group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа облачности CB в прогнозе TREND")]
        ERROR_REQUIRED_CB_TCU_TRND_GROUP_CB = 577,
        /// <summary>
        /// The WS group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа сдвига ветра (WS) в прогнозе TREND")]
        ERROR_REQUIRED_WS_WC_TRND_GROUP_WS = 578,
        /// <summary>
        /// The NSC group is required in TREND.
        /// </summary>
        [Description("Отсутствует обязательная группа NSC в прогнозе TREND")]
        ERROR_REQUIRED_TREND_GROUP_NSC = 579,
        /// <summary>
        /// The FZLVL group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа уровня замерзания (FZLVL)")]
        ERROR_REQUIRED_FZLVL_GROUP_BL_FZLVL = 580,
        /// <summary>
        /// The SIGWX group is required.
        /// </summary>
        [Description("Отсутствует обязательная группа особых явлений погоды (SIGWX)")]
        ERROR_REQUIRED_SIGWX_GROUP_BL_SIGWX = 581,
        /// <summary>
        /// Codes 582 to 600 each pair with one of codes 563 to 581 in the same order. For those
        /// groups, the required group exists but stands in the wrong place.
        /// </summary>
        [Description("Группа ветра указана не на своем месте")]
        BL_WIND_ERROR_TYPE_1 = 582,
        /// <summary>
        /// This pairs with code 564: the wind at 40 m/s stands out of place.
        /// </summary>
        [Description("Группа ветра при скорости 40 м/с указана не на своем месте")]
        BL_WIND_ERROR_TYPE_2 = 583,
        /// <summary>
        /// This pairs with code 565.
        /// </summary>
        [Description("Группа видимости указана не на своем месте")]
        BL_VIS_ERROR_TYPE_1 = 584,
        /// <summary>
        /// This pairs with code 566.
        /// </summary>
        [Description("Группа явлений погоды указана не на своем месте")]
        BL_PHMO_ERROR_TYPE_1 = 585,
        /// <summary>
        /// This pairs with code 567.
        /// </summary>
        [Description("Группа турбулентности (TURB) указана не на своем месте")]
        BL_TURB_ERROR_TYPE_2 = 586,
        /// <summary>
        /// This pairs with code 568.
        /// </summary>
        [Description("Группа обледенения (ICE) указана не на своем месте")]
        BL_ICING_ERROR_TYPE_1 = 587,
        /// <summary>
        /// This pairs with code 569.
        /// </summary>
        [Description("Группа горных волн (MTW) указана не на своем месте")]
        BL_MTW_ERROR_TYPE_1 = 588,
        /// <summary>
        /// This pairs with code 570.
        /// </summary>
        [Description("Группа грозы (TS) указана не на своем месте")]
        BL_TS_ERROR_TYPE_2 = 589,
        /// <summary>
        /// This pairs with code 571.
        /// </summary>
        [Description("Группа грозы с градом (TSGR) указана не на своем месте")]
        BL_TSGR_ERROR_TYPE_1 = 590,
        /// <summary>
        /// This pairs with code 572.
        /// </summary>
        [Description("Группа облачности (CLD) указана не на своем месте")]
        BL_CLD_ERROR_TYPE_1 = 591,
        /// <summary>
        /// This pairs with code 573.
        /// </summary>
        [Description("Группа ветра в прогнозе TREND указана не на своем месте")]
        BL_TREND_WIND_ERROR_TYPE_1 = 592,
        /// <summary>
        /// This pairs with code 574.
        /// </summary>
        [Description("Группа видимости в прогнозе TREND указана не на своем месте")]
        BL_TREND_VIS_ERROR_TYPE_1 = 593,
        /// <summary>
        /// This pairs with code 575.
        /// </summary>
        [Description("Группа явлений погоды в прогнозе TREND указана не на своем месте")]
        BL_TREND_PHMO_ERROR_TYPE_2 = 594,
        /// <summary>
        /// This pairs with code 576.
        /// </summary>
        [Description("Группа SKC в прогнозе TREND указана не на своем месте")]
        BL_TREND_SKC_ERROR_TYPE_2 = 595,
        /// <summary>
        /// This pairs with code 577.
        /// </summary>
        [Description("Группа облачности CB в прогнозе TREND указана не на своем месте")]
        BL_TREND_CB_ERROR_TYPE_1 = 596,
        /// <summary>
        /// This pairs with code 578.
        /// </summary>
        [Description("Группа сдвига ветра (WS) в прогнозе TREND указана не на своем месте")]
        BL_TREND_WS_ERROR_TYPE_1 = 597,
        /// <summary>
        /// This pairs with code 579.
        /// </summary>
        [Description("Группа NSC в прогнозе TREND указана не на своем месте")]
        BL_TREND_NSC_ERROR_TYPE = 598,
        /// <summary>
        /// This pairs with code 580.
        /// </summary>
        [Description("Группа уровня замерзания (FZLVL) указана не на своем месте")]
        BL_FZLVL_ERROR_TYPE_1 = 599,
        /// <summary>
        /// This pairs with code 581.
        /// </summary>
        [Description("Группа особых явлений погоды (SIGWX) указана не на своем месте")]
        BL_SIGWX_ERROR_TYPE_1 = 600,
        /// <summary>
        /// The codes of TAF's TafErrorsAccordance: the code a pending error becomes when text is left over. No
        /// decoder raises them.
        /// </summary>
        [Description("Видимость не указывается вместе с CAVOK")]
        TafTs_BadVisibilityCavok = 601,
        /// <summary>
        /// The visibility value is wrong.
        /// </summary>
        [Description("Неверное значение видимости")]
        TafTs_BadVisibilityValue = 602,
        /// <summary>
        /// Neither visibility nor cloud may appear with CAVOK.
        /// </summary>
        [Description("Видимость и облачность не указываются вместе с CAVOK")]
        TafTs_BadVisibilityCloudCavok = 603,
        /// <summary>
        /// The visibility and cloud groups must be separated by a space.
        /// </summary>
        [Description("Группы видимости и облачности должны разделяться пробелом")]
        TafTs_BadVisibilityCloudSpace = 604,
        /// <summary>
        /// The wind group is absent.
        /// </summary>
        [Description("Отсутствует группа ветра")]
        TafTs_BdWindAbsent = 605,
        /// <summary>
        /// The wind group needs a value.
        /// </summary>
        [Description("Необходимо указать значение ветра")]
        TafTs_NeedValueExistingWind = 606,
        /// <summary>
        /// The wind group inside a change group is not correct.
        /// </summary>
        [Description("Группа ветра в группе изменений указана неверно")]
        TafTs_BlWindGroupIfCh = 607,
        /// <summary>
        /// The wind group inside a change group does not match its format.
        /// </summary>
        [Description("Группа ветра в группе изменений не соответствует формату")]
        TafTs_BdWindGroupIfCh = 608,
        /// <summary>
        /// Neither visibility nor weather may appear with CAVOK.
        /// </summary>
        [Description("Видимость и явления погоды не указываются вместе с CAVOK")]
        TafTs_BadVisibilityWeatherCavok = 609,
        /// <summary>
        /// The visibility and weather groups must be separated by a space.
        /// </summary>
        [Description("Группы видимости и явлений погоды должны разделяться пробелом")]
        TafTs_BadVisibilityWeatherSpace = 610,
        /// <summary>
        /// Weather may not appear with CAVOK.
        /// </summary>
        [Description("Явления погоды не указываются вместе с CAVOK")]
        TafTs_BlWeatherPresentCavok = 611,
        /// <summary>
        /// From here on most codes come in pairs: one text states a value rule and its partner says
        /// the group breaks the format, as 611 and 612 do for weather with CAVOK.
        /// </summary>
        [Description("Группа явлений погоды при CAVOK не соответствует формату")]
        TafTs_BdWeatherPresentCavok = 612,
        /// <summary>
        /// Cloud may not appear with CAVOK.
        /// </summary>
        [Description("Облачность не указывается вместе с CAVOK")]
        TafTs_BlCloudsPresentCavok = 613,
        /// <summary>
        /// The format partner of code 613.
        /// </summary>
        [Description("Группа облачности при CAVOK не соответствует формату")]
        TafTs_BdCloudsPresentCavok = 614,
        /// <summary>
        /// The gust in light wind does not match its format.
        /// </summary>
        [Description("Порыв при слабом ветре не соответствует формату")]
        TafTs_BdLowWindVsGustvalue = 615,
        /// <summary>
        /// A gust is not given in light wind.
        /// </summary>
        [Description("При слабом ветре порыв не указывается")]
        TafTs_BlightWindPresent = 616,
        /// <summary>
        /// The storm wind speed is too low.
        /// </summary>
        [Description("Недопустимо низкая скорость штормового ветра")]
        TafTs_BlLowStormWind = 617,
        /// <summary>
        /// The format partner of code 617.
        /// </summary>
        [Description("Группа штормового ветра не соответствует формату")]
        TafTs_BdStormWind = 618,
        /// <summary>
        /// The gust in strong wind does not match its format.
        /// </summary>
        [Description("Порыв при сильном ветре не соответствует формату")]
        TafTs_BdHighWindVsGustValue = 619,
        /// <summary>
        /// Strong wind and this gust do not go together.
        /// </summary>
        [Description("Недопустимое сочетание сильного ветра и порыва")]
        TafTs_BlHighWindPresent = 620,
        /// <summary>
        /// The wind speed is too high.
        /// </summary>
        [Description("Недопустимо высокая скорость ветра")]
        TafTs_BlExtremeWind = 621,
        /// <summary>
        /// The format partner of code 621.
        /// </summary>
        [Description("Группа ветра с недопустимо высокой скоростью не соответствует формату")]
        TafTs_BdExtremeWind = 622,
        /// <summary>
        /// The format partner of code 624.
        /// </summary>
        [Description("Группа ветра с недопустимым сочетанием значений не соответствует формату")]
        TafTs_BdWindGroupInvalidCombination = 623,
        /// <summary>
        /// The values in the wind group do not go together.
        /// </summary>
        [Description("Недопустимое сочетание значений в группе ветра")]
        TafTs_BlWindGroupInvalidCombination = 624,
        /// <summary>
        /// The direction and speed in the wind-shear group must stay within their limits.
        /// </summary>
        [Description("Направление и скорость в группе сдвига ветра должны быть в допустимых пределах")]
        TafTs_WndShrGrpDirSpeedFitsLimitation = 625,
        /// <summary>
        /// The format partner of code 625.
        /// </summary>
        [Description("Группа сдвига ветра не соответствует формату")]
        TafTs_BdWndShrGrpDirSpeedFitsLimitation = 626,
        /// <summary>
        /// The codes of METAR's MetarErrorsAccordance that no other member means. No decoder raises them.
        /// </summary>
        [Description("Значение температуры выше максимально допустимого")]
        TempHasIncorrectMaxValue = 627,
        /// <summary>
        /// The group reads temperature, a slash and dew point, for example 05/M02.
        /// </summary>
        [Description("Группа температуры и точки росы не соответствует формату <TT/TdTd>")]
        TemperatureAndDewFormatWithSlash = 628,
        /// <summary>
        /// The temperature is below the minimum allowed.
        /// </summary>
        [Description("Значение температуры ниже минимально допустимого")]
        TempHasIncorrectMinValue = 629,
        /// <summary>
        /// The runway number in the runway-state group is wrong.
        /// </summary>
        [Description("Неверный номер ВПП в группе состояния ВПП")]
        RunwayHasIncorrectNumber = 630,
        /// <summary>
        /// The runway-state group does not match its format.
        /// </summary>
        [Description("Группа состояния ВПП не соответствует формату")]
        RunwayFormatIncorrect = 631,
        /// <summary>
        /// The runway number in the RVR group does not match its format.
        /// </summary>
        [Description("Номер ВПП в группе дальности видимости на ВПП не соответствует формату")]
        RvrRunwayFormatIncorrect = 632,
        /// <summary>
        /// The RVR tendency does not match its format.
        /// </summary>
        [Description("Тенденция дальности видимости на ВПП не соответствует формату")]
        RvrTendecyFormat = 633,
        /// <summary>
        /// The time in the TREND group is wrong.
        /// </summary>
        [Description("Неверно указано время в группе прогноза TREND")]
        TrendTimeFormatWrong = 634,
        /// <summary>
        /// The TREND time must be &lt;ЧЧММ&gt;, for example 1230.
        /// </summary>
        [Description("Время в группе прогноза TREND не соответствует формату <ЧЧММ>")]
        TrendTimeFormat = 635,
        /// <summary>
        /// The cloud amount in oktas is wrong.
        /// </summary>
        [Description("Неверное значение количества облаков (в октантах)")]
        ReportHasIncorrectOktaValue = 636,
        /// <summary>
        /// A group does not match its format.
        /// </summary>
        [Description("Группа не соответствует формату")]
        ReportFormat = 637,
        /// <summary>
        /// The correction mark is wrong.
        /// </summary>
        [Description("Неверный идентификатор исправления сообщения")]
        HeaderCorrectionMarkIncorrect = 638,
        /// <summary>
        /// The correction mark does not match [ЦЦх].
        /// </summary>
        [Description("Идентификатор исправления сообщения не соответствует формату [ЦЦх]")]
        HeaderCorrectionMarkFormat = 639,
        /// <summary>
        /// The temperature in the TREND group is wrong.
        /// </summary>
        [Description("Неверно указана температура в группе прогноза TREND")]
        TrendTempHasIncorrectFormat = 640,
        /// <summary>
        /// The TREND temperature group does not match its format.
        /// </summary>
        [Description("Группа температуры в прогнозе TREND не соответствует формату")]
        TrendTempFormat = 641,
        /// <summary>
        /// The TREND maximum-temperature group does not match its format.
        /// </summary>
        [Description("Группа максимальной температуры в прогнозе TREND не соответствует формату")]
        TrendTempMaxFormat = 642,
        /// <summary>
        /// Unrecognised text lies between the pressure group and the TREND group.
        /// </summary>
        [Description("После группы давления перед группой прогноза TREND найден неопознанный текст")]
        TrendPeriodNotAllowedPressure = 643,
        /// <summary>
        /// Unrecognised text comes before the correction mark.
        /// </summary>
        [Description("Перед идентификатором исправления сообщения найден неопознанный текст")]
        HeaderCorrectionMarkEMPTY_Before = 644,
    }
}
