/*
 * Loads bytes from a stream, file, string or array and runs them through an ordered list of
 * operations that compress, decompress, encrypt or decrypt, each step taking the previous step's
 * output. StreamTransform holds the source buffer, the encoding passed to every operation, and the
 * list of operations. The Transform methods copy the buffer first, so the source stays unchanged
 * and the same pipeline can run again. Operations run in list order, so reversing
 * compress-then-encrypt needs decrypt placed before decompress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Midelor.Shared.Encryption;

namespace Midelor.Shared
{
	/// <summary>
	/// Each step takes the whole buffer and returns a new array; enc is for steps that convert
	/// between text and bytes, and the other steps ignore it.
	/// </summary>
	public abstract class StreamTransformOperation
	{
		public abstract byte[] Transform(byte[] data, Encoding enc);
	}
	
	public class CompressStreamTransformOperation : StreamTransformOperation
	{
		public CompressStreamTransformOperation() : base() {
			
		}

		/// <summary>
		/// Sets leaveOpen to true so output can still be read after dstream closes; closing dstream
		/// before ToArray writes the last compressed block.
		/// </summary>
		public override byte[] Transform(byte[] data, Encoding enc)
		{
			byte[] cBytes;
			using (MemoryStream output = new MemoryStream())
			{
				using (System.IO.Compression.DeflateStream dstream =
				       new System.IO.Compression.DeflateStream(output, System.IO.Compression.CompressionMode.Compress, true))
				{
					using (MemoryStream inputStream = new MemoryStream(data))
					{
						inputStream.CopyTo(dstream);
						dstream.Close();
						cBytes = output.ToArray();
						inputStream.Dispose();
						dstream.Close();
						dstream.Dispose();
						output.Close();
						output.Dispose();
					}
				}
			}
			return cBytes;
		}
	}
	
	public class DecompressStreamTransformOperation : StreamTransformOperation
	{
		public DecompressStreamTransformOperation() : base() {
			
		}
		
		/// <summary>
		/// Inflates raw Deflate data with no zlib or gzip header, the same form the compress
		/// operation produces.
		/// </summary>
		public override byte[] Transform(byte[] data, Encoding enc)
		{
			byte[] ucBytes;
			using (MemoryStream output = new MemoryStream(data))
			{
				using (System.IO.Compression.DeflateStream dstream =
				       new System.IO.Compression.DeflateStream(output, System.IO.Compression.CompressionMode.Decompress))
				{
					using (MemoryStream inputStream = new MemoryStream())
					{
						dstream.CopyTo(inputStream);
						dstream.Close();
						ucBytes = inputStream.ToArray();
						inputStream.Close();
						inputStream.Dispose();
						dstream.Dispose();
						output.Close();
						output.Dispose();
					}
				}
			}
			return ucBytes;
		}
	}
	
	public class EncryptStreamTransformOperation : StreamTransformOperation
	{
		private string key;
		public string Key { get { return key; } set { key = value; } }
		
		public EncryptStreamTransformOperation(string encryptKey) 
		{
			key = encryptKey;
		}
		
		/// <summary>
		/// Sets enc on the encryption result before taking its Bytes.
		/// </summary>
		public override byte[] Transform (byte[] data, Encoding enc)
		{
			Data d = Encryption.Encryption.Encrypt(data, key);
			d.Encoding = enc;
			return d.Bytes;
		}
	}
	
	public class DecryptStreamTransformOperation : StreamTransformOperation
	{
		private string key;
		public string Key { get { return key; } set { key = value; } }
		
		public DecryptStreamTransformOperation(string decryptKey) 
		{
			key = decryptKey;
		}
		
		/// <summary>
		/// Decrypt returns a string here, so enc turns it back into bytes for the next step.
		/// </summary>
		public override byte[] Transform (byte[] data, Encoding enc)
		{
			string sData = Encryption.Encryption.Decrypt(data, key);
			return enc.GetBytes(sData);
		}
	}
	
	
	public class StreamTransform
	{
		private byte[] bytes;
		private Encoding encoding;
		private List<StreamTransformOperation> ops;
		
		public byte[] Buffer { get { return bytes; } set { bytes = value; } }
		public Encoding ByteEncoding { get { return encoding; } set { encoding = value; } }
		public List<StreamTransformOperation> Operaitons { get { return ops; } set { ops = value; } }
		
		public StreamTransform ()
		{
			bytes = new byte[] {};
			encoding = Encoding.UTF8;
			ops = new List<StreamTransformOperation>();
		}
		
		public StreamTransform (Stream stream) : this (stream, Encoding.UTF8)
		{ }

		/// <summary>
		/// Copies from the stream's current position to its end; the stream is neither rewound nor
		/// closed.
		/// </summary>
		public StreamTransform (Stream stream, Encoding enc) 
		{
			using (var memoryStream = new MemoryStream()) {
				stream.CopyTo(memoryStream);
				bytes = memoryStream.ToArray();
				memoryStream.Close();
			}
			encoding = enc;
			ops = new List<StreamTransformOperation>();
		}

		
		public StreamTransform (string data) : this (data, Encoding.UTF8)
		{ }
		
		/// <summary>
		/// Encodes the string once with enc and keeps that same enc for the operations and for
		/// TransformToString.
		/// </summary>
		public StreamTransform (string data, Encoding enc) : this(enc.GetBytes(data), enc)
		{ }
		
		
		public StreamTransform (byte[] data) : this (data, Encoding.UTF8) 
		{ }
		
		/// <summary>
		/// Stores the caller's array without copying it; TransformBytes clones it before any
		/// operation runs.
		/// </summary>
		public StreamTransform (byte[] data, Encoding enc) : this() 
		{ 
			bytes = data; 
			encoding = enc;
		}
		
		
		/// <summary>
		/// Reads the whole file into memory and uses UTF-8 as the encoding.
		/// </summary>
		public static StreamTransform FromFile (string filename)
		{
			StreamTransform st;
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
				st = new StreamTransform(fs);
				fs.Close();
				fs.Dispose();
			}
			return st;
		}
		
		
		public byte[] TransformBytes ()
		{
			// Cloning keeps bytes as the untransformed source; with an empty list of operations
			// the result is just a copy.
			byte[] tbytes = (byte[])bytes.Clone();
			foreach (StreamTransformOperation op in ops) {
				tbytes = op.Transform(tbytes, encoding);
			}
			
			return tbytes;
		}
		
		
		public string TransformToString ()
		{
			return encoding.GetString(TransformBytes());
		}
		
		public MemoryStream TransformToStream ()
		{
			return new MemoryStream(TransformBytes());
		}
		
		/// <summary>
		/// FileMode.Create replaces any file that already exists.
		/// </summary>
		public void TransformAndSaveToFile (string filename)
		{
			TransformAndSaveToFile(filename, FileMode.Create);
		}
		
		public void TransformAndSaveToFile (string filename, FileMode fmode)
		{
			using (FileStream fs = new FileStream(filename, fmode, FileAccess.Write)) {
				TransformAndSaveToStream(fs);
				fs.Close();
				fs.Dispose();
			}
		}		
		
		/// <summary>
		/// Writes one byte at a time and leaves the stream open for the caller.
		/// </summary>
		public void TransformAndSaveToStream (Stream stream)
		{
			byte[] t = TransformBytes();
			foreach (byte b in t) {
				stream.WriteByte(b);
			}
		}

		
		
	}
}
