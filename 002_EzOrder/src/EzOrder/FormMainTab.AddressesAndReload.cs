/*
 * These handlers sit on the main order form and cover several jobs. They mark orders as paid or
 * closed in the order database and record card captures there. They load street and zip lists from
 * a separate address database and run the on-screen entry pads and pick-lists for address fields.
 * They reload or display existing orders, turn barcode-scanner keystrokes into order or membership
 * lookups, and print split orders. Every database method opens its own OleDb connection, and
 * several methods share the m_bOneDBConnOpened flag. The KeyPress handler keeps scanner state in
 * m_strScanData, m_bKeyInOrderNumber and m_bScanMemberID from one keystroke to the next.
 */
namespace EzOrder
{
    using HidLibrary;
    using System;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;

    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Sets the order's status to 4 and writes Paid, PayBy, Discount, AmountOff and CustomerID,
        /// then refreshes the table layout for that order. A new connection is opened only while
        /// m_bOneDBConnOpened is false, and the flag is set to false again on both the success and
        /// the caught-error path. Only OleDbException is caught; any other exception leaves the
        /// method before the flag and cursor are reset.
        /// </summary>
        public void bSetOrderStatusPaidEx(int orderNum, string strPaid, int iPayBy, float sDiscount, float sAmountOff, string custID)
        {
            OleDbCommand command = null;
            OleDbConnection connection = null;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    connection = new OleDbConnection(m_connStrOrderDB);
                    connection.Open();
                    m_bOneDBConnOpened = true;
                }
                string cmdText = "";
                // The numeric values are written into the SQL text with ToString, so they follow
                // the current culture's number format. For example, orderNum 57, iPayBy 1,
                // sDiscount 0.1 and sAmountOff 2.5 give "...PayBy =1, Discount=0.1, AmountOff=2.5,
                // CustomerID=? WHERE OrderID=57".
                cmdText = "UPDATE Orders SET OrderStatus=4, Paid=?, PayBy =" + iPayBy.ToString() + ", Discount=" + sDiscount.ToString() + ", AmountOff=" + sAmountOff.ToString() + ", CustomerID=? WHERE OrderID=" + orderNum.ToString();
                command = new OleDbCommand(cmdText, connection);
                // OleDb binds "?" placeholders by position, not by name, so Paid must be added
                // before CustomerID to match the order in the SQL. A null argument is stored as an
                // empty string.
                command.Parameters.AddWithValue("@Paid", strPaid ?? "");
                command.Parameters.AddWithValue("@CustomerID", custID ?? "");
                command.ExecuteNonQuery();
                connection.Close();
                // The layout refresh runs only after ExecuteNonQuery returns without throwing.
                vUpdateTableLayoutClosed(orderNum.ToString());
            }
            catch (OleDbException exception)
            {
                // The message is captured before the connection is closed. Afterwards the user
                // sees a message box, and the method falls through to the common reset below.
                string message = exception.Message;
                connection.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + message);
                this.Cursor = Cursors.Default;
            }
            // Clearing the flag here means the next paid-status call opens a fresh connection.
            m_bOneDBConnOpened = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// This is the short form of bSetOrderStatusPaidEx. It writes only status 4, Paid and
        /// PayBy, so Discount, AmountOff and CustomerID keep their stored values. It handles
        /// connections, the cursor and errors the same way.
        /// </summary>
        public void bSetOrderStatusPaid(int orderNum, string strPaid, int iPayBy)
        {
            OleDbCommand command = null;
            OleDbConnection connection = null;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    connection = new OleDbConnection(m_connStrOrderDB);
                    connection.Open();
                    m_bOneDBConnOpened = true;
                }
                string cmdText = "";
                // For example, orderNum 12 and iPayBy 0 give "UPDATE Orders SET OrderStatus=4,
                // Paid=?, PayBy =0 WHERE OrderID=12", and Paid is bound as the only parameter.
                cmdText = "UPDATE Orders SET OrderStatus=4, Paid=?, PayBy =" + iPayBy.ToString() + " WHERE OrderID=" + orderNum.ToString();
                command = new OleDbCommand(cmdText, connection);
                command.Parameters.AddWithValue("@Paid", strPaid ?? "");
                command.ExecuteNonQuery();
                connection.Close();
                vUpdateTableLayoutClosed(orderNum.ToString());
            }
            catch (OleDbException exception)
            {
                string message = exception.Message;
                connection.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + message);
                this.Cursor = Cursors.Default;
            }
            m_bOneDBConnOpened = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends street rows to the parallel lists alZipCodeAddressAddr and alZipCodeAddressZip.
        /// The lists are never cleared here, so calling the method again adds duplicates. With a
        /// zip code, only the Street column is selected, so every entry in the zip list is an empty
        /// string. With an empty zip code, every street is read with its zip, sorted by street
        /// name. Every exception is swallowed, and any rows added before the failure stay in the
        /// lists.
        /// </summary>
        public void vGetZipCodeAddress(string ZipCode)
        {
            string str = "";
            // A null ZipCode is not equal to "", so it takes the filtered branch and is bound as
            // an empty string through the ?? below.
            if (ZipCode != "")
            {
                str = "SELECT Street FROM Street where ZipCode=?";
            }
            else
            {
                str = "SELECT Street, ZipCode FROM Street order by Street ASC";
            }
            // The street data lives in a separate Jet database file whose path is held in
            // m_ZipCodeAddressDB, not in the order database.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + m_ZipCodeAddressDB;
            OleDbCommand command = null;
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(connectionString);
                command = new OleDbCommand(str, connection);
                if (ZipCode != "")
                {
                    command.Parameters.AddWithValue("@ZipCode", ZipCode ?? "");
                }
                connection.Open();
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string str2 = "";
                    string str3 = "";
                    string name = "";
                    string temp = "";
                    string str6 = "";
                    // num is the index of the last column, so the loop below visits every column
                    // of the current row: one column for a filtered query, two for the full list.
                    int num = reader.FieldCount - 1;
                    int index = 0;
                    while (index <= num)
                    {
                        name = reader.GetName(index);
                        temp = reader.GetValue(index).ToString();
                        // Column 0 is the street and column 1 is the zip. str6 joins them as
                        // "street-zip", so "Main St" and "12345" become "Main St-12345".
                        switch (index)
                        {
                            case 0:
                                str2 = temp;
                                str6 = str2;
                                break;

                            case 1:
                                str3 = temp;
                                str6 = str6 + "-";
                                str6 = str6 + str3;
                                break;
                        }
                        index++;
                    }
                    // Rows with an empty street are skipped. Both lists are appended together so
                    // that an index in one always matches the same index in the other.
                    if (str2 != "")
                    {
                        alZipCodeAddressAddr.Add(str2);
                        alZipCodeAddressZip.Add(str3);
                    }
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the modal address picker with a back reference to this form. On OK it copies the
        /// picked number and street, city, zip and second address line into the customer fields. If
        /// the phone box holds exactly 10 characters and bCheckAccountExisting reports no account
        /// for it, the user is asked whether to add the customer.
        /// </summary>
        private void buttonPreLoadAddress_Click(object sender, EventArgs e)
        {
            FormAddress address = new FormAddress();
            address.m_ptMainTab = this;
            DialogResult result = base.DialogResult;
            result = address.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The flag is cleared before the address box is written.
                // comboBoxZipCodeAddress_DropDownClosed does the same before it writes
                // textBoxAddress1.
                _bFireAddressChangeEvent = false;
                textBoxAddress1.Text = address.m_strNum + " " + address.m_strEntry;
                textBoxCity.Text = address.m_strCity;
                textBoxPostalCode.Text = address.m_strZipCode;
                textBoxAddress2.Text = address.m_strAddress2;
                // The Length == 10 test already excludes an empty phone string. The account lookup
                // runs only when that length test passes.
                if (((textBoxPhoneNo.Text != "") && (textBoxPhoneNo.Text.Length == 10)) && !this.bCheckAccountExisting(textBoxPhoneNo.Text))
                {
                    FormMessageBox box = new FormMessageBox();
                    box.m_strMsg = "Add this customer[" + textBoxPhoneNo.Text + "] into database?";
                    box.m_bNoButton = false;
                    box.ShowDialog();
                    // The customer is added only on Yes. Any other result leaves the database
                    // untouched.
                    if (box.m_DialogResult == DialogResult.Yes)
                    {
                        this.vHandleCustomerAddClick();
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the zip-address combo box back for the address text box. When an item is selected,
        /// its text replaces the address. When nothing is selected, only the combo box is hidden,
        /// and the text box's visibility is not changed.
        /// </summary>
        private void comboBoxZipCodeAddress_DropDownClosed(object sender, EventArgs e)
        {
            string text = textBoxAddress1.Text;
            object selectedItem = comboBoxZipCodeAddress.SelectedItem;
            if (selectedItem != null)
            {
                textBoxAddress1.Visible = true;
                _bFireAddressChangeEvent = false;
                textBoxAddress1.Text = selectedItem.ToString();
            }
            comboBoxZipCodeAddress.Visible = false;
        }

        /// <summary>
        /// Each key press sends message 335 with wParam 1 to the combo box's native window handle.
        /// Nothing is sent while the list is empty.
        /// </summary>
        private void comboBoxZipCodeAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (comboBoxZipCodeAddress.Items.Count > 0)
            {
                WIN32Wrapper.SendMessage(comboBoxZipCodeAddress.Handle.ToInt32(), 335, 1, IntPtr.Zero);
            }
        }

        private void comboBoxZipCodeAddress_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the city text box with the preloaded city combo box. The data source is bound
        /// only while the combo box has no items, so later clicks keep the existing binding and
        /// selection. If alPreLoadCity is empty, it is bound again on every click.
        /// </summary>
        private void buttonPreLoadCity_Click(object sender, EventArgs e)
        {
            comboBoxPreLoadCity.Visible = true;
            if (comboBoxPreLoadCity.Items.Count == 0)
            {
                comboBoxPreLoadCity.DataSource = this.alPreLoadCity;
            }
            comboBoxPreLoadCity.Update();
            textBoxCity.Visible = false;
        }

        /// <summary>
        /// Works like buttonPreLoadCity_Click, but swaps the postal-code text box for the combo box
        /// bound to alPreLoadZipCode.
        /// </summary>
        private void buttonPreloadZipCode_Click(object sender, EventArgs e)
        {
            comboBoxPreLoadZipCode.Visible = true;
            if (comboBoxPreLoadZipCode.Items.Count == 0)
            {
                comboBoxPreLoadZipCode.DataSource = this.alPreLoadZipCode;
            }
            comboBoxPreLoadZipCode.Update();
            textBoxPostalCode.Visible = false;
        }

        /// <summary>
        /// Restores the city text box and hides the combo box. If nothing was selected, the
        /// previous city text is kept.
        /// </summary>
        private void comboBoxPreLoadCity_DropDownClosed(object sender, EventArgs e)
        {
            textBoxCity.Visible = true;
            object selectedItem = comboBoxPreLoadCity.SelectedItem;
            if (selectedItem != null)
            {
                textBoxCity.Text = selectedItem.ToString();
            }
            comboBoxPreLoadCity.Visible = false;
        }

        /// <summary>
        /// Restores the postal-code text box and hides the combo box. If nothing was selected, the
        /// previous postal code is kept.
        /// </summary>
        private void comboBoxPreLoadZipCode_DropDownClosed(object sender, EventArgs e)
        {
            textBoxPostalCode.Visible = true;
            object selectedItem = comboBoxPreLoadZipCode.SelectedItem;
            if (selectedItem != null)
            {
                textBoxPostalCode.Text = selectedItem.ToString();
            }
            comboBoxPreLoadZipCode.Visible = false;
        }

        /// <summary>
        /// Lets the user edit the search text on the on-screen keypad. Only OK writes the result
        /// back; Cancel leaves the search text unchanged.
        /// </summary>
        private void comboBoxSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FormKeyPad pad = new FormKeyPad();
            pad.m_strEntry = comboBoxSearch.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                comboBoxSearch.Text = pad.m_strEntry;
            }
        }

        /// <summary>
        /// Any answer other than No continues. The machine is shut down only when bDoAppExit
        /// returns true. The button is disabled first so that a second click cannot start the
        /// shutdown again, and "-s -t 00" asks shutdown.exe to power off with no delay.
        /// </summary>
        private void buttonShutDown_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to shut down the Self Order System and the Computer?", "Self Order System", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.No)
            {
                if (bDoAppExit())
                {
                    buttonShutDown.Enabled = false;
                    Process.Start("shutdown.exe", "-s -t 00");
                }
            }
        }

        /// <summary>
        /// Builds a map-directions URL from the company's address to the customer's address. The
        /// customer's state is taken from m_companyState, because the form has no state field for
        /// the customer. All three customer fields must be non-empty.
        /// </summary>
        private void buttonGoogleMap_Click(object sender, EventArgs e)
        {
            if (((textBoxAddress1.Text != "") && (textBoxCity.Text != "")) && (textBoxPostalCode.Text != ""))
            {
                string str = "";
                // Only the part of m_companyAddress before its first comma is kept. For example,
                // "12 Oak Rd, Suite 3" gives "12 Oak Rd". With no comma, or a comma at index 0,
                // str stays empty and the origin starts with "+".
                int index = m_companyAddress.IndexOf(",");
                if (index > 0)
                {
                    str = m_companyAddress.Substring(0, index);
                }
                string strComFullAddr = str + "+" + m_companyCity + "+" + m_companyState + "+" + m_companyZipCode;
                string strCustFullAddr = textBoxAddress1.Text + "+" + textBoxCity.Text + "+" + m_companyState + "+" + textBoxPostalCode.Text;
                string url = "http://maps.google.com/maps?saddr=" + strComFullAddr + "&daddr=" + strCustFullAddr;
                // Every space becomes '+', so "12 Oak Rd+Town+ST+11111" is sent as
                // "12+Oak+Rd+Town+ST+11111".
                url = url.Replace(' ', '+');
                // A value of 0 opens the built-in browser form as a modal dialog, 1 and 2 start
                // external browser executables, and any other value does nothing.
                if (m_iWebBrowserType == 0)
                {
                    FormWebBrowser browser = new FormWebBrowser();
                    browser.m_strURL = url;
                    browser.ShowDialog();
                }
                else if (m_iWebBrowserType == 1)
                {
                    Process.Start("chrome.exe", url);
                }
                else if (m_iWebBrowserType == 2)
                {
                    Process.Start("FireFox.exe", url);
                }
            }
            else
            {
                MessageBox.Show("Please enter customer address info.");
            }
        }

        /// <summary>
        /// Edits the postal code on the numeric pad. The text changes only when the pad returns OK.
        /// </summary>
        private void textBoxPostalCode_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = textBoxPostalCode.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                textBoxPostalCode.Text = pad.m_strEntry;
            }
        }

        /// <summary>
        /// A PIN is required only in login mode 0 when the user's security level is 2. A cancelled
        /// pad and a wrong PIN show the same message. After an order number is chosen, the user
        /// must confirm before the current unsent order is replaced: that is the case when
        /// buttonPrintOrder is enabled and alOrder has items.
        /// </summary>
        private void buttonModifyTicket_Click(object sender, EventArgs e)
        {
            if ((m_iLoginMode == 0) && (m_iUserSecurityLevel == 2))
            {
                FormNumPad pad = new FormNumPad();
                pad.m_strEntry = "";
                pad.m_Title = "Enter PIN number";
                if (pad.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
                if (m_NoLoginSecurityPIN != pad.m_strEntry)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
            }
            int orderNum = 0;
            if (this.bAskForOrderNum(ref orderNum))
            {
                if (buttonPrintOrder.Enabled && (alOrder.Count > 0))
                {
                    DialogResult result = MessageBox.Show("Current order is not sent yet, Are you sure to reload Order for modifying.", "Order Management", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                this.vHandleReloadOrder(orderNum, FOR_MODIFY_ORDER);
            }
        }

        /// <summary>
        /// A closed order can be reloaded only when m_iModifyClosedOrder is 1, because the
        /// condition reduces to "not closed, or setting is 1". After a reload, the print-receipt,
        /// print-order and update buttons are disabled.
        /// </summary>
        public void vHandleReloadOrder(int iOrderNum, int iOrderOriginal)
        {
            bool bClosed = this.bOrderClosed(iOrderNum);
            if (!bClosed || (bClosed && (m_iModifyClosedOrder == 1)))
            {
                this.vReloadOrder(iOrderNum.ToString(), iOrderOriginal);
                buttonPrintReceipt.Enabled = false;
                buttonPrintOrder.Enabled = false;
                buttonUpdateOrder.Enabled = false;
            }
            else
            {
                string str;
                str = string.Format("Can't load order:#{0} for modifying because this order is already closed.", iOrderNum);
                MessageBox.Show(str);
            }
        }
        
        /// <summary>
        /// Returns true unless the Paid column's text equals "false", ignoring case. The default
        /// value "false" means a missing order, or any swallowed error, counts as open. A DBNull
        /// Paid gives an empty string and therefore counts as closed. If several rows match, the
        /// last row read wins.
        /// </summary>
        private bool bOrderClosed(int iOrderNum)
        {
            bool flag = false;
            string str = "0.0";
            string str2 = "false";
            try
            {
                OleDbCommand command = null;
                OleDbConnection connection = null;
                connection = new OleDbConnection(m_connStrOrderDB);
                connection.Open();
                // iOrderNum is an int, so concatenating it always produces a plain numeric literal
                // in the WHERE clause.
                string strSqlCmd = "SELECT OrderTotal,Paid FROM Orders WHERE OrderID=" + iOrderNum;
                command = new OleDbCommand(strSqlCmd, connection);
                OleDbDataReader reader = command.ExecuteReader();
                int fieldCount = reader.FieldCount;
                string name = "";
                string temp = "";
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        int index = 0;
                        // Only columns 0 (OrderTotal) and 1 (Paid) are visited, matching the two
                        // columns in the SELECT.
                        while (index <= 1)
                        {
                            name = reader.GetName(index);
                            temp = reader.GetValue(index).ToString();
                            switch (index)
                            {
                                case 0:
                                    str = temp;
                                    break;

                                case 1:
                                    str2 = temp;
                                    break;
                            }
                            index++;
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
            if (str2.ToLower() == "false")
            {
                flag = false;
                return flag;
            }
            flag = true;
            return flag;
        }

        private void FormMainTab_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Decodes barcode-scanner input typed into the form, and only when m_iUseBarcodeScanner is
        /// 1. "#" starts capturing an order number, "A" starts capturing a member ID, and Enter
        /// finishes the current capture. Any other character is appended to m_strScanData. The
        /// KeyChar tests come before the capture-flag tests, so an "A" always restarts the buffer,
        /// even in the middle of an order-number capture.
        /// </summary>
        private void FormMainTab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_iUseBarcodeScanner == 1)
            {
                if (e.KeyChar == '#')
                {
                    // While one of these address or order-for text boxes has focus, "#" is treated
                    // as ordinary typing and starts no capture.
                    if (((!textBoxAddress1.Focused && !textBoxAddress2.Focused) && !textBoxOrderFor.Focused) && !textBoxCompanyAddress.Focused)
                    {
                        // The tab changes and the 200 ms sleep all run on the UI thread, so the
                        // form does not respond during the pause. The buffer is cleared and the
                        // order-number flag is set before the final switch to the order manager
                        // tab.
                        tabControl1.SelectedIndex = TAB_ORDER_TOUCH;
                        m_strScanData = "";
                        m_bKeyInOrderNumber = true;
                        Thread.Sleep(200);
                        tabControl1.SelectedIndex = TAB_ORDER_MGR;
                    }
                }
                else if (e.KeyChar == 'A')
                {
                    m_strScanData = "A";
                    m_bScanMemberID = true;
                    Thread.Sleep(200);
                }
                else if (e.KeyChar == '\r')
                {
                    if (m_bKeyInOrderNumber)
                    {
                        vAutoLoadScannedOrder();
                    }
                    else if (this.m_strScanData.StartsWith("A000") || (!this.m_strScanData.StartsWith("A000") && (this.m_strScanData.Length > 8)))
                    {
                        vHandleMemberShip(m_strScanData);
                        m_strScanData = "";
                        m_bScanMemberID = false;
                    }
                    // The buffer and the order-number flag are always reset on Enter.
                    // m_bScanMemberID is cleared only when a membership lookup actually ran.
                    m_strScanData = "";
                    m_bKeyInOrderNumber = false;
                }
                else if (m_bKeyInOrderNumber || m_bScanMemberID)
                {
                    m_strScanData = m_strScanData + e.KeyChar.ToString();
                    int length = this.m_strScanData.Length;
                }
                else
                {
                    // Outside any capture, characters still collect in the buffer, but it is
                    // emptied once it grows past 20 characters, so stray typing cannot build up
                    // without limit.
                    m_strScanData = m_strScanData + e.KeyChar.ToString();
                    if (this.m_strScanData.Length > 20)
                    {
                        m_strScanData = "";
                    }
                }
            }
        }

        /// <summary>
        /// Parses the buffered scan as an order number and hands it to vHandleCashierClick with -1.
        /// If int.Parse fails, the buffer has not been cleared yet, so the message shows exactly
        /// what was scanned. Any exception from the later calls is caught here as well.
        /// </summary>
        private void vAutoLoadScannedOrder()
        {
            try
            {
                Form1.vAddLogRecord("Scanned order number=" + m_strScanData);
                int iOrderNum = int.Parse(m_strScanData);
                m_strScanData = "";
                tabControl1.SelectedIndex = TAB_ORDER_MGR;
                vHandleCashierClick(iOrderNum, -1);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid ticket number:" + m_strScanData);
            }
        }

        /// <summary>
        /// Accepts three membership formats: "*" followed by 8 characters (length 9), "A" followed
        /// by exactly 8 characters, or 8 characters followed by a space and more text. For example,
        /// "A12345678" and "12345678 X" both search for "12345678", with match index 4 and
        /// arguments 4 and 1. The caller in this file passes only non-empty strings, so
        /// Substring(0, 1) always has a character to read.
        /// </summary>
        private void vHandleMemberShip(string scanData)
        {
            tabControl1.SelectedIndex = TAB_CUSTOMER;
            if (scanData.StartsWith("*") && (scanData.Length == 9))
            {
                comboBoxMatch.SelectedIndex = 4;
                comboBoxSearch.Text = scanData.Substring(1);
                bSearchCustomer(scanData.Substring(1), 4, 1);
            }
            else if (scanData.Substring(0, 1) == "A")
            {
                comboBoxSearch.Text = scanData.Substring(1);
                if (scanData.Substring(1).Length == 8)
                {
                    comboBoxMatch.SelectedIndex = 4;
                    bSearchCustomer(scanData.Substring(1), 4, 1);
                }
                else
                {
                    MessageBox.Show("Invalid membership ID:" + scanData);
                }
            }
            else
            {
                // The ID is the text before the first space. A space at index 0, or no space at
                // all, is rejected.
                int index = scanData.IndexOf(" ");
                if (index > 0)
                {
                    comboBoxSearch.Text = scanData.Substring(0, index);
                    if (scanData.Substring(0, index).Length == 8)
                    {
                        comboBoxMatch.SelectedIndex = 4;
                        bSearchCustomer(scanData.Substring(0, index), 4, 1);
                    }
                    else
                    {
                        MessageBox.Show("Invalid membership ID:" + scanData);
                    }
                }
                else
                {
                    MessageBox.Show("Invalid membership ID:" + scanData);
                }
            }
        }

        /// <summary>
        /// Clears the current order with vResetForNewOrder(0), rebuilds the sale-by-weight buttons
        /// and shows a zero total.
        /// </summary>
        private void buttonResetScale_Click(object sender, EventArgs e)
        {
            vResetForNewOrder(0);
            vBuildSaleByWeightButtonList();
            textBoxSaleByWeightTotal.Text = "$0.00";
        }

        /// <summary>
        /// Does nothing while the total shows zero in either format, "0.00" or "$0.00". Otherwise
        /// it saves the order with bJustAddOrderRecord(2, ...), which returns the new order number.
        /// It then prints the receipt and opens the cashier for that number. When
        /// m_iAutoResetAfterSend is 1, the weight screen is cleared afterwards. Every exception is
        /// swallowed.
        /// </summary>
        private void buttonWeightOrderPay_Click(object sender, EventArgs e)
        {
            try
            {
                if ((textBoxSaleByWeightTotal.Text != "0.00") && (textBoxSaleByWeightTotal.Text != "$0.00"))
                {
                    int iOrderNO = -1;
                    if (this.bJustAddOrderRecord(2, ref iOrderNO))
                    {
                        vJustPrintCurrentOrderReceipt(-1, "");
                        vHandleCashierClick(iOrderNO, -1);
                        if (m_iAutoResetAfterSend == 1)
                        {
                            vResetForNewOrder(1);
                            vBuildSaleByWeightButtonList();
                            textBoxSaleByWeightTotal.Text = "$0.00";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for an order number. The void-item button is enabled only when bOrderClosed reports
        /// the order open. The report is then shown, and if the order list was expanded (button
        /// text "-"), its position is restored and the list is collapsed.
        /// </summary>
        private void buttonDisplayOrder_Click(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            if (this.bAskForOrderNum(ref iOrderNum))
            {
                if (this.bOrderClosed(iOrderNum))
                {
                    buttonVoidItem.Enabled = false;
                }
                else
                {
                    buttonVoidItem.Enabled = true;
                }
                this.vShowOrderReport(iOrderNum);
                if (buttonOrderManagerViewMore.Text == "-")
                {
                    this.vReStoreOrderListPosition();
                    buttonOrderManagerViewMore.Text = "+";
                }
            }
        }

        /// <summary>
        /// Builds the report text as the print heading, then an optional customer block, then the
        /// receipt string. The customer ID comes from m_OldOI. An empty ID skips the customer
        /// block. A non-numeric ID makes int.Parse throw out of this method.
        /// </summary>
        private void vShowOrderReport(int iOrderNumber)
        {
            string s = this.m_OldOI.strGetCustomerID();
            int customerID = -1;
            if (!string.IsNullOrEmpty(s))
            {
                customerID = int.Parse(s);
            }
            string str = this.strFormatReceiptString(null, false);
            string str2 = "";
            if (customerID >= 0)
            {
                CustInfo customerInfo = this.GetCustomerInfo(customerID);
                if (customerInfo != null)
                {
                    str2 = "Ph  :" + customerInfo.GetPhone() + "\r\nAdd1:" + customerInfo.GetAddress() + "\r\nAdd2:" + customerInfo.GetAptNo() + "\r\nZip :" + customerInfo.GetCity() + "\r\n" + customerInfo.GetZipcode() + "\r\n\r\n";
                }
            }
            string str3 = this.strGetPrintHeading(false, false, false, false, false);
            str = str3 + str2 + str;
            string path = m_AppPath + @"\OrderRpt.txt";
            // The report file in m_AppPath is overwritten on each call (append is false).
            // StreamWriter writes UTF-8 by default, which matches bLoadUTF8File on the report
            // form. The form is shown modelessly, so this method returns at once.
            StreamWriter TextOut = new StreamWriter(path, false);
            TextOut.Write(str);
            TextOut.Close();
            FormReport report = new FormReport();
            report.m_strRptFile1 = m_AppPath + @"\OrderRpt.txt";
            report.m_strRptFile2 = "";
            report.m_strRptFile3 = "";
            report.bLoadUTF8File = true;
            report.m_ptMainTab = this;
            report.Show();
        }

        /// <summary>
        /// Works only when split items exist. After bAddSplitOrderRecord(4) succeeds,
        /// print-remaining is enabled only if the split list view still holds items, and this
        /// button is disabled once that list is empty.
        /// </summary>
        private void buttonOrderSplitPrintReceipt_Click(object sender, EventArgs e)
        {
            if (alSplitOrder.Count > 0)
            {
                if (bAddSplitOrderRecord( 4))
                {
                    if (listViewSplitOrder.Items.Count > 0)
                    {
                        buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        buttonPrintRemain.Enabled = false;
                    }
                    if (listViewSplitOrder.Items.Count == 0)
                    {
                        buttonOrderSplitPrintReceipt.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
            }
        }

        /// <summary>
        /// Refuses to run until alSplitOrder is empty. It then rebuilds the order information and
        /// details from the original order number in labelOriginalSplitOrderID and prints that
        /// order's receipt with a "Splitted Order from:" note. The split list view is cleared
        /// afterwards. Every exception is swallowed.
        /// </summary>
        private void buttonPrintRemain_Click(object sender, EventArgs e)
        {
            try
            {
                if (alSplitOrder.Count > 0)
                {
                    MessageBox.Show("Print out splitted order first");
                }
                else
                {
                    string text = labelOriginalSplitOrderID.Text;
                    vBuildOrderInformation(text, 0);
                    vBuildOrderDetails(text, 0);
                    vPrintOldOrderReceipt(text, "Splitted Order from:" + text);
                    listViewSplitOrder.Items.Clear();
                    buttonPrintRemain.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void buttonCashDrawer_Click(object sender, EventArgs e)
        {
            vOpenCashierDrawer();
        }

        private void buttonSetup_Click(object sender, EventArgs e)
        {
            vRunEzOrderTool("");
        }

        /// <summary>
        /// In login mode 0, CallEzOrderTool runs only after the correct PIN is entered. In any
        /// other login mode it runs only when the user's security level is not 0. A level-0 user in
        /// login mode gets no message and nothing runs.
        /// </summary>
        private void vRunEzOrderTool(string option)
        {
            if (m_iLoginMode == 0)
            {
                FormNumPad pad = new FormNumPad();
                pad.m_strEntry = "";
                pad.m_Title = "Enter PIN number";
                if (pad.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
                if (m_NoLoginSecurityPIN != pad.m_strEntry)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
                CallEzOrderTool(option);
            }
            else if ((m_iLoginMode != 0) && (m_iUserSecurityLevel != 0))
            {
                CallEzOrderTool(option);
            }
        }



        /// <summary>
        /// Divides the total by the divisor and shows the share as currency in the current culture.
        /// For example, 45 divided by 4 gives 11.25, shown as "$11.25" under a US culture. A zero
        /// total or zero divisor leaves the result box unchanged. Text that does not convert to a
        /// number makes Convert.ToSingle throw, and the catch swallows it.
        /// </summary>
        private void buttonOrderSplitByAmountEqually_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(string.IsNullOrEmpty(textBoxSplitByAmountTotal.Text) || string.IsNullOrEmpty(textBoxSplitByAmountTotal.Text)))
                {
                    float num = Convert.ToSingle(textBoxSplitByAmountTotal.Text);
                    float num2 = Convert.ToSingle(textBoxSplitByAmountDividedBy.Text);
                    if ((num2 != 0f) && (num != 0f))
                    {
                        float num3 = num / num2;
                        textBoxSplitByAmountEqual.Text = string.Format("{0:c}", num3);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Edits the split total on the numeric pad. The text changes only on OK.
        /// </summary>
        private void textBoxSplitByAmountTotal_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = textBoxSplitByAmountTotal.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                textBoxSplitByAmountTotal.Text = pad.m_strEntry;
            }
        }

        /// <summary>
        /// Edits the divisor on the numeric pad. The text changes only on OK.
        /// </summary>
        private void textBoxSplitByAmountDividedBy_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = textBoxSplitByAmountDividedBy.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                textBoxSplitByAmountDividedBy.Text = pad.m_strEntry;
            }
        }

        private void FormMainTab_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void dataGridOrderList_MouseLeave(object sender, EventArgs e)
        {
            Point position = Control.MousePosition;
            int rowNumber = dataGridOrderList.CurrentCell.RowNumber;
            int columnNumber = dataGridOrderList.CurrentCell.ColumnNumber;
        }

        private void dataGridOrderList_MouseMove(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo info = dataGridOrderList.HitTest(new Point(e.X, e.Y));
            switch (info.Type)
            {
            }
        }

        private void buttonRemoteViewer_Click(object sender, EventArgs e)
        {
            this.CallRemoteViewer();
        }

        /// <summary>
        /// Uses the same PIN and security-level rules as vRunEzOrderTool, then calls
        /// CallRemoteViewer.
        /// </summary>
        private void buttonRunRemoteViewer_Click(object sender, EventArgs e)
        {
            if (m_iLoginMode == 0)
            {
                FormNumPad pad = new FormNumPad();
                pad.m_strEntry = "";
                pad.m_Title = "Enter PIN number";
                if (pad.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
                if (m_NoLoginSecurityPIN != pad.m_strEntry)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
                this.CallRemoteViewer();
            }
            else if ((m_iLoginMode != 0) && (m_iUserSecurityLevel != 0))
            {
                this.CallRemoteViewer();
            }
        }

        private void buttonMSmap_Click(object sender, EventArgs e)
        {
            this.CallMS_MAP();
        }

        /// <summary>
        /// Starts the program at ms_MapPath only when bIsMsMapRunning(true) reports it is not
        /// already running. The path is split at its last backslash into a working directory and a
        /// file name. The form is minimized before the file check, so it stays minimized even if
        /// the file is missing. After starting, the method waits up to 1000 ms for the new process
        /// to become idle. A path with no backslash makes Substring throw, and the catch swallows
        /// it.
        /// </summary>
        public void CallMS_MAP()
        {
            try
            {
                if (!this.bIsMsMapRunning(true))
                {
                    base.WindowState = FormWindowState.Minimized;
                    this.Update();
                    Process process = new Process();
                    process.EnableRaisingEvents = false;
                    string str = "";
                    string str2 = "";
                    int length = ms_MapPath.LastIndexOf(@"\");
                    str2 = ms_MapPath.Substring(0, length);
                    str = ms_MapPath.Substring(length + 1);
                    if (File.Exists(ms_MapPath))
                    {
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        process.StartInfo.WorkingDirectory = str2;
                        process.StartInfo.FileName = str;
                        process.Start();
                        process.WaitForInputIdle(0x3e8);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Marks an order paid by card: status 4, Paid "1", PayBy 0, the card number and expiry
        /// bound as parameters in that order, and the tip written inline. It returns false only on
        /// an OleDbException, after showing the message and clearing m_bOneDBConnOpened.
        /// </summary>
        public bool bUpdateOrderWithANCreditCard(int iOrderNum, string CC, string ExpireYearMonth, string TransID, float Tip)
        {
            bool flag;
            OleDbCommand command = null;
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(m_connStrOrderDB);
                connection.Open();
                string cmdText = "";
                int payBy = 0;
                string str2 = "1";
                cmdText = "UPDATE Orders SET OrderStatus=4, Paid='" + str2 + "', PayBy =" + payBy.ToString() + ", CreditCardNo=?, CardExpireDate =?, OrderTip=" + Tip.ToString() + " WHERE OrderID=" + iOrderNum.ToString();
                command = new OleDbCommand(cmdText, connection);
                command.Parameters.AddWithValue("@CreditCardNo", CC ?? "");
                command.Parameters.AddWithValue("@CardExpireDate", ExpireYearMonth ?? "");
                command.ExecuteNonQuery();
            }
            catch (OleDbException exception)
            {
                string message = exception.Message;
                connection.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + message);
                this.Cursor = Cursors.Default;
                flag = false;
                return flag;
            }
            flag = true;
            return flag;
        }

        /// <summary>
        /// Returns the first column of the CreditCard row whose TransactionID matches. If several
        /// rows match, the last one read wins. It returns an empty string when no row matches or an
        /// OleDbException occurs.
        /// </summary>
        public string GetCreditCardSaleID(string TransID)
        {
            string str = "";
            OleDbConnection connection = null;
            try
            {
                string strSqlCmd = "SELECT * FROM CreditCard WHERE TransactionID =?";
                OleDbCommand command = null;
                connection = new OleDbConnection(m_connStrOrderDB);
                connection.Open();
                command = new OleDbCommand(strSqlCmd, connection);
                command.Parameters.AddWithValue("@TransactionID", TransID ?? "");
                OleDbDataReader reader = command.ExecuteReader();
                int fieldCount = reader.FieldCount;
                string name = "";
                string temp = "";
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        int index = 0;
                        while (index <= (fieldCount - 1))
                        {
                            name = reader.GetName(index);
                            temp = reader.GetValue(index).ToString();
                            if (index == 0)
                            {
                                str = temp;
                            }
                            index++;
                        }
                    }
                }
                connection.Close();
                command.Dispose();
            }
            catch (OleDbException exception)
            {
                string message = exception.Message;
                connection.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + message);
                this.Cursor = Cursors.Default;
                return "";
            }
			
            return str;
        }

        /// <summary>
        /// Inserts a captured-card row and returns its new key through dbId. Track1Data of 255 or
        /// more characters is stored as an empty string. The OrderNum is quoted as text, Total is
        /// written to both Total and OriginalTotal, and Time is the local time as a
        /// culture-formatted string. The six "?" values are bound by position: Settled,
        /// TransactionID, CreditCardNum, ExpireDate, CardHolderName, Track1Data.
        /// </summary>
        public bool bAddCreditCardCaptured( int iOrderNum, string CreditCardNum, string ExpireYearMonth, string Name, string TransID, float Total, float Tip, string strSettled, ref int dbId,string Track1Data)
        {
            OleDbCommand command = null;
            OleDbConnection connection = null;
            int num2 = 0;
            try
            {
                connection = new OleDbConnection(m_connStrOrderDB);
                connection.Open();
                string cmdText = "";
                int num = 0;
                string str2 = "1";
                if (!string.IsNullOrEmpty(Track1Data) && (Track1Data.Length >= 0xff))
                {
                    Track1Data = "";
                }

                cmdText = "Insert into CreditCard([OrderNum],[Settled],[Total],[Tip],[TransactionID],[Time], [CreditCardNum],[ExpireDate],[CardHolderName], [OriginalTotal], [Track1Data]) values('" + iOrderNum.ToString() + "',?," + Total.ToString() + "," + Tip.ToString() + ",?,'" + DateTime.Now.ToString() + "',?,?,?," + Total.ToString() + ",?)";
                command = new OleDbCommand(cmdText, connection);
                command.Parameters.AddWithValue("@Settled", strSettled ?? "");
                command.Parameters.AddWithValue("@TransactionID", TransID ?? "");
                command.Parameters.AddWithValue("@CreditCardNum", CreditCardNum ?? "");
                command.Parameters.AddWithValue("@ExpireDate", ExpireYearMonth ?? "");
                command.Parameters.AddWithValue("@CardHolderName", Name ?? "");
                command.Parameters.AddWithValue("@Track1Data", Track1Data ?? "");
                command.ExecuteNonQuery();
                // The parameters are cleared and "select @@Identity" runs on the same open
                // connection, so it returns the key generated by the insert above. dbId is changed
                // only when that value is positive; otherwise the caller's value is kept.
                string str4 = "select @@Identity";
                command.Parameters.Clear();
                command.CommandText = str4;
                int num4 = (int)command.ExecuteScalar();
                if (num4 > 0)
                {
                    dbId = num4;
                }
            }
            catch (OleDbException exception)
            {
                string message = exception.Message;
                connection.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + message);
                this.Cursor = Cursors.Default;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs only when no third-party processor is configured. The capture form gets the URL,
        /// login and key, and starts with order number -1. After OK, the order number the form sets
        /// is marked paid with PayBy 0 and the form's discount and amount off. The empty customer
        /// ID passed here overwrites the order's stored CustomerID.
        /// </summary>
        private void buttonRunCreditCardProcessor_click(object sender, EventArgs e)
        {
            if (!this.m_b3rdPartyCreditProcessor)
            {
                FormCreditCardCaptue capture = new FormCreditCardCaptue(m_ccURL, m_ccLoginID, m_ccTransKey);
                capture.m_ptMainTab = this;
                capture.m_OrderNum = -1;
                capture.m_TestMode = m_CreditCardInTestMode;
                DialogResult result = capture.ShowDialog();
                if (result == DialogResult.OK)
                {
                    float discount = capture.Discount;
                    float amountOff = capture.AmountOff;
                    int payBy = 0;
                    int orderNum = capture.m_OrderNum;
                    this.bSetOrderStatusPaidEx(orderNum, "1", payBy, discount, amountOff, "");
                }
                capture.Dispose();
            }
        }
        
        /// <summary>
        /// Configures the processor form with the gateway URL, test mode, credentials, a back
        /// reference to this form and the application paths, then shows it as a modal dialog. The
        /// INI path is m_AppPath joined directly to INI_FILE_NAME, with no separator added.
        /// </summary>
        public void vRunCreditCardProcessor()
        {
            FormCreditCardProcessor processor = new FormCreditCardProcessor();
            processor.post_url = m_ccURL;
            processor.m_TestMode = m_CreditCardInTestMode;
            processor.API_LOGIN_ID = m_ccLoginID;
            processor.TRANSACTION_KEY = m_ccTransKey;
            processor.m_ptMainTab = this;
            processor.m_AppPath = m_AppPath;
            processor.m_INIPath = m_AppPath + INI_FILE_NAME;
            processor.ShowDialog();
        }
    }
}
