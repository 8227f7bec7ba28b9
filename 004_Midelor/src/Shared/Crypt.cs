using System;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Midelor.Shared
{
	public static class Crypt
	{
		#region public methods
		public static string Encrypt(string data, string encryptionKey)
		{
			RC2CryptoServiceProvider RC2CSP = new RC2CryptoServiceProvider();
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

			RC2CSP.KeySize = 40;
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(
				ASCIIEncoding.ASCII.GetBytes(encryptionKey), new Byte[0]);
			Byte[] key = pdb.CryptDeriveKey("RC2", "MD5", 40, new Byte[8]);
			ICryptoTransform encTransform = RC2CSP.CreateEncryptor(key, new Byte[8]);

			MemoryStream rc2MStream = new MemoryStream();
			CryptoStream rc2CryptStream = new CryptoStream(rc2MStream, encTransform, CryptoStreamMode.Write);
			StreamWriter rc2writer = new StreamWriter(rc2CryptStream);

			rc2writer.Write(data);
			rc2writer.Flush();
			rc2CryptStream.FlushFinalBlock();
			rc2writer.Flush();
			return Convert.ToBase64String(rc2MStream.GetBuffer(), 0, (int)rc2MStream.Length);

		}
		public static string Decrypt(string encryptedData, string decryptionKey)
		{
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			RC2CryptoServiceProvider RC2CSP = new RC2CryptoServiceProvider();

			RC2CSP.KeySize = 40;
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(
				ASCIIEncoding.ASCII.GetBytes(decryptionKey), new Byte[0]);

			Byte[] key = pdb.CryptDeriveKey("RC2", "MD5", 40, new Byte[8]);
			ICryptoTransform decTransform = RC2CSP.CreateDecryptor(key, new Byte[8]);

			RC2CryptoServiceProvider RC2MStream = new RC2CryptoServiceProvider();

			MemoryStream msDecrypt =
				new MemoryStream(Convert.FromBase64String(encryptedData));
			CryptoStream csDecrypt =
				new CryptoStream(msDecrypt, decTransform, CryptoStreamMode.Read);

			StreamReader srDecrypt = new StreamReader(csDecrypt);

			return srDecrypt.ReadToEnd();
		}
		/// <summary>
		/// returns null if the value is DBNull
		/// </summary>
		/// <param name="rdr"></param>
		/// <param name="FieldIndex"></param>
		/// <returns></returns>
		public static object nzObject(DbDataReader rdr, int FieldIndex)
		{
			if (rdr.IsDBNull(FieldIndex))
			{
				return null;
			}
			else
			{
				return rdr.GetValue(FieldIndex);
			}
		}
		/// <summary>
		/// Method used to generate the components of an RSA key-pair: one public and one private.
		/// </summary>
		/// <param name="keyLength">The number of bits to use for the key</param>
		/// <returns>An array of RSAParameters struct with the first element being the public key
		/// and the second element being the private key.</returns>
		public static RSAParameters[] GenerateParams(int keyLength)
		{
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keyLength);
			RSAParameters privateKeys = provider.ExportParameters(true);
			RSAParameters publicKeys = provider.ExportParameters(false);
			
			return new RSAParameters[] { publicKeys, privateKeys };
		}
		/// <summary>
		/// Method used to generate an RSA key-pair: a corresponding public key and private key.
		/// This method uses Microsoft's RSACryptoServiceProvider class that makes 
		/// it easy to export the key, either public or private, to an XML string.
		/// Therefore this method will return the keys in an XML string format.
		/// </summary>
		/// <param name="keyLength">The number of bits to use for the key</param>
		/// <returns>Array of strings with the first element being the public key
		/// and the second element being the private key.</returns>
		public static string[] GenerateKeyPair(int keyLength)
		{
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keyLength);
			string privateKeys = provider.ToXmlString(true);
			string publicKeys = provider.ToXmlString(false);
			
			return new string[]{publicKeys, privateKeys};
		}
		/// <summary>
		/// Method to encrypt the input string with the RSA key given in XML format.
		/// </summary>
		/// <param name="keyPaireXML">The key in a string format.</param>
		/// <param name="data">The data to encrypt.</param>
		/// <param name="keyLength">The length of the key, represented in bits.</param>
		/// <returns>The encrypted data as a Base64 string.</returns>
		public static string EncryptRSA(string keyPaireXML, string data, int keyLength)
		{
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keyLength);
			provider.FromXmlString(keyPaireXML);
			byte[] plaintext = Encoding.UTF32.GetBytes(data);
			return Convert.ToBase64String(provider.Encrypt(plaintext, true));
		}

		/// <summary>
		/// Method to decrypt the input string with the RSA key given in XML format.
		/// The key must contain the private key matching the one used to encrypt.
		/// </summary>
		/// <param name="keyPaireXML">The key in a string format.</param>
		/// <param name="data">The Base64 data to decrypt.</param>
		/// <param name="keyLength">the length of the key, represented in bits.</param>
		/// <returns>The decrypted data as a string.</returns>
		public static string DecryptRSA(string keyPaireXML, string data, int keyLength)
		{
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keyLength);
			provider.FromXmlString(keyPaireXML);
			byte[] encryptedData = Convert.FromBase64String(data);
			return Encoding
                .UTF32.GetString(provider.Decrypt(encryptedData, true));
		}
        #endregion
    }
}
