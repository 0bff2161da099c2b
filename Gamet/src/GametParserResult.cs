/*
 * Holds everything one GAMET parse produces, on top of the base ParserResult: one object or list
 * per decoded section, plus the three header lines. GametParser creates a fresh instance for each
 * Parse call, passing the upper-cased message, and hands it to every chunk decoder in the chain.
 * Afterwards it reads VisibilitySurfaceEarthModels, CloudinessModels, RawMessage and Errors for
 * its cross-group checks. The sections are get-only and created with the object, so decoders fill
 * them in place instead of replacing them.
 */
using AbstractParser;
using AbstractParser.Interfaces;
using Gamet.Entities;
using Gamet.Entities.Header;
using System.Collections.Generic;
using static Gamet.Entities.WindTEntity;

namespace Gamet
{
    public class GametParserResult : ParserResult, IHaveCorrectionMark
    {
        #region Сущности

        public HazardousModel HazardousModel { get; } = new HazardousModel();

        public SurfaceWindModel SurfaceWindModel { get; } = new SurfaceWindModel();

        public ICollection<VisibilitySurfaceEarthModel> VisibilitySurfaceEarthModels { get; } = new List<VisibilitySurfaceEarthModel>();

        public ICollection<SpecialWeatherPhenomenaModel> SpecialWeatherPhenomenaModel { get; } = new List<SpecialWeatherPhenomenaModel>();

        public MountainClosureModel MountainClosureModel { get; } = new MountainClosureModel();

        /// <summary>
        /// Never null, since it is created here and has no setter; an empty list is what the shower
        /// and snow check in GametParser treats as no cloud reported.
        /// </summary>
        public ICollection<CloudinessModel> CloudinessModels { get; } = new List<CloudinessModel>();

        public ICollection<IcingModel> IcingModels { get; } = new List<IcingModel>();

        public TurbulenceModel TurbulenceModel { get; } = new TurbulenceModel();

        public MountainWavesModel MountainWaves { get; } = new MountainWavesModel();

        public SigmetModel SigmetModel { get; } = new SigmetModel();

        public VolcanicEruptionsModel VolcanicEruptionsModel { get; } = new VolcanicEruptionsModel();

        public FreezingLevelModel FreezingLevelModel { get; } = new FreezingLevelModel();

        public TemperatureAndStateSeaSurfaceModel TemperatureAndStateSeaSurfaceModel { get; } = new TemperatureAndStateSeaSurfaceModel();

        public ICollection<MinimumForecastPressureModel> MinimumForecastPressureModels { get; } = new List<MinimumForecastPressureModel>();

        public ICollection<CloudinessSecn2Model> CloudinessSecn2Models { get; } = new List<CloudinessSecn2Model>();

        public ICollection<WindTEntity> WindTModels { get; } = new List<WindTEntity>();

        public ICollection<WindTEntitySpecialModel> WindTEntitySpecialModel { get; } = new List<WindTEntitySpecialModel>();

        public BaricCentersEntity BaricCentersEntity { get; } = new BaricCentersEntity();

        #endregion

        #region Загаловки

        /// <summary>
        /// Only the header models have setters, so a decoder may swap in a new model; the
        /// correction-mark members below read whichever one is current.
        /// </summary>
        public HeaderFirstStringModel HeaderFirstStringModel { get; set; } = new HeaderFirstStringModel();

        public HeaderSecondStringModel HeaderSecondStringModel { get; set; } = new HeaderSecondStringModel();

        public HeaderThirdStringModel HeaderThirdStringModel { get; set; } = new HeaderThirdStringModel();

        #endregion

        #region Конструктор

        public GametParserResult(string rawMessage)
        {
            RawMessage = rawMessage;
            PossibleNameType = new List<string> { "FA" };
        }
        #endregion

        #region Реализация интерфейса и свойства

        public string HeaderCorrectionMark => HeaderFirstStringModel.CorrectionMark;

        /// <summary>
        /// Joins the bulletin number, IndexIcao from the base result and the header date with
        /// single spaces; a null part becomes an empty string, which leaves doubled spaces.
        /// </summary>
        public string StringToFindCorrectionMark => $"{HeaderFirstStringModel.BulletinNumber} {IndexIcao} {HeaderFirstStringModel.Date}";

        #endregion
    }
}
