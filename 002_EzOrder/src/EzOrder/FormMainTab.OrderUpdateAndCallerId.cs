/*
 * Saves edits to the current order into the OLE DB order database, marks orders paid, reprints an
 * old order's receipt, and runs login and logout on the main form. vUpdateCurrentOrder writes the
 * Orders header and every line in alOrder inside one transaction, then reloads the order list.
 * After login, the form looks for a local IPv4 address where the self-order service answers a test
 * request. Caller ID text arrives one character at a time from axMSComm1 into the shared
 * m_strBuffer. OnComm parses it with vParseCallIdBuffer and appends CallID records to the shared
 * alCallID list, which vReadCallIDlog also fills from a log file at startup. The *_old methods
 * walk forms by reflection and pass lists of their controls to a spreadsheet exporter.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Media;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using Newtonsoft.Json;
using System.Reflection;
using System.Linq;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        private static void vAddCommandParameters(OleDbCommand command, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? "");
            }
        }

        /// <summary>
        /// Does nothing when no order is loaded. It builds one of three UPDATE statements for the
        /// header, then inserts or updates each item in alOrder on the same connection and
        /// transaction. It commits once at the end. After a successful commit it reloads the order
        /// and disables buttonUpdateOrder. On an OleDbException everything is rolled back and the
        /// method returns, so the button stays enabled and nothing is reloaded.
        /// </summary>
        private void vUpdateCurrentOrder()
        {
            // Convert.ToInt32 needs a numeric order id, and the result is the key used in every
            // WHERE and every new detail row below. A non-numeric id throws here, before the try
            // block.
            int UpdateOrderNUm = m_currentOI != null ? System.Convert.ToInt32(m_currentOI.strGetOrderID()) : 0;
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            if (m_currentOI != null)
            {
                string strInsertCommand = "";
                object[] insertParams = null;
                float tax = 0;
                // Fills `tax` through the ref argument while returning the total. Both values are
                // written into the header row.
                float total = sGetOrderTotal(ref tax, true);
                float tip = m_currentOI.sGetTip();
                string strPaid = m_currentOI.bGetPaid() ? "1" : "0";
                string ServiceTable = m_currentOI.strGetServiceTable();

                string comment = m_currentOI.strGetComment();
                float discount = m_currentOI.sGetDiscount();
                int iOrderType = iGetOrderType();
                // For order type 3 only, the text typed in comboBoxOrderFor replaces the table
                // stored on the order.
                if (iOrderType == 3)
                {
                    ServiceTable = comboBoxOrderFor.Text;
                }

                // A paid order also gets OrderStatus set to the literal 4. The other 12 columns
                // match the unpaid variants. The 13 values below line up one-to-one with the 13
                // markers, ending with the OrderID for the WHERE clause.
                if (strPaid == "1")
                {
                    strInsertCommand = "UPDATE Orders SET OrderStatus=" + 4 + ", Paid=?," +
                                               " ServerID=?," +
                                               " ServiceTable=?," +
                                               " PayBy =?," +
                                                "OrderType=?," +
                                                "OrderTotal=?," +
                                                "OrderTax=?," +
                                                " OrderTip=?," +
                                               " CreditCardNo=?," +
                                               " CardExpireDate=?," +
                                               " Comment=?," +
                                               " Discount=?" +
                                               " " +
                                               "WHERE OrderID=?";
                    insertParams = new object[] { strPaid, m_currentOI.strGetServerID(), ServiceTable, m_currentOI.iGetPayBy(), iOrderType, total, tax, tip, m_currentOI.strGetCreditNo(), m_currentOI.strGetCardExpireDate(), comment, discount, UpdateOrderNUm };
                }
                else
                {
                    // For an unpaid order, the card number and expiry are written only when both
                    // are non-empty. Otherwise the shorter statement below leaves the CreditCardNo
                    // and CardExpireDate columns untouched, so blanks never overwrite stored card
                    // data.
                    if ((m_currentOI.strGetCreditNo() != "") && (m_currentOI.strGetCardExpireDate() != ""))
                    {
                        strInsertCommand = "UPDATE Orders SET Paid=?," +
                                               " ServerID=?," +
                                               " ServiceTable=?," +
                                              " PayBy =?," +
                                              "OrderType=?," +
                                                "OrderTotal=?," +
                                                "OrderTax=?," +
                                                " OrderTip=?," +
                                               " CreditCardNo=?," +
                                               " CardExpireDate=?," +
                                               " Comment=?," +
                                               " Discount=?" +
                                               " WHERE OrderID=?";
                        insertParams = new object[] { strPaid, m_currentOI.strGetServerID(), ServiceTable, m_currentOI.iGetPayBy(), iOrderType, total, tax, tip, m_currentOI.strGetCreditNo(), m_currentOI.strGetCardExpireDate(), comment, discount, UpdateOrderNUm };
                    }
                    else
                    {
                        strInsertCommand = "UPDATE Orders SET Paid=?," +
                                               " ServerID=?," +
                                               " ServiceTable=?," +
                                               " PayBy =?," +
                                                "OrderType=?," +
                                                "OrderTotal=?," +
                                                "OrderTax=?," +
                                                " OrderTip=?," +
                                               " Comment=?," +
                                               " Discount=?" +
                                               " WHERE OrderID=?";
                        // The array has 11 values because the two card columns are absent. Adding
                        // a column to either the SQL or this array without the other shifts every
                        // later binding.
                        insertParams = new object[] { strPaid, m_currentOI.strGetServerID(), ServiceTable, m_currentOI.iGetPayBy(), iOrderType, total, tax, tip, comment, discount, UpdateOrderNUm };
                    }
                }

                // The header command is created before the connection opens. Opening, the
                // transaction and all execution happen inside the try block so that a database
                // error can roll back.
                OleDbCommand myCommand = new OleDbCommand(strInsertCommand, conn);
                vAddCommandParameters(myCommand, insertParams);
                OleDbTransaction trans = null;
                try
                {
                    conn.Open();
                    // A command on a connection with a pending OLE DB transaction must have its
                    // Transaction property set, or it fails. That is why each per-item command
                    // below is assigned `trans` as well.
                    trans = conn.BeginTransaction();
                    myCommand.Transaction = trans;
                    myCommand.ExecuteNonQuery();

                    for (int i = 0; i < alOrder.Count; i++)
                    {
                        Order order = (Order)alOrder[i];
                        int itemid = order.iGetItemID();
                        int categoryid = order.iGetItemCategoryID();
                        string itemname = order.strGetItemName();
                        float itemprice = order.sGetItemPrice();
                        float qty = order.sGetItemQty();
                        // Inserted detail rows always get a zero discount and an empty side order,
                        // whatever the in-memory item holds.
                        float discount_item = 0;
                        string sideorder = "";
                        string comment_item = order.strGetItemComment();

                        // Items with status 0 or 4 are inserted as new OrderDetails rows with the
                        // literal status '1'. Any other status only updates Status for the rows
                        // matching OrderID and ItemID. For example, an item with status 2 and id
                        // 17 sends {2, orderId, 17}. If one ItemID appears twice in the order,
                        // both rows receive that status.
                        if (order.iGetItemStatus() == 0 || order.iGetItemStatus() == 4)
                        {
                            strInsertCommand = "INSERT INTO  OrderDetails " +
                                                     "(OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) " +
                                                     "values (?, ?, ?, ?, ?, ?, ?, ?,?,'1')";
                            insertParams = new object[] { UpdateOrderNUm, itemid, itemname, itemprice, qty, discount_item, sideorder, comment_item, categoryid };
                        }
                        else
                        {
                            strInsertCommand = "UPDATE OrderDetails" +
                                                     " SET  Status=?" +
                                                      " WHERE OrderID=?" +
                                                      " and ItemID=?";
                            insertParams = new object[] { order.iGetItemStatus(), UpdateOrderNUm, itemid };
                        }

                        // A fresh command is created for each item. It reuses the open connection
                        // and is enlisted in the same transaction, so either the header and all
                        // items commit together or none do.
                        myCommand = new OleDbCommand(strInsertCommand, conn);
                        myCommand.Transaction = trans;
                        vAddCommandParameters(myCommand, insertParams);
                        myCommand.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
                catch (OleDbException OleExcp)
                {
                    string strX = OleExcp.Message;
                    // `trans` stays null if the failure happened in Open or BeginTransaction, so
                    // rollback is attempted only once a transaction exists. The rollback also
                    // undoes the header update and any items already written.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                    return;
                }

                conn.Close();
                // The order is rebuilt from the database only after the commit, so the screen
                // shows what was actually stored.
                vBuildOrderListFromDB(m_currentOI.strGetOrderID());
                buttonUpdateOrder.Enabled = false;
            }
        }

        // Method for update order paid status
        private void vUpdateCurrentOrderPaid(int orderNum)
        {
            // Sets OrderStatus to 4 and Paid to '1' for a single order, with no transaction. The
            // id is an int concatenated into the SQL, so the statement only ever carries a number
            // there. An OleDbException closes the connection and is otherwise swallowed, so the
            // caller gets no signal of failure.
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);

            string strInsertCommand = "";
            string strPaid = "1";

            int UpdateOrderNUm = orderNum;

            strInsertCommand = "UPDATE Orders SET OrderStatus=" + 4 + ", Paid='" + strPaid + "'" + " WHERE OrderID=" + UpdateOrderNUm;

            OleDbCommand myCommand = new OleDbCommand(strInsertCommand, conn);
            try
            {
                conn.Open();

                myCommand = new OleDbCommand(strInsertCommand, conn);
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
            }
            catch (OleDbException OleExcp)
            {
                string strX = OleExcp.Message;
                conn.Close();
                return;
            }

            conn.Close();
        }

        /// <summary>
        /// Searches the direct children of `where` for controls whose runtime type name equals
        /// `what` exactly. This is the short, case-sensitive name, such as "Button". A matching
        /// control is added and its own children are not searched. A non-matching child with
        /// children is passed to getControls and that result is appended. For example, a GroupBox
        /// holding two buttons does not match "Button", so getControls is called on it.
        /// </summary>
        public List<Control> getControls_old(string what, Control where)
        {
            List<Control> controls = new List<Control>();
            foreach (Control ctrl in where.Controls)
            {
                if (ctrl.GetType().Name == what)
                {
                    controls.Add(ctrl);
                    continue;
                }
                if (ctrl.Controls.Count > 0)
                    controls.AddRange(getControls(what, ctrl));
            }
            return controls;
        }

        /// <summary>
        /// Uses reflection to visit every type in the executing assembly that derives from Form.
        /// For each, it gathers buttons, labels, check boxes, group boxes and radio-button matches
        /// into one list, which goes to outputControlToExcel with a sheet name. The returned text
        /// is written to the console.
        /// </summary>
        private void exportCtrl_old()
        {
            // Get the form object.
            Type formType = typeof(Form);

            // Get objects that represent the assembly, modules and types.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                //  Verify that the type is a form
                if (formType.IsAssignableFrom(type))
                {
                    // The main form is matched by name, case-insensitively, and read from the live
                    // tabControl1 instead of a new instance. Each of its tab pages becomes its own
                    // sheet.
                    if (type.Name.ToLower() == "formmaintab")
                    {
                        // Pages 0 through 9 are read by index, so tabControl1 needs at least 10
                        // pages or the indexer throws.
                        for (int i = 0; i < 10; i++)
                        {
                            List<Control> allCtrl = getControls("Button", tabControl1.TabPages[i]);

                            List<Control> allCtrlLabel = getControls("Label", tabControl1.TabPages[i]);

                            List<Control> allCtrlCheckBox = getControls("CheckBox", tabControl1.TabPages[i]);

                            List<Control> allCtrlGroupBox = getControls("GroupBox", tabControl1.TabPages[i]);

                            List<Control> allCtrlRadioButton = getControls("RadioButon", tabControl1.TabPages[i]);

                            // The combined list keeps this order: buttons, labels, check boxes,
                            // group boxes, then radio-button matches. The rows in the export
                            // follow the same order.
                            allCtrl.AddRange(allCtrlLabel);
                            allCtrl.AddRange(allCtrlCheckBox);
                            allCtrl.AddRange(allCtrlGroupBox);
                            allCtrl.AddRange(allCtrlRadioButton);

                            string str = "";

                            str = outputControlToExcel(tabControl1.TabPages[i].Name, allCtrl);
                            Console.WriteLine(str);
                        }
                    }
                    else
                    {
                        // Each call builds a separate new instance of the form, so every form type
                        // is constructed five times. Activator.CreateInstance needs a public
                        // parameterless constructor, or it throws.
                        List<Control> allCtrl = getControls("Button", (Form)Activator.CreateInstance(type));

                        List<Control> allCtrlLabel = getControls("Label", (Form)Activator.CreateInstance(type));

                        List<Control> allCtrlCheckBox = getControls("CheckBox", (Form)Activator.CreateInstance(type));

                        List<Control> allCtrlGroupBox = getControls("GroupBox", (Form)Activator.CreateInstance(type));

                        List<Control> allCtrlRadioButton = getControls("RadioButon", (Form)Activator.CreateInstance(type));

                        allCtrl.AddRange(allCtrlLabel);
                        allCtrl.AddRange(allCtrlCheckBox);
                        allCtrl.AddRange(allCtrlGroupBox);
                        allCtrl.AddRange(allCtrlRadioButton);

                        string str = "";

                        str = outputControlToExcel(type.Name, allCtrl);
                        Console.WriteLine(str);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the controls' Text values joined by commas. It also builds one tab-separated row
        /// per control, "1", Name, Text, under the headers Yes, Name and English. For buttons named
        /// buttonOK and buttonNo with texts "OK" and "No", it returns "OK,No" with rows
        /// "1\tbuttonOK\tOK" and "1\tbuttonNo\tNo". The comma is added only when `str` is already
        /// non-empty, so texts "" then "A" give "A".
        /// </summary>
        public string outputControlToExcel_old(string sheetName, List<Control> cs)
        {
            string str = "";

            List<string> cols = new List<string>();

            foreach (var c in cs)
            {
                string strCol = c.Text;
                if (string.IsNullOrEmpty(str))
                {
                    str += strCol;

                }
                else
                {
                    str += ",";
                    str += strCol;
                }

                string strCol2 = "";
                strCol2 = "1" + "\t" + c.Name + "\t" + c.Text;

                cols.Add(strCol2);
            }

            List<string> cols2 = new List<string>();
            cols2.Add("Yes");
            cols2.Add("Name");
            cols2.Add("English");

            // The template workbook is expected in the application folder. Its path is passed
            // along with the rows and headers.
            string strTempelateExcelPath = m_AppPath + "\\EmptyExcelTemplate.xlsx";

            cols.ToExcel2(sheetName, cols2, strTempelateExcelPath);

            return str;
        }

        private void buttonLogin_Click1(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// First fixes the display language from the radio buttons: English 0, foreign 1, anything
        /// else 2. With login mode 0 it logs straight in as "system". Otherwise buttonLogin acts as
        /// Login or Logout, depending on its caption, and checks the passcode each time. After any
        /// successful path it rebuilds the category views, sets the setup and remote-viewer buttons
        /// from the security level, and shows the self-order IP.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            labelLoginUser.Text = "";

            if (radioButtonLanguageEnglish.Checked)
            {
                m_iDisplayLanguageOption = 0;
            }
            else if (radioButtonLanguageForeign.Checked)
            {
                m_iDisplayLanguageOption = 1;
            }
            else
            {
                m_iDisplayLanguageOption = 2;
            }

            // In no-login mode the security level comes from m_iNoLoginSecurityLevel. The login
            // button is disabled, so this path runs once.
            if (m_iLoginMode == 0)//no login mode
            {
                m_bLogin = true;

                vShowLoginOrderTypePanel(true);

                m_strLoginUser = "system";

                tabControl1.SelectedIndex = TAB_ORDER_TOUCH;

                m_iUserSecurityLevel = m_iNoLoginSecurityLevel;

                buttonLogin.Enabled = false;
            }
            else //need login to continue
            {
                //check if user login
                if (listViewLoginUser.SelectedItems.Count == 0)
                {
                    // Without a selected user, the message is shown and the method returns before
                    // any login state changes.
                    FormMessageBox formMsgBox = new FormMessageBox();
                    formMsgBox.m_bNoButton = true;
                    formMsgBox.m_bShowEditBox = false;
                    formMsgBox.m_strMsg = "Please select login user.";
                    formMsgBox.ShowDialog();
                    return;

                }
                // The list item's Text is the displayed user string. Its Tag holds the user id,
                // which must convert to an int for the passcode check.
                string strLoginUser = listViewLoginUser.SelectedItems[0].Text;


                string strLoginID = listViewLoginUser.SelectedItems[0].Tag.ToString();

                // The button caption is the login state: "Login" means logged out. The same
                // caption strings are set below, so changing one place without the others breaks
                // this branch.
                if (buttonLogin.Text == "Login")
                {
                    //check if userd entered passcode
                    if (m_strPasscode.Length != 4)
                    {
                        // Only the length is checked here. Whether the four characters are correct
                        // is decided by bCheckLoginUserPasscode.
                        FormMessageBox formMsgBox = new FormMessageBox();
                        formMsgBox.m_bNoButton = true;
                        formMsgBox.m_bShowEditBox = false;
                        formMsgBox.m_strMsg = "Please enter 4 digit passcode.";
                        formMsgBox.ShowDialog();
                        return;
                    }

                    // An empty display text skips the passcode check, and execution continues
                    // straight to the caption change below.
                    if (strLoginUser != "")//user selected
                    {
                        //check passcode
                        if (bCheckLoginUserPasscode(System.Convert.ToInt32(strLoginID), m_strPasscode))
                        {
                            m_bLogin = true;

                            vShowLoginOrderTypePanel(true);

                            // The server id is the text before the first '-'. For example,
                            // "12-Front" gives "12", and a name with no dash is used whole.
                            int iPos1 = strLoginUser.IndexOf("-");
                            if (iPos1 >= 0)
                            {
                                m_ServerID = strLoginUser.Substring(0, iPos1);
                            }
                            else
                            {
                                m_ServerID = strLoginUser;
                            }
                        }
                        else
                        {
                            FormMessageBox formMsgBox = new FormMessageBox();
                            formMsgBox.m_bNoButton = true;
                            formMsgBox.m_bShowEditBox = false;
                            formMsgBox.m_strMsg = "Invalid passcode.";
                            formMsgBox.ShowDialog();
                            return;
                        }
                    }

                    buttonLogin.Text = "Logout";
                    labelLoginUser.Text = strLoginUser;

                    // The login-type choice preselects the order-type radio button. Only the last,
                    // dining, branch fills comboBoxOrderFor with m_strLoginOrderType; the other
                    // three clear it.
                    if (radioButtonLoginType1.Checked) //delivery
                    {
                        radioOrderDelivery.Checked = true; radioOrderPickup.Checked = false; radioOrderTakeout.Checked = false; radioOrderDinning.Checked = false;
                        comboBoxOrderFor.Text = "";
                    }
                    else if (radioButtonLoginType2.Checked) //pickup
                    {
                        radioOrderDelivery.Checked = false; radioOrderPickup.Checked = true; radioOrderTakeout.Checked = false; radioOrderDinning.Checked = false;
                        comboBoxOrderFor.Text = "";
                    }
                    else if (radioButtonLoginType3.Checked) //takeout
                    {
                        radioOrderDelivery.Checked = false; radioOrderPickup.Checked = false; radioOrderTakeout.Checked = true; radioOrderDinning.Checked = false;
                        comboBoxOrderFor.Text = "";
                    }
                    else
                    {
                        radioOrderDelivery.Checked = false; radioOrderPickup.Checked = false; radioOrderTakeout.Checked = false; radioOrderDinning.Checked = true;
                        comboBoxOrderFor.Text = m_strLoginOrderType;
                    }

                    // This repeats the language choice from the top of the method. There is no
                    // final else, so if none is checked, the value set there (2) stays.
                    if (radioButtonLanguageEnglish.Checked)
                    {
                        m_iDisplayLanguageOption = 0;
                    }
                    else if (radioButtonLanguageForeign.Checked)
                    {
                        m_iDisplayLanguageOption = 1;
                    }
                    else if (radioButtonLanguageBoth.Checked)
                    {
                        m_iDisplayLanguageOption = 2;
                    }

                    tabControl1.SelectedIndex = TAB_ORDER_TOUCH;
                    vResetLoginEntry();
                }
                else
                {
                    //check passcode before logout
                    if (bCheckLoginUserPasscode(System.Convert.ToInt32(strLoginID), m_strPasscode))
                    {
                        //server log out
                        //checkout all unpay order to look at
                        FormQuickUpdate frm = new FormQuickUpdate();
                        // Logout also requires a valid passcode. Existing grid columns are removed
                        // before the dialog's table style is built and the list of server orders
                        // is reloaded.
                        if (tblServerOrderListGrid.Columns.Count > 0)
                        {
                            tblServerOrderListGrid.Columns.Clear();
                        }

                        frm.m_ptMainTab = this;
                        frm.vBuildServerOrderListTblStyle();

                        // The returned count is the number of unpaid orders. The review dialog
                        // opens only when it is above zero. The dialog is disposed either way, and
                        // m_bLogin is cleared after it closes.
                        int iRet = iBuildServerOrderListFromDB();
                        if (iRet > 0)
                        {
                            frm.m_iUnpayCount = iRet;
                            frm.m_connStr = m_connStrOrderDB;

                            frm.ShowDialog();
                        }

                        frm.Dispose();

                        m_bLogin = false;
                    }
                    else
                    {
                        FormMessageBox formMsgBox = new FormMessageBox();
                        formMsgBox.m_bNoButton = true;
                        formMsgBox.m_bShowEditBox = false;
                        formMsgBox.m_strMsg = "Invalid passcode.";
                        formMsgBox.ShowDialog();
                        return;
                    }

                    // Caption and label return to the logged-out state. Any failed passcode has
                    // already returned, so it never reaches here.
                    buttonLogin.Text = "Login";
                    labelLoginUser.Text = "";
                    vResetLoginEntry();

                }
            }

            // Runs after no-login, login and logout alike. Each early return above skips it.
            vBuildCategoryListView();
            vBuildCategoryButtonList();

            // Security level 0 disables setup and running the remote viewer. Any other level
            // enables them, unless m_RemoteViewerPath is set and that file does not exist, in
            // which case both remote-viewer buttons are disabled.
            if (m_iUserSecurityLevel != 0) //not user level enable setup button
            {
                buttonSetup.Enabled = true;

                buttonRunRemoteViewer.Enabled = true;
                if (!string.IsNullOrEmpty(m_RemoteViewerPath))
                {
                    if (!File.Exists(m_RemoteViewerPath))
                    {
                        buttonRemoteViewer.Enabled = false;
                        buttonRunRemoteViewer.Enabled = false;
                    }
                }
            }
            else//user level disable setup button
            {
                buttonSetup.Enabled = false;

                buttonRunRemoteViewer.Enabled = false;
            }
            #region check online ordering service status

            // Wireless interfaces are tried first and Ethernet only when none answered. The label
            // changes only when an address was found. GetLocalIPv4 has already stored it in
            // m_localIP on success.
            if (OnlineOrderHandler.bIsSelfOrderServiceRunning(false))
            {
                string strIP = GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211);
                if (string.IsNullOrEmpty(strIP))
                {
                    strIP = GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Ethernet);
                }

                if (!string.IsNullOrEmpty(strIP))
                {
                    m_localIP = strIP;
                    labelIP.Text = "IP for SelfOrderApp-->" + m_localIP + ":" + m_iMobileSupportPort.ToString();
                }
            }
            #endregion
        }
        /// <summary>
        /// Checks every IPv4 address on interfaces of the requested type that are up. Each
        /// candidate is logged and probed with bTestPingIP. The first one that answers is stored in
        /// m_localIP and returned, and both loops stop. If no address answers, it returns an empty
        /// string.
        /// </summary>
        public string GetLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType _type)
        {
            string output = "";
            bool IpCorrected = false;
            foreach (System.Net.NetworkInformation.NetworkInterface item in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == _type && item.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            output = ip.Address.ToString();
                            // One fixed literal address is never probed. It is cleared and
                            // skipped.
                            if (output == "192.168.1.20")
                            {
                                output = "";
                                continue;
                            }
                            Form1.vAddLogRecord("Wireless Card ip:" + output);
                            if (bTestPingIP(ref output))
                            {
                                m_localIP = output;
                                IpCorrected = true;
                                break;
                            }
                            else
                            {
                                output = "";
                                continue;
                            }
                        }
                    }
                }
                // The inner break only leaves the address loop, so this stops the interface loop
                // after a match.
                if (IpCorrected)
                    break;
            }
            return output;
        }
        private bool bTestPingIP(ref string IP)
        {
            bool bRet = false;
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.BaseAddress = "http://" + IP + ":" + m_iMobileSupportPort.ToString() + "/";
                    string reply = client.DownloadString("Test/Ping");
                    if (reply != null)
                    {
                        Form1.vAddLogRecord("Ping self order service ret json:" + reply.ToString());
                        if (reply.ToString().ToLower().Contains("hello"))
                        {
                            bRet = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    bRet = false;
                    Form1.vAddLogRecord("Ping self order service error:" + ex.ToString());

                }
            }

            return bRet;

        }
        /// <summary>
        /// Despite their names, iCol holds the current row and iRow the column. Column 5 of that
        /// row is read as the order id. If the view-more caption is "-", the list position is
        /// restored and the caption reset to "+" first. Any exception, such as an empty grid, is
        /// ignored.
        /// </summary>
        private void dataGridOrderList_DoubleClick(object sender, EventArgs e)
        {
            int iCol = dataGridOrderList.CurrentCell.RowNumber;
            int iRow = dataGridOrderList.CurrentCell.ColumnNumber;

            labelOrderListRow.Text = iCol.ToString();

            try
            {
                string strOrderID = dataGridOrderList[iCol, 5].ToString();

                if (strOrderID != null)
                {
                    if (strOrderID != "")
                    {
                        if (buttonOrderManagerViewMore.Text == "-")
                        {
                            vReStoreOrderListPosition();
                            buttonOrderManagerViewMore.Text = "+";
                        }

                        vDisplayCurrentSelectedOrder(strOrderID);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the order header and then its details, both with the same order id and a 0
        /// argument.
        /// </summary>
        private void vDisplayCurrentSelectedOrder(string strOrderID)
        {
            vBuildOrderInformation(strOrderID, 0);
            vBuildOrderDetails(strOrderID, 0);
        }

        /// <summary>
        /// Clicking a column header with a valid column index only shows a warning. The click is
        /// not cancelled here. iRow holds the hit column.
        /// </summary>
        private void dataGridOrderList_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            DataGrid.HitTestInfo hti = dataGridOrderList.HitTest(pt);
            int iCol = hti.Row;
            int iRow = hti.Column;

            if (hti.Type == DataGrid.HitTestType.ColumnHeader && iRow >= 0)
            {
                MessageBox.Show("Click column header may result in order number out of sequence.");
                return;
            }
        }

        /// <summary>
        /// In no-login mode with security level 2, a PIN matching m_NoLoginSecurityPIN is required,
        /// and cancelling the pad counts as invalid. Then an order number is asked for, and the
        /// receipt is reprinted with the label "DUPLICATE RECORD". Any exception is swallowed.
        /// </summary>
        private void buttonPrintOldOrderReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_iLoginMode == 0) && (m_iUserSecurityLevel == 2))
                {
                    FormNumPad frmNumPad = new FormNumPad();
                    frmNumPad.m_strEntry = "";
                    frmNumPad.m_Title = "Enter PIN number";
                    if (frmNumPad.ShowDialog() == DialogResult.OK)
                    {
                        if (m_NoLoginSecurityPIN != frmNumPad.m_strEntry)
                        {
                            MessageBox.Show("Invalid PIN Number");
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return;
                    }


                }

                int iOrderNum = 0;
                if (!bAskForOrderNum(ref iOrderNum))
                {
                    return;
                }

                vPrintOldOrderReceipt(iOrderNum.ToString(), "DUPLICATE RECORD");
            }
            catch (Exception) { ; }
        }

        // Add function for old order receipt print
        public void vPrintOldOrderReceipt(string strOrderNum, string strLabel)
        {
            // Builds the receipt as the label, a blank line, the heading, the customer block and
            // the formatted body. It writes this to OldReceipt.txt, replacing any earlier copy,
            // and hands the file to vPrinting. The customer block comes from the order-list grid
            // when m_iLicenseType is 0, and otherwise from m_OldOI's customer record. Exceptions
            // are logged, not shown.
            Form1.vAddLogRecord("vPrintOldOrderReceipt");
            try
            {
                string strTmpHeading = strGetPrintHeading(false, false, false, false, false);

                string strTmpBody = strFormatReceiptString(null, false);
                string strTmpCustomer = "";

                if (Form1.m_iLicenseType == 0)
                {
                    string strOrderType = "";
                    string strCustInfo = "";
                    bGetOrderInfoFromDataGrid(strOrderNum.ToString(), ref strOrderType, ref strCustInfo);

                    if (!String.IsNullOrEmpty(strCustInfo))
                    {
                        // The grid's customer info is split on ';'. With more than five fields,
                        // field 0 is printed. When field 1 equals "ordertype=0", ignoring case,
                        // fields 2 through 7 follow, one per line.
                        string[] strInfo = strCustInfo.Split(';');
                        strTmpCustomer = strOrderType + "\r\n";
                        if (strInfo.Length > 5)
                        {
                            strTmpCustomer += strInfo[0].ToString() + "\r\n";
                            if (strInfo[1].ToString().ToLower() == ("ordertype=0"))
                            {
                                strTmpCustomer += strInfo[2].ToString() + "\r\n";
                                strTmpCustomer += strInfo[3].ToString() + "\r\n";
                                strTmpCustomer += strInfo[4].ToString() + "\r\n";
                                strTmpCustomer += strInfo[5].ToString() + "\r\n";
                                strTmpCustomer += strInfo[6].ToString() + "\r\n";
                                strTmpCustomer += strInfo[7].ToString() + "\r\n";
                            }
                        }

                        // With at least 11 fields and field 9 longer than four characters, fields
                        // 9 and 10 are printed from their '=' onward. For example, "Tip=2.00"
                        // prints "=2.00". Field 9 without an '=' after index 0 is appended whole,
                        // with no line break.
                        if (strInfo.Length >= 11 && strInfo[9].ToString().Length > 4)
                        {
                            int i = strInfo[9].ToString().IndexOf("=");
                            if (i > 0)
                            {
                                strTmpCustomer += strInfo[9].ToString().Substring(i) + "\r\n";
                            }
                            else
                            {
                                strTmpCustomer += strInfo[9].ToString();
                            }

                            i = strInfo[10].ToString().IndexOf("=");
                            if (i > 0)
                            {
                                strTmpCustomer += strInfo[10].ToString().Substring(i) + "\r\n";
                            }
                            else
                            {
                                strTmpCustomer += strInfo[10].ToString() + "\r\n";
                            }
                        }
                        // With at least 13 fields, field 11 is printed only when field 1 equals
                        // "ordertype=1". Field 12 is always printed.
                        if (strInfo.Length >= 13)
                        {
                            if (strInfo[1].ToString().ToLower() == "ordertype=1")
                            {
                                strTmpCustomer += strInfo[11].ToString() + "\r\n";
                            }
                            strTmpCustomer += strInfo[12].ToString() + "\r\n";
                        }

                    }
                }
                else
                {
                    // The customer id must be non-empty and numeric. Int32.Parse throws otherwise,
                    // which the outer catch logs. A null CustInfo leaves the customer block empty.
                    // The "Zip" line prints the city, with the zip code on the following line.
                    if ((m_OldOI.strGetCustomerID() != "") && (m_OldOI.strGetCustomerID() != null))
                    {

                        int iCustomerID = Int32.Parse(m_OldOI.strGetCustomerID().ToString());
                        CustInfo custInfo = GetCustomerInfo(iCustomerID);
                        if (custInfo != null)
                        {
                            strTmpCustomer = "Ph  :" + custInfo.GetPhone() + "\r\n" +
                                             "Add1:" + custInfo.GetAddress() + "\r\n" +
                                             "Add2:" + custInfo.GetAptNo() + "\r\n" +
                                             "Zip :" + custInfo.GetCity() + "\r\n" + custInfo.GetZipcode() + "\r\n\r\n";
                        }
                    }
                }
                strTmpBody = strLabel + "\r\n\r\n" + strTmpHeading + strTmpCustomer + strTmpBody;

                string strPath = "";
                // Computer type 0 writes the file into the debug log folder, and any other type
                // into the application folder. The false argument overwrites instead of appending.
                if (m_iComputerType == 0)
                {
                    strPath = Form1.GetDebugLogFolder() + "\\OldReceipt.txt";
                }
                else
                {
                    strPath = m_AppPath + "\\OldReceipt.txt";
                }

                StreamWriter sw = new StreamWriter(strPath, false);
                sw.Write(strTmpBody);
                sw.Close();
                vPrinting(strPath, "");
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord(ex.ToString());
            }
        }

        private void dataGridOrderList_CurrentCellChanged(object sender, EventArgs e)
        {
            int i = dataGridOrderList.CurrentCell.ColumnNumber;
            int j = dataGridOrderList.CurrentCell.RowNumber;
        }

        private void buttonPrintReceiptFromListView_Click(object sender, EventArgs e)
        {
            vPrintReceipt();
        }


        /// <summary>
        /// Toggles the check value in column 0 of the clicked row. iCol holds the row. Only text
        /// equal to "true", ignoring case, becomes false, and any other value, including empty,
        /// becomes true.
        /// </summary>
        private void dataGridCurrentOrder_DoubleClick(object sender, EventArgs e)
        {
            int iCol = dataGridCurrentOrder.CurrentCell.RowNumber;
            int iRow = dataGridCurrentOrder.CurrentCell.ColumnNumber;

            if (dataGridCurrentOrder[iCol, 0].ToString().ToLower() == "true")
            {
                dataGridCurrentOrder[iCol, 0] = false;
            }
            else
            {
                dataGridCurrentOrder[iCol, 0] = true;
            }
        }

        //call id comport
        private void InitComPort(short iPort)
        {
            // Acts as a toggle. An open port is closed and left closed. A closed port is set to
            // 9600 baud, no parity, 8 data bits and 1 stop bit, with RTS and DTR raised.
            // RThreshold 1 raises OnComm on each received character, and InputLen 1 makes each
            // Input read return one character. The handler is attached before the port opens, so
            // no early character is missed.
            axMSComm1.CommPort = iPort;
            if (axMSComm1.PortOpen == true)
            {
                axMSComm1.PortOpen = false;
            }
            else
            {
                axMSComm1.Settings = "9600,n,8,1";
                axMSComm1.RThreshold = (short)1;
                axMSComm1.RTSEnable = true;
                axMSComm1.DTREnable = true;
                axMSComm1.InputLen = (short)1;

                axMSComm1.OnComm += new System.EventHandler(OnComm);
                axMSComm1.PortOpen = true;

            }
        }


        /// <summary>
        /// Appends each received character to m_strBuffer. It acts only when the buffer holds TIME,
        /// NMBR and NAME past its first character, and the last RING comes after NAME. A ring,
        /// DATE, TIME, NMBR and NAME lines, then the next ring, completes a record. Then it parses
        /// the fields, shows caller name and phone, logs the raw text, clears the buffer, and
        /// records the call once per distinct call time.
        /// </summary>
        private void OnComm(object sender, EventArgs e)
        {
            if (axMSComm1.InBufferCount > 0)
            {
                try
                {
                    string strEventCount = axMSComm1.CommEvent.ToString();

                    string input = (string)axMSComm1.Input;

                    m_strBuffer += input;
                    m_strBuffer.Replace("\\r", "");
                    m_strBuffer.Replace("\\n", "");

                    int i = m_strBuffer.LastIndexOf("RING");
                    int j = m_strBuffer.IndexOf("DATE");
                    int k = m_strBuffer.LastIndexOf("TIME");
                    int l = m_strBuffer.LastIndexOf("NMBR");
                    int n = m_strBuffer.LastIndexOf("NAME");
                    int m = m_strBuffer.LastIndexOf("RING");

                    string strDate = "";

                    if (k > 0 && n > 0 && l > 0 && m > n)
                    {
                        // The date is the six characters after "DATE =", trimmed. It is taken only
                        // when the buffer is long enough and is used only for the caller-ID log.
                        if (m_strBuffer.Length > (j + 6 + 6))
                        {
                            strDate = m_strBuffer.Substring(j + 6, 6);
                            strDate = strDate.Trim();
                        }
                        // The parsed time gets the current second appended as two digits. For
                        // example, TIME "1530" received at second 7 becomes "153007". Two records
                        // in the same minute therefore differ when they arrive at different
                        // seconds.
                        vParseCallIdBuffer(m_strBuffer, ref m_strCallTime, ref m_strCallPhoneNumber, ref m_strCallName);

                        DateTime dtd = DateTime.Now;
                        int iSec = dtd.Second;
                        string strSec = String.Format("{0:00}", iSec);
                        m_strCallTime += strSec;

                        labelCallerName.Text = m_strCallName;
                        labelCallerPhone.Text = m_strCallPhoneNumber;
                        bool bFindOldCustomer = false;

                        // The terminal is cleared and the buffer emptied after logging. The
                        // AppendText below then adds nothing for a completed record.
                        rtfTerminal.Text = "";

                        Form1.vAddCallIDLog(strDate, m_strBuffer);
                        Form1.vAddLogRecord(m_strBuffer);
                        m_strBuffer = "";

                        // A record whose time equals the previous one is neither searched nor
                        // added to the grid.
                        if (m_strPrevCallTime != m_strCallTime)
                        {
                            m_strPrevCallTime = m_strCallTime;

                            string strPhone = labelCallerPhone.Text;
                            if (strPhone != "")
                            {

                                // Only 10- or 11-character numbers switch to the caller-ID tab and
                                // search. When the number already equals the search box text, the
                                // search is skipped and the call is not marked as an old customer.
                                // A match waits one second and opens the customer tab only when no
                                // order is in progress. No match shows the last caller-ID row.
                                if (strPhone.Length == 10 || strPhone.Length == 11)
                                {
                                    tabControl1.SelectedIndex = TAB_CALL_ID;
                                    if (strPhone != comboBoxSearch.Text)
                                    {
                                        if (bSearchCustomer(strPhone, 0, 1))
                                        {
                                            Thread.Sleep(1000);
                                            bFindOldCustomer = true;
                                            if (alOrder.Count == 0)
                                            {
                                                tabControl1.SelectedIndex = TAB_CUSTOMER;
                                            }
                                        }
                                        else
                                        {
                                            vDataGridCallIDDispalyLastRow();
                                        }

                                    }

                                    vAddToRecentPhoneList(strPhone, true);
                                    comboBoxSearch.Text = strPhone;
                                    comboBoxSearch.Update();
                                    ButtonSearch.Enabled = true;
                                    ButtonSearch.Update();
                                }
                            }

                            // Each new call is appended to the end of alCallID, tagged "Old
                            // Customer" only when the search found one. Then the grid is cleared
                            // and rebound from the list.
                            CallID ci = null;
                            if (m_strCallTime != "")
                            {
                                m_strCallTime = m_strCallTime.Trim();
                            }
                            if (bFindOldCustomer)
                            {
                                ci = new CallID(m_strCallTime, m_strCallPhoneNumber, m_strCallName, "Old Customer");
                            }
                            else
                            {
                                ci = new CallID(m_strCallTime, m_strCallPhoneNumber, m_strCallName, "");
                            }

                            alCallID.Insert(alCallID.Count, ci);
                            vClearCallIDdataGrid();
                            vBindCallIDdata();

                            dataGridCallID.Update();

                        }
                    }


                    // Echoes any partial record to the terminal while more characters are awaited.
                    rtfTerminal.AppendText(m_strBuffer);
                    // If a second "DATE" appears after the first while the record is still
                    // incomplete, the buffer is logged and discarded, so the next call starts from
                    // a clean buffer.
                    if (j > 0)
                    {
                        if (m_strBuffer.Length > (j + 4))
                        {
                            int new_j = m_strBuffer.IndexOf("DATE", (j + 4));
                            if (new_j > 0)
                            {
                                Form1.vAddLogRecord("Reset Caller ID log buffer");
                                Form1.vAddLogRecord(m_strBuffer);
                                m_strBuffer = "";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }
        }
        /// <summary>
        /// Compares against the last row of dataGridCallID, column 0 time and column 1 phone, at
        /// index alCallID.Count - 1. A different phone returns false. For the same phone, it
        /// returns true when the first four digits of CallTime are at most the grid time. For
        /// example, "1531xx" against a grid time of "1530" gives false. Errors, including an empty
        /// grid or a non-numeric time, show a message and return false. Both calls are logged.
        /// </summary>
        private bool bIsLastPhoneNumberInCallIDViewer(string strPhone, string CallTime)
        {
            string strErr = string.Format("bIsLastPhoneNumberInCallIDViewer:CallTime={0},Search Phone={1}", CallTime, strPhone);
            Form1.vAddLogRecord(strErr);

            bool bRet = false;
            string strPhoneCmp = "";
            string strTimeCmp = "";
            int iCallTime = 0;
            int iTimeCmp = 0;
            try
            {
                strTimeCmp = dataGridCallID[alCallID.Count - 1, 0].ToString();
                strPhoneCmp = dataGridCallID[alCallID.Count - 1, 1].ToString();
                if (strPhone != strPhoneCmp)//search phone not the last  one in callid viewer
                {
                    bRet = false;
                }
                else
                {
                    if (strTimeCmp != null && strTimeCmp != "")
                    {
                        strTimeCmp = strTimeCmp.Trim();
                        iTimeCmp = Int32.Parse(strTimeCmp);
                    }
                    if (CallTime != null && CallTime != "")
                    {
                        CallTime = CallTime.Trim();
                        CallTime = CallTime.Substring(0, 4);
                        iCallTime = Int32.Parse(CallTime);
                    }
                    if (iCallTime > iTimeCmp)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            string strErr2 = string.Format("bIsLastPhoneNumberInCallIDViewer:Search Phone={0},CallTime={1},DataGridNumer={2},DataGridTime={3},iCallTime={4},iLastTime={5},bRet={6}",
                strPhone, CallTime, strPhoneCmp, strTimeCmp, iCallTime, iTimeCmp, bRet);
            Form1.vAddLogRecord(strErr2);

            return bRet;
        }

        /// <summary>
        /// Splits the buffer on Environment.NewLine and uppercases each non-empty line. It takes
        /// the trimmed text after "TIME =", "NMBR =" and "NAME =", each six characters long. Later
        /// lines overwrite earlier ones, so the last occurrence of each tag wins. For example,
        /// "NMBR = 1234567890" gives "1234567890". The DATE flag does not affect the outputs.
        /// Missing tags come back as empty strings.
        /// </summary>
        private void vParseCallIdBuffer(string Buffer, ref string Time, ref string Phone, ref string Name)
        {
            string strTime = "";
            string strPhone = "";

            string strName = "";
            try
            {
                string strIdBuffer = Buffer;

                bool bFindDate = false;

                string[] readArray = strIdBuffer.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (string s in readArray)
                {
                    if (string.IsNullOrEmpty(s))
                        continue;
                    strIdBuffer = s;
                    strIdBuffer = strIdBuffer.ToUpper();

                    int i = strIdBuffer.IndexOf("DATE =");
                    if (i >= 0)
                    {
                        bFindDate = true;
                    }

                    i = strIdBuffer.IndexOf("TIME =");
                    if (i >= 0)
                    {
                        strTime = strIdBuffer.Substring(i + 6).Trim();
                    }

                    i = strIdBuffer.IndexOf("NMBR =");
                    if (i >= 0)
                    {
                        strPhone = strIdBuffer.Substring(i + 6).Trim();
                    }

                    i = strIdBuffer.IndexOf("NAME =");
                    if (i >= 0)
                    {
                        strName = strIdBuffer.Substring(i + 6).Trim();
                    }

                    if (strPhone != "" && strTime != "" && bFindDate)
                    {
                        bFindDate = false;
                    }
                }

            }
            catch (Exception) { ; }

            Time = strTime;
            Phone = strPhone;
            Name = strName;
        }

        /// <summary>
        /// Loads earlier calls from the caller-ID log file in the application folder, if it exists.
        /// A CallID is added once a DATE line has been seen and time, phone and name are all
        /// non-empty. Then the fields reset for the next record. Unlike OnComm, a record without a
        /// name is never added, and no seconds are appended to the time.
        /// </summary>
        private void vReadCallIDlog()
        {
            string strTime = "";
            string strPhone = "";

            string strName = "";

            string strPath = m_AppPath + CALL_ID_LOG_FILE_NAME;
            if (!File.Exists(strPath))
            {
                return;
            }
            StreamReader sr = new StreamReader(strPath);
            try
            {
                string strIdBuffer = "";

                bool bFindDate = false;
                while (strIdBuffer != null)
                {
                    strIdBuffer = sr.ReadLine();
                    strIdBuffer = strIdBuffer.ToUpper();

                    int i = strIdBuffer.IndexOf("DATE =");
                    if (i >= 0)
                    {
                        bFindDate = true;
                    }

                    i = strIdBuffer.IndexOf("TIME =");
                    if (i >= 0)
                    {
                        strTime = strIdBuffer.Substring(i + 6).Trim();
                    }

                    i = strIdBuffer.IndexOf("NMBR =");
                    if (i >= 0)
                    {
                        strPhone = strIdBuffer.Substring(i + 6).Trim();
                    }

                    i = strIdBuffer.IndexOf("NAME =");
                    if (i >= 0)
                    {
                        strName = strIdBuffer.Substring(i + 6).Trim();
                    }

                    if (strPhone != "" && strTime != "" && strName != "" && bFindDate)
                    {
                        CallID ci = null;
                        ci = new CallID(strTime, strPhone, strName, "");
                        alCallID.Insert(alCallID.Count, ci);
                        bFindDate = false;
                        strPhone = "";
                        strTime = "";
                        strName = "";
                    }
                }

                sr.Close();
            }
            catch (Exception)
            {
                // Any exception while reading closes the reader and ends the load. Records already
                // added to alCallID stay.
                if (sr != null)
                {
                    sr.Close();
                }
                ;
            }
        }

        /**
	 * The method clear all rows in the Data Grid.
	*/
        private void vClearCallIDdataGrid()
        {
            // Removes all rows from the caller-ID table only when it has any. The shared alCallID
            // list is left as it is.
            if (tblCallIDGrid.Rows.Count > 0)
            {
                tblCallIDGrid.Clear();
            }
        }

        /// <summary>
        /// Static, so alCallID is shared by every instance of the form, and clearing it here
        /// empties the list that OnComm and vReadCallIDlog append to.
        /// </summary>
        public static void vClearCallIDdataList()
        {
            if (alCallID.Count > 0)
            {
                alCallID.Clear();
            }
        }
    }
}
