using System.Globalization;

namespace Rmm {
	internal static class International {
		/// <summary>
		/// Fixed en-US culture with user overrides off, so decimal separators stay "." whatever the
		/// machine locale; 1.5 always reads and writes as "1.5".
		/// </summary>
		internal static CultureInfo ENGLISH_CULTURE = new CultureInfo( "en-US", false );

		// ---- from double to string ----
		internal static string DoubleToString( double number ) {
			// Culture-fixed conversion keeps saved values portable between locales.
			return System.Convert.ToString( number, ENGLISH_CULTURE );
		}

		// ---- from float to string ----
		internal static string FloatToString( float number ) {
			return System.Convert.ToString( number, ENGLISH_CULTURE );
		}

		// ---- from string to float ----
		internal static float StringToFloat( string s ) {
			// Throws on null or malformed text; "1,5" fails instead of parsing as 1.5.
			return System.Single.Parse( s, ENGLISH_CULTURE );
		}

		// ---- from string to double ----
		internal static double StringToDouble( string s ) {
			return System.Double.Parse( s, ENGLISH_CULTURE );
		}
	}
}
