/*
 * Runs the login tab and a set of start-up and order-entry helpers for the main form. Employee and
 * group rows come from OleDb queries into shared lists (m_alServerList, m_GroupList), and item
 * codes come from m_ItemCodeList; builders then turn each list into list-view items, buttons or
 * combo entries, so a list must be filled before the builder that reads it runs. Passcode checks
 * find the employee by the same position that vPrepareLogin stores in each login item's Tag. Two
 * pieces run through callbacks: a HID card reader queues its next read after each successful
 * report, and a folder watcher passes new XML files to vProcessMobileOrder. Other helpers poll for
 * the database files, toggle full-screen, swap address entry into an auto-complete box, read
 * printer settings from a static list and download a scaled picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows;
using System.IO;
using System.Threading;
using System.Xml.Schema;
using System.Xml.Serialization;

using System.Net;

using System.Security.Cryptography;


using System.Net.Sockets;
using System.Media;

using IDAutomation.Windows.Forms.LinearBarCode;

using HidLibrary;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads an image from the Resources folder under m_AppPath into pictureBox2 at a fixed 393
        /// by 438 size, then shows a red message in labelIP. Any exception, such as a missing file,
        /// is swallowed before the label is touched, so the message appears only after the image
        /// has loaded.
        /// </summary>
        private void vShowTodayTip(string fileName)
        {
            try
            {
                string imagefile = m_AppPath + @"/Resources/" + fileName;
                Image tip = Image.FromFile(imagefile);
                if (tip != null)
                {
                    pictureBox2.Width = 393;
                    pictureBox2.Height = 438;

                    pictureBox2.Image = tip;
                }

                labelIP.Text = "Not able to start mobile service, try to run as administrator.";
                labelIP.ForeColor = System.Drawing.Color.Red;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Does nothing unless m_bAlwaysShowLoginScreen is set; otherwise it switches to the login
        /// tab. With bShow false the picture box is shown and the four login-type radio buttons are
        /// hidden, and with bShow true it is the other way round. The picture box is brought to the
        /// front in both cases.
        /// </summary>
        private void vShowLoginOrderTypePanel(bool bShow)
        {
            if (m_bAlwaysShowLoginScreen)
            {
                tabControl1.SelectedIndex = TAB_LOGIN;
                if (bShow == false)
                {
                    pictureBox2.Visible = true;
                    pictureBox2.Invalidate();
                    pictureBox2.BringToFront();

                    radioButtonLoginType1.Visible = false;
                    radioButtonLoginType2.Visible = false;
                    radioButtonLoginType3.Visible = false;
                    radioButtonLoginType4.Visible = false;
                }
                else
                {
                    pictureBox2.Visible = false;
                    pictureBox2.Invalidate();
                    pictureBox2.BringToFront();

                    radioButtonLoginType1.Visible = true;
                    radioButtonLoginType2.Visible = true;
                    radioButtonLoginType3.Visible = true;
                    radioButtonLoginType4.Visible = true;
                }
            }
        }

        /// <summary>
        /// With auto-complete on, the first change after _bFireAddressChangeEvent is false is
        /// consumed: the UI thread sleeps one second, the flag is set and the handler returns.
        /// Later changes are trimmed, and a purely numeric entry such as "12" is left alone.
        /// Otherwise everything before the first ASCII letter is kept in _streetNumber and typing
        /// moves to the auto-complete box. For example, "12 M" stores "12 " and sends "M" to that
        /// box.
        /// </summary>
        private void textBoxAddress1_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxAutoComboxAdress.Checked)
            {
                if (!_bFireAddressChangeEvent)
                {
                    Thread.Sleep(1000);
                    _bFireAddressChangeEvent = true;
                    return;
                }
                string txt = textBoxAddress1.Text;
                txt = txt.Trim();
                int n;
                bool bIsNumeric = int.TryParse(txt, out n);
                string strChar = "";
                if (bIsNumeric == false)
                {
                    char[] chars = txt.ToCharArray();
                    int index = 0;
                    foreach (char c in chars)
                    {
                        int intC = (int)c;
                        // These ranges are ASCII A-Z and a-z, so digits, spaces, punctuation and
                        // non-ASCII letters are skipped over and stay in the street-number part.
                        if ((intC >= 65 && intC <= 90)
                            || (intC >= 97 && intC <= 122))
                        {
                            // index counts characters of the trimmed text, so the prefix keeps any
                            // spaces or dashes that come before the letter.
                            _streetNumber = txt.Substring(0, index);
                            strChar = c.ToString();
                            break;
                        }
                        index++;
                    }
                    // If the text has no ASCII letter at all, such as "12-", input stays in
                    // textBoxAddress1.
                    if (!string.IsNullOrEmpty(strChar))
                    {
                        textBoxAddress1.Visible = false;
                        textBoxAddressAutoComplete.Visible = true;
                        textBoxAddressAutoComplete.BackColor = Color.Khaki;
                        textBoxAddressAutoComplete.Focus();
                        // SendWait types the letter into the now-focused auto-complete box, so the
                        // first letter of the street name is not lost and suggestions start from
                        // it.
                        System.Windows.Forms.SendKeys.SendWait(strChar);
                    }
                }
            }
            else
            {
                // With auto-complete turned off, the plain address box is always the one shown.
                textBoxAddress1.Visible = true;
                textBoxAddressAutoComplete.Visible = false;
            }
        }

        /// <summary>
        /// On Enter, the saved street-number prefix is joined with the chosen auto-complete text
        /// and written back to textBoxAddress1. For example, "12 " plus "Main St" gives "12 Main
        /// St". The plain box is then shown again.
        /// </summary>
        private void textBoxAddressAutoComplete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                string txt = textBoxAddressAutoComplete.Text;
                textBoxAddress1.Text = _streetNumber + textBoxAddressAutoComplete.Text;
                textBoxAddress1.Visible = true;
                textBoxAddressAutoComplete.Visible = false;
            }
        }

        /// <summary>
        /// Each entry of alItemPrinterSettingList is a string array holding zone, printer name,
        /// format, auto-print type, port type and IP/port address, in that order. Only the format
        /// at index 2 is used, parsed as an integer. A non-numeric format gives 0. A bad printer
        /// index or a short record throws, the exception is logged, and 0 is returned.
        /// </summary>
        public static int iGetItemPrinterFormat(int iPrinterID)
        {
            int iFormat = 0;
            try
            {
                string[] strRecord = new string[6];
                strRecord = (string[])alItemPrinterSettingList[iPrinterID];
                string strZoneName = strRecord[0];
                string strPrinterName = strRecord[1];
                string strformat = strRecord[2];
                string strAutoPrintType = strRecord[3];
                string strPortType = strRecord[4];
                string strIPPortAddress = strRecord[5];

                int.TryParse(strformat, out iFormat);

            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("iGetItemPrinterFormat ex..." + ex.ToString());
            }

            return iFormat;
        }

        /// <summary>
        /// Reads the seventh field (index 6) of the printer record as the on/off value. The default
        /// of 1 survives only when an exception is thrown before parsing, so a record too short to
        /// have the field, or a bad index, counts as on. A field that exists but is not numeric,
        /// such as "abc", makes TryParse write 0.
        /// </summary>
        public static int iGetItemPrinterTurnOn(int iPrinterID)
        {
            int iTurnOn = 1;
            try
            {
                string[] strRecord = new string[7];
                strRecord = (string[])alItemPrinterSettingList[iPrinterID];
                string strZoneName = strRecord[0];
                string strPrinterName = strRecord[1];
                string strformat = strRecord[2];
                string strAutoPrintType = strRecord[3];
                string strPortType = strRecord[4];
                string strIPPortAddress = strRecord[5];
                string strTurnOn = strRecord[6];

                int.TryParse(strTurnOn, out iTurnOn);
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("iGetItemPrinterTurnOn ex..." + ex.ToString());
            }

            return iTurnOn;
        }

        /// <summary>
        /// The result bitmap is created at the requested size before the download. The downloaded
        /// image is then drawn onto it and stretched to Width by Height. Any network or decode
        /// error is swallowed, so the caller still gets a bitmap of that size, left blank. A zero
        /// or negative size throws from the Bitmap constructor, which is outside the try.
        /// </summary>
        public static Bitmap LoadPicture(string url, int Width, int Height)
        {
            Bitmap resultBitMap = new Bitmap(Width, Height);
            Stream stream = null;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowWriteStreamBuffering = true;
                response = (HttpWebResponse)request.GetResponse();

                if ((stream = response.GetResponseStream()) != null)
                {
                    Bitmap srcBitmap = new Bitmap(stream);
                    using (Graphics g = Graphics.FromImage(resultBitMap))
                    {
                        g.DrawImage(srcBitmap, 0, 0, Width, Height);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The stream and response are closed whether or not the download and decode
                // succeeded.
                if (stream != null)
                {
                    stream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }

            return resultBitMap;
        }

        /// <summary>
        /// Takes the first HID device that matches VendorId and product id 0x4. If there is none,
        /// no reading starts. ReadReport starts an asynchronous read that calls OnReport once, and
        /// OnReport itself queues each read after that.
        /// </summary>
        public void vStartCardReader()
        {
            _device = HidDevices.Enumerate(VendorId, 0x4).FirstOrDefault();
            if (_device != null)
            {
                _device.OpenDevice();
                _device.MonitorDeviceEvents = true;
                _device.ReadReport(OnReport);
            }
        }
        /// <summary>
        /// Handles one report per call. The next read is queued only at the end of a successful
        /// report, so a failed read status or a disconnected device ends the chain until
        /// vStartCardReader runs again. The message is either the parser's error text or the card
        /// bytes decoded as ASCII.
        /// </summary>
        void OnReport(HidReport report)
        {
            if (_device == null || !_device.IsConnected) { return; }
            if (report.ReadStatus == HidDeviceData.ReadStatus.Success)
            {

                usbData myData = new usbData(report.Data);
                string my_message;
                if (myData.Error == true)
                    my_message = myData.ErrorMessage;
                else
                    my_message = System.Text.Encoding.ASCII.GetString(myData.CardData);
                // A dialog is shown for every report except those whose error text is exactly
                // "Data length is invalid". That means it appears for card data and for any other
                // error.
                if (my_message != "Data length is invalid")
                {
                    MessageBox.Show("Pop up dialog");

                }
                // Card data is logged as ASCII on success and the parser's error message on
                // failure, so every successful read leaves one log line.
                if (myData.Error == false)
                {
                    Form1.vAddLogRecord(System.Text.Encoding.ASCII.GetString(myData.CardData));
                }
                else
                {
                    Form1.vAddLogRecord(myData.ErrorMessage);
                }
                // Reports longer than 10 bytes show a second dialog and then wait 500 ms before
                // the next read is queued.
                if (report.Data != null && report.Data.Length > 10)
                {
                    MessageBox.Show("Pop up dialog");
                    Console.WriteLine("find data");
                    Thread.Sleep(500);
                }

                // Queues the next asynchronous read with this same method, which keeps the reader
                // listening.
                _device.ReadReport(OnReport);
            }
        }


        public void WatchFolderActivity()
        {
            try
            {
                // Each call also subscribes another Created handler below, so this should run
                // once; a second call would make every new file be processed twice.
                Form1.vAddLogRecord(string.Format("Watch folder activity in{0}\r\n", m_strMobileLookupFolder));

                // Set the folder to watch. An empty name (no mobile support) throws, as the
                // framework's watcher does; Mono's would watch the working folder.
                m_watchFolder.Path = Path.GetFullPath(m_strMobileLookupFolder);

                // Watch for the creation of folders and files and for attribute changes.
                m_watchFolder.NotifyFilter = NotifyFilters.DirectoryName;
                // Adds file-name and attribute changes to the directory-name filter, so creating a
                // file or a folder both raise Created.
                m_watchFolder.NotifyFilter |= NotifyFilters.FileName | NotifyFilters.Attributes;

                // Add event handlers.
                m_watchFolder.Created += new FileSystemEventHandler(MobileOrderEventRaised);

                // Begin watching.
                m_watchFolder.EnableRaisingEvents = true;
            }
            catch (System.ArgumentException ex)
            {
                // Only ArgumentException, such as the one from an empty or invalid folder path, is
                // caught and logged here; other exceptions reach the caller.
                Form1.vAddLogRecord(string.Format("WatchFolderActivity\r\n" + ex.ToString()));
            }
        }

        // Define the event handlers.
        private void MobileOrderEventRaised(object sender, FileSystemEventArgs e)
        {
            // Every exception is logged and not rethrown, so one bad order file does not stop
            // later watcher events from being handled.
            try
            {
                WatcherChangeTypes wct = e.ChangeType;
                switch (wct)
                {
                    case WatcherChangeTypes.Created:
                        Form1.vAddLogRecord(string.Format("File {0} has been created\r\n", e.FullPath));
                        // The suffix check is case-sensitive and does not need a dot, so
                        // "order.xml" and "orderxml" match but "ORDER.XML" does not. The
                        // one-second pause gives a file that is still being written time to finish
                        // before vProcessMobileOrder reads it with mode 1.
                        if (e.Name.EndsWith("xml"))
                        {
                            Thread.Sleep(1000);
                            vProcessMobileOrder(e.FullPath, 1);
                        }
                        break;
                    case WatcherChangeTypes.Changed:
                        Form1.vAddLogRecord(string.Format("File {0} has been modified\r\n", e.FullPath));
                        break;
                }
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("MobileOrderEventRaised:" + ex.ToString());
            }
        }

        /// <summary>
        /// Compares this_drive with DriveInfo.Name by exact string match, and the drive must also
        /// be ready. DriveInfo names end in a backslash, so "C:\" matches but "C:" does not.
        /// </summary>
        private bool isDriveExists(string this_drive)
        {
            bool bFound = false;
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.Name.ToString() == this_drive && drive.IsReady == true)
                {
                    bFound = true;
                    break;
                }
            }

            return bFound;
        }
        /// <summary>
        /// Checks every 200 ms for up to two minutes until the order, customer and zip-code
        /// database files all exist. It returns true as soon as they do and false on timeout. On
        /// each pass the folder part of m_OrderDB is tested to update the status label. For
        /// example, "D:\Data\Order.mdb" tests "D:\Data\". A path with no backslash tests an empty
        /// string, which always reports failed.
        /// </summary>
        private bool bCheckDatabaseExisting()
        {
            // wait for the connecting to the drive
            bool bSuccessConnectToServer = true;
            TimeSpan span = new TimeSpan(0, 0, 2, 0);	// 2 minutes for waiting

            DateTime dateTimeNow = DateTime.Now;
            while (true)
            {
                // examine drive info in path
                int drivePos = m_OrderDB.LastIndexOf('\\');
                if (System.IO.Directory.Exists(m_OrderDB.Substring(0, drivePos + 1)))
                {
                    labelLoginUser.Text = "Checking database drive info succeed...";
                    // Control.Invoke runs UpdateLoginStatus on the thread that owns the label and
                    // waits for it to finish, so the status text is pushed to the UI thread on
                    // each pass.
                    labelLoginUser.Invoke(new UpdateLoginStatusCallback(UpdateLoginStatus), new object[] { "Checking database drive info succeed..." });
                }
                else
                {
                    labelLoginUser.Text = "Checking database drive info failed...";
                    labelLoginUser.Invoke(new UpdateLoginStatusCallback(UpdateLoginStatus), new object[] { "Checking database drive info failed..." });
                }
                if (File.Exists(m_OrderDB) && File.Exists(m_CustDB) && File.Exists(m_ZipCodeAddressDB))
                {
                    bSuccessConnectToServer = true;
                    break;
                }
                else if (!File.Exists(m_OrderDB) || !File.Exists(m_CustDB) || !File.Exists(m_ZipCodeAddressDB))
                {
                    labelLoginUser.Text = "Checking database connection...";
                    labelLoginUser.ForeColor = Color.Red;
                    labelLoginUser.Invoke(new UpdateLoginStatusCallback(UpdateLoginStatus), new object[] { "Checking database connection..." });
                    bSuccessConnectToServer = false;
                }
                // The timeout is measured from the first pass. After two minutes the loop ends
                // with the false set on its last pass.
                if (DateTime.Now.Subtract(dateTimeNow) > span)
                {
                    break;
                }
                Thread.Sleep(200);
            }

            return bSuccessConnectToServer;
        }
        /// <summary>
        /// Does nothing when the license type is 0. Mode 1 maximizes the form through formState,
        /// hides three menu items and makes the tabs 55 pixels tall. Any other mode restores the
        /// form, shows the menus again and sets the tab height back to 35.
        /// </summary>
        private void vRunAppFullScreen(int iMode)
        {
            if (Form1.m_iLicenseType == 0) // Don't have Permission
                return;
            if (iMode == 1)		// [toggle from nomal mode to full-screen mode]
            {
                formState.Maximize(this);
                menuItem1.Visible = false;
                menuItem2.Visible = false;
                menuItem5.Visible = false;

                tabControl1.ItemSize = new Size(60, 55);
            }
            else				// [toggle from full-screen mode to nomal mode]
            {
                formState.Restore(this);
                menuItem1.Visible = true;
                menuItem2.Visible = true;
                menuItem5.Visible = true;

                tabControl1.ItemSize = new Size(60, 35);
            }
        }

        /// <summary>
        /// Creates the ten-column string table tblOnlineOrderListGrid and a table style whose
        /// MappingName matches its table name, so the style applies when the grid's data source is
        /// this table. Each column gets a header, a width and read-only display. Every column in
        /// the table has a branch below, and styles are added in table column order.
        /// </summary>
        private void vBuildOnlineOrderListTblStyle()
        {
            tblOnlineOrderListGrid = new System.Data.DataTable();
            tblOnlineOrderListGrid.TableName = "tOnlineOrderList";
            tblOnlineOrderListGrid.Columns.Add("OrderFile", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("CustomerPhone", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("DateTime", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("PickupTime", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("Discount", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("Total", typeof(String));

            tblOnlineOrderListGrid.Columns.Add("OrderType", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("CreditCardNum", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("ExpireDate", typeof(String));
            tblOnlineOrderListGrid.Columns.Add("Comment", typeof(String));

            // Create a new DataGridTableStyle and set the mappingname
            // to the table name in the data source, in this case the dataTable tblOnlineOrderListGrid.
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.AlternatingBackColor = Color.LightYellow;
            ts.MappingName = "tOnlineOrderList";

            DataGridTextBoxColumn TextCol1 = null;

            // Create the DataGridTextbox columns to display the text columns in the database.
            // Set the MappingName to the name of the Database column.
            // Set the header strings to the strings you want displayed in the header row.
            for (int i = 0; i < tblOnlineOrderListGrid.Columns.Count; i++)
            {
                string s = tblOnlineOrderListGrid.Columns[i].ColumnName;
                if (s.Equals("OrderFile"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Order File";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 150;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("CustomerPhone"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Phone #";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 150;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("DateTime"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Date Time";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 250;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("PickupTime"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Pickup Time";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 200;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("Discount"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Discount";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 100;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("Total"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Total+Tip";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 150;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("OrderType"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Order Type";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 100;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("CreditCardNum"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Credit Card #(Click To Show)";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 300;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("ExpireDate"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Expiration Date";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 200;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("Comment"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Order Comment";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 400;
                    TextCol1.ReadOnly = true;
                    ts.GridColumnStyles.Add(TextCol1);
                }
            }

            // Add the DataGridTableStyle object to the TableStyles collection of the dataGridOnlineOrderList.
            dataGridOnlineOrderList.TableStyles.Add(ts);
        }

        /// <summary>
        /// Login mode 0 signs in as "system" and disables the digit keypad and reset button, so
        /// Enter alone proceeds. The order-for list is always filled from m_alOrderForList. In mode
        /// 1 the employee list is loaded; if that fails, or no active employee is found, a message
        /// is shown and the login button is disabled. A language option outside 0 to 2 leaves the
        /// three radio buttons unchanged.
        /// </summary>
        private void vPrepareLogin()
        {
            if (m_iLoginMode == 0) // no login needed
            {
                m_strLoginUser = "system";
                buttonLogin.Text = "Enter";
                LoginButton0.Enabled = false;
                LoginButton1.Enabled = false;
                LoginButton2.Enabled = false;
                LoginButton3.Enabled = false;
                LoginButton4.Enabled = false;
                LoginButton5.Enabled = false;
                LoginButton6.Enabled = false;
                LoginButton7.Enabled = false;
                LoginButton8.Enabled = false;
                LoginButton9.Enabled = false;
                LoginBbuttonReset.Enabled = false;
            }

            listViewOrderFor.SmallImageList = imageListLoginOrderFor;
            listViewOrderFor.LargeImageList = imageListLoginOrderFor;
            foreach (string item in m_alOrderForList)
            {
                ListViewItem lvi = new ListViewItem();
                // Every order-for entry uses image 1 of imageListLoginOrderFor.
                lvi.ImageIndex = 1;
                lvi.Text = item;
                listViewOrderFor.Items.Add(lvi);
            }

            if (m_iLoginMode == 1) // require login
            {
                listViewLoginUser.SmallImageList = imageListLoginUser;
                listViewLoginUser.LargeImageList = imageListLoginUser;

                if (bBuildActiveEmployeeFromDB() == false)
                {
                    FormMessageBox fmb = new FormMessageBox();
                    fmb.m_bNoButton = true;
                    fmb.m_bShowEditBox = false;
                    fmb.m_strMsg = "Unable to load login information.";
                    fmb.ShowDialog();
                    buttonLogin.Enabled = false;
                }
                else
                {
                    int iRec = 0;
                    foreach (Employee employee in m_alServerList)
                    {
                        ListViewItem lvi = new ListViewItem();
                        String strUserName = employee.strUserName;
                        String strFirstName = employee.strFirstName;
                        lvi.Text = strUserName + "-" + strFirstName;
                        // The Tag holds the employee's position in m_alServerList as text.
                        // bCheckLoginUserPasscode finds the employee by that same position, so the
                        // list must not be reordered or reloaded between filling the view and
                        // checking a passcode.
                        lvi.Tag = iRec.ToString();
                        listViewLoginUser.Items.Add(lvi);

                        ++iRec;
                    }
                }
            }

            if (m_iDisplayLanguageOption == 0) // English
            {
                radioButtonLanguageEnglish.Checked = true;
                radioButtonLanguageForeign.Checked = false;
                radioButtonLanguageBoth.Checked = false;
            }
            else if (m_iDisplayLanguageOption == 1) // Foreign
            {
                radioButtonLanguageEnglish.Checked = false;
                radioButtonLanguageForeign.Checked = true;
                radioButtonLanguageBoth.Checked = false;
            }
            else if (m_iDisplayLanguageOption == 2) // Both Eng and Foreign
            {
                radioButtonLanguageEnglish.Checked = false;
                radioButtonLanguageForeign.Checked = false;
                radioButtonLanguageBoth.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds m_alServerList from active employees (Status=Yes), sorted by UserName. Fields
        /// are taken by position, so the cases below depend on the column order in the SELECT. It
        /// returns true only when at least one employee was loaded. On an OleDb error it logs,
        /// closes the connection and returns false with whatever rows were already added.
        /// </summary>
        private bool bBuildActiveEmployeeFromDB()
        {
            bool bSuccess = false;
            m_alServerList.Clear();
            int iRec = 0;
            String sqlSelectStatement;
            String strFieldName;
            String strFieldValue;

            sqlSelectStatement = "SELECT UserName, PassCode, SecurityLevel, FirstName FROM Employees WHERE Status=Yes order by UserName";

            OleDbCommand myCommand = null;
            OleDbConnection myConnection = null;

            // The connection and command are created only when m_bOneDBConnOpened is false, so the
            // method expects that flag to be false on entry. On every path shown it is false again
            // on return.
            if (m_bOneDBConnOpened == false)
            {
                myConnection = new OleDbConnection(m_connStrCustDB);
                myCommand = new OleDbCommand(sqlSelectStatement, myConnection);
            }

            try
            {
                if (m_bOneDBConnOpened == false)
                {
                    myConnection.Open();
                    m_bOneDBConnOpened = true;
                }
                OleDbDataReader r = myCommand.ExecuteReader();
                while (r.Read())
                {
                    String strUserName = "";
                    String strPassCode = "";
                    String strSecurityLevel = "0";
                    int iSecurityLevel = 0;
                    String strFirstName = "";
                    for (int i = 0; i < r.FieldCount; i++)  // build each detail record list
                    {
                        strFieldName = r.GetName(i);
                        strFieldValue = r.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0: strUserName = strFieldValue; break;
                            case 1: strPassCode = strFieldValue; break;
                            case 2:
                                strSecurityLevel = strFieldValue;
                                // A blank or non-numeric security level is read as 0.
                                int.TryParse(strSecurityLevel, out iSecurityLevel);
                                break;
                            case 3: strFirstName = strFieldValue; break;
                            default: break;
                        }
                    }
                    Employee employee = new Employee(strUserName, strPassCode, iSecurityLevel, strFirstName);
                    m_alServerList.Add(employee);
                    iRec++;
                }
                r.Close();
                // Calling Close on an already closed OleDbConnection does nothing, so the second
                // Close in the block below, which also resets the flag, is harmless.
                if (m_bOneDBConnOpened == true)
                {
                    myConnection.Close();
                }
            }
            catch (System.Data.OleDb.OleDbException exDB)
            {
                // Open failures land here as well. myConnection was created above, so closing it
                // is valid, and the flag is reset so the next call creates a new connection.
                String strErrMessage = exDB.Message;
                Form1.vAddLogRecord("vBuildCategoryItemListFromDB error:OleDbException");
                Form1.vAddLogRecord(strErrMessage);
                myConnection.Close();
                m_bOneDBConnOpened = false;
                return false;
            }

            if (m_bOneDBConnOpened == true)
            {
                myConnection.Close();
                m_bOneDBConnOpened = false;
            }

            if (m_alServerList.Count > 0)
            {
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Resets m_iUserSecurityLevel to 0 first, so a failed check leaves the user with level 0.
        /// Only the employee at position iID is compared, by exact, case-sensitive string equality.
        /// For example, iID 2 with "1234" succeeds only if the third employee's passcode is "1234".
        /// An iID past the end of the list returns false.
        /// </summary>
        private bool bCheckLoginUserPasscode(int iID, string strCode)
        {
            int iRec = 0;
            bool bSuccess = false;
            m_iUserSecurityLevel = 0;
            foreach (Employee employee in m_alServerList)
            {
                if (iRec == iID)
                {
                    if (employee.strPasscode == strCode)
                    {
                        bSuccess = true;
                        m_iUserSecurityLevel = employee.iSecurityLevel;
                        break;
                    }
                }
                ++iRec;
            }

            return bSuccess;
        }

        /// <summary>
        /// Creates tblCategoryListGrid with Name, ID and Image columns and a matching table style.
        /// Styles are added in table column order, so Name is shown before ID. The Image column
        /// gets width 0, which keeps its value in the row but leaves no visible space in the grid.
        /// </summary>
        private void vBuildCategoryListTblStyle()
        {
            tblCategoryListGrid = new System.Data.DataTable();
            tblCategoryListGrid.TableName = "tCategoryList";
            tblCategoryListGrid.Columns.Add("Name", typeof(String));
            tblCategoryListGrid.Columns.Add("ID", typeof(String));
            tblCategoryListGrid.Columns.Add("Image", typeof(String));

            // Create a new DataGridTableStyle and set the mappingname
            // to the table name in the data source, in this case the dataTable tblCategoryListGrid.
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.AlternatingBackColor = Color.LightGoldenrodYellow;
            ts.MappingName = "tCategoryList";
            DataGridTextBoxColumn TextCol1 = null;

            // Create the DataGridTextbox columns to display the text columns in the database.
            // Set the MappingName to the name of the Database column.
            // Set the header strings to the strings you want displayed in the header row.
            for (int i = 0; i < tblCategoryListGrid.Columns.Count; i++)
            {
                string s = tblCategoryListGrid.Columns[i].ColumnName;
                if (s.Equals("ID"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "ID";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 50;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("Name"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Name";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 100;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("Image"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Image";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 0;
                    ts.GridColumnStyles.Add(TextCol1);
                }
                else if (s.Equals("LoadPriority"))
                {
                    TextCol1 = new DataGridTextBoxColumn();
                    TextCol1.HeaderText = "Priority";
                    TextCol1.MappingName = s;
                    TextCol1.Width = 10;
                    ts.GridColumnStyles.Add(TextCol1);
                }
            }

            // Add the DataGridTableStyle object to the TableStyles collection of the dataGridCategory.
            dataGridCategory.TableStyles.Add(ts);
        }

        /// <summary>
        /// Appends each GroupName from the Groups table to m_GroupList in the order the provider
        /// returns them. The list is not cleared first, so calling this twice duplicates every
        /// group. A null name becomes an empty string, because DBNull.ToString returns "". On an
        /// OleDb error the rows read so far stay in the list.
        /// </summary>
        private void vQueryGroupListFromDB()
        {
            String strTableName = "Groups";

            string sqlSelectStatement;

            sqlSelectStatement = "SELECT " + "GroupName" + " FROM " + strTableName;

            OleDbCommand myCommand = null;
            OleDbConnection myConnection = null;

            myConnection = new OleDbConnection(m_connStrOrderDB);
            myCommand = new OleDbCommand(sqlSelectStatement, myConnection);

            try
            {
                myConnection.Open();
                OleDbDataReader r = myCommand.ExecuteReader();

                while (r.Read())
                {
                    string strGroupName = "";

                    for (int i = 0; i < r.FieldCount; i++)  // build each detail record list
                    {
                        String strFieldName = r.GetName(i);
                        String strFieldValue = r.GetValue(i).ToString();
                        if (i == 0)
                        {
                            strGroupName = strFieldValue;
                        }
                    }
                    m_GroupList.Add(strGroupName);
                }
                r.Close();
                myConnection.Close();
            }
            catch (System.Data.OleDb.OleDbException exDB)
            {
                String strErrMessage = exDB.Message;
                Form1.vAddLogRecord("vQueryGroupList error:OleDbException");
                Form1.vAddLogRecord(strErrMessage);
                myConnection.Close();
                return;
            }

            myConnection.Close();
        }

        /// <summary>
        /// In group mode the group panel takes the share of the form width that the order touch
        /// list leaves free, minus the item-code combo, the find button and 10 pixels. For example,
        /// a 1200-pixel form at 60 percent with a 150 combo and a 60 button gives 480 - 150 - 60 -
        /// 10 = 260. Otherwise the group panel and find button are collapsed to zero height, and
        /// both order touch panels move up by the panel's old height.
        /// </summary>
        private void vBuildGroupButtonList()
        {

            if (m_iLoadCategoryByGroup == 1)
            {
                float fRate = (float)(m_iOrderTouchListPercent / 100.0f);
                panelGroup.Width = (int)(Width * (1f-fRate)) - comboBoxItemCode.Width - buttonFind.Width - 10;
              
                panelOperationButton.Left = panelGroup.Location.X + panelGroup.Width;
                int x = 0;
                int y = 0;
                int g = m_GroupList.Count + 1;     //  For OtherGroup
                int totalWordsCount = 0;
                foreach (var group in m_GroupList)
                {
                    // Each group adds its length plus one, so the share per letter also covers one
                    // gap per button.
                    totalWordsCount +=  group.ToString().Length+1;
                }
                // With "Lunch" and "Soup" the total is 6 + 5 = 11, so a 260-pixel panel gives 260
                // / 11 = 23 pixels per letter in integer division. An empty group list gives 0 and
                // no buttons are created.
                int letterWith = totalWordsCount > 0 ? panelGroup.Width / totalWordsCount : 0;
                int h = panelGroup.Height;
                int currentCount = 0;
                int sumWidth = 0;
                foreach (var group in m_GroupList)
                {
                    x = sumWidth;
                    // Continuing the example, "Lunch" gets 5 × 23 = 115 pixels at x 0, and "Soup"
                    // gets 92 pixels at x 116, after a one-pixel gap.
                    int buttonLetterLength = group.ToString().Length*letterWith;
                    sumWidth += buttonLetterLength + 1;
                    
                    Button button4 = new Button();
                    button4.Bounds = new Rectangle(new Point(x, y), new Size(buttonLetterLength, h));
                    button4.Name = group.ToString();
                    button4.Text = group.ToString();
                    button4.Tag = group.ToString();
                    button4.BackColor = Color.GreenYellow;
                    // Name, Text and Tag all hold the group name. The click handler reads the Tag
                    // for the query and the Text to find the previously pressed button.
                    button4.Click += new EventHandler(HandleGroupItemClick);
                    panelGroup.Controls.Add(button4);
                    currentCount++;
                }
            }
            else
            {
                OrderTouchPanel1.Top = OrderTouchPanel1.Top - panelGroup.Height;
                OrderTouchPanel2.Top = OrderTouchPanel2.Top - panelGroup.Height;
                panelGroup.Height = 0;
                buttonFind.Height = 0;
                OrderTouchPanel1.Update();
                OrderTouchPanel2.Update();
                panelGroup.Update();
            }
        }

        /// <summary>
        /// Marks the pressed button red and loads that group's categories. It then turns the
        /// previously pressed button, found by its text, back to GreenYellow, and only after that
        /// records the current text. Because of this order, pressing the same button twice turns it
        /// red and then straight back to GreenYellow. Every exception is swallowed, including the
        /// one from a sender that is not a Button.
        /// </summary>
        private void HandleGroupItemClick(object sender, EventArgs e)
        {
            try
            {
                Button button = sender as Button;
                button.BackColor = Color.Red;
                string pressedGroup = button.Tag.ToString();
                _curentGroupButtonText = pressedGroup;
                vBuildCategoryItemListFromDB(pressedGroup, false);
                int i = 0;
                // The loop variable is not used; i indexes panelGroup.Controls, so every control
                // in the panel is compared with the previous group's text.
                foreach (var control in panelGroup.Controls)
                {
                    if (panelGroup.Controls[i].Text == _prevClickGroupButtonText)
                    {
                        panelGroup.Controls[i].BackColor = Color.GreenYellow;
                    }
                    i++;
                }
                _prevClickGroupButtonText = button.Text;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Adds one combo entry per item code, sorted by ItemCode. Each entry's Text is the code
        /// and its Value is the item id. Existing combo items are not cleared, so repeated calls
        /// add each code again.
        /// </summary>
        private void vBuildItemCodeList()
        {
            List<Item_Code> ss =m_ItemCodeList.OrderBy(o => o.ItemCode).ToList();
            foreach (Item_Code code in ss)
            {
                ComboboxItemCode a = new ComboboxItemCode();
                a.Text = code.ItemCode;
                a.Value = code.ItemId;
                comboBoxItemCode.Items.Add(a);
            }

            comboBoxItemCode.Update();
        }
    }
}
