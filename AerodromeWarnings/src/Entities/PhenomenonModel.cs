namespace AerodromeWarnings.Entities
{
	/// <summary>
	/// Weather phenomenon parsing structure
	/// </summary>
	public class PhenomenonModel
	{
		/// <summary>
		/// Weather phenomenon
		/// </summary>
		public string Phenomenon { get; }

		/// <summary>
		/// Weather phenomenon wind direction
		/// </summary>
		public string WindDestination { get; }

		/// <summary>
		/// Weather phenomenon wind speed
		/// </summary>
		public string WindSpeed { get; }

		/// <summary>
		/// Weather phenomenon wind maximum speed
		/// </summary>
		public string WindMaxSpeed { get; }
		
		/// <summary>
		/// Magnetic direction of the wind during TS (Required when the magnetic direction changes by more
		/// than 30 degrees) Example: T MS010 DEG MNM030
		/// </summary>
		public string Ms { get; }
		
		/// <summary>
		/// Minimum magnetic direction of the wind during TS(Required when the magnetic direction changes by more
		/// than 30 degrees) Example: T MS010 DEG MNM030
		/// </summary>
		public string Mnm { get; }
		
		/// <summary>
		/// Forecast width of the wind cone is 0-90 degrees (required only when PS and Max differ by more
		/// than 30 degrees)
		/// </summary>
		public string Ps { get; }
		
		/// <summary>
		/// Maximum wind speed
		/// </summary>
		public string Max { get; }

		/// <summary>
		/// Constructor
		/// </summary>
		public PhenomenonModel(string phenomenon, string windDestination, string windSpeed, string windMaxSpeed,
			string mnm, string ps, string max, string ms)
		{
			// Groups the phenomenon did not capture are empty strings; the rules rely on this
			// instead of null.
			Phenomenon = phenomenon;
			WindDestination = windDestination;
			WindSpeed = windSpeed;
			WindMaxSpeed = windMaxSpeed;
			Mnm = mnm;
			Ps = ps;
			Max = max;
			Ms = ms;
		}
	}
}
