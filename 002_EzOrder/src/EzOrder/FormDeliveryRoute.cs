/*
 * Lists the stops for a set of delivery orders and opens them as one route in a browser. The
 * caller sets the start address and zip code, m_OrderList, both connection strings and
 * m_iWebBrowserType, then shows the form. Load resolves each order to an address with two queries:
 * one against the order database for the customer ID, and one against the customer database for
 * that customer's address. It numbers the stops it found and builds m_strURL from them. Show Map
 * only hands that URL to the selected browser.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Delivery route from the restaurant address through the addresses of the orders in
    /// m_OrderList (order IDs): each order's customer is looked up in the customer database and
    /// listed as a stop; Show Map opens the route in the chosen web browser.
    /// </summary>
    public class FormDeliveryRoute : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_StartAddress;
        public string m_StartZipCode;
        /// <summary>
        /// Each element is cast to string in Load, so entries must be string order IDs; any other
        /// type throws InvalidCastException there.
        /// </summary>
        public System.Collections.ArrayList m_OrderList;
        public string m_connStrCustDB;
        public string m_connStrOrderDB;
        /// <summary>
        /// 0 shows FormWebBrowser modally, 1 and 2 start an external browser process, and any other
        /// value makes Show Map do nothing.
        /// </summary>
        public int m_iWebBrowserType;

        private ListBox listBoxStop;
        private Button buttonMap;
        private Button buttonClose;
        /// <summary>
        /// Holds only the orders whose address was found, in list order; its count numbers the
        /// stops, so skipped orders do not use up a number.
        /// </summary>
        private ArrayList m_alAddress = new ArrayList();
        private string m_strURL = "";

        public FormDeliveryRoute()
        {
            listBoxStop = new ListBox();
            buttonMap = new Button();
            buttonClose = new Button();

            listBoxStop.Font = new Font("Microsoft Sans Serif", 12F);
            listBoxStop.Location = new Point(12, 12);
            listBoxStop.Size = new Size(560, 324);
            buttonMap.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonMap.Location = new Point(340, 346);
            buttonMap.Size = new Size(120, 40);
            buttonMap.Text = "Show Map";
            buttonMap.Click += new EventHandler(buttonMap_Click);
            buttonClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonClose.Location = new Point(472, 346);
            buttonClose.Size = new Size(100, 40);
            buttonClose.Text = "Close";
            buttonClose.DialogResult = DialogResult.OK;

            ClientSize = new Size(584, 398);
            Controls.Add(listBoxStop);
            Controls.Add(buttonMap);
            Controls.Add(buttonClose);
            AcceptButton = buttonClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Delivery Route";
            Load += new EventHandler(FormDeliveryRoute_Load);
        }

        private void FormDeliveryRoute_Load(object sender, EventArgs e)
        {
            // Trim drops the separator when a part is empty: "" plus " " plus "10001" becomes
            // "10001".
            string strStart = m_StartAddress + " " + m_StartZipCode;
            listBoxStop.Items.Add("Start: " + strStart.Trim());
            foreach (string strOrderID in m_OrderList)
            {
                string strAddress = strGetOrderAddress(strOrderID);
                if (strAddress == "")
                {
                    // Unresolved orders still appear in the list but are left out of the route.
                    listBoxStop.Items.Add("#" + strOrderID + ": no customer address");
                    continue;
                }
                m_alAddress.Add(strAddress);
                listBoxStop.Items.Add(m_alAddress.Count.ToString() + ". #" + strOrderID + ": " + strAddress);
            }
            if (m_alAddress.Count > 0)
            {
                // Stops are joined by " to:" into daddr. Start "1 Main St 10001" with stops "5 Oak
                // Ave Town 12345" and "9 Elm St Town 12345" gives saddr=1 Main St 10001&daddr=5
                // Oak Ave Town 12345 to:9 Elm St Town 12345, and every space then becomes '+'.
                m_strURL = "http://maps.google.com/maps?saddr=" + strStart.Trim() + "&daddr=" + string.Join(" to:", (string[])m_alAddress.ToArray(typeof(string)));
                m_strURL = m_strURL.Replace(' ', '+');
            }
            // With no resolved stop the URL stays empty and the button stays disabled, so
            // buttonMap_Click never receives an empty URL.
            buttonMap.Enabled = m_strURL != "";
        }

        /// <summary>
        /// Address, city and zip code of the customer of an order, or "" when the order has no
        /// customer in the customer database.
        /// </summary>
        private string strGetOrderAddress(string strOrderID)
        {
            string strCustomerID = "";
            string strAddress = "";
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT CustomerID FROM Orders WHERE OrderID=?", conn);
                // Order IDs must be numeric text; otherwise Convert.ToInt32 throws
                // FormatException, which the OleDbException handler below does not catch.
                cmd.Parameters.AddWithValue("@OrderID", Convert.ToInt32(strOrderID));
                // ExecuteScalar gives null for no row and DBNull for an empty column;
                // Convert.ToString turns both into "", which then fails the parse below.
                strCustomerID = Convert.ToString(cmd.ExecuteScalar());
                // The first connection is closed before conn is pointed at the customer database,
                // because finally closes only the connection conn holds at that time.
                conn.Close();

                int iCustomerID;
                // Returning here still runs finally, which closes the already-closed order
                // connection again without error.
                if (!int.TryParse(strCustomerID, out iCustomerID))
                    return "";
                conn = new OleDbConnection(m_connStrCustDB);
                conn.Open();
                cmd = new OleDbCommand("SELECT Address, City, ZipCode FROM Customers WHERE ID=?", conn);
                cmd.Parameters.AddWithValue("@ID", iCustomerID);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first matching customer row is used; no row leaves the result "".
                if (dr.Read())
                {
                    strAddress = (dr.GetValue(0).ToString() + " " + dr.GetValue(1).ToString() + " " + dr.GetValue(2).ToString()).Trim();
                }
                dr.Close();
            }
            catch (OleDbException ex)
            {
                // A database error is logged and the method returns what it had so far, normally
                // "", so the order is listed as having no address.
                Form1.vAddLogRecord("FormDeliveryRoute: " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return strAddress;
        }

        private void buttonMap_Click(object sender, EventArgs e)
        {
            if (m_iWebBrowserType == 0)
            {
                FormWebBrowser browser = new FormWebBrowser();
                browser.m_strURL = m_strURL;
                browser.ShowDialog();
            }
            else if (m_iWebBrowserType == 1)
            {
                Process.Start("chrome.exe", m_strURL);
            }
            else if (m_iWebBrowserType == 2)
            {
                Process.Start("FireFox.exe", m_strURL);
            }
        }
    }
}
