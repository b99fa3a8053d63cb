/*
 * Shows a help and licensing window that checks for a local license key file and reports its
 * state, and lets the user download, release or request keys through a license key service. On
 * load it works out the key file path, hands it to the shared `_keySvc`, and calls
 * `bCheckLicenseKey`. If no key file exists, that call starts a `BackgroundWorker` download whose
 * result message is passed back to the UI thread through `_DownloadKeyMessage`. The key type found
 * in the file decides whether the download controls stay enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;
using EzOrder;

namespace ZendeTo
{
    public class FormHelp : Form
    {
        public FormHelp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load builds the key file path under the roaming application-data folder and creates its
        /// parent folder first, so the key service has somewhere to write. Worker handlers must be
        /// attached before `bCheckLicenseKey` may start the worker. A license type of 2 or 3 ticks
        /// the downloaded box and disables the download button.
        /// </summary>
        private void FormHelp_Load(object sender, EventArgs e)
        {
            this._keyFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/DTRecorder" + this._KeyPath;
            if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/DTRecorder"))
            {
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/DTRecorder");
            }
            this._keySvc.vSetKeyFilePath(this._keyFile);
            // These handlers are attached here rather than in `InitializeComponent`, once per
            // `Load` of this form instance.
            this.worker.DoWork += this.DoWork;
            this.worker.WorkerReportsProgress = false;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.RunWorkerCompleted += this.WorkerCompleted;
            this.bCheckLicenseKey();
            if (this._LicenseType >= 2)
            {
                this.checkBoxHasLicenseKey.Checked = true;
                this.buttonDownloadKey.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls. It only stores a message,
        /// which `WorkerCompleted` shows later on the UI thread.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // `flag` is true when the demo-key download fails. The request is keyed by the CPU id
            // the key service reports.
            bool flag = !this._keySvc.bDownloadDemoKey(this._keySvc.getCPUID());
            if (!flag)
            {
                this._DownloadKeyMessage = "Downloading Done, Close this screen to continue.";
            }
            else
            {
                this._DownloadKeyMessage = "Not able to download demo key.";
            }
        }

        /// <summary>
        /// `RunWorkerCompleted` is raised on the thread that started the worker, which here is the
        /// UI thread, so setting the label is allowed.
        /// </summary>
        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.labelMessage.Text = this._DownloadKeyMessage;
        }

        /// <summary>
        /// Returns false only when a key file exists and decodes to type 0. A missing file
        /// (download just started) and types 1 to 3 all return true. Only types 2 and 3 are stored
        /// in `_LicenseType`; type 1 leaves it unchanged.
        /// </summary>
        public bool bCheckLicenseKey()
        {
            bool result = true;
            bool flag = !File.Exists(this._keyFile);
            if (flag)
            {
                this.labelMessage.Text = "Downloading License Key, please wait...";
                // `RunWorkerAsync` throws `InvalidOperationException` while the worker is busy, so
                // a second call is skipped instead.
                bool flag2 = !this.worker.IsBusy;
                if (flag2)
                {
                    this.worker.RunWorkerAsync();
                }
            }
            // This reads whatever is on disk at this moment. A download started above completes
            // later and is not waited for.
            bool flag3 = File.Exists(this._keyFile);
            if (flag3)
            {
                string encryStr = File.ReadAllText(this._keyFile);
                int num = this.iCheckLicenseKeyType(encryStr);
                bool flag4 = num == 0;
                if (flag4)
                {
                    result = false;
                }
                else
                {
                    bool flag5 = num == 1 || num == 2;
                    if (flag5)
                    {
                        bool flag6 = num == 2;
                        if (flag6)
                        {
                            this._LicenseType = 2;
                        }
                    }
                    else
                    {
                        bool flag7 = num == 3;
                        if (flag7)
                        {
                            this._LicenseType = 3;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Decodes the key text with RC4 using a fixed key, then splits it on '|'. Field 0 is a
        /// status code, field 1 a date, and field 4 a fee text shown in `labelFee`. Code "0" gives
        /// 0, "1" gives 1 or 0 depending on the date, "3" gives 3, and any other code gives 2.
        /// </summary>
        public int iCheckLicenseKeyType(string encryStr)
        {
            int result = 0;
            // `RC4Coding` rewrites `encryStr` through `ref`, so the split below works on the
            // decoded text, not the file contents.
            RC4.RC4Coding(ref encryStr, "REDROCERTD", false);
            string[] array = encryStr.Split(new char[]
            {
                '|'
            });
            bool flag = array.Length != 0;
            if (flag)
            {
                bool flag2 = array[0].ToString() == "0";
                if (flag2)
                {
                    result = 0;
                    this.labelMessage.Text = "License key Expired.";
                    bool flag3 = array.Length >= 5;
                    if (flag3)
                    {
                        this.labelFee.Text = array[4];
                    }
                }
                else
                {
                    bool flag4 = array[0].ToString() == "1";
                    if (flag4)
                    {
                        // The date is parsed with the current culture. 10.4 days ahead truncates
                        // to 10 > 1, giving 1. 1.9 days truncates to 1, which is not > 1, giving
                        // 0. A past date gives a negative value and also 0.
                        DateTime d = DateTime.Parse(array[1]);
                        DateTime now = DateTime.Now;
                        bool flag5 = (int)(d - now).TotalDays > 1;
                        if (flag5)
                        {
                            result = 1;
                        }
                        // This message is set for every code "1" key, including ones still in
                        // date.
                        this.labelMessage.Text = "License Expired on " + array[1];
                        bool flag6 = array.Length >= 5;
                        if (flag6)
                        {
                            this.labelFee.Text = array[4];
                        }
                    }
                    else
                    {
                        bool flag7 = array[0].ToString() == "3";
                        if (flag7)
                        {
                            result = 3;
                        }
                        else
                        {
                            result = 2;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Queries WMI `Win32_BaseBoard` and returns one `SerialNumber` string per board object
        /// reported.
        /// </summary>
        private List<string> GetBoardSerialNumbers()
        {
            List<string> list = new List<string>();
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
            {
                list.Add(managementObject.GetPropertyValue("SerialNumber").ToString());
            }
            return list;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkLabel1.LinkVisited = true;
            // Hands the label text to `Process.Start`, which opens it through the shell's default
            // handler.
            Process.Start(this.linkLabel1.Text);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The address is accepted only if it is non-empty and contains '@'. Every outcome is
        /// written back into the same box, replacing the address, so a retry needs it typed again.
        /// </summary>
        private void buttonDownloadKey_Click(object sender, EventArgs e)
        {
            string text = this.textBoxEmail1.Text;
            bool flag = string.IsNullOrEmpty(text) || (!string.IsNullOrEmpty(text) && !text.Contains("@"));
            if (flag)
            {
                this.textBoxEmail1.Text = "Invalid email address.";
            }
            else
            {
                bool flag2 = this._keySvc.bDownloadLicenseKey(text);
                if (flag2)
                {
                    this.textBoxEmail1.Text = "Download Succeed.";
                }
                else
                {
                    this.textBoxEmail1.Text = "Invalid License.";
                }
            }
        }

        /// <summary>
        /// Same validation and write-back as the download button, but uses the second email box and
        /// asks the service to release the key.
        /// </summary>
        private void buttonReleaseKey_Click(object sender, EventArgs e)
        {
            string text = this.textBoxEmail2.Text;
            bool flag = string.IsNullOrEmpty(text) || (!string.IsNullOrEmpty(text) && !text.Contains("@"));
            if (flag)
            {
                this.textBoxEmail2.Text = "Invalid email address.";
            }
            else
            {
                bool flag2 = this._keySvc.bReleaseLicenseKey(text);
                if (flag2)
                {
                    this.textBoxEmail2.Text = "Release Succeed.";
                }
                else
                {
                    this.textBoxEmail2.Text = "Invalid License.";
                }
            }
        }

        /// <summary>
        /// Uses a separate key service instance with its own file path, so the path set on
        /// `_keySvc` is left alone. It sends the CPU id, the version of the assembly holding
        /// `LicenseKeyServicec`, the first email box text without validation, and the default
        /// gateway. The call is synchronous, so the form waits for it.
        /// </summary>
        private void buttonEzOrderDemoKey_Click(object sender, EventArgs e)
        {
            this._keyFileEzOrder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/EzOrder/Key.txt";
            // `CreateDirectory` does nothing if the folder already exists, so repeated clicks are
            // fine.
            Directory.CreateDirectory(Path.GetDirectoryName(this._keyFileEzOrder));
            LicenseKeyServicec keySvc = new LicenseKeyServicec();
            keySvc.vSetKeyFilePath(this._keyFileEzOrder);
            if (keySvc.bDownloadEzOrderDemoKey(keySvc.getCPUID(), typeof(LicenseKeyServicec).Assembly.GetName().Version.ToString(), this.textBoxEmail1.Text, FormEzOrder.GetDefaultGateway()))
            {
                this.labelMessage.Text = "Downloading EzOrder Key Done.";
            }
            else
            {
                this.labelMessage.Text = "Not able to download EzOrder demo key.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. `labelMessage` and `labelFee` start with "." until the key checks
        /// overwrite them, and the `Load` handler is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHelp));
            this.groupBox1 = new GroupBox();
            this.linkLabel1 = new LinkLabel();
            this.groupBox2 = new GroupBox();
            this.buttonEzOrderDemoKey = new Button();
            this.checkBoxHasLicenseKey = new CheckBox();
            this.linkLabel2 = new LinkLabel();
            this.label2 = new Label();
            this.buttonDownloadKey = new Button();
            this.label1 = new Label();
            this.textBoxEmail1 = new TextBox();
            this.OK = new Button();
            this.groupBox3 = new GroupBox();
            this.buttonReleaseKey = new Button();
            this.label3 = new Label();
            this.textBoxEmail2 = new TextBox();
            this.labelMessage = new Label();
            this.labelFee = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Location = new System.Drawing.Point(19, 281);
            this.groupBox1.Margin = new Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(701, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Manual";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(66, 33);
            this.linkLabel1.Margin = new Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(196, 20);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.productsite.example";
            this.linkLabel1.LinkClicked += this.linkLabel1_LinkClicked;
            this.groupBox2.Controls.Add(this.buttonEzOrderDemoKey);
            this.groupBox2.Controls.Add(this.checkBoxHasLicenseKey);
            this.groupBox2.Controls.Add(this.linkLabel2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonDownloadKey);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textBoxEmail1);
            this.groupBox2.Location = new System.Drawing.Point(19, 32);
            this.groupBox2.Margin = new Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(701, 138);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Download License Key";
            this.buttonEzOrderDemoKey.Location = new System.Drawing.Point(209, 17);
            this.buttonEzOrderDemoKey.Margin = new Padding(4, 5, 4, 5);
            this.buttonEzOrderDemoKey.Name = "buttonEzOrderDemoKey";
            this.buttonEzOrderDemoKey.Size = new System.Drawing.Size(196, 35);
            this.buttonEzOrderDemoKey.TabIndex = 6;
            this.buttonEzOrderDemoKey.Text = "Download EzOrder Key";
            this.buttonEzOrderDemoKey.UseVisualStyleBackColor = true;
            this.buttonEzOrderDemoKey.Click += this.buttonEzOrderDemoKey_Click;
            this.checkBoxHasLicenseKey.AutoSize = true;
            this.checkBoxHasLicenseKey.Location = new System.Drawing.Point(22, 28);
            this.checkBoxHasLicenseKey.Name = "checkBoxHasLicenseKey";
            this.checkBoxHasLicenseKey.Size = new System.Drawing.Size(147, 24);
            this.checkBoxHasLicenseKey.TabIndex = 5;
            this.checkBoxHasLicenseKey.Text = "Key Downloaded";
            this.checkBoxHasLicenseKey.UseVisualStyleBackColor = true;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(295, 64);
            this.linkLabel2.Margin = new Padding(4, 0, 4, 0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(351, 20);
            this.linkLabel2.TabIndex = 4;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "https://www.vendor.example/OnlinePayment";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "1. License only $ ";
            this.buttonDownloadKey.Location = new System.Drawing.Point(567, 102);
            this.buttonDownloadKey.Margin = new Padding(4, 5, 4, 5);
            this.buttonDownloadKey.Name = "buttonDownloadKey";
            this.buttonDownloadKey.Size = new System.Drawing.Size(112, 35);
            this.buttonDownloadKey.TabIndex = 2;
            this.buttonDownloadKey.Text = "Download";
            this.buttonDownloadKey.UseVisualStyleBackColor = true;
            this.buttonDownloadKey.Click += this.buttonDownloadKey_Click;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 110);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "2. Enter Email For Registration:";
            this.textBoxEmail1.Location = new System.Drawing.Point(254, 109);
            this.textBoxEmail1.Margin = new Padding(4, 5, 4, 5);
            this.textBoxEmail1.Name = "textBoxEmail1";
            this.textBoxEmail1.Size = new System.Drawing.Size(299, 26);
            this.textBoxEmail1.TabIndex = 0;
            this.OK.Location = new System.Drawing.Point(345, 360);
            this.OK.Margin = new Padding(4, 5, 4, 5);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(112, 35);
            this.OK.TabIndex = 6;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += this.OK_Click;
            this.groupBox3.Controls.Add(this.buttonReleaseKey);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBoxEmail2);
            this.groupBox3.Location = new System.Drawing.Point(19, 193);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(701, 67);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Release License Key";
            this.buttonReleaseKey.Location = new System.Drawing.Point(571, 23);
            this.buttonReleaseKey.Margin = new Padding(4, 5, 4, 5);
            this.buttonReleaseKey.Name = "buttonReleaseKey";
            this.buttonReleaseKey.Size = new System.Drawing.Size(112, 35);
            this.buttonReleaseKey.TabIndex = 5;
            this.buttonReleaseKey.Text = "Release";
            this.buttonReleaseKey.UseVisualStyleBackColor = true;
            this.buttonReleaseKey.Click += this.buttonReleaseKey_Click;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 31);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(177, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Enter Registered Email:";
            this.textBoxEmail2.Location = new System.Drawing.Point(258, 30);
            this.textBoxEmail2.Margin = new Padding(4, 5, 4, 5);
            this.textBoxEmail2.Name = "textBoxEmail2";
            this.textBoxEmail2.Size = new System.Drawing.Size(299, 26);
            this.textBoxEmail2.TabIndex = 3;
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(20, 7);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(13, 20);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.Text = ".";
            this.labelFee.AutoSize = true;
            this.labelFee.ForeColor = Color.Black;
            this.labelFee.Location = new System.Drawing.Point(160, 96);
            this.labelFee.Name = "labelFee";
            this.labelFee.Size = new System.Drawing.Size(13, 20);
            this.labelFee.TabIndex = 9;
            this.labelFee.Text = ".";
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new System.Drawing.Point(251, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 20);
            this.label4.TabIndex = 10;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new System.Drawing.Point(224, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "purchase @";
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new System.Drawing.Point(41, 315);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Web:";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(742, 399);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.labelFee);
            base.Controls.Add(this.labelMessage);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FormHelp";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Help";
            base.TopMost = true;
            base.Load += this.FormHelp_Load;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stays 0 unless `bCheckLicenseKey` finds a type 2 or 3 key; `Load` compares it against 2.
        /// </summary>
        public int _LicenseType;

        private IContainer components;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private Button buttonDownloadKey;

        private Label label1;

        private TextBox textBoxEmail1;

        private LinkLabel linkLabel1;

        private Button OK;

        private LinkLabel linkLabel2;

        private Label label2;

        /// <summary>
        /// Empty until `Load` builds it, so `bCheckLicenseKey` depends on `Load` having run first.
        /// </summary>
        private string _keyFile = "";

        private string _keyFileEzOrder = "";

        private string _KeyPath = "/Key.dat";

        /// <summary>
        /// A single instance serves the load check, the worker thread, and the download and release
        /// buttons.
        /// </summary>
        private LicenseKeyServicec _keySvc = new LicenseKeyServicec();

        private GroupBox groupBox3;

        private Button buttonReleaseKey;

        private Label label3;

        private TextBox textBoxEmail2;

        private CheckBox checkBoxHasLicenseKey;

        private Label labelMessage;

        /// <summary>
        /// Created with the form; its handlers are added in `Load`.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// Written on the worker thread in `DoWork` and read on the UI thread in `WorkerCompleted`.
        /// </summary>
        private string _DownloadKeyMessage = "";

        private Label labelFee;

        private Label label4;

        private Label label5;

        private Label label6;

        private Button buttonEzOrderDemoKey;
    }
}
