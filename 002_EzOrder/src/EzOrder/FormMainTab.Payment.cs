using System;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HidLibrary;

namespace EzOrder
{
    partial class FormMainTab
    {
        // The scale of the Scale tab, open while the tab is shown.
        private HidDevice m_hidScale;
        private bool m_bWeighting = false;

        private void buttonCashier_Click(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            if (bAskForOrderNum(ref iOrderNum))
            {
                vHandleCashierClick(iOrderNum, -1);
            }
        }

        /// <summary>
        /// iPayBy -1: the cashier picks the pay type; -2: a ticket closed from the touch screen,
        /// where an order already paid is left as it is; a PayBy code (2 cash, 5 split) comes
        /// preselected.
        /// </summary>
        private void vHandleCashierClick(int iOrderID, int iPayBy)
        {
            bHandleCashierClickEx(iOrderID, iPayBy, 0, "");
        }

        /// <summary>
        /// Shows the cashier for the order's total, discount and amount off and marks the order
        /// paid with the pay type chosen. strCustomerID, when given, becomes the order's customer
        /// (iOption 5: Pay Now of the loaded customer); otherwise the order keeps its own. Returns
        /// true when the order was paid here.
        /// </summary>
        private bool bHandleCashierClickEx(int iOrderID, int iPayBy, int iOption, string strCustomerID)
        {
            string strTotal = "";
            string strPaid = "";
            string strDiscount = "";
            string strAmountOff = "";
            if (bIsOrderPaid(iOrderID, ref strTotal, ref strPaid, ref strDiscount, ref strAmountOff))
            {
                if (iPayBy != -2)
                {
                    MessageBox.Show(string.Format("Order #{0} is already paid and closed.", iOrderID));
                }
                return false;
            }
            string strOrderCustomerID = strGetOrderCustomerID(iOrderID);
            if (strOrderCustomerID == null)
            {
                MessageBox.Show("Invalid ticket number:" + iOrderID.ToString());
                return false;
            }

            FormCashier dlg = new FormCashier();
            dlg.m_ptMainTab = this;
            dlg.GrandTotal = Convert.ToSingle(strTotal);
            dlg.Discount = Convert.ToSingle(strDiscount);
            dlg.AmountOff = Convert.ToSingle(strAmountOff);
            dlg.iPaymentType = iPayBy;
            bool bPaid = (dlg.ShowDialog() == DialogResult.OK) && (dlg.iPaymentType != -1);
            dlg.Dispose();
            if (!bPaid)
            {
                return false;
            }
            if (string.IsNullOrEmpty(strCustomerID))
            {
                strCustomerID = strOrderCustomerID;
            }
            // bSetOrderStatusPaidEx opens its own connection only when the flag is clear, and
            // clears it when done; the split by amounts calls in here with it set.
            m_bOneDBConnOpened = false;
            bSetOrderStatusPaidEx(iOrderID, "1", dlg.iPaymentType, dlg.Discount, dlg.AmountOff, strCustomerID);
            Form1.vAddLogRecord(string.Format("Order #{0} paid, PayBy={1}, option={2}", iOrderID, dlg.iPaymentType, iOption));
            if (tabControl1.SelectedIndex == TAB_ORDER_MGR)
            {
                vBuildOrderListFromDB(iOrderID.ToString());
            }
            return true;
        }

        /// <summary>
        /// The order's CustomerID ("" when it has none), or null when there is no such order.
        /// </summary>
        private string strGetOrderCustomerID(int iOrderID)
        {
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT CustomerID FROM Orders WHERE OrderID=?", conn);
                cmd.Parameters.AddWithValue("@OrderID", iOrderID);
                object value = cmd.ExecuteScalar();
                return value == null ? null : value.ToString();
            }
            catch (OleDbException ex)
            {
                Form1.vAddLogRecord("strGetOrderCustomerID ex..." + ex.Message);
                return null;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Opens the HID scale named by the settings' vendor and product IDs (decimal, or hex
        /// with 0x); its reports fill the weight box in pounds.
        /// </summary>
        private void startWeighting()
        {
            stopWeighting();
            m_hidScale = HidDevices.Enumerate(iParseUsbId(m_ElectronicScaleVendorId), iParseUsbId(m_ElectronicScaleProductId)).FirstOrDefault();
            if (m_hidScale == null)
            {
                labelScaleStatus.Text = "Scale not found.";
                return;
            }
            m_bWeighting = true;
            labelScaleStatus.Text = "Scale connected.";
            m_hidScale.OpenDevice();
            m_hidScale.ReadReport(OnScaleReport);
        }

        private void stopWeighting()
        {
            m_bWeighting = false;
            if (m_hidScale != null)
            {
                m_hidScale.CloseDevice();
                m_hidScale = null;
            }
        }

        private static int iParseUsbId(string strId)
        {
            int iId = -1;
            if (!string.IsNullOrEmpty(strId))
            {
                if (strId.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    int.TryParse(strId.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iId);
                }
                else
                {
                    int.TryParse(strId, out iId);
                }
            }
            return iId;
        }

        /// <summary>
        /// A scale data report (after the report ID): status (2 zero, 4 stable), unit (2 g, 11 oz,
        /// 12 lb), exponent (signed), weight low and high byte. Each report arms the next read.
        /// </summary>
        private void OnScaleReport(HidReport report)
        {
            HidDevice scale = m_hidScale;
            if (!m_bWeighting || scale == null)
            {
                return;
            }
            byte[] data = report.Data;
            if (report.ReadStatus == HidDeviceData.ReadStatus.Success && data != null && data.Length >= 5 && (data[0] == 2 || data[0] == 4))
            {
                float fWeight = (data[3] + data[4] * 256) * (float)Math.Pow(10, (sbyte)data[2]);
                if (data[1] == 2)
                {
                    fWeight = fWeight / 453.59237f;
                }
                else if (data[1] == 11)
                {
                    fWeight = fWeight / 16;
                }
                string strWeight = fWeight.ToString("0.00");
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate { textBoxWeight.Text = strWeight; }));
                }
                else
                {
                    textBoxWeight.Text = strWeight;
                }
            }
            scale.ReadReport(OnScaleReport);
        }

        /// <summary>
        /// With the barcode scanner on, a clicked grid cell of the order manager would take the
        /// scanned '#ticket' keys as cell text; the watch hands the focus back to the tabs.
        /// </summary>
        private void startWatchCursor()
        {
            bWatchCursor = true;
            Cursor_Watch_Thread = new Thread(new ThreadStart(vWatchCursor));
            Cursor_Watch_Thread.IsBackground = true;
            Cursor_Watch_Thread.Start();
        }

        private void stopWatchCursor()
        {
            bWatchCursor = false;
        }

        private void vWatchCursor()
        {
            while (bWatchCursor && !IsDisposed)
            {
                Thread.Sleep(500);
                try
                {
                    if (bWatchCursor && IsHandleCreated)
                    {
                        BeginInvoke(new MethodInvoker(vReleaseGridFocus));
                    }
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }

        private void vReleaseGridFocus()
        {
            if (dataGridOrderList.ContainsFocus || dataGridOrderDetail.ContainsFocus)
            {
                tabControl1.Focus();
            }
        }
    }
}
