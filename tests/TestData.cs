using System;
using System.Diagnostics;
using System.IO;
using EzOrder;

namespace Tests
{
    /// <summary>
    /// Lays out the test folder the way the build lays out bin/: EzOrderApp.ini beside the
    /// programs, naming fresh databases made from the shipped schemas and seed rows.
    /// </summary>
    public static class TestData
    {
        public static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public static readonly string DataDir = Path.GetFullPath(Path.Combine(AppDir, "..", "..", "002_EzOrder", "data"));
        public static readonly string IniFile = Path.Combine(AppDir, "EzOrderApp.ini");

        public static string OrderDB { get { return Path.Combine(AppDir, "OrderDB.mdb"); } }
        public static string CustomerDB { get { return Path.Combine(AppDir, "CustomerDB.mdb"); } }
        public static string AddressDB { get { return Path.Combine(AppDir, "AddressDB.mdb"); } }

        /// <summary>Fresh settings and databases; settings are [SystemSetting] key, value pairs to write.</summary>
        public static void Reset(params string[] settings)
        {
            Environment.CurrentDirectory = AppDir;
            File.Copy(Path.Combine(DataDir, "EzOrderApp.ini"), IniFile, true);
            SetIni("OrderDatabase", OrderDB);
            SetIni("CustomerDatabase", CustomerDB);
            SetIni("AddressDatabase", AddressDB);
            MakeDB(OrderDB, "OrderDB");
            MakeDB(CustomerDB, "CustomerDB");
            MakeDB(AddressDB, "AddressDB");
            for (int i = 0; i + 1 < settings.Length; i += 2)
                SetIni(settings[i], settings[i + 1]);
        }

        /// <summary>A value of the test folder's INI file, of [SystemSetting] unless another section is named.</summary>
        public static string Ini(string strKey, string strSection = "SystemSetting")
        {
            return WIN32Wrapper.GetINIValue(IniFile, strSection, strKey);
        }

        public static void SetIni(string strKey, string strValue, string strSection = "SystemSetting")
        {
            WIN32Wrapper.WriteINIValue(IniFile, strSection, strKey, strValue);
        }

        /// <summary>The folder made anew, empty; its path.</summary>
        public static string NewFolder(string strFolder)
        {
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        public static void MakeDB(string strFile, string strName)
        {
            File.Delete(strFile);
            Sql(strFile, File.ReadAllText(Path.Combine(DataDir, strName + ".sql")) + File.ReadAllText(Path.Combine(DataDir, strName + ".seed.sql")));
        }

        /// <summary>Runs SQL on a database file with Debian's sqlite3 and returns what it prints.</summary>
        public static string Sql(string strFile, string strSql)
        {
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", "-bail -cmd \".timeout 5000\" \"" + strFile + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(strSql);
                p.StandardInput.Close();
                string strOut = p.StandardOutput.ReadToEnd();
                string strErr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(strErr);
                return strOut.Trim();
            }
        }
    }
}
