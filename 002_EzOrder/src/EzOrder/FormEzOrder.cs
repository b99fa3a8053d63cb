/*
 * Shows a license-key dialog that reads a key file from the user's roaming application-data
 * folder, decrypts and parses it, and reports the license state. On load, a missing key file
 * starts a demo-key download on a BackgroundWorker; when that finishes, the form parses the new
 * file and closes itself if the license is active. An existing file is parsed at once instead.
 * iCheckLicenseKeyType fills the shared fields _LicenseType, _ReminDays, _LicenseExpiredDate and
 * the URL fields, and vDisplayMessage only reads them, so parsing must always run before display.
 * Two buttons let the user request a demo key by email or fetch a purchased key file named after a
 * phone number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Threading;
using System.Management;

namespace EzOrder
{
    public class FormEzOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Machine identifier read from the third pipe-separated field of the decrypted key; it is
        /// compared with labelKey.Text to decide whether the key belongs to this machine.
        /// </summary>
        public string _keyCPUID = "";
        /// <summary>
        /// Status code read by vDisplayMessage: -1 disabled, 0 expired, 1 or higher active. It is
        /// first set from the key's first field, then overridden by the branches in
        /// iCheckLicenseKeyType.
        /// </summary>
        public int _LicenseType = 0;
        public string _LicenseExpiredDate = "";
        /// <summary>
        /// Days left before expiry, set only when a type-1 key has between 1 and 31 days remaining;
        /// a value below 5 makes the dialog show the expire-soon warning.
        /// </summary>
        public int _ReminDays = 0;
        private string _keyFile = "";
        private string _keyFileEzOrder = "";
        private string _EzOrderKeyPath = "\\Key.txt";
        /// <summary>
        /// Reports the CPU ID, downloads demo keys, and must be given the key-file path before any
        /// download.
        /// </summary>
        private LicenseKeyServicec _keySvc = new LicenseKeyServicec();

        /// <summary>
        /// Taken from field index 4 of the key when it has at least five fields.
        /// </summary>
        public string _TodayURL = "";
        /// <summary>
        /// Taken from field index 9 of the key only when it has more than nine fields.
        /// </summary>
        public string _ErrorMsgURL = "";

        private BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Written by DoWork on the worker thread and read later by vDisplayMessage; the "not able
        /// to download" phrase selects the failure text for an expired or missing license.
        /// </summary>
        private string _DownloadKeyMessage = "";
        /// <summary>
        /// Holds "version-path" from GetLocalExeVersionInfo and is sent with every demo-key
        /// request.
        /// </summary>
        private string _ProdVersion = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonEzOrderDemoKey;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelExpireDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxEmail;

        public FormEzOrder()
        {
            InitializeComponent();
        }

        private void FormEzOrder_Load(object sender, EventArgs e)
        {
            _ProdVersion = GetLocalExeVersionInfo("");

            string gateWay = Form1.GetDefaultGateway();

            // iCheckLicenseKeyType compares the key's embedded ID against this label's text, so
            // the label must be filled before any parsing.
            labelKey.Text = _keySvc.getCPUID().ToString();

            _keyFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\" + _EzOrderKeyPath;
            _keyFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\" + _EzOrderKeyPath;

            // The folder must exist before the download writes the key file into it.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\");
            }

            string s = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\";
            Form1.vAddLogRecord("Key in dir: " + s);

            // With no key file, a demo key is requested automatically with an empty email. The
            // demo button stays disabled until vDisplayMessage re-enables it after the worker
            // finishes.
            if (!File.Exists(_keyFile))
            {
                // DoWork calls the download without a path, so the service needs the target path
                // here first.
                _keySvc.vSetKeyFilePath(_keyFile);

                worker.DoWork += new DoWorkEventHandler(DoWork);
                worker.WorkerReportsProgress = false;
                worker.WorkerSupportsCancellation = true;
                // The worker is started from the UI thread, so this completion handler runs back
                // on that thread and may update controls.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);

                // Determine whether the background operation is running.  
                if (!worker.IsBusy)
                {
                    // Start the background operation.  
                    labelMessage.Text = "Downloading License Key, please wait...";
                    worker.RunWorkerAsync();
                }

                buttonEzOrderDemoKey.Enabled = false;
                textBoxEmail.Enabled = false;
            }
            else
            {
                // With a key file already present, it is parsed synchronously and no network call
                // is made.
                textBoxEmail.Enabled = true;
                bCheckLicenseKey();
                vDisplayMessage();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and only records its outcome in
        /// _DownloadKeyMessage for WorkerCompleted to act on.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            if (!_keySvc.bDownloadEzOrderDemoKey(_keySvc.getCPUID(), _ProdVersion, "", Form1.GetDefaultGateway()))
            {
                _DownloadKeyMessage = "Not able to download demo key.";
                return;
            }

            _DownloadKeyMessage = "License Key Is Active, Close this screen to continue.";
        }

        /// <summary>
        /// Maps the parsed fields to the status label and button state. For example, type 1 with
        /// _ReminDays 3 shows the expire-soon text and the expiry date, while _ReminDays 20 shows
        /// the active message.
        /// </summary>
        private void vDisplayMessage()
        {
            if (_LicenseType == -1)
            {
                labelMessage.Text = "License Key Disabled.";
                buttonEzOrderDemoKey.Enabled = false;
                return;
            }

            if (_LicenseType == 0)
            {
                // Only a failed download in DoWork produces this text; otherwise type 0 is
                // reported as expired.
                if (!String.IsNullOrEmpty(_DownloadKeyMessage) && _DownloadKeyMessage.ToLower().Contains("not able to download"))
                {
                    labelMessage.Text = _DownloadKeyMessage;
                }
                else
                {
                    labelMessage.Text = "License Key Expired.";
                }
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

        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The file written by DoWork is parsed here, after the worker has finished, so the
            // fields reflect the new key.
            bCheckLicenseKey();
            vDisplayMessage();

            if (_LicenseType >= 1)
            {
                // The two-second pause keeps the success message visible before the form is
                // disposed.
                Thread.Sleep(2000);
                this.Dispose();
            }
        }
        //--------------------------------------------------------------------------------------------------------
        public bool bCheckLicenseKey()
        {
            // Callers use the fields filled by iCheckLicenseKeyType, not this return value, which
            // stays true; the parsed type returned by the call is discarded.
            bool bRetVal = true;
            if (File.Exists(_keyFile))
            {
                string readText = File.ReadAllText(_keyFile);
                int iType = iCheckLicenseKeyType(readText);
            }
            return (bRetVal);
        }
        //--------------------------------------------------------------------------------------------------------
        public int iCheckLicenseKeyType(string encryStr)
        {
            int licenseType = 0;   // 0 expired,-1 disabled, 1 paid use, 2 demo
            try
            {
                // Decrypts the text in place and then splits it on '|'. Field 0 holds the type, 1
                // the expiry date, 2 the CPU ID, and 4 and 9 the URLs.
                RC4.RC4Coding(ref encryStr, "REDROZE", false);

                string[] keyStr = encryStr.Split('|');
                _keyCPUID = keyStr[2];
                // A key carrying another machine's ID is handled as disabled.
                if (_keyCPUID == labelKey.Text)
                {
                    if (keyStr.Length > 0)
                    {
                        // For a first field of "3" or "2", TryParse leaves _LicenseType at 3 or 2,
                        // which vDisplayMessage treats as active. The -1, 0 and 1 branches below
                        // override it.
                        int.TryParse(keyStr[0], out _LicenseType);
                        if (keyStr[0].ToString() == "-1")
                        {
                            licenseType = -1;
                            if (keyStr.Length >= 5)
                            {
                                _TodayURL = keyStr[4];
                            }
                            if (keyStr.Length > 9)
                            {
                                _TodayURL = keyStr[4];
                                _ErrorMsgURL = keyStr[9];
                            }
                            _LicenseType = -1;
                        }
                        else if (keyStr[0].ToString() == "0")
                        {
                            licenseType = 0;
                            if (keyStr.Length >= 5)
                            {
                                _TodayURL = keyStr[4];
                            }
                            if (keyStr.Length > 9)
                            {
                                _TodayURL = keyStr[4];
                                _ErrorMsgURL = keyStr[9];
                            }
                            _LicenseType = 0;
                        }
                        else if (keyStr[0].ToString() == "1")
                        {
                            // Example: an expiry 9.6 days ahead gives TotalDays 9.6, which the int
                            // cast truncates to 9, so _ReminDays becomes 9 and the type is 1. An
                            // expiry less than a day ahead truncates to 0 and counts as expired.
                            DateTime date1 = Convert.ToDateTime(keyStr[1]);
                            DateTime date2 = DateTime.Now;
                            TimeSpan ts = date1.Subtract(date2);

                            int iDiffDays = (int)ts.TotalDays;
                            _LicenseExpiredDate = date1.ToString("MM/dd/yyyy");
                            // When more than 31 days remain, the returned value stays 0 while
                            // _LicenseType keeps the 1 parsed from field 0.
                            if (iDiffDays >= 1 && iDiffDays <= 31)
                            {
                                _ReminDays = iDiffDays;
                                licenseType = 1;
                            }
                            else if (iDiffDays <= 0)
                            {
                                licenseType = 0;
                                _LicenseType = 0;
                            }

                            if (keyStr.Length >= 5)
                            {
                                _TodayURL = keyStr[4];
                            }
                            if (keyStr.Length > 9)
                            {
                                _TodayURL = keyStr[4];
                                _ErrorMsgURL = keyStr[9];
                            }
                        }
                        else if (keyStr[0].ToString() == "3")
                        {
                            licenseType = 3;
                        }
                        else
                        {
                            licenseType = 2;
                        }
                    }
                }
                else
                {
                    _LicenseType = -1;
                    licenseType = -1;
                    buttonEzOrderDemoKey.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception here marks the license disabled, for example fewer than three
                // fields or a date Convert cannot parse. The returned value keeps whatever was set
                // before the failure.
                _LicenseType = -1;
                buttonEzOrderDemoKey.Enabled = false;
            }
            return licenseType;
        }

        //---------------------------------------------------------------------------------------------------------
        private List<string> GetBoardSerialNumbers()
        {
            // Queries WMI Win32_BaseBoard and collects every board's SerialNumber; a null property
            // value would throw in ToString.
            List<string> serialNumbers = new List<string>();
            string query = "SELECT * FROM Win32_BaseBoard";
            ManagementObjectSearcher myWMISearcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject header in myWMISearcher.Get())
            {
                serialNumbers.Add(header.GetPropertyValue("SerialNumber").ToString());
            }
            return serialNumbers;
        }

        /// <summary>
        /// Requests a demo key tied to the typed email. The download runs synchronously on the UI
        /// thread, so a wait cursor is shown and reset on every exit path.
        /// </summary>
        private void buttonEzOrderDemoKey_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (String.IsNullOrEmpty(textBoxEmail.Text))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Please enter your email address.");
                return;
            }

            // Rebuilds the same key-file path used by the load handler, so a successful download
            // replaces the file that bCheckLicenseKey reads.
            _keyFileEzOrder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\" + _EzOrderKeyPath;
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EzOrder\\");
            }

            _keySvc.vSetKeyFilePath(_keyFileEzOrder);

            labelMessage.Text = "Downloading License Key, please wait...";
            // Update repaints the label immediately, because the blocking download below keeps the
            // message loop from painting it.
            labelMessage.Update();
            Thread.Sleep(100);
            if (!_keySvc.bDownloadEzOrderDemoKey(_keySvc.getCPUID(), _ProdVersion, textBoxEmail.Text, Form1.GetDefaultGateway()))
            {
                labelMessage.Text = "Not able to download EzOrder demo key.";
            }
            else
            {
                labelMessage.Text = "Downloading EzOrder Key Done.";
                Thread.Sleep(1000);
                // The new file is parsed again so the label and button reflect the downloaded key.
                bCheckLicenseKey();
                vDisplayMessage();
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Downloads a purchased key file named after the phone text plus ".dat" and saves it as
        /// Key.dat beside the executable. The file is not parsed here, so the user is asked to
        /// restart.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            labelMessage.Text = "Downloading...";

            WebClient webClient = new WebClient();

            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // Cuts the file name from the assembly path; for example C:\App\run.exe becomes
            // C:\App/Key.dat.
            int iPos = strLocation.LastIndexOf(Path.DirectorySeparatorChar);
            string fileName = strLocation.Substring(0, iPos) + "/Key.dat";

            string phoneNo = textBoxPhone.Text + ".dat";
            string strSupportURL = "http://www.licensekeys.example/Download/LicenseKey/EzOrder/" + phoneNo;
            try
            {
                webClient.DownloadFile(strSupportURL, fileName);

                if (File.Exists(fileName))
                {
                    labelMessage.Text = "Download Done. Please restart application.";
                }
            }
            catch (Exception ex)
            {
                // Any download error, such as a network failure or an unknown phone number, shows
                // one generic failure message.
                labelMessage.Text = "Failed to download.";
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void FormEzOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The dialog always reports OK to its caller, whatever the license state.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private string GetLocalExeVersionInfo(string localExeName)
        {
            string versionStr = "";
            string s = "";
            string FilePath = "";
            try
            {
                if (String.IsNullOrEmpty(localExeName))
                {
                    s = System.Reflection.Assembly.GetExecutingAssembly().ToString();
                    FilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

                }
                else
                {
                    FilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    int iPos = FilePath.LastIndexOf("\\");
                    FilePath = FilePath.Substring(0, iPos) + "\\" + localExeName;
                    s = System.Reflection.Assembly.LoadFile(FilePath).ToString();
                }

                int iVersionStart = s.IndexOf("ersion=");
                int iVersionFnd = s.ToLower().IndexOf(", c");

                // The offset 7 skips the length of "ersion=" so the version starts right after the
                // equals sign.
                string versionDate = s.Substring(iVersionStart + 7, iVersionFnd - iVersionStart - 7);
                versionStr = versionDate;
            }
            catch (Exception ex)
            {
            }
            // On failure the version stays empty, so the result is "-" followed by whatever path
            // was set.
            return versionStr + "-" + FilePath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the controls the form owns; components is only non-null when
            // designer components were added.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes, free key with email and purchased key with phone; the form
        /// is TopMost, centered, fixed-size and wired to the Load and FormClosed handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEzOrder));
            this.buttonEzOrderDemoKey = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelKey = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelExpireDate = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEzOrderDemoKey
            // 
            this.buttonEzOrderDemoKey.Location = new System.Drawing.Point(17, 39);
            this.buttonEzOrderDemoKey.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonEzOrderDemoKey.Name = "buttonEzOrderDemoKey";
            this.buttonEzOrderDemoKey.Size = new System.Drawing.Size(322, 35);
            this.buttonEzOrderDemoKey.TabIndex = 7;
            this.buttonEzOrderDemoKey.Text = "Download Free License Key";
            this.buttonEzOrderDemoKey.UseVisualStyleBackColor = true;
            this.buttonEzOrderDemoKey.Click += new System.EventHandler(this.buttonEzOrderDemoKey_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(40, 106);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(10, 13);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.Text = ".";
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.ForeColor = System.Drawing.Color.Green;
            this.labelKey.Location = new System.Drawing.Point(47, 79);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(10, 13);
            this.labelKey.TabIndex = 9;
            this.labelKey.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(19, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Key:";
            // 
            // labelExpireDate
            // 
            this.labelExpireDate.AutoSize = true;
            this.labelExpireDate.ForeColor = System.Drawing.Color.Green;
            this.labelExpireDate.Location = new System.Drawing.Point(163, 79);
            this.labelExpireDate.Name = "labelExpireDate";
            this.labelExpireDate.Size = new System.Drawing.Size(10, 13);
            this.labelExpireDate.TabIndex = 11;
            this.labelExpireDate.Text = ".";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxEmail);
            this.groupBox1.Controls.Add(this.buttonEzOrderDemoKey);
            this.groupBox1.Controls.Add(this.labelExpireDate);
            this.groupBox1.Controls.Add(this.labelKey);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(17, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 101);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Free License Key";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.textBoxPhone);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.ForeColor = System.Drawing.Color.Green;
            this.groupBox2.Location = new System.Drawing.Point(17, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(362, 105);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Purchased License Key";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(22, 57);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(322, 35);
            this.button1.TabIndex = 8;
            this.button1.Text = "Download Purchased License Key";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(204, 29);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(137, 20);
            this.textBoxPhone.TabIndex = 1;
            this.textBoxPhone.Text = "7778889999";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Phone Number(Enter Number Only):";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(70, 15);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(267, 20);
            this.textBoxEmail.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Email";
            // 
            // FormEzOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 238);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormEzOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product License Key";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEzOrder_FormClosed);
            this.Load += new System.EventHandler(this.FormEzOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
