/// <summary>
/// Reads and writes the pieces of a PNG byte array: the 8-byte signature, then chunks laid out as
/// length, type, optional data and CRC. Chunk calls read and write at the array's current position.
/// Reading returns null for an all-zero type or an impossible length, which gives a caller's loop a
/// point to stop.
/// </summary>
class TORSATRA_PngOperation
{

internal TORSATRA_PngSignature getSignatureFromByteArray(TORSATRA_PngByteArray pngIn)
{
	TORSATRA_PngSignature myPngSignature = new TORSATRA_PngSignature();
	pngIn.read(myPngSignature.signature,0,8);
	return myPngSignature;
}

internal void putSignatureToByteArray(TORSATRA_PngByteArray pngOut, TORSATRA_PngSignature pngSig)
{
	pngOut.write(pngSig.signature,0,8);
}

internal TORSATRA_GenericChunk getChunkFromByteArray(TORSATRA_PngByteArray pngIn)
{
	long count;
	int length;

	TORSATRA_GenericChunk aChunk = new TORSATRA_GenericChunk();
	TORSATRA_Cvt4Bytes cvt4 = new TORSATRA_Cvt4Bytes();

	count = pngIn.read(aChunk.length,pngIn.position,4);
	count += pngIn.read(aChunk.type,pngIn.position,4);
	// The decoded length decides how many data bytes follow before the CRC.
	length = cvt4.bytesToInt(aChunk.length);
	// A length that is negative or runs past the remaining bytes marks a corrupt chunk, which ends
	// the input like the end marker below.
	if((length < 0) || (length > (long)pngIn.aByteArray.Length - pngIn.position)) {
		return null;
	}
	if(length != 0) {
		aChunk.data = new byte[length];
		count += pngIn.read(aChunk.data,pngIn.position,length);
	}

	count += pngIn.read(aChunk.crc,pngIn.position,4);

	// The CRC is consumed before this check, so an all-zero end marker still advances past all of
	// its bytes.
	if((aChunk.type[0] == 0x00) 
	&& (aChunk.type[1] == 0x00) 
	&& (aChunk.type[2] == 0x00) 
	&& (aChunk.type[3] == 0x00)) {
		return null;
	}

	return aChunk;
}

internal void putChunkToByteArray(TORSATRA_PngByteArray pngOut, TORSATRA_GenericChunk aChunk)
{
	int length ;
	TORSATRA_Cvt4Bytes cvt4 = new TORSATRA_Cvt4Bytes();
	length = cvt4.bytesToInt(aChunk.length);
	pngOut.write(aChunk.length,pngOut.position,4);
	pngOut.write(aChunk.type,pngOut.position,4);
	// Zero-length chunks write no data, matching the read side, which leaves data unset.
	if(length != 0) {
		pngOut.write(aChunk.data,pngOut.position,length);
	}
	pngOut.write(aChunk.crc,pngOut.position,4);
}

/// <summary>
/// Bits come out lowest first, e.g. 0x05 gives true, false, true, then five false.
/// </summary>
internal bool[] byteToBoolean8(byte input)
{
	bool[] result = new bool[8];
	short data = (short) input;
	for(int i = 0;i <= 7;i++) {
		if(data%2 == 1) {
			result[i] = true;
		} else {
			result[i] = false;
		}
		data = (short) (data/2);
	}
	return result;
}
} // end of TORSATRA_PngOperation
