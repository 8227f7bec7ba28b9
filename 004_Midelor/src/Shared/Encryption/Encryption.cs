using System;
using System.Security.Cryptography;
using System.IO;

namespace Midelor.Shared.Encryption
{
	public class Encryption
	{
		#region Encrypt methods
		static public Data Encrypt( string text, string key )
		{
			return Encrypt( new Data( text ), key );
		}

		/// <summary>
		/// Encrypt a block of bytes using given key and return an array of 
		/// encrypted bytes.  A random Initialization Vector is generated and 
		/// prepended to the data that is returned.  This allows decryption
		/// without needing to produce or know the IV in advance.
		/// </summary>
		static public Data Encrypt( byte[] bytes, string key )
		{
			return Encrypt( new Data() { Bytes = bytes }, key );
		}

		/// <summary>
		/// Encrypt a block of bytes using our key and return an array of 
		/// encrypted bytes.  A random Initialization Vector is generated and 
		/// prepended to the data that is returned.  This allows decryption
		/// without needing to produce or know the IV in advance.
		/// </summary>
		static public Data Encrypt( Data data, string key )
		{
			// get key data for encryption: RC2 takes 5-16 bytes, the 64-bit key is the first 8 characters
			Data keyData = new Data( key.Length > 8 ? key.Substring( 0, 8 ) : key );

			// Set up the RC2 algorithm with the key and a fresh IV
			SymmetricAlgorithm sa = new RC2CryptoServiceProvider();
			sa.KeySize = 64;
			sa.Key = keyData.Bytes;
			sa.Mode = CipherMode.CBC;
         sa.GenerateIV();
			Data IV = new Data( sa.IV ); // helpful for debugging

         // Encrypt the input bytes
         MemoryStream ms = new MemoryStream();

         // Note that the key and the IV are 8 bytes in length which is 64bits.
         CryptoStream encStream =
             new CryptoStream( ms, sa.CreateEncryptor(), CryptoStreamMode.Write );

         encStream.Write( data.Bytes, 0, data.Bytes.Length );
         encStream.FlushFinalBlock();
         encStream.Close();
         ms.Close();

         byte[] encripted = ms.ToArray();

			// Build the encrypted array, and include the IV into the first 8 bytes
			byte[] bundled = new byte[encripted.Length + sa.IV.Length];
			Array.Copy( sa.IV, 0, bundled, 0, sa.IV.Length );
			Array.Copy( encripted, 0, bundled, 8, encripted.Length );

			// Return the Data object
			return new Data( bundled );
		}
		#endregion
		#region Decrypt methods
		static public string Decrypt( string text, string key )
		{
			return Decrypt( new Data( text ), key );
		}

		/// <summary>
		/// Decrypt a block of bytes that were previously encrypted using
		/// Encrypt( byte[], key ).
		/// The Initialization Vector (IV) for decoding is expected to be the
		/// first 8 bytes of the encData block passed in.
		/// </summary>
		static public string Decrypt( byte[] bytes, string key )
		{
			return Decrypt( new Data() { Bytes = bytes }, key );
		}

		/// <summary>
		/// Decrypt a block of bytes that were previously encrypted using
		/// Encrypt( byte[], key ).
		/// The Initialization Vector (IV) for decoding is expected to be the
		/// first 8 bytes of the encData block passed in.
		/// </summary>
		static public string Decrypt( Data encData, string key )
		{
			// get key data for encryption: RC2 takes 5-16 bytes, the 64-bit key is the first 8 characters
			Data keyData = new Data( key.Length > 8 ? key.Substring( 0, 8 ) : key );

			SymmetricAlgorithm sa = new RC2CryptoServiceProvider();
			sa.KeySize = 64;
			sa.Key = keyData.Bytes;
			sa.Mode = CipherMode.CBC;

			// Get the IV which should be the first 8 bytes of the encData array
			byte[] iv = new byte[8];
			Array.Copy( encData.Bytes, 0, iv, 0, 8 );
			sa.IV = iv;

			// Copy the rest to Data array
			byte[] nData = new byte[encData.Bytes.Length - 8];
			Array.Copy( encData.Bytes, 8, nData, 0, nData.Length );
			Data tData = new Data( nData );

			// Decrypt the binary data
			MemoryStream ms = new MemoryStream( tData.Bytes );
			CryptoStream decStream =
			new CryptoStream( ms, sa.CreateDecryptor(), CryptoStreamMode.Read );
			byte[] decrypted = new byte[tData.Bytes.Length];
			decStream.Read( decrypted, 0, tData.Bytes.Length );
			decStream.Close();
			ms.Close();

			Data dData = new Data( decrypted );

			return dData.Text;
		}
		#endregion
   }
}
