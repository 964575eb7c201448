/// <summary>
/// Holds one chunk as raw bytes: a data array plus four-byte length, type and CRC fields.
/// </summary>
internal class TORSATRA_GenericChunk
{
    internal byte[] data;
    internal byte[] length = new byte[4];
    internal byte[] type = new byte[4];
    internal byte[] crc = new byte[4];
}
