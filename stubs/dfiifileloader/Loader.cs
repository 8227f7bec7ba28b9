// Stand-in for the native dfiifileloader.dll, which cannot be had: ReadDFFile reads a
// zlib- or gzip-compressed document file and returns its text.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DFIIFileLoader
{
	public static class Loader
	{
		/// <summary>
		/// Inflates the zlib or gzip file strFileName and appends its text to outSB. Returns 1 on
		/// success; 0 when the file is neither or its text is longer than nSize characters. A
		/// damaged file throws, as a failed native read is an error to the caller.
		/// </summary>
		public static int ReadDFFile(string strFileName, int nSize, StringBuilder outSB)
		{
			byte[] data = File.ReadAllBytes(strFileName);
			Stream inflated;
			if (data.Length > 2 && data[0] == 0x1f && data[1] == 0x8b)
				inflated = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
			else if (data.Length > 2 && (data[0] & 0x0f) == 8 && (data[0] * 256 + data[1]) % 31 == 0)
				inflated = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress);
			else
				return 0;

			string text;
			using (StreamReader reader = new StreamReader(inflated, Encoding.UTF8, true))
				text = reader.ReadToEnd();
			if (text.Length > nSize)
				return 0;
			outSB.Append(text);
			return 1;
		}
	}
}
