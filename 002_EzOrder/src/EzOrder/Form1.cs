using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// The program's start and the state the forms share: the licence found by FormEzOrder, the
    /// client's account, logging and the card processor settings.
    /// </summary>
    public class Form1
    {
        private const string INI_FILE_NAME = "EzOrderApp.ini";
        private const string CALL_ID_LOG_FILE_NAME = "CallIDLog.txt";

        public static int m_iLicenseType = 0;
        public static bool m_bDemoHasTemplicence = false;
        public static int m_iEnableOnlineOrder = 0;
        public static int m_iDebugMode = 0;
        public static string m_TodayPictureURL = "";
        public static string m_ErrorMsgURL = "";
        public static ClientLoginResultInfo m_clientLoginInfo = new ClientLoginResultInfo();

        public static string CreditCardProcessURL = "";
        public static string CreditCardLoginId = "";
        public static string CreditCardTransKey = "";
        public static string CCMid = "";
        public static string CCEndPoint = "";
        public static string CCUserName = "";
        public static string CCPassword = "";

        private static bool m_bLoggerReady = false;

        [STAThread]
        static void Main(string[] args)
        {
            // Resources\*.png and other files are loaded relative to the working folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += ShowThreadException;

            int.TryParse(WIN32Wrapper.GetINIValue(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INI_FILE_NAME), "SystemSetting", "DebugLog"), out m_iDebugMode);

            // The licence dialog decides the licence type; FormMainTab limits itself by it.
            FormEzOrder formLicense = new FormEzOrder();
            formLicense.ShowDialog();
            m_iLicenseType = formLicense._LicenseType;
            m_TodayPictureURL = formLicense._TodayURL;
            m_ErrorMsgURL = formLicense._ErrorMsgURL;
            formLicense.Dispose();

            Application.Run(new FormMainTab());
        }

        /// <summary>
        /// An exception thrown in an event handler shows the exception dialog, as the .NET host does
        /// by default: Ignore goes on, Abort ends the program. Each program's start hands it on.
        /// </summary>
        public static void ShowThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            using (ThreadExceptionDialog dlg = new ThreadExceptionDialog(e.Exception))
            {
                if (dlg.ShowDialog() == DialogResult.Abort)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Log folder beside the program, created if missing.
        /// </summary>
        public static string GetDebugLogFolder()
        {
            string strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// One line in the day's log file of the log folder.
        /// </summary>
        public static void vAddLogRecord(string str)
        {
            if (!m_bLoggerReady)
            {
                m_bLoggerReady = true;
                LogsManager.vSetLogFolder(GetDebugLogFolder());
                LogsManager.vInitLogger();
            }
            LogsManager.vLogger(str);
        }

        /// <summary>
        /// Appends a caller ID record as the modem sent it to CallIDLog.txt beside the program, the
        /// file FormMainTab reads back into the caller ID list at start.
        /// </summary>
        public static void vAddCallIDLog(string strDate, string strRaw)
        {
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CALL_ID_LOG_FILE_NAME);
                using (StreamWriter sw = File.AppendText(strPath))
                {
                    sw.WriteLine(strRaw);
                }
            }
            catch (Exception ex)
            {
                vAddLogRecord("vAddCallIDLog " + strDate + ": " + ex.Message);
            }
        }

        public static string GetDefaultGateway()
        {
            string gateway = "";
            try
            {
                foreach (String item in (from nics in NetworkInterface.GetAllNetworkInterfaces()
                                         from props in nics.GetIPProperties().GatewayAddresses
                                         select new
                                         {
                                             nics,
                                             props
                                         }
                         into e
                                         where e.nics.OperationalStatus == OperationalStatus.Up
                                         select e.props.Address.ToString()))
                {
                    gateway = gateway + item.ToString();
                    gateway = gateway + ";";

                }


            }

            catch (Exception)
            {
            }
            return gateway;
        }

        /// <summary>
        /// Exact string match only. Each number is listed in the spellings accepted, and any other
        /// formatting of it is not matched.
        /// </summary>
        public static bool bPhoneIsMaterKeyList(string strPhoneNo)
        {
            bool bResult = false;
            if (strPhoneNo == "5550100001" ||
                strPhoneNo == "555-010-0001" ||
                strPhoneNo == "5550100002" ||
                strPhoneNo == "555-010-0002" ||
                strPhoneNo == "(555) 010-0003" ||
                strPhoneNo == "5550100003" ||
                strPhoneNo == "555-010-0003" ||
                strPhoneNo == "(555) 010-0004" ||
                strPhoneNo == "5550100004" ||
                strPhoneNo == "555-0100004" ||
                strPhoneNo == "5550100005" ||
                strPhoneNo == "555-010-0005" ||
                strPhoneNo == "5550100006" ||
                strPhoneNo == "555-010-0006" ||
                strPhoneNo == "5550100007" ||
                strPhoneNo == "555-010-0007")
                bResult = true;
            return bResult;
        }
    }
}
