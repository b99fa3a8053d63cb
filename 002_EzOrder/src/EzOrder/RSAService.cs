/*
 * Encrypts and decrypts short text with RSA using XML keys held in static fields, and fetches a
 * password that arrives RC4-encrypted as hex. Text becomes bytes as UTF-16 through the shared
 * UnicodeEncoding, and ciphertext travels as comma-separated decimal byte values, so Encrypt's
 * output is Decrypt's input.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace EzOrder
{
    public class RSAService
    {
        private static string _privateKey = "<RSAKeyValue>PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>";
        private static string _publicKey = "<RSAKeyValue>PUBLIC_KEY_PLACEHOLDER</RSAKeyValue>";
        private static UnicodeEncoding _encoder = new UnicodeEncoding();

        public RSAService()
        {
        }

        public static string Decrypt(string data)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            // Each comma-separated piece must be a decimal from 0 to 255; anything else makes
            // Convert.ToByte throw, and nothing here catches it.
            string[] dataArray = data.Split(new char[] { ',' });
            byte[] dataByte = new byte[dataArray.Length];
            for (int i = 0; i < dataArray.Length; i++)
            {
                dataByte[i] = Convert.ToByte(dataArray[i]);
            }

            rsa.FromXmlString(_privateKey);
            // false selects PKCS#1 v1.5 padding rather than OAEP, matching Encrypt.
            byte[] decryptedByte = rsa.Decrypt(dataByte, false);
            return _encoder.GetString(decryptedByte);
        }

        public static string Encrypt(string data)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(_publicKey);
            byte[] dataToEncrypt = _encoder.GetBytes(data);
            byte[] encryptedByteArray = rsa.Encrypt(dataToEncrypt, false).ToArray();
            int length = encryptedByteArray.Count();
            int item = 0;
            StringBuilder sb = new StringBuilder();
            foreach (byte x in encryptedByteArray)
            {
                item++;
                // Bytes are appended as decimal numbers with commas only between them, so {7, 200}
                // becomes 7,200.
                sb.Append(x);

                if (item < length)
                    sb.Append(",");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the whole response from URL, RC4-decrypts it with Key and returns it; any failure,
        /// including malformed hex, returns an empty string.
        /// </summary>
        public static string ReadFDMPassword(string URL, string Key)
        {
            string strPassword = "";
            try
            {
                string strURL = URL;
                WebClient client = new WebClient();
                Stream stream = client.OpenRead(strURL);
                StreamReader reader = new StreamReader(stream);
                string content = reader.ReadToEnd();
                RC4.RC4Coding(ref content, Key, false);
                strPassword = content;
            }
            catch (Exception)
            {
            }
            return strPassword;
        }
    }
}
