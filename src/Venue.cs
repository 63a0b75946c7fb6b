namespace SdlDefault
{
	/// <summary>
	/// A venue that reports are built for.
	/// </summary>
	public class Venue
	{
		/// <summary>
		/// The symbol that the venue's amounts are shown with, such as "R". Null for none.
		/// </summary>
		public string CRSLITECurrencySymbol { get; set; }
	}
}
