/*
 * Encrypts and decrypts files, byte arrays and strings with a Rijndael cipher whose key and IV are
 * rebuilt from one fixed passphrase and salt each time the algorithm property is read, so output
 * from any call can be reversed by any other call. The file methods stream data through a
 * CryptoStream in 4096-byte chunks. The string methods convert text to UTF-16 bytes, run the
 * private byte-array methods, and carry the result as Base64. loadConfigureFile first tries plain
 * XML and, only if that fails, decrypts the file to a temp file and loads that.
 */
#region using
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
#endregion

namespace EzOrder
{
    /// <summary>
    /// CW_Encrypt用於加密與解密，使用Rijndael對稱加密演算法。
    /// </summary>
    public class CW_Encrypt
    {
        #region 可自訂金鑰
        #region static algorithm
        ///<summary>
        ///Creates the Rijndael algorithm with a key and IV derived from a fixed passphrase and salt.<br/>
        /// <see cref="http://msdn2.microsoft.com/en-us/library/system.security.cryptography.rijndael.aspx"/>
        /// </summary>
        private static Rijndael algorithm
        {
            // Each read builds a new Rijndael instance, so calls never share cipher state.
            // PasswordDeriveBytes is rerun from the same passphrase and salt every time, so the
            // key and IV come out identical on every call, which is what lets Decrypt undo
            // Encrypt.
            get
            {
                byte[] Salt2 = Encoding.ASCII.GetBytes("YOUR_SALT_VALUE");
                PasswordDeriveBytes EncryptionAlgorithm = new PasswordDeriveBytes("YOUR_PASSPHRASE", Salt2);
                Rijndael tmp = Rijndael.Create();
                // The 32 key bytes are drawn before the 16 IV bytes from the same derivation
                // stream. Changing that order or those lengths changes both values and leaves
                // everything encrypted earlier unreadable. A 32-byte key gives 256-bit Rijndael,
                // and the IV matches the 128-bit block.
                tmp.Key = EncryptionAlgorithm.GetBytes(32);
                tmp.IV = EncryptionAlgorithm.GetBytes(16);

                return tmp;
            }
        }
        #endregion

        #region static file-realted encrypt and decypt functions
        /// <summary>
        /// 可解決檔案被使用的檔案加密問題，同時也可以支援大型檔案進行加密。
        /// <code>
        /// 
        /// 實作測試:
        /// CW_Encrypt.Encrypt(tmpname[3], "BasisDataServiceWebApp.dll");
        /// CW_Encrypt.Decrypt("BasisDataServiceWebApp.dll", tmpname[3]);
        /// 
        /// </code>
        /// </summary>
        /// <param name="fileIn">輸入的哪個檔案？Input file name!</param>
        /// <param name="fileOut">要把加密資料輸出到哪？Output to file..</param>
        public static void Encrypt(string fileIn, string fileOut)
        {

            // Open the input file
            var fin = new FileStream(fileIn, FileMode.Open, FileAccess.Read);

            // Create the output file
            var fout = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
            // Bytes written to cs are encrypted before they reach fout, and closing cs also closes
            // fout.
            var cs = new CryptoStream(fout,
            algorithm.CreateEncryptor(), CryptoStreamMode.Write);

            int blocksize = 4096;
            var data = new byte[blocksize];
            int n;

            // Read from the input file, then encrypt
            // and write to the output file.
            do
            {
                // Read returns 0 at end of file. The loop then writes zero bytes once and stops,
                // so an empty input still produces one 16-byte padded block.
                n = fin.Read(data, 0, blocksize);
                cs.Write(data, 0, n);
            } while (n != 0);

            // Close pads and flushes the final partial block; without it the output would lack its
            // last block and fail to decrypt.
            cs.Close();
            fin.Close();
        }

        /// <summary>
        /// 可解決檔案被使用的檔案解密問題，同時也可以支援大型檔案進行解密。
        /// <code>
        /// 
        /// 實作測試:
        /// CW_Encrypt.Encrypt(tmpname[3],"BasisDataServiceWebApp.dll");
        /// CW_Encrypt.Decrypt( "BasisDataServiceWebApp.dll",tmpname[3]);
        /// 
        /// </code>
        /// </summary>
        /// <param name="fileIn">輸入的哪個檔案？Input file name!</param>
        /// <param name="fileOut">要把解密資料輸出到哪？Output to file..</param>
        public static void Decrypt(string fileIn, string fileOut)
        {
            // Open the input file
            var fin = new FileStream(fileIn, FileMode.Open, FileAccess.Read);

            // Create the output file
            var fout = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
            var cs = new CryptoStream(fout,
            algorithm.CreateDecryptor(), CryptoStreamMode.Write);

            int blocksize = 4096;
            var data = new byte[blocksize];
            int n;

            // Read from the input file, then decrypt
            // and write to the output file.
            do
            {
                n = fin.Read(data, 0, blocksize);
                cs.Write(data, 0, n);
            } while (n != 0);

            // On close the final block's padding is checked and stripped. Input not produced by
            // Encrypt under this key normally throws here, after fileOut has already been created.
            cs.Close();
            fin.Close();
        }
        #endregion
        #endregion

