/*
 * Provides static, process-wide logging plus upkeep of the application's data folders. vInitLogger
 * must run first: it finds the executable's folder and derives from it the log folder and three
 * data folders, honouring a folder passed earlier to vSetLogFolder. vLogger then appends one
 * timestamped line per call to a daily file in the log folder. The first call that finds no file
 * for the current day creates it and, on that path only, deletes old logs, prunes the processed
 * folder and copies the databases and the INI file to the backup folder. All state lives in
 * private static fields shared by every caller.
 */
namespace EzOrder
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;


    public class LogsManager
    {
        //Constructor()
        public LogsManager()
        {
        }
        static private string m_LogNamePostFix = "-EzOrder.log";
        static private string m_strLogFilepath = "C:\\myLog.log";
        /// <summary>
        /// Until vInitLogger runs, the log folder stays at the C drive root, so vLogger writes its
        /// daily file there.
        /// </summary>
        static private string m_strLogFileFolder = "C:\\";
        static private string m_strAppFolder = "C:\\";

        /// <summary>
        /// vLogger returns at once when m_iLogging is 0, and only m_iLogger 0 has a writing branch.
        /// </summary>
        static private int m_iLogging = 1; //1 is logging
        static private int m_iLogger = 0; //0 is file logging, 1 is message box logging
        static private int m_iDaysToKeepLog = 60;

        /// <summary>
        /// Set by vSetLogFolder. A non-empty value replaces the derived log folder, but only when
        /// it is set before vInitLogger runs.
        /// </summary>
        static private string m_UserLogFolder = "";
        static private string m_strMobileProcessedFolder = "C:\\";
        static private string m_strOnlineLookUpFolder = "C:\\";
        static private string m_strMobileLookUpFolder = "C:\\";

        static public void vInitLogger()
        {
            try
            {
                m_strLogFileFolder = "C:\\Log\\";

                m_strLogFileFolder = Assembly.GetExecutingAssembly().Location;
                // Location is the full path of the executing assembly. Cutting after the last
                // backslash keeps the folder with its trailing backslash, so C:\App\Main.exe
                // becomes C:\App\ and the log folder becomes C:\App\Log.
                int idx = m_strLogFileFolder.LastIndexOf('\\');
                m_strAppFolder = m_strLogFileFolder.Substring(0, idx + 1);
                m_strLogFileFolder = m_strAppFolder;
                if (m_strLogFileFolder.EndsWith("\\") == true)
                {
                    m_strLogFileFolder = m_strLogFileFolder + "Log";
                }
                else
                {
                    m_strLogFileFolder = m_strLogFileFolder + "\\Log";
                }
                //---mobile processed folder------//
                m_strMobileProcessedFolder = m_strAppFolder;
                if (m_strMobileProcessedFolder.EndsWith("\\") == true)
                {
                    m_strMobileProcessedFolder = m_strMobileProcessedFolder + "Data\\ProcessedFolder";
                }
                else
                {
                    m_strMobileProcessedFolder = m_strMobileProcessedFolder + "\\Data\\ProcessedFolder";
                }

                //---online order lookup folder------//
                m_strOnlineLookUpFolder = m_strAppFolder;
                if (m_strOnlineLookUpFolder.EndsWith("\\") == true)
                {
                    m_strOnlineLookUpFolder = m_strOnlineLookUpFolder + "Data\\LookUpFolder";
                }
                else
                {
                    m_strMobileProcessedFolder = m_strOnlineLookUpFolder + "\\Data\\LookUpFolder";
                }

                //---mobile lookup folder------//
                m_strMobileLookUpFolder = m_strAppFolder;
                if (m_strMobileLookUpFolder.EndsWith("\\") == true)
                {
                    m_strMobileLookUpFolder = m_strMobileLookUpFolder + "Data\\MobileLookUpFolder";
                }
                else
                {
                    m_strMobileLookUpFolder = m_strMobileLookUpFolder + "\\Data\\MobileLookUpFolder";
                }

                // Applied last, so a chosen folder overrides only the log folder; the data folders
                // stay under the application folder.
                if (!string.IsNullOrEmpty(m_UserLogFolder))
                {
                    m_strLogFileFolder = m_UserLogFolder;
                }

                // The folder is created here so vLogger can create files without checking for it;
                // a failure here falls into the catch below.
                if (!Directory.Exists(m_strLogFileFolder))
                    Directory.CreateDirectory(m_strLogFileFolder);
            }
            catch (Exception ex)
            {
                String str = ex.ToString();
                FormMessageBox msg = new FormMessageBox();
                msg.m_bNoButton = true;
                msg.m_bShowEditBox = false;
                msg.m_strMsg = "Woop, system error, please righ click EzOrder icon and select [Run As Administrator] from context menu, or, contact vendor for help.";
                msg.ShowDialog();
            }
        }

        static public void vSetLoggingOption(int iVal)
        {
            m_iLogging = iVal;
        }

        static public void vSetLogFolder(string strLogFolder)
        {
            m_UserLogFolder = strLogFolder;
        }

        /// <summary>
        /// Each call opens, writes and closes the file, so no handle stays open between calls. The
        /// file name holds year, month and day without zero padding, so month 3 appears as -3-
        /// rather than -03-.
        /// </summary>
        static public void vLogger(string str)
        {
            if (m_iLogging == 0)
            {
                return;
            }

            if (m_iLogger == 0) //file logging
            {
                StreamWriter sW = null;

                try
                {
                    DateTime dtNow = DateTime.Now;
                    string time = dtNow.Year.ToString() + "-" +
                        dtNow.Month.ToString() + "-" +
                        dtNow.Day.ToString() +
                        m_LogNamePostFix;
                    if (m_strLogFileFolder != "")
                    {
                        if (m_strLogFileFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) == true)
                            m_strLogFilepath = m_strLogFileFolder + time;
                        else
                            m_strLogFilepath = m_strLogFileFolder + Path.DirectorySeparatorChar + time;
                    }

                    // A missing file marks the first write of a new day, so the cleanup and backup
                    // below run once per day per log folder. Those methods swallow their own
                    // failures, so the log line is still written.
                    if (!File.Exists(m_strLogFilepath))
                    {
                        sW = File.CreateText(m_strLogFilepath);
                        //--a new day starts, so clean up processed folder and old log files
                        vCleanOldLog();
                        vCleanProcessedFolder();

                        // The INI path is built from the executable's folder, and the backup
                        // marker line goes into the new file before vRunAutoBackup runs.
                        string strINIPath = Assembly.GetExecutingAssembly().Location;
                        int idx = strINIPath.LastIndexOf('\\');
                        string strINIpath = strINIPath.Substring(0, idx + 1) + "\\EzOrderApp.ini";
                        sW.WriteLine(DateTime.Now.ToString() + ":Run auto backup...");
                        vRunAutoBackup(strINIpath);
                    }
                    else
                        sW = File.AppendText(m_strLogFilepath);
                    //-----date time----//
                    sW.WriteLine(DateTime.Now.ToString() + ":" + str);
                    sW.Close();
                }
                catch (Exception e)
                {
                    string str1 = e.ToString();
                    // Access errors also get the administrator dialog. Every failure then shows
                    // the full exception text in a message box, so a logging failure interrupts
                    // the user on each call.
                    if (str1.ToLower().Contains("unauthorizedaccess"))
                    {
                        FormMessageBox msg = new FormMessageBox();
                        msg.m_bNoButton = true;
                        msg.m_bShowEditBox = false;
                        msg.m_strMsg = "Woop, system error, please righ click EzOrder icon and run as administrator, then, contact vendor for help.";
                        msg.ShowDialog();
                    }
                    System.Windows.Forms.MessageBox.Show(str1);

                    if (sW != null)
                        sW.Close();
                }
            }
        }

        /// <summary>
        /// Expects log names of the form Y-M-D-EzOrder.log: the text before the last hyphen, Y-M-D,
        /// is parsed as a date. A file is deleted when it is more than the limit of whole days old,
        /// so at 60 a file 61 days old goes and one 60 days old stays.
        /// </summary>
        static public void vCleanOldLog()
        {
            try
            {
                String strFolder = m_strLogFileFolder;
                DirectoryInfo o_diFolder = new DirectoryInfo(strFolder);

                FileInfo[] fis = o_diFolder.GetFiles("*.*");

                foreach (FileInfo fi in fis)
                {
                    String strFileName = strFolder + "\\" + fi.Name;

                    // A name without a hyphen gives -1 and Substring throws, and a prefix that is
                    // not a date makes DateTime.Parse throw. Either way the single outer catch
                    // ends the whole sweep, leaving later files unchecked.
                    int nIdx1 = fi.Name.LastIndexOf("-");
                    String strTemp = fi.Name.Substring(0, nIdx1);
                    strTemp = strTemp.ToLower();
                    if (strTemp == "txt")
                        continue;
                    if (strTemp == "")
                        continue;

                    DateTime nOld = DateTime.Parse(strTemp);
                    DateTime o_dtNow = DateTime.Now;
                    TimeSpan o_ts = new TimeSpan();
                    o_ts = o_dtNow.Subtract(nOld);

                    Int32 iDaysToKeepLog = m_iDaysToKeepLog;
                    if (iDaysToKeepLog <= 0)
                        iDaysToKeepLog = 60;
                    if (o_ts.Days > iDaysToKeepLog)
                    {
                        File.Delete(strFileName);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Expects names of the form prefix-YYYY?MM?DD.ext. The date is the text between the last
        /// hyphen and the last dot, read at fixed positions 0-3, 5-6 and 8-9, so the separators at
        /// 4 and 7 can be anything but a hyphen. Files more than 60 whole days old are deleted;
        /// this limit is fixed and ignores m_iDaysToKeepLog. A name that doesn't fit throws and
        /// ends the sweep through the outer catch.
        /// </summary>
        static public void vCleanProcessedFolder()
        {
            try
            {
                String strFolder = m_strMobileProcessedFolder;
                DirectoryInfo o_diFolder = new DirectoryInfo(strFolder);

                FileInfo[] fis = o_diFolder.GetFiles("*.*");

                foreach (FileInfo fi in fis)
                {
                    String strFileName = strFolder + "\\" + fi.Name;

                    int nIdx1 = fi.Name.LastIndexOf("-");
                    int nIdx2 = fi.Name.LastIndexOf(".");

                    string strDate = fi.Name.Substring(nIdx1 + 1, nIdx2 - nIdx1 - 1);

                    string strYear = strDate.Substring(0, 4);
                    string strMonth = strDate.Substring(5, 2);
                    string strDay = strDate.Substring(8, 2);

                    DateTime date = DateTime.Parse(strYear + "/" + strMonth + "/" + strDay);

                    DateTime o_dtNow = DateTime.Now;
                    TimeSpan o_ts = new TimeSpan();
                    o_ts = o_dtNow.Subtract(date);

                    int iDaysToStayInProcessedFolder = 60;
                    if (o_ts.Days > iDaysToStayInProcessedFolder)
                    {
                        File.Delete(strFileName);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes every file in the mobile lookup folder with no age check. Subfolders stay, and a
        /// missing folder or a file that cannot be deleted ends the call silently.
        /// </summary>
        static public void vCleanMobileLookUpFolder()
        {
            try
            {
                String strFolder = m_strMobileLookUpFolder;
                DirectoryInfo o_diFolder = new DirectoryInfo(strFolder);

                FileInfo[] fis = o_diFolder.GetFiles();

                foreach (FileInfo fi in fis)
                {
                    String strFileName = strFolder + "\\" + fi.Name;
                    File.Delete(strFileName);
                }
            }
            catch (Exception)
            {
            }
        }

        static public void vCleanOnlineLookUpFolder()
        {
            try
            {
                String strFolder = m_strOnlineLookUpFolder;
                DirectoryInfo o_diFolder = new DirectoryInfo(strFolder);

                FileInfo[] fis = o_diFolder.GetFiles("*.*");

                foreach (FileInfo fi in fis)
                {
                    String strFileName = strFolder + "\\" + fi.Name;
                    File.Delete(strFileName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads four settings from the SystemSetting section of the INI file. Only when the backup
        /// folder exists does it copy the three databases and the INI itself into it under fixed
        /// names, overwriting earlier copies. The copies run in order, so a failing copy skips the
        /// rest; only access errors are reported through a dialog, and other failures pass
        /// silently.
        /// </summary>
        static public void vRunAutoBackup(string INIPath)
        {
            try
            {
                string strPath = WIN32Wrapper.GetINIValue(INIPath, "SystemSetting", "Auto Backup Path");
                string strOrderDB = WIN32Wrapper.GetINIValue(INIPath, "SystemSetting", "OrderDatabase");
                string strCustomerDB = WIN32Wrapper.GetINIValue(INIPath, "SystemSetting", "CustomerDatabase");
                string strAddressDB = WIN32Wrapper.GetINIValue(INIPath, "SystemSetting", "AddressDatabase");

                if (Directory.Exists(strPath))
                {
                    File.Copy(strOrderDB, strPath + "\\orderDb.mdb", true);
                    File.Copy(strCustomerDB, strPath + "\\customerDb.mdb", true);
                    File.Copy(strAddressDB, strPath + "\\AddressDb.mdb", true);
                    File.Copy(INIPath, strPath + "\\EzOrderApp.ini", true);
                }
            }
            catch (Exception e)
            {
                string str = e.ToString();
                if (str.ToLower().Contains("system.unauthorizedaccess"))
                {
                    FormMessageBox msg = new FormMessageBox();
                    msg.m_bNoButton = true;
                    msg.m_bShowEditBox = false;
                    msg.m_strMsg = "Woop, error, please righ click EzOrder icon and run as administrator.";
                    msg.ShowDialog();
                }
            }
        }


    }//end class
}
