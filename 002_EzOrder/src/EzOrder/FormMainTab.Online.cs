/*
 * Lists the online order files (*.xml) of the unprocessed or processed folder in a grid, masking
 * card numbers and ringing a bell when a new unprocessed file appears. Hovering a row shows the
 * order's details as a tooltip, and clicking a row shows them in a text box. A second part draws
 * the dining-room tables of m_tableList into a bitmap and records in the layout INI file which
 * table holds which open order. Clicking a drawn table starts a dine-in order for that table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EzOrder
{
    partial class FormMainTab
    {
        /// <summary>
        /// Grid column of the card number, matching the order of the values passed to Rows.Add:
        /// file name, phone, time, pickup, discount, total, type, then card at index 7.
        /// </summary>
        private const int ONLINE_COL_CARD = 7;
        /// <summary>
        /// Looked up by the numeric OrderType of an order file, e.g. "2" shows as "Takeout"; any
        /// other value is shown as it stands.
        /// </summary>
        private static readonly string[] m_astrOnlineOrderType = { "Delivery", "Pickup", "Takeout", "Dine-In" };

        // Unprocessed order files already listed, so the bell rings only for a new one.
        private List<string> m_alKnownOnlineOrders = new List<string>();
        /// <summary>
        /// Grid row whose tooltip is currently set, or -1 for none; it lets the mouse-move handler
        /// skip reloading a file while the pointer stays on one row.
        /// </summary>
        private int m_iOnlineTipRow = -1;

        /// <summary>
        /// Fills tblOnlineOrderListGrid with the order files (*.xml) of the lookup folder, or of the
        /// processed folder. A file in the lookup folder that wasn't listed before rings the bell.
        /// </summary>
        private void vBuildOnlineOrderList(bool bProcessed)
        {
            // Resetting the tooltip row makes the next mouse move rebuild the tooltip for the new
            // contents.
            tblOnlineOrderListGrid.Clear();
            m_iOnlineTipRow = -1;
            string strFolder = bProcessed ? m_strProcessedFolder : m_strLookupFolder;
            if (string.IsNullOrEmpty(strFolder) || !Directory.Exists(strFolder))
                return;

            // Sorting the full paths lists the files of one folder in file-name order.
            string[] astrFiles = Directory.GetFiles(strFolder, "*.xml");
            Array.Sort(astrFiles);
            foreach (string strFile in astrFiles)
            {
                // A file that fails to load or parse is logged and left out of the grid, so it
                // also never counts as a known order below.
                try
                {
                    XmlDocument xmlDoc = xmlLoadOnlineOrder(strFile);
                    string strPhone = strXmlText(xmlDoc, "//OrderDataSet/UserInfo/CustPhone");
                    // Falls back to UserName when the order has no CustPhone element or it is
                    // empty.
                    if (strPhone == "")
                        strPhone = strXmlText(xmlDoc, "//OrderDataSet/UserInfo/UserName");
                    float fTotal = 0f;
                    float fTip = 0f;
                    // A missing or unparsable amount leaves 0, so e.g. total "20.00" with no tip
                    // shows $20.00, and with tip "3.50" it shows $23.50 in the current culture's
                    // currency format.
                    float.TryParse(strXmlText(xmlDoc, "//OrderDataSet/Orders/OrderTotal"), out fTotal);
                    float.TryParse(strXmlText(xmlDoc, "//OrderDataSet/Orders/OrderTip"), out fTip);
                    string strType = strXmlText(xmlDoc, "//OrderDataSet/Orders/OrderType");
                    int iType;
                    if (int.TryParse(strType, out iType) && iType >= 0 && iType < m_astrOnlineOrderType.Length)
                        strType = m_astrOnlineOrderType[iType];
                    string strCard = strGetOnlineOrderCard(xmlDoc);
                    // Keeps only the last four characters visible, e.g. "12345678" becomes
                    // "****5678"; a card of four characters or fewer is shown whole.
                    if (m_bEncryCreditCardDisplay && strCard.Length > 4)
                        strCard = new string('*', strCard.Length - 4) + strCard.Substring(strCard.Length - 4);

                    tblOnlineOrderListGrid.Rows.Add(Path.GetFileName(strFile), strPhone,
                        File.GetLastWriteTime(strFile).ToString(),
                        strXmlText(xmlDoc, "//OrderDataSet/UserInfo/PickupTime"),
                        strXmlText(xmlDoc, "//OrderDataSet/Orders/DiscountRate"),
                        string.Format("{0:c}", fTotal + fTip), strType, strCard,
                        strXmlText(xmlDoc, "//OrderDataSet/Orders/CardExpireDate"),
                        strXmlText(xmlDoc, "//OrderDataSet/Orders/Comment"));
                }
                catch (Exception ex)
                {
                    Form1.vAddLogRecord("vBuildOnlineOrderList " + strFile + ": " + ex.Message);
                }
            }

            // Only the unprocessed view updates the known list, so switching to the processed view
            // neither rings nor forgets orders.
            if (!bProcessed)
            {
                List<string> alListed = new List<string>();
                bool bNewOrder = false;
                foreach (System.Data.DataRow row in tblOnlineOrderListGrid.Rows)
                {
                    string strName = row[0].ToString();
                    alListed.Add(strName);
                    if (!m_alKnownOnlineOrders.Contains(strName))
                        bNewOrder = true;
                }
                // Replacing the list with exactly the rows now shown drops files that left the
                // folder, so a file that later reappears under the same name rings again. On the
                // first build every listed file is new.
                m_alKnownOnlineOrders = alListed;
                if (bNewOrder)
                    vRingBell();
            }
        }

        /// <summary>
        /// Shows the bell and, when the bell sound file of the settings exists, rings it on
        /// RingBellThread until it is stopped or times out.
        /// </summary>
        private void vRingBell()
        {
            pictureBoxRingBell.BackColor = Color.Gold;
            pictureBoxRingBell.Visible = true;
            // The bell picture is shown every time, but the sound starts only when no ringing is
            // already running and the sound file exists, so a second new order doesn't start the
            // ringing again.
            if (!RingBellThread.bRinging && File.Exists(m_OnlineOrderRingBellFile))
            {
                // The static settings are assigned before start() so the thread picks up the
                // current file, play duration and timeout.
                RingBellThread.strWAVfile = m_OnlineOrderRingBellFile;
                RingBellThread.iPayDuration = m_iOnlineOrderRingBellPlayTime;
                RingBellThread.iTimeOut = m_iOnlineOrderRingBellTimeout;
                RingBellThread.start();
            }
        }

        /// <summary>
        /// Customer, address, pickup time, remark and items of an order file, one per line; empty
        /// when the file can't be read.
        /// </summary>
        private string strGetOnlineOrderTooltip(string strFileName)
        {
            try
            {
                XmlDocument xmlDoc = xmlLoadOnlineOrder(strFileName);
                StringBuilder sb = new StringBuilder();
                // The Phone label is filled from UserName, not from the CustPhone field the grid
                // prefers.
                sb.Append("Name: " + strXmlText(xmlDoc, "//OrderDataSet/UserInfo/CustName"));
                sb.Append("  Phone: " + strXmlText(xmlDoc, "//OrderDataSet/UserInfo/UserName") + "\r\n");
                string strAddress = strXmlText(xmlDoc, "//OrderDataSet/UserInfo/Address1");
                if (strAddress != "")
                {
                    sb.Append("Address: " + strAddress + " " + strXmlText(xmlDoc, "//OrderDataSet/UserInfo/Address2") + ", "
                        + strXmlText(xmlDoc, "//OrderDataSet/UserInfo/City") + " " + strXmlText(xmlDoc, "//OrderDataSet/UserInfo/ZipCode") + "\r\n");
                }
                string strPickup = strXmlText(xmlDoc, "//OrderDataSet/UserInfo/PickupTime");
                if (strPickup != "")
                    sb.Append("Pickup: " + strPickup + "\r\n");
                string strRemark = strXmlText(xmlDoc, "//OrderDataSet/UserInfo/UserRemark");
                if (strRemark != "")
                    sb.Append("Remark: " + strRemark + "\r\n");
                // Every OrderDetails element in the document gives one line such as "2 x Item"; a
                // missing Quantity or ItemName leaves that side empty.
                foreach (XmlNode node in xmlDoc.GetElementsByTagName("OrderDetails"))
                {
                    XmlNode nodeQty = node.SelectSingleNode("Quantity");
                    XmlNode nodeName = node.SelectSingleNode("ItemName");
                    sb.Append((nodeQty != null ? nodeQty.InnerText : "") + " x " + (nodeName != null ? nodeName.InnerText : "") + "\r\n");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("strGetOnlineOrderTooltip " + strFileName + ": " + ex.Message);
                // The error is logged and an empty string returned, which clears the tooltip or
                // status box instead of throwing into the UI event.
                return "";
            }
        }

        private void dataGridOnlineOrderList_MouseMove(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo info = dataGridOnlineOrderList.HitTest(e.X, e.Y);
            // Anything but a cell, such as a header or empty space, counts as row -1 and clears
            // the tooltip.
            int iRow = (info.Type == DataGrid.HitTestType.Cell) ? info.Row : -1;
            if (iRow == m_iOnlineTipRow)
                return;
            m_iOnlineTipRow = iRow;
            string strTip = "";
            // The bound check keeps a hit on a row beyond the table, such as the grid's new-row
            // line, from reading a file name.
            if (iRow >= 0 && iRow < tblOnlineOrderListGrid.Rows.Count)
                strTip = strGetOnlineOrderTooltip(strOnlineOrderFile(iRow));
            ToolTipTest.SetToolTip(dataGridOnlineOrderList, strTip);
        }

        /// <summary>
        /// A click on a row selects it and shows the order in the status box; on the card column
        /// it shows the card number and expiry date.
        /// </summary>
        private void dataGridOnlineOrderList_MouseUp(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo info = dataGridOnlineOrderList.HitTest(e.X, e.Y);
            // Clicks outside cells or below the last order row are ignored.
            if (info.Type != DataGrid.HitTestType.Cell || info.Row >= tblOnlineOrderListGrid.Rows.Count)
                return;
            dataGridOnlineOrderList.CurrentCell = new DataGridCell(info.Row, info.Column);
            string strFile = strOnlineOrderFile(info.Row);
            // The card column shows the decrypted number in full together with the expiry date,
            // unlike the masked value in the grid.
            if (info.Column == ONLINE_COL_CARD)
            {
                try
                {
                    XmlDocument xmlDoc = xmlLoadOnlineOrder(strFile);
                    textBoxOnlineOrder.Text = strGetOnlineOrderCard(xmlDoc) + "  " + strXmlText(xmlDoc, "//OrderDataSet/Orders/CardExpireDate");
                }
                catch (Exception ex)
                {
                    Form1.vAddLogRecord("dataGridOnlineOrderList_MouseUp: " + ex.Message);
                }
            }
            else
            {
                textBoxOnlineOrder.Text = strGetOnlineOrderTooltip(strFile);
            }
        }

        /// <summary>
        /// Restarts the online order client (skipped where EzOrderClient.exe is absent), stops the
        /// bell and lists the unprocessed orders again.
        /// </summary>
        private void buttonOnlineReset_Click(object sender, EventArgs e)
        {
            // The bell is stopped before the client relaunch and the list rebuild; a new file
            // found by the rebuild can ring again.
            vKillRingBellThread();
            // Credentials go to the client as one "ID,password" argument.
            OnlineOrderHandler.vLaunchEzOrderClient(m_AppPath, m_strOnlineOrderClientID + "," + m_strOnlineOrderClientPWD, m_strOnlineServer,
                m_strLookupFolder, m_strMobileLookupFolder, m_iOnlineOrderConsole, m_iOnlineServerPort);
            // The radio button is switched before rebuilding so strOnlineOrderFile reads from the
            // lookup folder that the rebuilt list comes from.
            radioButtonUnProcessed.Checked = true;
            vBuildOnlineOrderList(false);
            // Rebinding the table makes the grid show the rebuilt rows.
            dataGridOnlineOrderList.DataSource = tblOnlineOrderListGrid;
            dataGridOnlineOrderList.Update();
        }

        private void pictureBoxRingBell_Click(object sender, EventArgs e)
        {
            vKillRingBellThread();
        }

        /// <summary>
        /// Builds the path from the file name in grid column 0 and the folder of the currently
        /// checked radio button, so it is right only while that button matches the folder last
        /// listed.
        /// </summary>
        private string strOnlineOrderFile(int iRow)
        {
            string strFolder = radioButtonProcessed.Checked ? m_strProcessedFolder : m_strLookupFolder;
            return Path.Combine(strFolder, dataGridOnlineOrderList[iRow, 0].ToString());
        }

        private static XmlDocument xmlLoadOnlineOrder(string strFileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver the load doesn't fetch DTDs or external entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strFileName);
            return xmlDoc;
        }

        /// <summary>
        /// Returns the text of the first node matching the XPath, or an empty string when none
        /// matches, so callers treat a missing element like an empty one.
        /// </summary>
        private static string strXmlText(XmlDocument xmlDoc, string strPath)
        {
            XmlNode node = xmlDoc.SelectSingleNode(strPath);
            return (node != null) ? node.InnerText : "";
        }

        /// <summary>The order's card number, decrypted as iAddMobileOrder does; empty if none.</summary>
        private static string strGetOnlineOrderCard(XmlDocument xmlDoc)
        {
            string strCard = strXmlText(xmlDoc, "//OrderDataSet/Orders/CreditCardNo");
            if (strCard == "")
                return "";
            // A value that can't be decrypted yields an empty card instead of an exception, so the
            // row still lists.
            try
            {
                return CW_Encrypt.Decrypt(strCard);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Draws the tables of m_tableList into bitmap, which panelTable_Paint shows: free tables
        /// green, open ones orange with their total and time.
        /// </summary>
        private void RedrawTableLayout()
        {
            // Bitmap throws on a zero width or height, so a collapsed panel still gets a 1x1
            // bitmap.
            Bitmap bmpLayout = new Bitmap(Math.Max(panelTable.Width, 1), Math.Max(panelTable.Height, 1));
            int iOpen = 0;
            using (Graphics g = Graphics.FromImage(bmpLayout))
            using (Font font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.Clear(panelTable.BackColor);
                // Tables are drawn in list order, so a later table paints over an earlier one
                // where they overlap.
                foreach (TablePosition table in m_tableList)
                {
                    Rectangle rect = new Rectangle(table.x, table.y, table.w, table.h);
                    string strText = table.label;
                    Brush brush = Brushes.LightGreen;
                    if (!table.isFree)
                    {
                        brush = Brushes.Orange;
                        strText += "\r\n" + table.sTotal + "\r\n" + table.time;
                        iOpen++;
                    }
                    // Only the shape "Ellipse" gives a round table; every other value draws a
                    // rectangle.
                    if (table.s == "Ellipse")
                    {
                        g.FillEllipse(brush, rect);
                        g.DrawEllipse(Pens.Black, rect);
                    }
                    else
                    {
                        g.FillRectangle(brush, rect);
                        g.DrawRectangle(Pens.Black, rect);
                    }
                    g.DrawString(strText, font, Brushes.Black, rect, format);
                }
            }
            // The field is swapped only after drawing ends, so a paint never sees a half-drawn
            // layout.
            bitmap = bmpLayout;
            labelTableSummary.Text = string.Format("Tables: {0}  Open: {1}", m_tableList.Count, iOpen);
            panelTable.Invalidate();
        }

        /// <summary>
        /// Marks the layout table named strTable open with the order's number, total and time.
        /// </summary>
        private void vUpdateTableLayoutPrice(string strTable, string strOrderID, float fTotal)
        {
            // An unknown name, or a disabled layout, leaves the INI file unchanged.
            int iTable = iFindLayoutTable(strTable);
            if (iTable < 0)
                return;
            vWriteLayoutTable(iTable, System.Boolean.FalseString, string.Format("{0:c}", fTotal), strOrderID,
                System.Boolean.TrueString, DateTime.Now.ToShortTimeString());
        }

        /// <summary>
        /// Frees the layout table whose open order is strOrderID.
        /// </summary>
        private void vUpdateTableLayoutClosed(string strOrderID)
        {
            // Only the first table recorded with this order number is freed; its total and order
            // number become "0" and its time empty.
            if (m_iBuildTableLayout != 1)
                return;
            int iTotal = 0;
            // An absent or unparsable count leaves 0, so the loop doesn't run and nothing is
            // freed.
            int.TryParse(WIN32Wrapper.GetINIValue(TABLE_LAYOUT_FILE_PATH, "LayoutSetting", "Total Table"), out iTotal);
            for (int i = 0; i < iTotal; i++)
            {
                if (WIN32Wrapper.GetINIValue(TABLE_LAYOUT_FILE_PATH, "LayoutSetting", string.Format("Order Number[{0}]", i)) == strOrderID)
                {
                    vWriteLayoutTable(i, System.Boolean.TrueString, "0", "0", System.Boolean.FalseString, "");
                    return;
                }
            }
        }

        /// <summary>
        /// Index of the layout table whose name (the label up to its first "-", as
        /// bLoadLayoutSetting reads it) is strTable, ignoring case and a leading '#'; -1 if none.
        /// </summary>
        private int iFindLayoutTable(string strTable)
        {
            if (m_iBuildTableLayout != 1 || string.IsNullOrEmpty(strTable))
                return -1;
            // E.g. " #12 " becomes "12", which matches a label "12-Window" or "12".
            string strName = strTable.Trim().TrimStart('#');
            int iTotal = 0;
            int.TryParse(WIN32Wrapper.GetINIValue(TABLE_LAYOUT_FILE_PATH, "LayoutSetting", "Total Table"), out iTotal);
            for (int i = 0; i < iTotal; i++)
            {
                string strLabel = WIN32Wrapper.GetINIValue(TABLE_LAYOUT_FILE_PATH, "LayoutSetting", string.Format("Label[{0}]", i));
                if (string.IsNullOrEmpty(strLabel))
                    continue;
                int iDash = strLabel.IndexOf("-");
                // A dash at index 0 is not cut, so a label starting with "-" is compared whole.
                if (iDash > 0)
                    strLabel = strLabel.Substring(0, iDash);
                if (string.Equals(strLabel.Trim(), strName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private void vWriteLayoutTable(int iTable, string strFree, string strTotal, string strOrderID, string strPeople, string strTime)
        {
            // Writes INI keys such as "Is Free[3]" and "Order Number[3]" for table 3 in the
            // LayoutSetting section.
            string[,] astrValues = { { "Is Free", strFree }, { "Total", strTotal }, { "Order Number", strOrderID },
                                     { "Has People", strPeople }, { "Time", strTime } };
            for (int i = 0; i < astrValues.GetLength(0); i++)
            {
                WIN32Wrapper.WriteINIValue(TABLE_LAYOUT_FILE_PATH, "LayoutSetting", string.Format("{0}[{1}]", astrValues[i, 0], iTable), astrValues[i, 1]);
            }
            // vBuildTableLayout is called only when tables are already loaded, so nothing is
            // rebuilt before a layout has been shown.
            if (m_tableList.Count > 0)
                vBuildTableLayout();
        }

        /// <summary>
        /// A click on a table picks it for a dine-in order and goes to the order screen.
        /// </summary>
        private void panelTable_MouseClick(object sender, MouseEventArgs e)
        {
            // The first table containing the click point wins; a click between tables does
            // nothing.
            foreach (TablePosition table in m_tableList)
            {
                if (new Rectangle(table.x, table.y, table.w, table.h).Contains(e.Location))
                {
                    // Setting this text also fires textBoxTable_TextChanged, which records the
                    // table as the preset.
                    textBoxTable.Text = table.TableName;
                    m_PreSetOrderType = 3;
                    vSetOrderType(3);
                    comboBoxOrderFor.Text = table.TableName;
                    tabControl1.SelectedIndex = TAB_ORDER_TOUCH;
                    return;
                }
            }
        }

        private void textBoxTable_TextChanged(object sender, EventArgs e)
        {
            m_PreSetTable = textBoxTable.Text;
            // Clearing the text clears the preset table but leaves the preset order type as it
            // was.
            if (!string.IsNullOrEmpty(m_PreSetTable))
                m_PreSetOrderType = 3;
        }

        private void textBoxTable_DoubleClick(object sender, EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxTable.Text;
            // Cancelling the keypad keeps the current table text.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxTable.Text = dlg.m_strEntry;
            }
        }
    }
}
