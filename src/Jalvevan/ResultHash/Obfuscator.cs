/*
 * Compresses a byte array with gzip, mixes the result with a hex seed through a running XOR, and
 * returns Base64 text.
 */
using System;
using System.Linq;
using System.IO.Compression;
using System.IO;

namespace Jalvevan.ResultHash
{
	public class Obfuscator
	{
		public Obfuscator ()
		{
		}

		public string encode(string seed, byte[] data)
		{
			MemoryStream output = new MemoryStream ();
			using(GZipStream stream = new GZipStream(output, CompressionMode.Compress)) {
				stream.Write (data, 0, data.Length);
			}
			byte[] seedArray = hexStringToByteArray (seed);
			byte[] result = xorEncode (output, seedArray);
			return Convert.ToBase64String (result);
		}

		private byte[] xorEncode(MemoryStream input, byte[] seed)
		{
			int j = 0;
			byte encodedByte = 0;
			byte[] encodedArray = input.ToArray ();

			encodedArray [8] = 0;// Magic Number for Swift Decode
			encodedArray [9] = 3;// Magic Number for Swift Decode

			// Each output byte is the previous output byte XOR this input byte, also XORed with
			// seed[i] while the seed lasts. For example, seed {0x0A} and bytes {0x01, 0x02} give
			// {0x0B, 0x09}.
			for (int i = 0; i < encodedArray.Length; ++i) { // For Encode/Decode Matching
				if (j < seed.Length) {
					encodedByte ^= seed [j++];
				}
				encodedByte ^= encodedArray [i];
				encodedArray [i] = encodedByte;
			}

			return encodedArray;
		}

		private byte[] hexStringToByteArray(String s)
		{
			int len = s.Length;

			// Two hex digits make one byte, so "0A1F" gives {0x0A, 0x1F}, and an odd length is
			// rejected.
			if (len % 2 != 0) {
				throw new Exception ("Cannot convert to byte array length=" + s.Length);
			}

			byte[] data = new byte[len / 2];

			for (int i = 0; i < len; i += 2) {
				data[i / 2] = (byte) ((Convert.ToInt32(s[i].ToString(), 16) << 4) + Convert.ToInt32(s[i+1].ToString(), 16));
			}

			return data;
		}
	}
}
