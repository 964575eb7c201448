/*
 * Saves a bitmap as PNG bytes in memory, then strips gamma data in two passes before writing the
 * file. The first pass cuts out one gamma chunk found by a raw byte scan, and the second hands the
 * bytes to the chunk engine to drop sRGB chunks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Rmm {
    /// <summary>
    ///	PngUtil module is intended to remove gamma correction information (gAMA and sRGB chunks)
    ///	of a PNG file.
    /// </summary>
    internal static class PngUtil {
        
        internal static void SaveToFileWithoutGamma(Bitmap bmp, string fileName) {
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Png);
            byte[] data = ms.ToArray();

            // Remove gamma
            data = RemovePngGamma(data);
            // The sRGB pass runs on the already shortened array, so its chunk walk sees the file
            // without the gamma chunk.
            data = RemoveSrgb(data);

            using (FileStream fs = new FileStream(fileName, FileMode.Create))
                fs.Write(data, 0, data.Length);
        }

        internal static byte[] RemoveSrgb(byte[] input)
        {
            // Get instance of the PNG engine.
			string name = "sRGB";
			TORSATRA_PngByteArray torsatraIn = new TORSATRA_PngByteArray(0);
			torsatraIn.aByteArray = input;
			TORSATRA_PngByteArray torsatraOut = new TORSATRA_PngByteArray();
			TORSATRA_PngEnvironment png = new TORSATRA_PngEnvironment();
			// The engine fills torsatraOut, and its array becomes the result.
			png.remChunkByTypeFromArray(name, torsatraIn, torsatraOut);
			return torsatraOut.aByteArray;
        }

        // PNG Gamma
        private static byte[] RemovePngGamma(byte[] input)
        {
            // Find gamma chunk
            int offset = FindPngGamaOffset(input);
            if (offset > -1)
            {
                // The 16 removed bytes are the chunk's length, type, four data bytes and CRC as
                // PNG lays out a gamma chunk. Only the first match is removed.
                byte[] ret = new byte[input.Length - 16];
                Array.Copy(input, 0, ret, 0, offset);
                Array.Copy(input, offset + 16, ret, offset, input.Length - offset - 16);
                return ret;
            }
            else
            {
                return input;
            }
        }

        // Find
        private static int FindPngGamaOffset(byte[] data)
        {
            for (int i = 0; i + 7 < data.Length; i++)
            {
                // The type bytes sit four past the chunk start, so a match at i+4 returns i, the
                // start of the length field.
                if (data[i + 4] == 0x67 && data[i + 5] == 0x41 && data[i + 6] == 0x4D && data[i + 7] == 0x41)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
