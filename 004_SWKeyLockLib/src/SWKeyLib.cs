/*
 * Stores a piece of key text RSA-encrypted, either in a file or as a Base64 string, then recovers
 * it and sorts it into a date or a plain license key. SWKeyLib holds the target path, file name,
 * plaintext and type. Its encrypt methods pass m_KeyText to Cryptography.StrEncryptData. Its
 * decrypt methods feed Base64 text to StrDecryptData, write the result back into m_KeyText and
 * then set m_KeyType. Cryptography rebuilds a shared static RSA provider on every call. It
 * encrypts with a public key taken from a file or an embedded string, and decrypts with an
 * embedded private key. Both classes log through vAddDebugLog.
 */
using System; 
using System.Text;
using System.IO;

namespace SWKeyLockLib
{  
    /// <summary>
    /// Values are kept in KeyType as plain ints: EXPIRE_DATE is 0 and LICENSE_KEY is 1.
    /// </summary>
    public enum SWKeyType
    {       
         EXPIRE_DATE = 0,
         LICENSE_KEY
    };

    public class SWKeyLib
    {
        /// <summary>
        /// Static, so each new SWKeyLib replaces the Cryptography instance used by every other
        /// SWKeyLib object.
        /// </summary>
        private static Cryptography m_cryCreator = null;
        /// <summary>
        /// Joined to m_EncryFileName by plain concatenation; with these defaults the result is C:\
        /// followed by \key.data.
        /// </summary>
        private string m_EncryFilePath = @"C:\";
        private string m_EncryFileName = @"\key.data";

        /// <summary>
        /// Holds plaintext: it is encrypted on write and overwritten by either decrypt method.
        /// </summary>
        private string m_KeyText = "1234567890";
        private int m_KeyType = 0;
  
        public SWKeyLib()
        {  
            m_cryCreator = new Cryptography();
        }

        public String EncryFilePath
        {
            get { return (m_EncryFilePath); }
            set { m_EncryFilePath = value; }
        }
        public String EncryFileName
        {
            get { return (m_EncryFileName); }
            set { m_EncryFileName = value; }
        }
        
        public String KeyText
        {
            get { return (m_KeyText); }
            set { m_KeyText = value; }
        }

        public int KeyType
        {
            get { return (m_KeyType); }
            set { m_KeyType = value; }
        }

        /// <summary>
        /// Returns the Base64 ciphertext of m_KeyText without touching any file.
        /// </summary>
        public String vEncryKeyString()
        {
             String retStr = "";
             retStr = m_cryCreator.StrEncryptData(m_KeyText);
             return (retStr);
        }

        public void vEncryKeyFile()
        {           
            string strSWKeyPath = m_EncryFilePath + m_EncryFileName;
            // Creates or overwrites the file; it ends up holding only the Base64 ciphertext.
            StreamWriter SWKeyStream = new StreamWriter(strSWKeyPath);                       
            SWKeyStream.Write( m_cryCreator.StrEncryptData(m_KeyText));
            SWKeyStream.Close();
        }

        public void vDecryKeyFile()
        {
            string strSWKeyPath = m_EncryFilePath + m_EncryFileName;
            vAddDebugLog("strSWKeyPath=" + strSWKeyPath);
            StreamReader SWKeyStream = new StreamReader(strSWKeyPath);
            // Convert.FromBase64String skips whitespace, so a trailing newline in the file does
            // not break decoding.
            string strData = SWKeyStream.ReadToEnd();
            SWKeyStream.Close();
            vAddDebugLog("strData=" + strData);
            // StrDecryptData returns an empty string when decryption fails, so m_KeyText can
            // become empty here.
            m_KeyText =m_cryCreator.StrDecryptData( strData);
            vAddDebugLog("m_KeyText decrypted");

            try
            {
                // The type starts as EXPIRE_DATE and falls to LICENSE_KEY only if DateTime.Parse
                // throws. For example, "2030/12/31" stays a date and "ABC-123" becomes a license
                // key. An empty result from a failed decryption also fails to parse, so it is
                // classed as a license key.
                m_KeyType = (int)SWKeyType.EXPIRE_DATE;
                if (m_KeyType == (int)SWKeyType.EXPIRE_DATE)
                {
                    DateTime d1 = DateTime.Now;
                    DateTime d2 = DateTime.Parse(m_KeyText);
                }
            }
            catch (Exception ex)
            {
                vAddDebugLog("Exception=" + ex.ToString());
                m_KeyType = (int)SWKeyType.LICENSE_KEY;
            }                                                           
        }