        #region for configure xml file using
        /// <summary>
        /// 讀出的configure xml格式檔不再是plan text格式，所以讀寫配置檔改用此公用函數來讀寫。
        /// 亦即程式執行時會先以一般xml讀取配置檔，若失敗則視為已加密的檔案，解密後再讀出其內容。
        /// </summary>
        /// <param name="file">傳入一個完整的機碼檔檔名 ex. "c:\\logo\\1.key"</param>
        /// <returns></returns>
        /// <example>
        /// <code>
        /// System.Xml.XmlDocument doc = CW_Encrypt.loadConfigureFile(@"1.config");
        /// if (doc != null)
        /// {
        ///     MessageBox.Show("Test OK!!");
        /// }
        /// </code>
        /// </example>
        public static XmlDocument loadConfigureFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities that the file
            // refers to.
            doc.XmlResolver = null;

            try
            {
                // A plain XML file is returned from here; any parse or I/O failure falls through
                // to the decryption attempt.
                doc.Load(file);
                return doc;
            }
            catch (Exception)
            {
                //比較一般會試於讀取檔案不正確的格式，所以給其空處理
            }

            //再讀取看看，是否為已加密的機碼檔
            //若是機碼檔則會被解密呀！
            try
            {
                // Every call decrypts into this same fixed name in the user's temp folder,
                // replacing whatever an earlier call left there.
                string tmpname = Path.GetTempPath() + "JalmeRelTempFile.settings";
                Decrypt(file, tmpname);
                doc.Load(tmpname);
                return doc;
            }
            catch (Exception)
            {
                //比較一般會試於讀取檔案不正確的格式，所以給其空處理
            }

            // Null means the file was neither readable XML nor XML encrypted under this key;
            // callers must check for it.
            return null;
        }
        #endregion

        #region CW_Encrypt工作原理 由微軟msdn查詢而來 無中文說明但修改為易懂的變數名稱，本文件不會自動更新，請以微軟的原文件為準。


        #region byte型態的方法
        // Encrypts using the encrypt algorithm provided
        private static byte[] Encrypt(byte[] clearData)
        {
            #region 註解
            //In order to read from or write to a CryptoStream object, you must derive from the abstract class called Stream.
            //Stream allows for the abstraction of a bye stream. 
            //Stream助於byte stream的提出。
            //MemoryStream is one class that was derived from the Stream object. 
            //MemoryStream是一個在Stream資料庫物件衍伸出來的類別。
            //Other classes derived from the Stream object are: BufferedStream, IsolatedStorageStream and FileStream. 
            //其他的類別有“BufferedStream”, “IsolatedStorageStream”, and “FileStream” 亦是在Stream資料庫物件衍伸出來的。
            //Each class derived from the Stream object containes implementations for Read(), Write() and other methods.  
            //以下介紹在Stream物件內的方法實作 例如 Read() 與 Write().
            //These methods are used for their corresponding implementation. For example, methods such as 
            //BeginRead() and EndRead() are in the FileStream class but are not found in the 
            //IsolatedStorageStream class.  Other methods like Lock() are only found in the 
            //IsolatedStorageStream class as shown by the table below.
            //我們可以用以下的方式去比較之間的實作例如 FileStream 型態的方法“BeginRead and EndRead” 和
            //IsolatedStorageStream 型態的方法 “Lock”
            #endregion

            MemoryStream ms = new MemoryStream();

            //呼叫.CreateEncryptor屬於Rijndael物件的方法
            CryptoStream cs = new CryptoStream(ms,
            algorithm.CreateEncryptor(), CryptoStreamMode.Write);

            // Close must run before ToArray, or the padded last block would be missing. With PKCS7
            // padding, 10 input bytes give 16 output bytes and 16 give 32.
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();

            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        // Decrypts using the decrypt algorithm provided
        private static byte[] Decrypt(byte[] cipherData)
        {
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms,
            algorithm.CreateDecryptor(), CryptoStreamMode.Write);

            // Close validates and removes the padding, so plainData is 1 to 16 bytes shorter than
            // cipherData. Input not made by Encrypt under this key throws here.
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();

            byte[] plainData = ms.ToArray();
            return plainData;
        }
        #endregion

        #region using 字串型態的方法
        // Encrypts using the encrypt algorithm provided
        public static string Encrypt(string clearText)
        {
            // Encoding.Unicode is UTF-16LE. A 5-character string becomes 10 bytes, then one
            // 16-byte cipher block, then 24 Base64 characters.
            byte[] clearData = Encoding.Unicode.GetBytes(clearText);
            byte[] encryptedData = Encrypt(clearData);

            string cipherText = Convert.ToBase64String(encryptedData);
            return cipherText;
        }

        // Decrypts using the decrypt algorithm provided
        public static string Decrypt(string cipherText)
        {
            // Text that is not valid Base64 throws FormatException before any decryption. The
            // bytes are decoded back as UTF-16 to match Encrypt.
            byte[] cipherData = Convert.FromBase64String(cipherText);
            byte[] decryptedData = Decrypt(cipherData);

            string clearText = Encoding.Unicode.GetString(decryptedData);
            return clearText;
        }
        #endregion
        #endregion
    }
}
