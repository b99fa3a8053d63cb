using System;
using SWKeyLockLib;

namespace SWKeyLockExample
{
    // Example of SWKeyLockLib: encrypts the key text given as the argument, then hands the result
    // to vDecryKeyString. The private key is a hidden placeholder, so decryption refuses.
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: SWKeyLockExample.exe <key text>");
                return 1;
            }
            SWKeyLib keyLib = new SWKeyLib();
            keyLib.KeyText = args[0];
            string strEncrypted = keyLib.vEncryKeyString();
            Console.WriteLine("Encrypted: " + strEncrypted);
            keyLib.vDecryKeyString(strEncrypted);
            Console.WriteLine("KeyText: " + keyLib.KeyText);
            Console.WriteLine("KeyType: " + (SWKeyType)keyLib.KeyType);
            return 0;
        }
    }
}
