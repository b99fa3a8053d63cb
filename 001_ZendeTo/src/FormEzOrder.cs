/*
 * Runs a license helper window. On load it puts the machine's CPU ID into labelKey; if the key
 * file under the user's application-data folder is missing, it downloads one on a
 * BackgroundWorker, otherwise it parses the existing file at once. Parsing decrypts the file,
 * checks that its CPU ID field matches labelKey, and fills the shared fields _LicenseType,
 * _ReminDays, _LicenseExpiredDate, _ForceUpdate and _UpdatePackageJson, which vDisplayMessage and
 * the auto update button read. So bCheckLicenseKey has to run before vDisplayMessage. Other
 * buttons fetch a purchased key, apply an update package listed in a JSON file, or post a question
 * or issue through the key service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EzOrder;

namespace ZendeTo
{
    public partial class FormEzOrder : Form
    {
        public int _LicenseType = 0;     //-1 no key, 0 expired, 1 mdp with exp date,2 general, 3 force upgrade
        /// <summary>
        /// Days left on a type 1 key. iCheckLicenseKeyType sets it only when 1 to 31 days remain;
        /// otherwise it keeps its earlier value, which is 0 on the first check.
        /// </summary>
        public int _ReminDays = 0;
        /// <summary>
        /// Filled from field 4 of the decrypted key record for types -1, 0 and 1.
        /// </summary>
        private string TodayURL = "";
        /// <summary>
        /// CPU ID read from field 2 of the decrypted key, compared with labelKey.Text.
        /// </summary>
        public string _keyCPUID = "";
        public string _LicenseExpiredDate = "";
 
      
        /// <summary>
        /// Full key file path, set in FormEzOrder_Load and read by bCheckLicenseKey.
        /// </summary>
        private String  _keyFile = "";
        private String _keyFileEzOrder = "";
        private String _EzOrderKeyPath="/Key.txt";
        /// <summary>
        /// Shared service that downloads key files, supplies the CPU ID and posts reports to the
        /// server.
        /// </summary>
        private LicenseKeyServicec _keySvc = new LicenseKeyServicec();
      
        private string _ProdVersion = "";
        /// <summary>
        /// Used only when no key file exists at load, so the first download runs off the UI thread.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();
        private string _DownloadKeyMessage = "";
        //for auto update check
        private string _ForceUpdate = "";
        /// <summary>
        /// Location of the JSON update manifest, from field 7 of a type 1 key;
        /// buttonAutoUpdate_Click downloads it.
        /// </summary>
        private string _UpdatePackageJson = "";
     

        public FormEzOrder()
        {
            InitializeComponent();
        }

        private void FormEzOrder_Load(object sender, EventArgs e)
        {
            GetDefaultGateway();
     
            _ProdVersion = GetLocalExeVersionInfo("EzOrder.exe");
            // Must be filled before any key check, because iCheckLicenseKeyType accepts a key only
            // when its CPU ID equals this label's text.
            labelKey.Text = _keySvc.getCPUID().ToString();
            _keyFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/" + _EzOrderKeyPath;
            //autodownload 
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/");
            }

            // No key file yet: download one in the background and block the email box and demo
            // button until WorkerCompleted re-enables the box and re-runs the check.
            if (!File.Exists(_keyFile))
            {
                // The service is given the path so the download writes to the same file that
                // bCheckLicenseKey later reads.
                _keySvc.vSetKeyFilePath(_keyFile);
                //key file does not exist, download it
                worker.DoWork += DoWork;
                worker.WorkerReportsProgress = false;
                worker.WorkerSupportsCancellation = true;
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.WorkerCompleted);
                // RunWorkerAsync throws if the worker is already running, so the start is guarded.
                if (!worker.IsBusy)
                {
                    labelMessage.Text = "Downloading License Key, please wait...";
                    worker.RunWorkerAsync(); //DoWork
                }

                textBoxRegisteredEmail.Enabled = false;
                buttonEzOrderDemoKey.Enabled = false;
            }
            else
            {
                textBoxRegisteredEmail.Enabled = true;
                bCheckLicenseKey();
                vDisplayMessage();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it only stores a message string and touches no controls;
        /// the downloaded key is picked up by WorkerCompleted.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            if (!_keySvc.bDownloadEzOrderDemoKey(_keySvc.getCPUID(),  _ProdVersion, "",GetDefaultGateway()))
            {
                _DownloadKeyMessage = "Not able to download demo key.";
                return;
            }
            else
            {
                _DownloadKeyMessage = "License Key Is Active, Close this screen to continue.";
            }
        }

        /// <summary>
        /// Maps the fields set by iCheckLicenseKeyType to the status text. Example: a type 1 key
        /// with 20 days left shows the active message, while 3 days left shows the expire-soon text
        /// and the expiry date.
        /// </summary>
        private void vDisplayMessage()
        {
           
            if (_LicenseType == -1)
            {
                labelMessage.Text = "License Key Disabled.";
                buttonEzOrderDemoKey.Enabled = false;
            }
            else if (_LicenseType == 0)
            {
                labelMessage.Text = "License Key Expired.";
                buttonEzOrderDemoKey.Enabled = true;
            }
            else if (_LicenseType >= 1)
            {

                if (_ReminDays >= 5)
                {
                    labelMessage.Text = "License Key Is Active, Close this screen to continue.";
                }
                else
                {
                    labelMessage.Text = "License Key Expire Soon, Try Download Again.";
                    labelExpireDate.Text = _LicenseExpiredDate;
                }
                buttonEzOrderDemoKey.Enabled = true;
            }

        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// controls can be updated and the new key file parsed directly.
        /// </summary>
        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            textBoxRegisteredEmail.Enabled = true;
            bCheckLicenseKey();
            vDisplayMessage();
        }
        /// <summary>
        /// Reads and parses the key file when it exists; the result is the fields set by
        /// iCheckLicenseKeyType, and the returned flag is true in every path shown.
        /// </summary>
        public bool bCheckLicenseKey()
        {
            bool bRet = true;


            if (File.Exists(_keyFile))
            {
                string readText = File.ReadAllText(_keyFile);
                iCheckLicenseKeyType(readText);

                if (_ForceUpdate.ToLower() == "true")
                {
                    buttonAutoUpdate.Enabled = true;
                }
            }
            return bRet;
        }

        //return
        //-1 disabled or key of another machine,
        //0 expired,
        //1 mdp exp date,
        //2 general,
        //3 force update
        public int iCheckLicenseKeyType(string encryStr)
        {
            // Also the value returned when the key cannot be parsed, so a broken file reads as
            // expired.
            int iRet = 0;

            try
            {
                // Transforms encryStr in place with RC4 and a fixed key; the result is expected to
                // be a pipe-separated record: type, expiry date, CPU ID, and later the URL, force
                // update flag and manifest location in fields 4, 6 and 7.
                RC4.RC4Coding(ref encryStr, "RC4_KEY_PLACEHOLDER", false);
                string[] records = encryStr.Split('|');
                _keyCPUID = records[2];
                //check cpuid
                if (_keyCPUID == labelKey.Text)
                {
                    if (records.Length > 0)
                    {
                        // Sets _LicenseType from field 0 before the branches; the branches below
                        // may then overwrite it, and a non-numeric field leaves it 0.
                        int.TryParse(records[0], out _LicenseType);
                        if (records[0].ToString() == "-1")  //disable
                        {
                            iRet = -1;
                            if (records.Length >= 5)
                            {
                                TodayURL = records[4];
                            }
                            _LicenseType = -1;


                        }
                        else if (records[0].ToString() == "0") //expired
                        {
                            iRet = 0;
                            if (records.Length >= 5)
                            {
                                TodayURL = records[4];
                            }
                            _LicenseType = 0;
                        }

                        else if (records[0].ToString() == "1")  //mdp exp
                        {
                            //set _ReminDays
                            DateTime dt = DateTime.Parse(records[1]);
                            DateTime dtToday = System.DateTime.Now;
                            TimeSpan ts = dt.Subtract(dtToday);
                            // The cast truncates toward zero. Example: an expiry 20.6 days ahead
                            // gives 20, which is kept as _ReminDays; 0.4 days ahead gives 0 and is
                            // treated as expired; 40 days ahead hits neither branch, so iRet stays
                            // 0 while _LicenseType stays 1.
                            int iTotalDays = (int)ts.TotalDays;
                            _LicenseExpiredDate = dt.ToString("MM/dd/yyyy");
                            if (iTotalDays >= 1 && iTotalDays <= 31)
                            {

                                _ReminDays =iTotalDays;
                                iRet = 1;
                            }
                            else if (iTotalDays <= 0)
                            {
                                iRet = 0;
                                _LicenseType = 0;
                            }
                            // The update fields are read only when all eight fields are present,
                            // so shorter type 1 records leave _ForceUpdate and _UpdatePackageJson
                            // unchanged.
                            if (records.Length >= 8)
                            {
                                TodayURL = records[4];
                                _ForceUpdate = records[6];
                                _UpdatePackageJson = records[7];

                            }
                            


                        }
                        else if (records[0].ToString() == "3")   //force upgrade
                        {
                            iRet = 3;
                        }
                        else
                        {
                            iRet = 2; //general
                        }
                    }


                }
                else
                {
                    // A key made for another CPU ID is handled like a disabled key and blocks
                    // requesting a new free key.
                    _LicenseType = -1;
                    iRet = -1;
                    buttonEzOrderDemoKey.Enabled = false;

                }




            }
            catch (Exception eu)
            {
                // Any parse failure, such as fewer than three fields or an unreadable date,
                // disables the demo button and returns 0, keeping whatever fields were set before
                // the failure.
                buttonEzOrderDemoKey.Enabled = false;
            }

            return iRet;
        }

        /// <summary>
        /// Queries WMI for Win32_BaseBoard and collects each board's SerialNumber as a string, one
        /// entry per board found.
        /// </summary>
        private List<string> GetBoardSerialNumbers()
        {
            List<String> lsBoardSerialNumber = new List<string>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            var enumerator = searcher.Get().GetEnumerator();

            while (enumerator.MoveNext())
            {
                var queryObj = enumerator.Current;
                lsBoardSerialNumber.Add(queryObj.GetPropertyValue("SerialNumber").ToString());
            }
            return lsBoardSerialNumber;
        }

        private void buttonEzOrderDemoKey_Click(object sender, EventArgs e)
        {
            // The email entered here is sent with the free key request, so an empty box stops
            // before any download.
            if (string.IsNullOrEmpty(textBoxRegisteredEmail.Text))
            {
                MessageBox.Show("Please enter your email address.");
                return;
            }

            _keyFileEzOrder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/" + _EzOrderKeyPath;

            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/");
            }
            _keySvc.vSetKeyFilePath(_keyFileEzOrder);

            // Runs on the UI thread, so the window is unresponsive until the download returns.
            if (!_keySvc.bDownloadEzOrderDemoKey(_keySvc.getCPUID(),  _ProdVersion, textBoxRegisteredEmail.Text, GetDefaultGateway()))
            {
                labelMessage.Text = "Not able to download EzOrder demo key.";
               
                return;
            }
            else
            {
                labelMessage.Text = "Downloading EzOrder Key Done.";

                // Waits one second, then re-reads the key file and refreshes the status text.
                System.Threading.Thread.Sleep(1000);
                bCheckLicenseKey();
                vDisplayMessage();
            }

        }




        /// <summary>
        /// Joins the gateway address of every active network interface, each followed by a
        /// semicolon; two gateways give "first;second;". Any exception returns whatever was
        /// collected so far, and no active gateway gives an empty string.
        /// </summary>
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

            catch (Exception ex)
            {
            }
            return gateway;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            labelMessage.Text = "Downloading...";
            System.Net.WebClient webClient = new System.Net.WebClient();
            string strPath = Assembly.GetExecutingAssembly().Location;
            int i = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            // The file is saved as Key.dat next to the running assembly, not in the
            // application-data folder used by the free key.
            string ConfigFilePath = strPath.Substring(0, i) + "/Key.dat";
            // The remote file name is the phone box text plus ".dat", so the phone number selects
            // which purchased key is downloaded.
            string iniFile = textBoxPhone.Text + ".dat";
            string sDownloadURl = "http://www.licensehost.example/Download/LicenseKey/EzOrder/" + iniFile;
            try
            {
                webClient.DownloadFile(sDownloadURl, ConfigFilePath);
                if (File.Exists(ConfigFilePath))
                {
                    labelMessage.Text = "Download Done. Please restart application.";
                }
            }
            catch (Exception ex)
            {
                labelMessage.Text = "Failed to download.";
            }
        }
        /// <summary>
        /// Takes an assembly's full name, such as "Name, Version=..., Culture=...", and cuts the
        /// text between "ersion=" (7 characters, hence the +7) and the first ", c" in lowercase.
        /// The result is the version, a dash and the assembly path; on any failure the version part
        /// is empty.
        /// </summary>
        private string GetLocalExeVersionInfo(String localExeName)
        {
            String ProdVersion = "";
            string s = "";
            string strPath = "";

            try
            {
                // With no name given, the running assembly is read; otherwise the named file in
                // the same folder is loaded.
                if (String.IsNullOrEmpty(localExeName))
                {
                    s = Assembly.GetExecutingAssembly().ToString();
                    strPath = Assembly.GetExecutingAssembly().Location;
                }
                else
                {
                    strPath = Assembly.GetExecutingAssembly().Location;
                    int i = strPath.LastIndexOf(Path.DirectorySeparatorChar);
                    strPath = strPath.Substring(0, i) + "/" + localExeName;
                    s = Assembly.LoadFile(strPath).ToString();
                }

                int iVesionStart = s.IndexOf("ersion=");
                int iVesionEnd = s.ToLower().IndexOf(", c");
                ProdVersion = s.Substring(iVesionStart + 7, iVesionEnd - iVesionStart - 7);
            }
            catch (Exception ee)
            { }
            return ProdVersion + "-" + strPath;
        }

        private void buttonAutoUpdate_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("EzOrder app will be closed now.", "Auto Update",
                                   MessageBoxButtons.OKCancel);
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            // Kills at most one process whose name contains "ezorder" in any letter case, then
            // waits one second before files are replaced.
            bIsEzOrderRunning(true);
            this.Cursor = Cursors.WaitCursor;
            labelMessage.Text = "Please wait...";
            // Update forces the label to repaint now, because the downloads below block the UI
            // thread.
            labelMessage.Update();
            StringBuilder sb = new StringBuilder();
            String Msg = "";
            bool bError = false;

            if (!string.IsNullOrEmpty(_UpdatePackageJson))
            {
                try
                {
                    WebClient client = new WebClient();
  
                    string updatejson = client.DownloadString(_UpdatePackageJson);
                    UpdatePackageResult updateResult = Newtonsoft.Json.JsonConvert.DeserializeObject<UpdatePackageResult>(updatejson);

                    foreach (UpdateFile u in updateResult.ProgramFiles)
                    {
                        try
                        {
                            // The parent folder is taken up to the last backslash of the
                            // destination path and created if missing.
                            int i = u.DestinationPath.LastIndexOf("\\");
                            string SubDir = u.DestinationPath.Substring(0, i);
                            if (!Directory.Exists(SubDir))
                            {
                                Directory.CreateDirectory(SubDir);
                                sb.AppendLine("Creaete subDir=" + SubDir);
                            }

                            // A failed file is recorded and the loop goes on, so one bad entry
                            // does not stop the rest of the package.
                            client.DownloadFile(u.SoruceFile, u.DestinationPath);
                            System.Threading.Thread.Sleep(50);
                        }
                        catch (Exception updateEx)
                        {
                            labelMessage.Text = "Failed to copy" + u.DestinationPath;
                            sb.AppendLine("Failed to copy:" + u.DestinationPath);
                            bError = true;
                        }

                    }
                }

                catch (Exception dowEx)
                {
                    bError = true;
                    sb.AppendLine("Autoupload Error:" + dowEx.ToString());
                }

            }

            if (bError)
            {
                Msg = sb.ToString();
                // Long error text would not fit next to the other groups, so the first two groups
                // are hidden to give the label room.
                if (Msg.Length > 300)
                {
                    groupBox1.Visible = false;
                    groupBox2.Visible = false;
                }
                labelMessage.Text = Msg;
                // Quote characters are removed before posting, as in buttonSubmit_Click.
                Msg = Msg.Replace("'", "");
                Msg = Msg.Replace("\"", "");
                _keySvc.ReportErrorToServerByPost(Msg,"", "issue");
            }
            else
            {
                labelMessage.Text = "Done.";
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Returns true after finding the first matching process, waiting one second whether or not
        /// it was killed; only that first match is ever killed.
        /// </summary>
        public static bool bIsEzOrderRunning(bool bKillIt)
        {
            Process[] pname = Process.GetProcesses();
            foreach (Process pn in pname)
            {
                if (pn.ProcessName.ToLower().Contains("ezorder"))
                {
                    if (bKillIt)
                    {
                        pn.Kill();
                    }
                    System.Threading.Thread.Sleep(1000);
                    return (true);
                }
            }
            return false;

        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            string Msg = textBoxMsg.Text;
            // Messages are cut to 10000 characters before quotes are removed and the text is
            // posted.
            if(Msg.Length>10000)
            {
                Msg = Msg.Substring(0, 10000);
            }
            string Email = textBoxEmail.Text;
            // "none" is sent when neither radio button is checked.
            string MsgType = "none";
            if (radioButton1.Checked)
            {
                MsgType = "question";
            }
            else if(radioButton2.Checked)
            {
                MsgType = "issue";
            }
            Msg = Msg.Replace("'", "");
            Msg = Msg.Replace("\"", "");
            // Success is judged by the server reply containing "Succeed"; any other reply leaves
            // the label unchanged.
            if (_keySvc.ReportErrorToServerByPost(Msg, Email, MsgType).Contains("Succeed"))
            {
                labelMessage.Text = "Message posted, thanks.";
            }

        }
    }
}
