/// <summary>
/// Converts the 4-byte fields of a PNG chunk: the length, which PNG stores big-endian, and the
/// chunk type, which is four ASCII letters.
/// </summary>
internal class TORSATRA_Cvt4Bytes
{
	/// <summary>
	/// Most significant byte first. A length with the top bit set comes back negative, which the
	/// callers treat as a corrupt chunk.
	/// </summary>
	internal int bytesToInt( byte[] fourBytes )
	{
		return ( ( fourBytes[ 0 ] << 24 ) |
		         ( fourBytes[ 1 ] << 16 ) |
		         ( fourBytes[ 2 ] << 8 ) |
		         fourBytes[ 3 ] );
	}

	/// <summary>
	/// The chunk type as text, for example "IHDR" or "sRGB".
	/// </summary>
	internal string toString( byte[] fourBytes )
	{
		return ( System.Text.Encoding.ASCII.GetString( fourBytes, 0, 4 ) );
	}
}
