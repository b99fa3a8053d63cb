using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EzOrder
{
    partial class FormMainTab : IMessageFilter
    {
        // EzOrderTool as this window started it; under Mono its process carries the runtime's name.
        private Process m_procEzOrderTool;
        // Time of the last key or mouse input anywhere in the program, for the idle time.
        private DateTime m_dtLastInput = DateTime.Now;

        private void radioButtonLoginType1_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 0;
            vSetLoginRadioButtonBackColor(1);
        }

        private void radioButtonLoginType2_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 1;
            vSetLoginRadioButtonBackColor(2);
        }

        private void radioButtonLoginType3_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 2;
            vSetLoginRadioButtonBackColor(3);
        }

        private void radioButtonLoginType4_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 3;
            vSetLoginRadioButtonBackColor(4);
        }

        /// <summary>
        /// Highlights the order-type button iButton (1 to 4) of the login screen; 0 clears them.
        /// </summary>
        private void vSetLoginRadioButtonBackColor(int iButton)
        {
            RadioButton[] buttons = { radioButtonLoginType1, radioButtonLoginType2, radioButtonLoginType3, radioButtonLoginType4 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackColor = (i + 1 == iButton) ? Color.LightGreen : SystemColors.Control;
                if (iButton == 0)
                    buttons[i].Checked = false;
            }
        }

        /// <summary>
        /// Writes every setting the settings tab shows to EzOrderApp.ini, where the next start reads
        /// them (vDisplaySystemSetting shows them again); the company details only where the load
        /// took them from the file, not from the login info. The tax rate is shown in percent and
        /// stored as a fraction. Numbers the start converts must be numbers, else nothing is saved.
        /// </summary>
        private void vUpdateSystemSetting()
        {
            decimal dValue;
            int iPort;
            Control[] numbers = { textBoxTaxRate, textBoxPromptionAmt, comboBox2ndPrintFontSize, comboBoxReceiptPrintFontSize };
            foreach (Control ctl in numbers)
            {
                if (!decimal.TryParse(ctl.Text, out dValue))
                {
                    MessageBox.Show("Please enter a number: " + ctl.Text, "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (!int.TryParse(comboBoxPrintPort.Text, out iPort))
            {
                MessageBox.Show("Please enter a port number: " + comboBoxPrintPort.Text, "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strIni = m_AppPath + INI_FILE_NAME;
            if (Form1.m_clientLoginInfo.bHasValidLicense || Form1.m_bDemoHasTemplicence)
            {
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "CompanyName", textBoxCompanyName.Text);
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "Address", textBoxCompanyAddress.Text);
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "City", textBoxCompanyCity.Text);
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "State", textBoxCompanyState.Text);
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "ZipCode", textBoxCompanyZipcode.Text);
                WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "PhoneNumber", textBoxCompanyPhone.Text);
            }
            WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "web", textBoxCompanyWeb.Text);
            WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "PromptionOn", checkBoxPromptionOn.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "CompanyInfo", "PromptionAmount", textBoxPromptionAmt.Text);
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "TaxRate", (decimal.Parse(textBoxTaxRate.Text) / 100).ToString());

            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "PrinterType", radioButtonReceiptPrinterII.Checked ? "2" : radioButtonReceiptPrinter.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "PrinterName", strGetPrinterSetting(textBoxRegularReceiptPrinter));
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Receipt PrinterFontSize", comboBoxReceiptPrintFontSize.Text);
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "PrintPortInterface", radioButtonNetwork.Checked ? "4" : radioButtonWindowDriver.Checked ? "3" : radioButtonUSB.Checked ? "2" : radioButtonSerial.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "PrintPortNumber", iPort.ToString());
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Order Num On Receipt", checkBoxOrderNumOnReceipt.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "KetchenPrinterType", radioButtonKetchenPrinter1.Checked ? "0" : "1");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "BarcodePrinter", strGetPrinterSetting(textBoxBarcodePrinter));
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "PrinterFontSize", comboBox2ndPrintFontSize.Text);
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "KetchenOrderPrintOption", radioButtonPrintAsianAndShortName.Checked ? "2" : radioButtonPrintEnglish.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Color Print Option", checkBoxColorPrint.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Print Receipt And Send Order Together", checkBoxPrintReceiptSendOrderTogether.Checked ? "1" : "0");

            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "OrderForList", textBoxOrderFor.Text);
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Hide Dining Table By Default", checkBoxShowOrderForList.Checked ? "0" : "1");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Sort Item Option", radioButtonItemSortByName.Checked ? "0" : "1");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Use Marked Item Button", checkBoxItemMarkedButton.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "Application Full Screen", checkBoxAppFullScreen.Checked ? "1" : "0");
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "OrderDatabase", textBoxOrderDBpath.Text);
            WIN32Wrapper.WriteINIValue(strIni, "SystemSetting", "CustomerDatabase", textBoxCustomerDBpath.Text);

            MessageBox.Show("Setting updated, please restart application.", "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A printer name box's text; the hint vDisplaySystemSetting shows for no printer is "".
        /// </summary>
        private string strGetPrinterSetting(TextBox textBox)
        {
            return textBox.Text == "Printer Name from Control Panel" ? "" : textBox.Text;
        }

        /// <summary>
        /// "Menu Mode" makes the touch screen's item and "+" buttons edit the menu; the settings
        /// must enable it (Enable Menu Mode).
        /// </summary>
        private void comboBoxRunMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRunMode.SelectedIndex == 1 && !_iEnableMenuMode)
            {
                comboBoxRunMode.SelectedIndex = 0;
                MessageBox.Show("Menu mode is not enabled in the settings.", "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _bMenuMode = (comboBoxRunMode.SelectedIndex == 1);
        }

        private void checkBoxPromptionOn_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPromptionAmt.Enabled = checkBoxPromptionOn.Checked;
        }

        private void buttonMoreSetting_Click(object sender, EventArgs e)
        {
            CallEzOrderTool("");
        }

        private void buttonUploadForMobileService_Click(object sender, EventArgs e)
        {
            CallEzOrderTool("1");
        }

        private void buttonHelper_Click(object sender, EventArgs e)
        {
            procStartProgram(ClientConstants.EzOrderHelperProcName + ".exe", "");
        }

        /// <summary>
        /// Starts EzOrderTool from the program's folder: option "1" opens its mobile app data
        /// window, "" its settings. A running one is left as it is.
        /// </summary>
        private void CallEzOrderTool(string strOption)
        {
            if (bIsCalbeNixRunning(false))
            {
                MessageBox.Show("EzOrderTool is running already.", "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_procEzOrderTool = procStartProgram(ClientConstants.CalbeNixProcName + ".exe", strOption);
        }

        /// <summary>
        /// True while EzOrderTool runs: a process of its name, or else the one this window started;
        /// bKill ends it.
        /// </summary>
        private bool bIsCalbeNixRunning(bool bKill)
        {
            Process[] pro = Process.GetProcessesByName(ClientConstants.CalbeNixProcName);
            if (pro.Length == 0 && m_procEzOrderTool != null && !m_procEzOrderTool.HasExited)
                pro = new Process[] { m_procEzOrderTool };
            if (bKill)
            {
                foreach (Process p in pro)
                    p.Kill();
            }
            return pro.Length > 0;
        }

        private void CallRemoteViewer()
        {
            if (string.IsNullOrEmpty(m_RemoteViewerPath))
            {
                MessageBox.Show("No remote viewer is set up (Remote Viewer Path).", "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            procStartProgram(m_RemoteViewerPath, "");
        }

        /// <summary>
        /// Starts a program by its path or its file name in the program's folder. Windows starts it;
        /// Mono runs a .NET .exe itself, so the same call serves both. Null when it can't.
        /// </summary>
        private Process procStartProgram(string strFile, string strArgs)
        {
            string strPath = Path.Combine(m_AppPath, strFile);
            if (!File.Exists(strPath))
            {
                MessageBox.Show("Can't find " + strPath, "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(strPath, strArgs);
                info.UseShellExecute = false;
                info.WorkingDirectory = Path.GetDirectoryName(strPath);
                return Process.Start(info);
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("Failed to start " + strPath + ": " + ex.Message);
                MessageBox.Show("Failed to start " + strPath + ": " + ex.Message, "EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
        }

        /// <summary>
        /// Closes the program. The PIN is asked in no-login mode; in login mode the user needs a
        /// security level above 0; computer type 0 closes at once. False when refused.
        /// </summary>
        private bool bDoAppExit()
        {
            if (m_iComputerType != 0)
            {
                if (m_iLoginMode == 0)
                {
                    FormNumPad formNumpad = new FormNumPad();
                    formNumpad.m_strEntry = "";
                    formNumpad.m_Title = "Enter PIN number";
                    if (formNumpad.ShowDialog() != DialogResult.OK || m_NoLoginSecurityPIN != formNumpad.m_strEntry)
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return false;
                    }
                }
                else if (m_iUserSecurityLevel == 0)
                {
                    MessageBox.Show("Access denied.");
                    return false;
                }
            }
            Form1.vAddLogRecord("Exit EzOrder");
            Application.Exit();
            return true;
        }

        private void buttonAppExit_Click(object sender, EventArgs e)
        {
            bDoAppExit();
        }

        /// <summary>
        /// Checks the self-order service again and shows the address mobile devices reach it at.
        /// </summary>
        private void labelIP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!OnlineOrderHandler.bIsSelfOrderServiceRunning(false))
            {
                labelIP.Text = "Mobile service is not running.";
                return;
            }
            string strIP = GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211);
            if (string.IsNullOrEmpty(strIP))
                strIP = GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Ethernet);
            if (!string.IsNullOrEmpty(strIP))
            {
                m_localIP = strIP;
                labelIP.Text = "IP for SelfOrderApp-->" + m_localIP + ":" + m_iMobileSupportPort.ToString();
            }
        }

        /// <summary>
        /// Counts the idle time from the program's key and mouse input and starts timer1; the load
        /// calls it when the settings ask for the login screen on idle time.
        /// </summary>
        private void vWatchIdleTime()
        {
            Application.AddMessageFilter(this);
            FormClosed += delegate { Application.RemoveMessageFilter(this); };
            timer1.Start();
        }

        public bool PreFilterMessage(ref Message m)
        {
            // WM_KEYFIRST to WM_KEYLAST, WM_MOUSEFIRST to WM_MOUSELAST
            if ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E))
                m_dtLastInput = DateTime.Now;
            return false;
        }

        /// <summary>
        /// On the online ordering path lists the unprocessed online orders again while they are
        /// shown, ringing for new ones. Back to the login screen once nobody has used the program
        /// for the idle time of the settings; in login mode the user is logged out.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (buttonOnlineReset.Enabled && radioButtonUnProcessed.Checked)
                radioButtonUnProcessed_Click(sender, e);
            if (!m_bAlwaysShowLoginScreen || DateTime.Now.Subtract(m_dtLastInput).TotalSeconds < m_iIdleTimeShowLogin)
                return;
            if (m_iLoginMode != 0 && m_bLogin)
            {
                m_bLogin = false;
                buttonLogin.Text = "Login";
                labelLoginUser.Text = "";
                vResetLoginEntry();
            }
            m_PreSetOrderType = -1;
            vSetLoginRadioButtonBackColor(0);
            tabControl1.SelectedIndex = TAB_LOGIN;
        }

        /// <summary>
        /// True when strCouponNum is the number of an issued coupon (its ID, which coupons print
        /// zero-padded); text that is no number is no coupon.
        /// </summary>
        private bool bCheckCouponNumExisting(string strCouponNum)
        {
            long lCouponNum;
            if (!long.TryParse(strCouponNum, out lCouponNum))
                return false;
            bool bExisting = false;
            OleDbConnection myDB = new OleDbConnection(m_connStrCustDB);
            try
            {
                myDB.Open();
                OleDbCommand myCmd = new OleDbCommand("SELECT COUNT(*) FROM Coupon WHERE ID = ?", myDB);
                myCmd.Parameters.AddWithValue("@ID", lCouponNum);
                bExisting = Convert.ToInt32(myCmd.ExecuteScalar()) > 0;
            }
            catch (OleDbException ex)
            {
                Form1.vAddLogRecord("bCheckCouponNumExisting: " + ex.Message);
            }
            myDB.Close();
            return bExisting;
        }

        private void buttonRunTimeCard_Click(object sender, EventArgs e)
        {
            procStartProgram("TimeCard.exe", "");
        }
    }
}