        /// <summary>
        /// Same decrypt-and-classify steps as vDecryKeyFile, but it takes the Base64 text directly
        /// and writes no log.
        /// </summary>
        public void vDecryKeyString(String strData)
        {
            m_KeyText = m_cryCreator.StrDecryptData(strData);
            

            try
            {
                m_KeyType = (int)SWKeyType.EXPIRE_DATE;
                if (m_KeyType == (int)SWKeyType.EXPIRE_DATE)
                {
                    DateTime d1 = DateTime.Now;
                    DateTime d2 = DateTime.Parse(m_KeyText);
                    
                }
            }
            catch (Exception ex)
            {
               
                m_KeyType = (int)SWKeyType.LICENSE_KEY;
            }
        }

        /// <summary>
        /// Appends a timestamped line to a fixed log file. Once the file passes 5,000,000 bytes it
        /// is deleted and restarted. Every exception is swallowed, so logging never stops a caller.
        /// </summary>
        public static void vAddDebugLog(string str)
        {
             StreamWriter log=null;
            try
            {
                string str2 ="c:\\SwKeyLog.txt";
                if (!System.IO.File.Exists(str2))
                {
                    log = System.IO.File.CreateText(str2);
                }
                else
                {
                    FileInfo f1 = new FileInfo(str2);
                    if (f1.Length > 5000000)
                    {
                        System.IO.File.Delete(str2);
                        log = System.IO.File.CreateText(str2);
                    }
                    else
                    {
                        log = System.IO.File.AppendText(str2);
                    }
                }                
                log.WriteLine(DateTime.Now.ToString() + ":" + str);
                log.Close();
            }
            catch (Exception e)
            {
                // The writer is closed only if it was opened before the failure.
                if (log != null)
                {
                    log.Close(); 
                }
            }
        }
    }

    class Cryptography
    {
        #region Constants

        /// <summary>
        /// Appended straight to a directory string, so the directory should not end with a
        /// backslash.
        /// </summary>
        private const string PRIVATE_KEY = @"\privatekey.xml";
        private const string PUBLIC_KEY  = @"\publickey.xml";

        #endregion
        #region Data Members (Private)

        /// <summary>
        /// RSA クラス
        /// </summary>
        protected static System.Security.Cryptography.RSACryptoServiceProvider rsa;
        /// <summary>
        /// Static, so setting it through any instance changes where every instance's StrEncryptData
        /// looks for the public key file.
        /// </summary>
        protected static string strEncryFilePath = @"C:\";

        #endregion

        #region Properties

        /// <summary>
        /// EncryKeyPath
        /// </summary>
        public string EncryFilePath
        {
            get { return (strEncryFilePath); }
            set { strEncryFilePath=(value); }
        }

        public void SetEncryFilePath(string val)
        {
            strEncryFilePath=val;
        }

