namespace AerodromeWarnings.Entities
{
	/// <summary>
	/// Header parse result
	/// </summary>
	public class HeaderModel
	{
		/// <summary>
		/// Message type
		/// </summary>
		public string Type { get; }

		/// <summary>
		/// Message number
		/// </summary>
		public string Number { get; }

		/// <summary>
		/// Center communication
		/// </summary>
		public string CenterCommunication { get; }

		/// <summary>
		/// Date creation
		/// </summary>
		public string DateCreation { get; }

		/// <summary>
		/// Correction mark
		/// </summary>
		public string CorrectionMark { get; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">Message type</param>
		/// <param name="number">Message number</param>
		/// <param name="centerCommunication">Center communication</param>
		/// <param name="dateCreation">Date creation</param>
		/// <param name="correctionMark">Correction mark</param>
		public HeaderModel(string type, string number, string centerCommunication, string dateCreation, string correctionMark)
		{
			// All parts stay as raw strings; parsing and range checks happen in the header rules.
			Type = type;
			Number = number;
			CenterCommunication = centerCommunication;
			DateCreation = dateCreation;
			CorrectionMark = correctionMark;
		}
	}
}
