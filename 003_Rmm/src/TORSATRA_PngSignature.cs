/// <summary>
/// Holds the eight raw bytes of a PNG signature, zeroed until filled.
/// </summary>
internal class TORSATRA_PngSignature
{
    internal byte[] signature = new byte[8];
}
