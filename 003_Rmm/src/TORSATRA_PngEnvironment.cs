/// <summary>
/// Copies a PNG from one buffer to another without the chunks of a given type. It rewinds the
/// input, copies the signature, then keeps each chunk whose type string differs from chunkToRemove
/// until reading a chunk yields null. The chunk being handled is held in the chunkResult field.
/// </summary>
internal class TORSATRA_PngEnvironment
{
	TORSATRA_GenericChunk chunkResult;
	internal void remChunkByTypeFromArray( string chunkToRemove, TORSATRA_PngByteArray inpba, TORSATRA_PngByteArray outpba )
	{
		long dataLengthInt = inpba.aByteArray.Length;
		TORSATRA_PngByteArray tmp_pba = new TORSATRA_PngByteArray();
		tmp_pba.aByteArray = new byte[ dataLengthInt ];
		inpba.position = 0;
		tmp_pba.position = 0;
		TORSATRA_PngOperation opPng = new TORSATRA_PngOperation();
		TORSATRA_Cvt4Bytes cvString = new TORSATRA_Cvt4Bytes();

		string chunkType;

		TORSATRA_PngSignature sigResult = new TORSATRA_PngSignature();

		sigResult = opPng.getSignatureFromByteArray( inpba );
		opPng.putSignatureToByteArray( tmp_pba, sigResult );
		do {
			chunkResult = opPng.getChunkFromByteArray( inpba );
			if (chunkResult != null) {
				chunkType = cvString.toString( chunkResult.type );
				if( chunkType != chunkToRemove ) {
					opPng.putChunkToByteArray( tmp_pba, chunkResult );
				}
			}
		} while ( chunkResult != null );
		// Copies only the first position bytes of the scratch buffer, trimming its unused tail.
		long tmpLength = tmp_pba.position;
		outpba.aByteArray = new byte[ tmpLength ];
		for( int i = 0; i < tmpLength; i++ ) {
			outpba.aByteArray[ i ] = tmp_pba.aByteArray[ i ];
		}
	}
}
