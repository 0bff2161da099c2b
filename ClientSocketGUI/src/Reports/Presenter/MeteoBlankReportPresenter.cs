/*
 * Report presenter for a printed meteorological blank: a list of rows, each with its text lines,
 * aerodrome code and message type.
 */
using AbstractParser.Enums;
using ClientSocketGUI.Properties;
using DevExpress.XtraReports.Parameters;
using Meteo.Domain.Model;
using System;
using System.Collections.Generic;

namespace ClientSocketGUI.Reports.Presenter
{
	public class MeteoBlankReportPresenter : ReportPresenterBase
	{
		public override string Title => "Печать: Бланк метеоподготовки";
		public List<MeteoBlankDto> DataSource { get; set; }
	}

	public class MeteoBlankDto
	{
		public List<PrintDto> Line { get; set; }
		public string Icao { get; set; }
		public MeteoType Type { get; set; }
		/// <summary>
		/// The organization name comes from application settings, and each date and time property
		/// reads the UTC clock anew, so separate reads can differ across a minute boundary.
		/// </summary>
		public string MeteoOrganization => Settings.Default.MeteoOrganizationName;
		public string DocumentDateTime => DateTime.UtcNow.ToString("dd MMMM yyyy HH:mm") + " UTC";
		public string DocumentDate => DateTime.UtcNow.ToString("dd.MM.yyyy");
		public string DocumentTime => DateTime.UtcNow.ToString("HH:mm") + " UTC";
		/// <summary>
		/// The heading depends on the message type: TAF and the two warning types append Icao, and
		/// any other type, METAR among them, gets the generic caption.
		/// </summary>
		public string Caption => Type switch
		{
			MeteoType.TAF => "ПРОГНОЗ ПОГОДЫ ПО АЭРОДРОМУ " + Icao + " (TAF)",
			MeteoType.GAMET => "ПРОГНОЗ GAMET",
			MeteoType.SIGMET => "СООБЩЕНИЕ SIGMET",
			MeteoType.AIRMET => "СООБЩЕНИЕ AIRMET",
			MeteoType.AD_WRNG => "ПРЕДУПРЕЖДЕНИЕ ПО АЭРОДРОМУ " + Icao,
			MeteoType.WS_WRNG => "ПРЕДУПРЕЖДЕНИЕ О СДВИГЕ ВЕТРА ПО АЭРОДРОМУ " + Icao,
			_ => "СООБЩЕНИЕ"
		};
	}
}
