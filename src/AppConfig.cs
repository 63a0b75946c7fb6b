namespace SdlDefault
{
	/// <summary>
	/// The calling program's settings that the library reads.
	/// </summary>
	public class AppConfig
	{
		/// <summary>
		/// The venue whose reports are built. It starts as a venue with no currency symbol, until
		/// the calling program sets one.
		/// </summary>
		public static Venue ActiveVenue { get; } = new Venue();
	}
}
