/*
 * Checks SWKeyLib's key string round trip: vEncryKeyString turns KeyText into Base64 text, and
 * vDecryKeyString reads such text back into KeyText and KeyType.
 */
using System;
using SWKeyLockLib;
using Xunit;

namespace Tests
{
    public class SWKeyLibTests
    {
        [Fact]
        public void EncryptGivesOneRsaBlockAndDecryptRefuses()
        {
            SWKeyLib keyLib = new SWKeyLib();
            keyLib.KeyText = "2030-01-01";
            string strEncrypted = keyLib.vEncryKeyString();
            // 128 bytes after Base64 decoding is the size of one block under a 1024-bit RSA key.
            Assert.Equal(128, Convert.FromBase64String(strEncrypted).Length);

            keyLib.vDecryKeyString(strEncrypted);
            // Decrypting its own output leaves KeyText empty, with KeyType set to LICENSE_KEY.
            Assert.Equal("", keyLib.KeyText);
            Assert.Equal((int)SWKeyType.LICENSE_KEY, keyLib.KeyType);
        }

        [Fact]
        public void DecryptOfTextThatIsNotBase64Throws()
        {
            SWKeyLib keyLib = new SWKeyLib();
            Assert.Throws<FormatException>(() => keyLib.vDecryKeyString("not base64 !"));
        }
    }
}
