using System;
using System.Text;

namespace Midelor.Shared.Encryption
{
	/// <summary>
	/// Holds the bytes that Encryption works on (keys, plain text, cipher text), with their text
	/// form in a single-byte encoding.
	/// </summary>
	public class Data
	{
		private byte[] bytes = new byte[0];
		private Encoding encoding = Encoding.GetEncoding( 1252 );

		public Data()
		{
		}

		public Data( string text )
		{
			bytes = encoding.GetBytes( text );
		}

		public Data( byte[] bytes )
		{
			this.bytes = bytes;
		}

		public byte[] Bytes
		{
			get { return bytes; }
			set { bytes = value; }
		}

		public Encoding Encoding
		{
			get { return encoding; }
			set { encoding = value; }
		}

		/// <summary>
		/// The bytes as text, up to the first zero byte (a decrypted block keeps zero padding at
		/// its end).
		/// </summary>
		public string Text
		{
			get
			{
				int length = Array.IndexOf( bytes, (byte)0 );
				return encoding.GetString( bytes, 0, length < 0 ? bytes.Length : length );
			}
		}
	}
}
