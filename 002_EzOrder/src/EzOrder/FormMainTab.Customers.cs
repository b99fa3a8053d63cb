/*
 * Runs the customer tab against the customer database through OleDb. It keeps alCustList and the
 * grid table tCustListGrid in step, row for row, so a grid row index is also an alCustList index.
 * Clicking a row loads that customer into the edit fields, puts its database ID in labelIDvalue
 * and puts its list index in labelRow. Update, Delete and the order-total refresh all read those
 * labels, so a customer must be loaded first. Each database call opens and closes its own
 * connection from m_connStrCustDB, and an OleDbException is logged or shown rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EzOrder
{
    partial class FormMainTab
    {
        // Search options, as the indexes of arrCustSearchOption (comboBoxMatch).
        private const int CUST_SEARCH_PHONE = 0;
        /// <summary>
        /// Each value is the index in comboBoxMatch that bBuildCustomerListFromDB maps to a WHERE
        /// clause; any index not listed here falls to the phone search.
        /// </summary>
        private const int CUST_SEARCH_NAME = 1;
        private const int CUST_SEARCH_ADDRESS = 2;
        private const int CUST_SEARCH_ORDER_TOTAL = 3;
        private const int CUST_SEARCH_MEMBER_ID = 4;

        /// <summary>
        /// ciReadCustomer passes the columns to CustInfo by position, so this order must match the
        /// constructor's argument order; adding or moving a column shifts every later argument.
        /// </summary>
        private const string CUST_SELECT = "SELECT ID, UserName, Phone, FirstName, Address, AptBldgNum, City, ZipCode, Comment, Email, MemberID, FrequentOrderID, LastTimeOrderID, CreditCard FROM Customers";

        /// <summary>
        /// The customer list grid: one row per customer found, in alCustList's order.
        /// </summary>
        private void vBuildCustListTblStyle()
        {
            // The table name must equal the style's MappingName set below, or the grid ignores the
            // style and shows default columns.
            tCustListGrid = new DataTable("tCustList");
            tCustListGrid.Columns.Add("Phone", typeof(string));
            tCustListGrid.Columns.Add("Name", typeof(string));
            tCustListGrid.Columns.Add("Address", typeof(string));
            tCustListGrid.Columns.Add("City", typeof(string));
            tCustListGrid.Columns.Add("ID", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            // DataGrid applies a table style only to a bound table whose TableName matches this
            // string.
            TableStyle.MappingName = "tCustList";
            for (int i = 0; i < tCustListGrid.Columns.Count; ++i)
            {
                DataGridTextBoxColumn TextColumn = new DataGridTextBoxColumn();
                TextColumn.HeaderText = tCustListGrid.Columns[i].ColumnName;
                TextColumn.MappingName = tCustListGrid.Columns[i].ColumnName;
                // Column index 2 is Address, so it gets 220 pixels; the other four get 110.
                TextColumn.Width = (i == 2) ? 220 : 110;
                TableStyle.GridColumnStyles.Add(TextColumn);
            }
            dataGridCustList.TableStyles.Clear();
            dataGridCustList.TableStyles.Add(TableStyle);
            // Other methods add and remove rows on tCustListGrid and alCustList at the same index,
            // so the grid must stay bound to this table for row indexes to line up.
            dataGridCustList.DataSource = tCustListGrid;
        }

        /// <summary>
        /// Empties the grid table and alCustList together, which keeps their row indexes aligned;
        /// the table may still be null if vBuildCustListTblStyle has not run yet.
        /// </summary>
        private void vClearCustDataGrid()
        {
            if (tCustListGrid != null)
                tCustListGrid.Clear();
            alCustList.Clear();
        }

        /// <summary>
        /// A new search: the list holds only the customers matching strPhone by the option (phone,
        /// name, address, order total, member ID). Mode 1 also loads the first one.
        /// </summary>
        public bool bSearchCustomer(string strPhone, int iOption, int iMode)
        {
            // Clearing first makes iFirstRow 0 in bBuildCustomerListFromDB, so mode 1 loads the
            // first match, and a false return means nothing was found.
            vClearCustDataGrid();
            return bBuildCustomerListFromDB(strPhone, iOption, iMode);
        }

        /// <summary>
        /// Adds the customers matching strKey to alCustList and the list grid. Phone, name and
        /// address match a part of the text, the order total is a lowest history total, the
        /// member ID matches whole.
        /// </summary>
        private bool bBuildCustomerListFromDB(string strKey, int iOption, int iMode)
        {
            string strSql = CUST_SELECT;
            // Phone, name and address searches wrap the key in % wildcards on both sides, so "555"
            // matches "8005551234" anywhere in the text.
            object value = "%" + strKey + "%";
            switch (iOption)
            {
                case CUST_SEARCH_NAME: strSql += " WHERE FirstName LIKE ? ORDER BY FirstName"; break;
                case CUST_SEARCH_ADDRESS: strSql += " WHERE Address LIKE ? ORDER BY Address"; break;
                case CUST_SEARCH_ORDER_TOTAL:
                    float fTotal = 0;
                    // If parsing fails, fTotal is left at 0. A key such as "abc" then lists every
                    // customer whose HistoryOrderTotal is 0 or more, highest first.
                    float.TryParse(strKey, out fTotal);
                    value = fTotal;
                    strSql += " WHERE HistoryOrderTotal >= ? ORDER BY HistoryOrderTotal DESC";
                    break;
                case CUST_SEARCH_MEMBER_ID:
                    // The member ID search uses the bare key with "=", so "42" does not match
                    // "0000000042".
                    value = strKey;
                    strSql += " WHERE MemberID = ?";
                    break;
                default: strSql += " WHERE Phone LIKE ? ORDER BY Phone"; break;
            }

            // This is the first list index this call can add; rows already in alCustList before
            // the call stay in front.
            int iFirstRow = alCustList.Count;
            // Filled unbound, the grid takes the rows when it is bound again (Mono's DataGrid
            // stops following its current cell when rows arrive while it is bound).
            dataGridCustList.DataSource = null;
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
                // OleDb binds "?" placeholders by position, not by name, so the single value fills
                // the one placeholder whatever name is given.
                myCommand.Parameters.AddWithValue("?", value);
                myConnection.Open();
                OleDbDataReader r = myCommand.ExecuteReader();
                while (r.Read())
                {
                    // Each customer is appended to alCustList and to the grid table in the same
                    // loop turn, which keeps the same index in both.
                    CustInfo info = ciReadCustomer(r);
                    alCustList.Add(info);
                    DataRow orow = tCustListGrid.NewRow();
                    orow["Phone"] = info.GetPhone();
                    orow["Name"] = info.GetFirstName();
                    orow["Address"] = info.GetAddress();
                    orow["City"] = info.GetCity();
                    orow["ID"] = info.GetUserID();
                    tCustListGrid.Rows.Add(orow);
                }
                r.Close();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught. Rows read before the error stay in the list, and
                // the grid is still rebound below.
                myConnection.Close();
                Form1.vAddLogRecord("bBuildCustomerListFromDB error: " + ex.Message);
            }
            dataGridCustList.DataSource = tCustListGrid;

            // Returns false when this call added nothing, whether no customer matched or the query
            // failed.
            if (alCustList.Count == iFirstRow)
                return false;
            if (iMode == 1)
                vDisplayDataGridCustomer(iFirstRow);
            return true;
        }

        /// <summary>
        /// The customer with this ID, or null.
        /// </summary>
        public CustInfo GetCustomerInfo(int iCustomerID)
        {
            CustInfo info = null;
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                // Uses the same column list as searches so ciReadCustomer can map it; only the
                // first row read is returned, and null means no row or a logged error.
                OleDbCommand myCommand = new OleDbCommand(CUST_SELECT + " WHERE ID = ?", myConnection);
                myCommand.Parameters.AddWithValue("?", iCustomerID);
                myConnection.Open();
                OleDbDataReader r = myCommand.ExecuteReader();
                if (r.Read())
                    info = ciReadCustomer(r);
                r.Close();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("GetCustomerInfo error: " + ex.Message);
            }
            return info;
        }

        /// <summary>
        /// Turns each field to a string, so a DBNull column becomes an empty string, then hands the
        /// 14 values to CustInfo in CUST_SELECT order. The reader must hold at least 14 columns or
        /// the index throws.
        /// </summary>
        private CustInfo ciReadCustomer(OleDbDataReader r)
        {
            string[] strValue = new string[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++)
                strValue[i] = r.GetValue(i).ToString();
            return new CustInfo(strValue[0], strValue[1], strValue[2], strValue[3], strValue[4], strValue[5], strValue[6],
                strValue[7], strValue[8], strValue[9], strValue[10], strValue[11], strValue[12], strValue[13]);
        }

        private void vDoSearch()
        {
            // An empty or blank key returns after the ID and row labels are cleared, but the list
            // and fields keep their old contents.
            string strKey = comboBoxSearch.Text.Trim();
            labelIDvalue.Text = "";
            labelRow.Text = "";
            if (strKey == "")
                return;
            this.Cursor = Cursors.WaitCursor;
            // With no match option chosen (SelectedIndex -1), it searches by phone; mode 0 fills
            // the list without loading a customer.
            int iOption = comboBoxMatch.SelectedIndex < 0 ? CUST_SEARCH_PHONE : comboBoxMatch.SelectedIndex;
            bSearchCustomer(strKey, iOption, 0);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the customer of list row iRow into the customer fields.
        /// </summary>
        private void vDisplayDataGridCustomer(int iRow)
        {
            // Out-of-range rows are ignored. This covers CurrentRowIndex -1 from a click on an
            // empty grid.
            if (iRow < 0 || iRow >= alCustList.Count)
                return;
            CustInfo info = (CustInfo)alCustList[iRow];
            labelIDvalue.Text = info.GetUserID();
            // labelRow keeps the list index, which buttonDelete_Click and vUpdateCustomerInfo use
            // to change the matching alCustList entry and grid row.
            labelRow.Text = iRow.ToString();
            textBoxPhoneNo.Text = info.GetPhone();
            textBoxName.Text = info.GetFirstName();
            // The flag is cleared before textBoxAddress1 changes, so the TextChanged handler wired
            // to that box runs with it false while the stored address is loaded.
            _bFireAddressChangeEvent = false;
            textBoxAddress1.Text = info.GetAddress();
            textBoxAddress2.Text = info.GetAptNo();
            textBoxCity.Text = info.GetCity();
            textBoxPostalCode.Text = info.GetZipcode();
            textBoxEmail.Text = info.GetEmail();
            textBoxComment.Text = info.GetComment();
            textBoxCreditCard.Text = info.GetCreditCard();
            textBoxMemberID.Text = info.GetMemberID();
            labelCurrentMemberID.Text = info.GetMemberID();
            // A favourite order set by hand comes before the last order sent.
            labelFrequentOrderID.Text = info.GetFrequentOrderID();
            labelLastOrderID.Text = info.GetFrequentOrderID() != "" ? info.GetFrequentOrderID() : info.GetLastTimeOrderID();
            // The reorder button is enabled only when one of the two order IDs is non-empty.
            buttonFrequentOrder.Enabled = labelLastOrderID.Text != "";
            // The ID comes from the database's ID column, so Convert.ToInt32 gets a number here;
            // an empty ID would throw.
            vDisplayCustomerOrderTotal(Convert.ToInt32(info.GetUserID()));
        }

        /// <summary>
        /// Shows the customer's cycle and history totals; a coupon is due once the cycle reaches
        /// the promotion amount.
        /// </summary>
        private void vDisplayCustomerOrderTotal(int iCustomerID)
        {
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("SELECT CycleOrderTotal, HistoryOrderTotal FROM Customers WHERE ID = ?", myConnection);
                myCommand.Parameters.AddWithValue("?", iCustomerID);
                myConnection.Open();
                OleDbDataReader r = myCommand.ExecuteReader();
                if (r.Read())
                {
                    // A NULL total counts as 0. Totals are shown with two decimals, so 12.5 shows
                    // as "12.50".
                    float fCycle = Convert.ToSingle(r.GetValue(0) is DBNull ? 0 : r.GetValue(0));
                    float fHistory = Convert.ToSingle(r.GetValue(1) is DBNull ? 0 : r.GetValue(1));
                    labelCycleOrderTotal.Text = fCycle.ToString("0.00");
                    labelHistoryOrderTotal.Text = fHistory.ToString("0.00");
                    // The coupon button is enabled only when the cycle total is at least
                    // m_fPromptionAmt and Form1.bPhoneIsMaterKeyList returns true for
                    // m_companyPhone. For example, a cycle of 100 against an amount of 100
                    // qualifies; if no row is read, the labels and button keep their previous
                    // state.
                    buttonPrintCoupon.Enabled = fCycle >= m_fPromptionAmt && Form1.bPhoneIsMaterKeyList(m_companyPhone);
                }
                r.Close();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("vDisplayCustomerOrderTotal error: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows strMsg in a FormMessageBox with m_bNoButton set and waits until the dialog closes.
        /// </summary>
        private void vShowCustomerMessage(string strMsg)
        {
            FormMessageBox dlg = new FormMessageBox();
            dlg.m_bNoButton = true;
            dlg.m_strMsg = strMsg;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Adds the customer in the fields, with the phone as user name, and loads it.
        /// </summary>
        private void vHandleCustomerAddClick()
        {
            string strPhone = textBoxPhoneNo.Text.Trim();
            // Only the trimmed length is tested: "8001234567" passes, while "800123456" is refused
            // before any database call.
            if (strPhone.Length != 10)
            {
                vShowCustomerMessage("Please enter 10 digit phone #.");
                return;
            }
            // If the existence check fails with a database error, it returns false, so the insert
            // is still tried.
            if (bCheckAccountExisting(strPhone))
            {
                vShowCustomerMessage("Customer with phone #" + strPhone + " is already in database.");
                return;
            }

            string strSql = "INSERT INTO Customers (UserName, PWD, State, Phone, FirstName, Address, AptBldgNum, City, ZipCode, Email, Comment, MemberID, CreditCard) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
                // The first three values fill UserName, PWD and State. vAddCustomerFieldParameters
                // then adds the remaining ten in the same order as the column list.
                myCommand.Parameters.AddWithValue("@UserName", strPhone);
                myCommand.Parameters.AddWithValue("@PWD", strPhone);
                myCommand.Parameters.AddWithValue("@State", m_companyState ?? "");
                vAddCustomerFieldParameters(myCommand);
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                MessageBox.Show("Database error: " + ex.Message);
                return;
            }
            // Reloads by phone in mode 1, which rebuilds the list with LIKE matches and loads the
            // first row into the fields.
            bSearchCustomer(strPhone, CUST_SEARCH_PHONE, 1);
        }

        /// <summary>
        /// The fields' values, in the order Phone, FirstName, Address, AptBldgNum, City, ZipCode,
        /// Email, Comment, MemberID, CreditCard.
        /// </summary>
        private void vAddCustomerFieldParameters(OleDbCommand myCommand)
        {
            // Only the phone is trimmed; the other fields are stored exactly as typed. Callers
            // must place these ten placeholders in this order in their SQL.
            myCommand.Parameters.AddWithValue("@Phone", textBoxPhoneNo.Text.Trim());
            myCommand.Parameters.AddWithValue("@FirstName", textBoxName.Text);
            myCommand.Parameters.AddWithValue("@Address", textBoxAddress1.Text);
            myCommand.Parameters.AddWithValue("@AptBldgNum", textBoxAddress2.Text);
            myCommand.Parameters.AddWithValue("@City", textBoxCity.Text);
            myCommand.Parameters.AddWithValue("@ZipCode", textBoxPostalCode.Text);
            myCommand.Parameters.AddWithValue("@Email", textBoxEmail.Text);
            myCommand.Parameters.AddWithValue("@Comment", textBoxComment.Text);
            myCommand.Parameters.AddWithValue("@MemberID", textBoxMemberID.Text);
            myCommand.Parameters.AddWithValue("@CreditCard", textBoxCreditCard.Text);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            vHandleCustomerAddClick();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // An empty labelIDvalue means no customer has been loaded; vUpdateCustomerInfo would
            // otherwise fail converting it to an ID.
            if (labelIDvalue.Text == "")
            {
                vShowCustomerMessage("Please load customer first.");
                return;
            }
            vUpdateCustomerInfo();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (labelIDvalue.Text == "")
            {
                vShowCustomerMessage("Please load customer first.");
                return;
            }
            FormMessageBox dlg = new FormMessageBox();
            dlg.m_strMsg = "Delete customer [" + textBoxPhoneNo.Text + "] from database?";
            // Only a Yes answer from the confirmation dialog goes on to the delete.
            if (dlg.ShowDialog() != DialogResult.Yes)
                return;

            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("DELETE FROM Customers WHERE ID = ?", myConnection);
                myCommand.Parameters.AddWithValue("@ID", Convert.ToInt32(labelIDvalue.Text));
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                MessageBox.Show("Database error: " + ex.Message);
                return;
            }
            int iRow = -1;
            // Removes the row at the same index from both alCustList and the grid table, so later
            // indexes still match. A row label that is missing or out of range leaves the list as
            // it is.
            if (int.TryParse(labelRow.Text, out iRow) && iRow >= 0 && iRow < alCustList.Count)
            {
                alCustList.RemoveAt(iRow);
                tCustListGrid.Rows.RemoveAt(iRow);
            }
            // After the reset, the ID, row and last-order labels are cleared and reorder is
            // disabled, so Update and Delete ask for a customer again.
            buttonCustomerReset_Click(sender, e);
            labelIDvalue.Text = "";
            labelRow.Text = "";
            labelLastOrderID.Text = "";
            buttonFrequentOrder.Enabled = false;
        }

        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            vDoSearch();
        }

        private void dataGridCustList_Click(object sender, EventArgs e)
        {
            // CurrentRowIndex is the grid row, which equals the alCustList index because both are
            // filled and trimmed together.
            vDisplayDataGridCustomer(dataGridCustList.CurrentRowIndex);
        }

        /// <summary>
        /// Saves the fields to the loaded customer, and its list row.
        /// </summary>
        private void vUpdateCustomerInfo()
        {
            int iCustomerID = Convert.ToInt32(labelIDvalue.Text);
            string strSql = "UPDATE Customers SET Phone = ?, FirstName = ?, Address = ?, AptBldgNum = ?, City = ?, ZipCode = ?, " +
                "Email = ?, Comment = ?, MemberID = ?, CreditCard = ? WHERE ID = ?";
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
                // The ten field parameters fill the SET placeholders in order, and the ID added
                // after them fills the final WHERE placeholder.
                vAddCustomerFieldParameters(myCommand);
                myCommand.Parameters.AddWithValue("@ID", iCustomerID);
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                MessageBox.Show("Database error: " + ex.Message);
                return;
            }
            int iRow = -1;
            // Reads the saved row back from the database so the list holds stored values. If that
            // read fails or labelRow is stale, the list row is left unchanged.
            CustInfo info = GetCustomerInfo(iCustomerID);
            if (info != null && int.TryParse(labelRow.Text, out iRow) && iRow >= 0 && iRow < alCustList.Count)
            {
                alCustList[iRow] = info;
                DataRow orow = tCustListGrid.Rows[iRow];
                orow["Phone"] = info.GetPhone();
                orow["Name"] = info.GetFirstName();
                orow["Address"] = info.GetAddress();
                // The ID column is not rewritten because the update never changes it.
                orow["City"] = info.GetCity();
            }
        }

        private bool bCheckAccountExisting(string strPhone)
        {
            bool bExisting = false;
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("SELECT ID FROM Customers WHERE Phone = ?", myConnection);
                myCommand.Parameters.AddWithValue("@Phone", strPhone ?? "");
                myConnection.Open();
                // ExecuteScalar returns null when no row matches, so any matching phone counts as
                // existing. A database error leaves the result false.
                bExisting = myCommand.ExecuteScalar() != null;
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("bCheckAccountExisting error: " + ex.Message);
            }
            return bExisting;
        }

        /// <summary>
        /// The member ID after the highest one given: ten digits, the first is 0000000001.
        /// </summary>
        private bool bGetNextMemberShipID(ref string strMemberID)
        {
            long lMax = 0;
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                // Reads every non-empty MemberID and keeps the largest that parses as a long; text
                // that does not parse is skipped.
                OleDbCommand myCommand = new OleDbCommand("SELECT MemberID FROM Customers WHERE MemberID <> ''", myConnection);
                myConnection.Open();
                OleDbDataReader r = myCommand.ExecuteReader();
                while (r.Read())
                {
                    long lID = 0;
                    if (long.TryParse(r.GetValue(0).ToString(), out lID) && lID > lMax)
                        lMax = lID;
                }
                r.Close();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("bGetNextMemberShipID error: " + ex.Message);
                return false;
            }
            // Pads to ten digits: a highest ID of 0000000042 gives "0000000043", and no parseable
            // IDs give "0000000001". A failed query returns false and leaves strMemberID
            // unchanged.
            strMemberID = (lMax + 1).ToString("0000000000");
            return true;
        }

        /// <summary>
        /// Records an order as the customer's last order, or (bFrequentOrder) as the favourite
        /// order that the customer tab offers to reorder.
        /// </summary>
        private bool bUpdateCustomerLastOrderID(int iCustomerID, string strOrderID, bool bFrequentOrder)
        {
            int iOrderID = 0;
            // A non-integer order ID returns false before any database work.
            if (!int.TryParse(strOrderID, out iOrderID))
                return false;
            string strSql = bFrequentOrder ? "UPDATE Customers SET FrequentOrderID = ? WHERE ID = ?" : "UPDATE Customers SET LastTimeOrderID = ? WHERE ID = ?";
            int iRows = 0;
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
                myCommand.Parameters.AddWithValue("@OrderID", iOrderID);
                myCommand.Parameters.AddWithValue("@ID", iCustomerID);
                myConnection.Open();
                iRows = myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("bUpdateCustomerLastOrderID error: " + ex.Message);
                return false;
            }
            // The result is true only if a row was updated, so an unknown customer ID also gives
            // false.
            return iRows > 0;
        }

        /// <summary>
        /// As vModifyCustomerHistoryOrder, then shows the new totals when the customer is loaded.
        /// </summary>
        private void vUpdateCustomerHistoryOrder(int iOption, int iCustomerIndex, float fAmount)
        {
            vModifyCustomerHistoryOrder(iOption, iCustomerIndex, fAmount);
            // Refreshes the displayed totals only when that customer's ID is the one shown in
            // labelIDvalue.
            if (labelIDvalue.Text == iCustomerIndex.ToString())
                vDisplayCustomerOrderTotal(iCustomerIndex);
        }

        /// <summary>
        /// The customer's promotion totals: option 0 ends the cycle (the amount still counts in
        /// the history), 1 adds the amount to both, 2 sets the cycle total to the amount.
        /// </summary>
        private void vModifyCustomerHistoryOrder(int iOption, int iCustomerID, float fAmount)
        {
            string strSql = "";
            switch (iOption)
            {
                // Worked example: cycle 40, history 300 and amount 15. Option 0 gives cycle 0 and
                // history 315, option 1 gives 55 and 315, and option 2 gives 15 and leaves history
                // at 300. Any other option changes nothing.
                case 0: strSql = "UPDATE Customers SET CycleOrderTotal = 0, HistoryOrderTotal = HistoryOrderTotal + ? WHERE ID = ?"; break;
                case 1: strSql = "UPDATE Customers SET CycleOrderTotal = CycleOrderTotal + ?, HistoryOrderTotal = HistoryOrderTotal + ? WHERE ID = ?"; break;
                case 2: strSql = "UPDATE Customers SET CycleOrderTotal = ? WHERE ID = ?"; break;
                default: return;
            }
            OleDbConnection myConnection = new OleDbConnection(m_connStrCustDB);
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
                myCommand.Parameters.AddWithValue("@Amount", fAmount);
                // Option 1 has two amount placeholders before the ID, so the amount is bound
                // twice; the positional order must stay amount, amount, ID.
                if (iOption == 1)
                    myCommand.Parameters.AddWithValue("@Amount", fAmount);
                myCommand.Parameters.AddWithValue("@ID", iCustomerID);
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch (OleDbException ex)
            {
                myConnection.Close();
                Form1.vAddLogRecord("vModifyCustomerHistoryOrder error: " + ex.Message);
            }
        }

        /// <summary>
        /// Puts the phone first in the recent phone list (ten at most) of the search box, and
        /// with bSave in the INI's Last10Phone.
        /// </summary>
        private void vAddToRecentPhoneList(string strPhone, bool bSave)
        {
            // Removing the phone first moves a repeated phone to the front instead of listing it
            // twice.
            m_alLastPhoneList.Remove(strPhone);
            m_alLastPhoneList.Insert(0, strPhone);
            // With ten phones already listed, the insert makes eleven, and the oldest one at index
            // 10 is dropped.
            if (m_alLastPhoneList.Count > 10)
                m_alLastPhoneList.RemoveRange(10, m_alLastPhoneList.Count - 10);
            // Setting null first makes the combo box rebind to the same list object, whose
            // contents have changed.
            comboBoxSearch.DataSource = null;
            comboBoxSearch.DataSource = m_alLastPhoneList;
            if (bSave)
            {
                // The phones are saved comma-separated, newest first, in the Last10Phone key of
                // the SystemSetting section.
                string strPhones = string.Join(",", (string[])m_alLastPhoneList.ToArray(typeof(string)));
                WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Last10Phone", strPhones);
            }
        }

        /// <summary>
        /// The first ten phones of a comma-separated list; strPhones gets them back as a list.
        /// </summary>
        private ArrayList alGetPhoneArrayList(string strPhoneList, ref string strPhones)
        {
            ArrayList alPhone = alParseArrayList(strPhoneList);
            // Only the first ten parsed entries are kept; for twelve phones, entries 11 and 12 are
            // dropped from both the list and strPhones.
            if (alPhone.Count > 10)
                alPhone.RemoveRange(10, alPhone.Count - 10);
            strPhones = string.Join(",", (string[])alPhone.ToArray(typeof(string)));
            return alPhone;
        }

        private void vDataGridCallIDDispalyLastRow()
        {
            // Does nothing when the call-ID table is missing or empty; otherwise it moves the
            // current row to the last row and selects it.
            if (tblCallIDGrid != null && tblCallIDGrid.Rows.Count > 0)
            {
                int iLast = tblCallIDGrid.Rows.Count - 1;
                dataGridCallID.CurrentRowIndex = iLast;
                dataGridCallID.Select(iLast);
            }
        }

        private void SendComCommand(string strCommand)
        {
            // Writes the command only while the port is open; otherwise the command is dropped
            // without notice.
            if (axMSComm1.PortOpen)
                axMSComm1.Output = strCommand;
        }

        /// <summary>
        /// Whether the map program named in the settings is running (asked before starting it).
        /// </summary>
        private bool bIsMsMapRunning(bool bStart)
        {
            if (string.IsNullOrEmpty(ms_MapPath))
                return false;
            // Backslashes are turned into forward slashes before the name is taken, so
            // "C:\\Maps\\map.exe" gives "map", the form GetProcessesByName matches. An empty map
            // path gives false.
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ms_MapPath.Replace('\\', '/'))).Length > 0;
        }
    }
}