        /// <summary>
        /// Builds a new provider for provider type 1 in a named container in the machine key store,
        /// replacing the static rsa. If this fails, the error is only logged and rsa keeps its
        /// previous value, which is null before the first success.
        /// </summary>
        public void RSAcreator()
        {
            try
            {
            
                SWKeyLib.vAddDebugLog("Enter RSAcreateor="  );
                System.Security.Cryptography.CspParameters param = new System.Security.Cryptography.CspParameters(1);
                param.KeyContainerName = "ZENVERIO";
                param.Flags =System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore ;
                param.ProviderName = "Microsoft Strong Cryptographic Provider";
                rsa = new System.Security.Cryptography.RSACryptoServiceProvider(param);

                SWKeyLib.vAddDebugLog("Exit RSAcreateor="  );
            }
            catch (Exception ex)
            {
                SWKeyLib.vAddDebugLog("RSAcreator has Exception ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// Writes the key pair to the current working directory, not to strEncryFilePath.
        /// StrEncryptData therefore finds the public key file only when those two directories
        /// match.
        /// </summary>
        public void GenEncryKey()
        {
            RSAcreator();

            // キーを保存するファイル名
            string currentdir = System.IO.Directory.GetCurrentDirectory(); 

            string xmlPrivateFile = currentdir+PRIVATE_KEY;
            // 秘密鍵をファイルへ保存します
            // （コピーしやすいように XML で出力します）
            System.IO.StreamWriter sw = 
                new System.IO.StreamWriter(xmlPrivateFile);
            // true exports the private parameters too; the public file gets false.
            string strPriv =  rsa.ToXmlString(true);
            sw.Write(strPriv);
            sw.Close();

            string xmlPublicFile = currentdir+PUBLIC_KEY;
            // 公開鍵をファイルへ保存します
            // （コピーしやすいように XML で出力します）
            sw = new System.IO.StreamWriter(xmlPublicFile);
            string strPub = rsa.ToXmlString(false);
            sw.Write(strPub);
            sw.Close();
        }

        public string StrEncryptData(string dataToEncrypt)
        {
            RSAcreator();
            
            string xmlPubkey=strEncryFilePath +PUBLIC_KEY;
            string needKey="<RSAKeyValue><Modulus>uTHT9jikljksPUfFNljRvudhhsLKzp/PsXUfQoA2EbnbPV3mXrd/IT2ymr3RdEtqoBt7qnWpLMIcPS0hhTPKWxtATqIqRZRvJHE8PG4Y1GR5xcQHPeZzKEyl7bCU01h9TSNEZsW+YYXbgZZimkb8cA9NEm5QAKMaNCwkwjJ84eM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            // A public key file under strEncryFilePath takes priority over the embedded key.
            if (System.IO.File.Exists(xmlPubkey))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(xmlPubkey);
                needKey = sr.ReadToEnd();
                sr.Close();
            }
            // Encrypt is then called with false, which selects PKCS#1 v1.5 padding. The input is
            // capped at the key size minus 11 bytes, for example 117 UTF-8 bytes for a 1024-bit
            // key. Longer text throws, and nothing here catches it.
            rsa.FromXmlString(needKey);

            // 文字列を UTF8 でバイト配列にエンコードしておく
            byte[] bytesToEncrypt = System.Text.Encoding.UTF8.GetBytes(dataToEncrypt);
            // バイト配列を暗号化する
            byte[] bytesEncrypted = 
                    rsa.Encrypt(bytesToEncrypt, false);

            // ファイルへ保存しやすいように文字列に変換する
            return (System.Convert.ToBase64String(bytesEncrypted));
        }

        /// <summary>
        /// Invalid Base64 throws before the try block and reaches the caller. A failure while
        /// loading the key or decrypting is logged and comes back as an empty string.
        /// </summary>
        public string StrDecryptData(string dataToDecrypt)
        {
            RSAcreator();

            // 文字列をバイト配列へ変換する
            byte[] bytesBuf = System.Convert.FromBase64String(dataToDecrypt);
            SWKeyLib.vAddDebugLog("convert to byte string"  );
            // 復号
            // あらかじめ FromXmlString() メソッドで秘密鍵はロードしておく
            String strNeedKey= "<RSAKeyValue>PRIVATE_KEY_XML_PLACEHOLDER</RSAKeyValue>";
            string strData="";
            try
            {
               
                // Loads the embedded private key XML over whatever key RSAcreator placed in rsa.
                rsa.FromXmlString(strNeedKey);
                byte[] bytesBuf2 = rsa.Decrypt(bytesBuf, false);
                // バイト配列を文字列へ変換して返す
                strData = System.Text.Encoding.UTF8.GetString(bytesBuf2);
            }
            catch (Exception ex)
            {
                SWKeyLib.vAddDebugLog("Exception ex=" + ex.ToString());
            }
            return (strData);
        
        }

        #endregion
/// <summary>
/// Does nothing, because each public method calls RSAcreator itself before using rsa.
/// </summary>
public Cryptography()
        {}

    }
}
