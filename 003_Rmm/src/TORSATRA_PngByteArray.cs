/// <summary>
/// Reads and writes PNG data in a byte buffer, with position as a cursor that read and write
/// advance by the bytes they move. The signature helpers move the 8-byte PNG signature at offset 0.
/// The chunk helpers handle one chunk as a 4-byte length, 4-byte type, data and 4-byte CRC,
/// starting at the current position, so after the signature each call moves on to the next chunk.
/// </summary>
internal class TORSATRA_PngByteArray
{
	internal int position;
	internal byte[] aByteArray;

	internal TORSATRA_PngByteArray()
	{
	}

	internal TORSATRA_PngByteArray( long sizeOfByteArray )
	{
		this.aByteArray = new byte[ sizeOfByteArray ];
		this.position = 0;
	}

	internal long read( byte[] pngResult,
	                       long start,
	                       long numBytes )
	{
		int data_read = 0;
		// A span that runs past the buffer end copies nothing, returns 0 and leaves position
		// unchanged.
		if( ( start + numBytes ) > this.aByteArray.Length )
			return 0;

		for( long k = 0; k < numBytes; k++ ) {
			pngResult[ k ] = this.aByteArray[ start + k ];
			// position grows by one per byte copied, whatever start was.
			this.position++;
			data_read++;
		}
		return data_read;
	}

	internal byte[] write( byte[] pngInput,
	                    long   start,
	                    long  numBytes )
	{
		for( int k = 0; k < numBytes; k++ ) {
			this.aByteArray[ ( start ) + k ] = pngInput[ k ];
			this.position++;
		}
		return this.aByteArray;
	}

	internal TORSATRA_PngSignature getSignatureFromByteArray( TORSATRA_PngByteArray pngIn )
	{
		TORSATRA_PngSignature pngResult = new TORSATRA_PngSignature();
		pngIn.read( pngResult.signature,
		              0,
		              8 );
		return ( pngResult );
	}

	internal void putSignatureToByteArray( TORSATRA_PngByteArray pngOut,
	                                       TORSATRA_PngSignature pngSig )
	{
		pngOut.write( pngSig.signature,
		              0,
		              8 );
	}

	internal TORSATRA_GenericChunk getChunkFromByteArray( TORSATRA_PngByteArray pngIn )
	{
		long dataLengthInt;
		TORSATRA_GenericChunk pngResult = new TORSATRA_GenericChunk();
		TORSATRA_Cvt4Bytes cvString = new TORSATRA_Cvt4Bytes();

		pngIn.read( pngResult.length,
		             pngIn.position,
		             4 );
		pngIn.read( pngResult.type,
		             pngIn.position,
		             4 );
		dataLengthInt = cvString.bytesToInt( pngResult.length );
		// Rejects a length below 0 or larger than the bytes left after the length and type fields;
		// for example, a length of 20 with 12 bytes remaining returns null.
		if( ( dataLengthInt < 0 ) ||
		    ( dataLengthInt > ( long )pngIn.aByteArray.Length - pngIn.position ) ) {
			return ( null );
		}
		if( dataLengthInt != 0 ) {
			pngResult.data = new byte[ dataLengthInt ];
			pngIn.read( pngResult.data,
			            pngIn.position,
			            dataLengthInt );
		}
		pngIn.read( pngResult.crc,
		             pngIn.position,
		             4 );
		// An all-zero type also yields null, which ends a caller's chunk walk.
		if( ( pngResult.type[ 0 ] == 0 ) &&
		    ( pngResult.type[ 1 ] == 0 ) &&
		    ( pngResult.type[ 2 ] == 0 ) &&
		    ( pngResult.type[ 3 ] == 0 ) ) {
			return ( null );
		}
		return ( pngResult );
	}

	internal void putChunkToByteArray( TORSATRA_PngByteArray pngOut,
	                                   TORSATRA_GenericChunk aChunk )
	{
		int dataLengthInt;
		TORSATRA_Cvt4Bytes cvString = new TORSATRA_Cvt4Bytes();

		dataLengthInt = cvString.bytesToInt( aChunk.length );
		pngOut.write( aChunk.length,
		              pngOut.position,
		              4 );
		pngOut.write( aChunk.type,
		              pngOut.position,
		              4 );
		if( dataLengthInt != 0 ) {
			pngOut.write( aChunk.data,
			              pngOut.position,
			              dataLengthInt );
		}
		pngOut.write( aChunk.crc,
		              pngOut.position,
		              4 );
	}
}
