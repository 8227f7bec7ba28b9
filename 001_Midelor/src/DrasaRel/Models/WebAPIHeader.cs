/*
 * Carries a web API request header as one encrypted string, with the response text set on the same
 * object. EncryptHeader serializes the object to XML, encrypts it with RC2 and returns Base64.
 * DecryptHeader reverses those steps and copies the decoded fields onto the current instance. Both
 * directions derive the same key from APIKeyID and use the same IV, so any change to one must be
 * mirrored in the other.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace DrasaRel.Models
{
   [Serializable()]
    public class WebAPIHeader
    {
        /// <summary>
        /// Never used as key bytes directly: both cipher methods hash it with MD5 and keep five
        /// bytes. Changing it makes headers encrypted under the old value unreadable.
        /// </summary>
        private const string APIKeyID = "API_KEY_PLACEHOLDER";

        public string SiteCode { get; set; }
        public string InstallCode { get; set; }
        public string Email { get; set; }
        public string APIReq { get; set; }
        public string APIResponse { get; set; }
        public string EnableLogging { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object inside
        /// DecryptHeader.
        /// </summary>
        public WebAPIHeader()
        {
            WebAPIHeaderInit();
        }

        /// <summary>
        /// Email defaults to "" rather than null. The copy constructor and DecryptHeader skip a
        /// null Email, so a header built from one with no email keeps "".
        /// </summary>
        public void WebAPIHeaderInit()
        {
            this.InstallCode = "NoCode";
            this.SiteCode = "NoID";
            this.Email = "";
            this.APIReq = "StatusRequest";
            this.APIResponse = "Request Started";
            this.EnableLogging = "No";
        }

        /// <summary>
        /// Every field except Email is copied even when null. A null m throws
        /// NullReferenceException.
        /// </summary>
        public WebAPIHeader(WebAPIHeader m)
        {
            WebAPIHeaderInit();
            this.SiteCode = m.SiteCode;
            this.InstallCode = m.InstallCode;
            if(m.Email != null)
            {
               this.Email = m.Email;
            }
            
            this.APIReq = m.APIReq;
            this.APIResponse = m.APIResponse;
            this.EnableLogging = m.EnableLogging;
        }

        public string EncryptHeader()
        {
            string string_writer = "";
            XmlSerializer serializer = new XmlSerializer(this.GetType());

            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                string_writer = writer.ToString();
            }

            return EncryptServiceCall(string_writer, APIKeyID);
        }

        public void DecryptHeader(string encryptedheader)
        {
            string string_writer = DecryptServiceCall(encryptedheader, APIKeyID);
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            WebAPIHeader deserializedheader;
            using (TextReader reader = new StringReader(string_writer))
            {
                // Deserialize always builds a new object, so its fields are copied onto this
                // instance below.
                deserializedheader = (WebAPIHeader)serializer.Deserialize(reader);
            }

            this.SiteCode = deserializedheader.SiteCode;
            this.InstallCode = deserializedheader.InstallCode;
            if (deserializedheader.Email != null)
            {
                this.Email = deserializedheader.Email;
            }
            this.APIReq = deserializedheader.APIReq;
            this.APIResponse = deserializedheader.APIResponse;
            this.EnableLogging = deserializedheader.EnableLogging;
        }

        public void SetAPIResponse(string resp)
        {
            APIResponse = resp;
        }

        private string EncryptServiceCall(string data, string encryptionKey)
        {

            RC2CryptoServiceProvider RC2 = new RC2CryptoServiceProvider();
            MD5CryptoServiceProvider MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Matches the five-byte Key array: 5 × 8 = 40 bits.
            RC2.KeySize = 40;
            byte[] Key = new byte[5];

            // CryptDeriveKey("RC2", "MD5", 40): the first 40 bits of the MD5 hash of the key text (Mono has no CryptDeriveKey).
            Array.Copy(MD5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(encryptionKey)), Key, Key.Length);

            // The IV is eight zero bytes, one RC2 block. DecryptServiceCall builds the same IV, so
            // the two must stay identical.
            System.Security.Cryptography.ICryptoTransform icrypttran = RC2.CreateEncryptor(Key, new byte[8]);
            MemoryStream memstrm = new MemoryStream();
            CryptoStream cryptstrm = new CryptoStream(memstrm, icrypttran, CryptoStreamMode.Write);
            StreamWriter strmwrt = new StreamWriter(cryptstrm);

            strmwrt.Write(data);
            strmwrt.Flush();
            // The writer flush first pushes buffered characters into the cipher. FlushFinalBlock
            // then pads and writes the last block, which would otherwise be lost.
            cryptstrm.FlushFinalBlock();
            strmwrt.Flush();

            // GetBuffer can return an array longer than the data written, so the stream length
            // bounds the encoding. For example, 20 bytes of XML pad to 24 bytes of ciphertext,
            // which become 32 Base64 characters.
            return Convert.ToBase64String(memstrm.GetBuffer(), 0, (int)memstrm.Length);

        }

        /// <summary>
        /// Inverse of EncryptServiceCall. It uses the same MD5-derived five-byte key and zero IV,
        /// and reads the decrypted stream back as text.
        /// </summary>
        private string DecryptServiceCall(string encryptedData, string decryptionKey)
        {
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            RC2CryptoServiceProvider RC2 = new RC2CryptoServiceProvider();
            RC2.KeySize = 40;
            byte[] Key = new byte[5];

            // CryptDeriveKey("RC2", "MD5", 40): the first 40 bits of the MD5 hash of the key text (Mono has no CryptDeriveKey).
            Array.Copy(MD5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(decryptionKey)), Key, Key.Length);

            System.Security.Cryptography.ICryptoTransform icrypttran = RC2.CreateDecryptor(Key, new byte[8]);
            System.Security.Cryptography.RC2CryptoServiceProvider RC = new RC2CryptoServiceProvider();
            // Input that is not valid Base64 makes Convert.FromBase64String throw FormatException
            // before any decryption starts.
            MemoryStream memstrm = new MemoryStream(Convert.FromBase64String(encryptedData));
            CryptoStream cryptStrm = new CryptoStream(memstrm, icrypttran, CryptoStreamMode.Read);
            StreamReader strmreader = new StreamReader(cryptStrm);

            // returns decrypted data
            return strmreader.ReadToEnd();
        }
    }
}
