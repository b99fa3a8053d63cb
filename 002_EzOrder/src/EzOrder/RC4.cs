/*
 * Implements the RC4 stream cipher over strings. Key scheduling fills a 256-byte state from the
 * repeated key bytes, then each data byte is XORed with the next keystream byte. Encryption takes
 * the ASCII bytes of the text and returns uppercase hex; decryption takes that hex and returns one
 * character per byte, so the same key reverses the operation.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace EzOrder
{
    public static class RC4
    {
     
        public static void RC4Coding(ref string thestr, string thekey, bool bEncry)
        {
            // Non-ASCII characters become '?' here, so encryption round-trips only ASCII text; for
            // decryption this array is replaced by the decoded hex.
            byte[] str = System.Text.Encoding.ASCII.GetBytes(thestr);

            if (!bEncry)
            {
                str = RC4.HexStrToByteArray(thestr);
            }

            // The key is read as ASCII; an empty key makes i % 0 throw DivideByZeroException in
            // the loop below.
            byte[] key = System.Text.Encoding.ASCII.GetBytes(thekey);

            byte[] s = new byte[256];
            byte[] k = new byte[256];
            byte temp;
            int i, j;
            for (i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
                k[i] = key[i % key.GetLength(0)];
            }
            j = 0;

            for (i = 0; i < 256; i++)
            {
                j = (j + s[i] + k[i]) % 256;
                temp = s[i];
                s[i] = s[j];
                s[j] = temp;
            }
            i = j = 0;
            for (int x = 0; x < str.GetLength(0); x++)
            {
                i = (i + 1) % 256;
                j = (j + s[i]) % 256;
                temp = s[i];
                s[i] = s[j];
                s[j] = temp;
                int t = (s[i] + s[j]) % 256;
                str[x] ^= s[t];
            }

            if (bEncry)
            {

                thestr = RC4.ByteArrayToHexString(str);
            }
            else
            {
                thestr = RC4.ByteArrayToString(str);
            }

        }

        /// <summary>
        /// Accepts only uppercase two-digit hex pairs: a lowercase pair throws
        /// KeyNotFoundException, and an odd length makes Substring throw.
        /// </summary>
        public static byte[] HexStrToByteArray(string str)
        {
            Dictionary<string, byte> encodeMap = new Dictionary<string, byte>();
            for (int i = 0; i < 256; i++)
            {
                encodeMap.Add(i.ToString("X2"), (byte)i);
            }

            List<byte> byteList = new List<byte>();
            for (int i = 0; i < str.Length; i += 2)
            {
                byteList.Add(encodeMap[str.Substring(i, 2)]);
            }
            return byteList.ToArray();
        }

        public static string ByteArrayToString(byte[] bytes)
        {
            string str = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes the char with the same code, so 0x41 gives 'A'.
                str += ((char)bytes[i]).ToString();
            }
            return str;
        }

        public static string ByteArrayToHexString(byte[] ba)
        {
            // BitConverter writes pairs such as 0A-FF; removing the hyphens leaves 0AFF.
            string hex = BitConverter.ToString(ba);
            return hex.Replace("-", "");
        }
    }
}
