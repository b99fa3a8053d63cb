/*
 * Reads the menu and one day's orders from an Access database through OLE DB, and writes new or
 * renamed categories and items back to it. Categories go into tblCategoryListGrid. Items,
 * ingredients, side items and category flags go into the hashtables hstbl, hsIngrident, hsSideItem
 * and hsCategory. Orders go into tblOrderListGrid, along with running totals. Every reader maps
 * columns by their position in the row, so each loader depends on the column order of its table or
 * SELECT list. The shared flag m_bOneDBConnOpened decides whether a method opens and closes its
 * own connection, and the write methods clear that flag when a database error occurs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Data;

namespace EzOrder
{
    /// <summary>
    /// Summary description for FormMainTab.
    /// </summary>
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the category table, which can be filtered to one group. When bReadItemTable is
        /// true, it also rebuilds hstbl and appends to m_ItemCodeList from the Items table. It then
        /// rebinds the category grid and rebuilds the list view and the category buttons from that
        /// table. Unlike the level overload, it does not touch hsCategory.
        /// </summary>
        private void vBuildCategoryItemListFromDB(string GroupName, bool bReadItemTable)
        {
            // bError alone decides whether the grid is rebound at the end. The catch block below
            // sets it to false as well, so the rebind also runs after an OleDbException.
            bool bError = false;
            // validItem keeps the ID of the last item whose ID column converted, so the log lines
            // can name the item being read when the load stopped.
            int validItem = 0;
            // Clear removes the rows but keeps the ID, Name and Image columns that the rows below
            // fill.
            tblCategoryListGrid.Clear();
            int iCategory = 0;
            string strCmd = "";
            string cName = "";
            string cValue = "";
            string strItemFieldName = "";
            string strItemValue = "";
            // An empty GroupName loads categories from every group. Otherwise the group is passed
            // as the single positional parameter.
            if (GroupName == "")
            {
                strCmd = "SELECT * FROM Categories order by PositionID";
            }
            else
            {
                strCmd = "SELECT * FROM Categories where GroupName = ? order by PositionID";
            }
            DataRow thisRow;

            OleDbCommand dbCommand = null;
            OleDbConnection conn = null;
            // A private connection and command are built only while m_bOneDBConnOpened is false.
            // In that mode the method also closes the connection on each exit path below.
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_connStrOrderDB);
                dbCommand = new OleDbCommand(strCmd, conn);
                if (GroupName != "")
                {
                    // The ?? "" only guards against null, because the empty-group case already
                    // took the unparameterised command above.
                    dbCommand.Parameters.AddWithValue("@GroupName", GroupName ?? "");
                }
            }
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                //prepare category item table
                OleDbDataReader myReader = dbCommand.ExecuteReader();
                while (myReader.Read())
                {
                    string csIDValue = "";
                    string csCategoryName = "";
                    string csIcon = "";
                    string csLoadLevel = "";
                    // Category columns are taken by position: 0 is the ID, 1 the name, 3 the icon
                    // path and 6 the loading level. Adding or reordering columns in the Categories
                    // table would put the wrong values in these slots.
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        cName = myReader.GetName(i);
                        // For a database NULL, GetValue returns DBNull, whose ToString is an empty
                        // string. A NULL column therefore arrives here as "" rather than null.
                        cValue = myReader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                csIDValue = cValue;
                                break;
                            case 1:
                                csCategoryName = cValue;
                                break;
                            case 3:
                                csIcon = cValue;
                                break;
                            case 6:
                                csLoadLevel = cValue;
                                break;
                            default:
                                break;
                        }
                    }

                    //fill row
                    thisRow = tblCategoryListGrid.NewRow();

                    int iThisCatLev = 0;
                    if (csLoadLevel != "" && csLoadLevel != null)
                    {
                        // A loading level that is not an integer makes Convert.ToInt32 throw
                        // FormatException. The OleDbException handler below does not catch that,
                        // so it leaves the method.
                        iThisCatLev = Convert.ToInt32(csLoadLevel);
                    }
                    // In this overload a category with LoadingLevel 0 or empty is never listed.
                    // Only levels at or above m_iCategoryLoadLev appear.
                    if (iThisCatLev != 0)
                    {
                        // For example, with m_iCategoryLoadLev set to 2, a category at level 3 or
                        // 2 is listed and one at level 1 is skipped.
                        if (iThisCatLev >= m_iCategoryLoadLev)
                        {
                            thisRow["ID"] = csIDValue;
                            thisRow["Name"] = csCategoryName;
                            thisRow["Image"] = csIcon;
                            // A row is added only when it passes both level tests. A row created
                            // by NewRow and never added is simply discarded.
                            tblCategoryListGrid.Rows.Add(thisRow);
                            iCategory++;
                        }
                    }

                }
                // The reader is closed before the item query runs on the same connection, because
                // an OLE DB connection to Access allows only one open reader at a time.
                myReader.Close();

                // data to Items Hashtable
                if (bReadItemTable)
                {
                    //start read item table
                    hstbl.Clear();
                    // Items are read in ItemID order, so hstbl is filled, and m_ItemCodeList
                    // appended to, in ascending ID order.
                    strCmd = "SELECT * FROM Items order by ItemID";

                    // The item command is bound to the same conn as the category query, so both
                    // reads share one open connection.
                    dbCommand = new OleDbCommand(strCmd, conn);
                    myReader = dbCommand.ExecuteReader();

                    int iItems = 0;
                    while (myReader.Read())
                    {
                        // Here csIDValue is the item's category ID as an int, not the category ID
                        // string of the loop above. It stays -1 only if the row has fewer than
                        // four columns.
                        int csIDValue = -1;
                        int iID = -1;
                        string csItemName = "";
                        string csIcon = "";
                        float dUnitPrice = 0;
                        int iOrderingNum = 0;
                        string shortName = "";
                        string description = "";
                        string spicyEnable = "";
                        string spicyLevel = "";
                        string spicyInfo = "";
                        string csItemCode = "";
                        bool bNeedTrackIngridents = false;
                        bool bAllowSubHalf = false;
                        bool bFreeItem = false;
                        string csPrinter = "";
                        string csSize = "";
                        string csmodifier1 = "";

                        // Item columns are taken by position: 0 ID, 1 name, 2 short name, 3
                        // category, 4 track-ingredients flag, 5 unit price, 8 description, 9 icon
                        // path, 10 allow-half flag, 11 ordering number, 12 spicy info, 13 printer,
                        // 14 size, 15 modifier, 16 free flag, 17 spicy enable, 18 spicy level and
                        // 19 item code. Columns 6 and 7 are not read.
                        for (int i = 0; i < myReader.FieldCount; i++)
                        {
                            strItemFieldName = myReader.GetName(i);
                            strItemValue = myReader.GetValue(i).ToString();
                            switch (i)
                            {
                                case 0:
                                    // validItem is assigned only after the conversion succeeds. If
                                    // the ID is empty or not numeric, it still holds the previous
                                    // row's ID when the log is written.
                                    iID = Convert.ToInt32(strItemValue);
                                    validItem = iID;
                                    break;
                                case 1:
                                    csItemName = strItemValue;
                                    break;
                                case 2:
                                    shortName = strItemValue;
                                    break;
                                // An empty CategoryID column puts the item in category 1.
                                case 3:
                                    if (strItemValue != null && strItemValue != "")
                                    {
                                        csIDValue = Convert.ToInt32(strItemValue);
                                    }
                                    else
                                    {
                                        csIDValue = 1;
                                    }
                                    break;
                                case 4:
                                    // Access Yes/No columns come through ToString as "True" or
                                    // "False". The upper-case comparison accepts either case, and
                                    // anything else, including NULL, leaves the flag false.
                                    if (strItemValue.ToUpper() == "TRUE")
                                    {
                                        bNeedTrackIngridents = true;
                                    }
                                    break;
                                case 5:
                                    // An empty price throws FormatException here, because
                                    // Convert.ToSingle does not accept an empty string.
                                    dUnitPrice = Convert.ToSingle(strItemValue);
                                    break;
                                case 8:
                                    description = strItemValue;
                                    break;

                                case 9:
                                    csIcon = strItemValue;
                                    // An icon path whose file is missing is blanked, so no image
                                    // is loaded for that item.
                                    if (!File.Exists(csIcon))
                                    {
                                        csIcon = "";
                                    }
                                    break;
                                case 10:
                                    if (strItemValue.ToUpper() == "TRUE")
                                    {
                                        bAllowSubHalf = true;
                                    }
                                    break;
                                // An empty OrderingNum falls back to the item ID. This works
                                // because column 0 is read before column 11.
                                case 11:
                                    if (strItemValue != null && strItemValue != "")
                                    {
                                        iOrderingNum = Convert.ToInt32(strItemValue);
                                    }
                                    else
                                    {
                                        iOrderingNum = iID;
                                    }
                                    break;
                                case 12:
                                    spicyInfo = strItemValue;
                                    break;
                                case 13:
                                    csPrinter = strItemValue;
                                    break;
                                case 14:
                                    csSize = strItemValue;
                                    break;
                                case 15:
                                    csmodifier1 = strItemValue;
                                    break;
                                case 16:
                                    if (strItemValue.ToUpper() == "TRUE")
                                    {
                                        bFreeItem = true;
                                    }
                                    break;
                                case 17:
                                    spicyEnable = strItemValue;
                                    break;
                                case 18:
                                    spicyLevel = strItemValue;
                                    break;
                                case 19:
                                    csItemCode = strItemValue;
                                    break;
                                default:
                                    break;
                            }
                        }


                        Item anItem = null;
                        // Argument order must match the Item constructor. csIDValue is passed in
                        // the category slot and csItemCode last.
                        anItem = new Item(iID, csItemName, description, dUnitPrice, csIcon, bAllowSubHalf, iOrderingNum,
                            spicyInfo, csIDValue, shortName, csPrinter, csSize, csmodifier1, bNeedTrackIngridents,
                                bFreeItem, spicyEnable, spicyLevel, csItemCode);
                        // Hashtable.Add throws on a duplicate ItemID. hstbl is cleared above so
                        // that a reload does not collide with earlier entries.
                        hstbl.Add(iID, anItem);
                        // Only items with a code go into m_ItemCodeList. That list is not cleared
                        // here, so each reload appends again.
                        if (csItemCode != "")
                        {
                            // Each Item_Code pairs the item ID with its code text, so a code can
                            // be mapped back to an item.
                            Item_Code itemc = new Item_Code();
                            itemc.ItemId = iID;
                            itemc.ItemCode = csItemCode;
                            m_ItemCodeList.Add(itemc);
                        }

                        // iItems counts every item row added to hstbl. Because a duplicate ID
                        // throws at Add, the count never includes duplicates.
                        iItems++;
                    }
                    myReader.Close();
                }


                //create menu category
                if (_iEnableMenuMode)
                {
                    // When menu mode is on, a "+" pseudo-category with no image is appended after
                    // all database rows, so it is always last. It is added whether or not the item
                    // table was read.
                    thisRow = tblCategoryListGrid.NewRow();
                    thisRow["ID"] = "+";
                    thisRow["Name"] = "+";
                    thisRow["Image"] = "";
                    tblCategoryListGrid.Rows.Add(thisRow);
                    iCategory++;
                }


                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            catch (OleDbException ex)
            {
                // The log records the provider message and the last successfully read item ID,
                // which helps locate the row that failed.
                bError = false;
                string msg = ex.Message;
                Form1.vAddLogRecord("vBuildCategoryItemListFromDB error:OleDbException");
                Form1.vAddLogRecord(msg);
                Form1.vAddLogRecord("Bad Item ID=" + validItem.ToString());
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            finally
            {
                // A finally block runs on every call, so this line is logged after a successful
                // load as well as after a failed one.
                Form1.vAddLogRecord("Error out, then, check Bad Item ID=" + validItem.ToString());
            }

            if (!m_bOneDBConnOpened)
            {
                // When this method owns the connection, Close is called again here. Calling Close
                // on an OleDbConnection that is already closed does nothing.
                conn.Close();
            }

            if (!bError)
            {
                // The grid is bound before the list view and buttons are rebuilt, and all three
                // read the freshly filled tblCategoryListGrid.
                dataGridCategory.DataSource = tblCategoryListGrid;
                vBuildCategoryListView();
                vBuildCategoryButtonList();
            }
        }
        /// <summary>
        /// Inserts one category under groupName, using the name as both CategoryName and
        /// Description. The fixed numeric values are written into the SQL text, while the three
        /// strings go in as parameters. It always opens its own connection, whatever
        /// m_bOneDBConnOpened says.
        /// </summary>
        private void vAddNewCategoryInfo(string Name, string groupName)
        {
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            bool bConnOpened = false;
            try
            {
                conn.Open();
                bConnOpened = true;
                string strCmd = "";
                // A new category goes after the currently loaded rows. For example, 8 listed rows
                // give PositionID 9. Rows hidden by load level are not counted.
                int iPositionID = tblCategoryListGrid.Rows.Count + 1;
                // Defaults make the new category load at level 1, from hour 0 to 23, on all seven
                // days.
                string loadLevel = "1";
                string loadStartHour = "0";
                string loadEndHour = "23";
                string loadOddEvenDay = "1234567";
                // PositionID, LoadingLevel, the two hours and LoadingDay are spliced in as bare
                // numbers, so LoadingDay receives the number 1234567 rather than a quoted string.
                strCmd = "INSERT INTO  Categories (CategoryName,Description,GroupName, PositionID, LoadingLevel, "
                    + "LoadingTimeStart,  LoadingTimeEnd, LoadingDay) values (?, ?, ?, " + iPositionID + ", "
                    + loadLevel + ", " + loadStartHour + ", " + loadEndHour + ", " + loadOddEvenDay + ")";
                // The three ? markers are filled in the order the parameters are added below:
                // name, description (the same name), group.
                OleDbCommand DBCommand = new OleDbCommand(strCmd, conn);
                // AddWithValue names are ignored by OLE DB binding. Only the order of these three
                // calls decides which ? each value fills.
                DBCommand.Parameters.AddWithValue("@CategoryName", Name ?? "");
                DBCommand.Parameters.AddWithValue("@Description", Name ?? "");
                DBCommand.Parameters.AddWithValue("@GroupName", groupName ?? "");
                DBCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                // Setting bConnOpened to false stops the Close after the try block, since the
                // connection was already closed here.
                bConnOpened = false;
                string strMsg = ex.Message;
                conn.Close();
                // Clearing m_bOneDBConnOpened after any write error makes the loaders in this form
                // create and open their own connections from then on.
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + strMsg);
                // The cursor is reset, so a wait cursor set before this call does not stay on
                // after the error box.
                Cursor = Cursors.Default;
            }
            if (bConnOpened)
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Inserts one item with Status 1 and with the name reused as Description. The category ID
        /// and ordering number arrive as strings and are bound as string parameters. The price is
        /// parsed here and written into the SQL text.
        /// </summary>
        private void vAddNewItemInfo(string itemCategoryID, string itemName, string shortName, string price, string MaxOrderingNum)
        {
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            bool bConnOpened = false;
            try
            {
                conn.Open();
                bConnOpened = true;
                string strCmd = "";
                float price1 = 0;
                // Text that does not parse as a number becomes a price of 0. The value is written
                // into the SQL text, not passed as a parameter.
                float.TryParse(price, out price1);

                // The parsed float is joined into the SQL through its default ToString. For
                // example, "12.50" becomes 12.5 in the statement.
                strCmd = "insert into Items(ItemName, Description, ShortName, UnitPrice, CategoryID, OrderingNum, Status) values (?, ?, ?,"
                    + price1 + ", ?, ?,1 )";


                // Parameters fill the five ? markers in order. Adding them in a different order
                // would shift the values into the wrong columns.
                OleDbCommand DBCommand = new OleDbCommand(strCmd, conn);
                DBCommand.Parameters.AddWithValue("@ItemName", itemName ?? "");
                DBCommand.Parameters.AddWithValue("@Description", itemName ?? "");
                DBCommand.Parameters.AddWithValue("@ShortName", shortName ?? "");
                DBCommand.Parameters.AddWithValue("@CategoryID", itemCategoryID ?? "");
                DBCommand.Parameters.AddWithValue("@OrderingNum", MaxOrderingNum ?? "");
                // ExecuteNonQuery runs the insert at once, with no transaction, so the row exists
                // as soon as this returns without an exception.
                DBCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                bConnOpened = false;
                string strMsg = ex.Message;
                conn.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + strMsg);
                Cursor = Cursors.Default;
            }
            if (bConnOpened)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Updates the name, short name and unit price of one item found by its ID. Description and
        /// the other columns are left as they are. As in the insert, the price is written into the
        /// SQL text while the other values are bound.
        /// </summary>
        private void vUpdateItemInfo(string strItemID, string name, string shortName, string price)
        {
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            bool bConnOpened = false;
            try
            {
                conn.Open();
                bConnOpened = true;
                string strCmd = "";

                float price1 = 0;
                // A price that does not parse is stored as 0.
                float.TryParse(price, out price1);

                // The three ? markers are filled in this order: name, short name, then the item
                // ID.
                strCmd = "UPDATE Items SET ItemName=?, ShortName=?, UnitPrice=" + price1 + " WHERE ItemID=?";


                OleDbCommand DBCommand = new OleDbCommand(strCmd, conn);
                DBCommand.Parameters.AddWithValue("@ItemName", name ?? "");
                DBCommand.Parameters.AddWithValue("@ShortName", shortName ?? "");
                // The ID is bound as a string, so the provider has to convert it to match the
                // ItemID column.
                DBCommand.Parameters.AddWithValue("@ItemID", strItemID ?? "");
                DBCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                bConnOpened = false;
                string strMsg = ex.Message;
                conn.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + strMsg);
                Cursor = Cursors.Default;
            }
            if (bConnOpened)
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Renames one category by ID. Only CategoryName changes, so the Description written at
        /// insert time keeps the old name.
        /// </summary>
        private void vUpdateCategoryInfo(string CatID, string Name)
        {
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            bool bConnOpened = false;
            try
            {
                conn.Open();
                bConnOpened = true;
                string strCmd = "";
                // A non-numeric CatID throws FormatException, which the OleDbException handler
                // does not catch.
                int ID = int.Parse(CatID);

                strCmd = "UPDATE Categories SET CategoryName=? WHERE CategoryID=?";
                OleDbCommand DBCommand = new OleDbCommand(strCmd, conn);
                DBCommand.Parameters.AddWithValue("@CategoryName", Name ?? "");
                // Unlike vUpdateItemInfo, the ID is bound as an int after parsing above.
                DBCommand.Parameters.AddWithValue("@CategoryID", ID);
                DBCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                bConnOpened = false;
                string strMsg = ex.Message;
                conn.Close();
                m_bOneDBConnOpened = false;
                MessageBox.Show("Database error: " + strMsg);
                Cursor = Cursors.Default;
            }
            if (bConnOpened)
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Reloads all categories, with no group filter and no item read, and records each
        /// category's flag from column 10 in hsCategory. On success it rebinds the category grid
        /// and rebuilds the list view and buttons. The iLevel argument is not read; the level
        /// comparison uses m_iCategoryLoadLev.
        /// </summary>
        private void vBuildCategoryItemListFromDB(int iLevel)
        {
            if (tblCategoryListGrid.Rows.Count > 0)
            {
                // The table is cleared only when it already has rows. An empty table is left as it
                // is.
                tblCategoryListGrid.Clear();
            }
            int iCategory = 0;
            string strCmd = "";
            string cValue = "";
            string strFieldName = "";


            strCmd = "SELECT * FROM Categories order by PositionID";

            DataRow thisRow;

            OleDbCommand dbCommand = null;
            OleDbConnection conn = null;
            // As in the other overload, a private connection and command exist only while
            // m_bOneDBConnOpened is false.
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_connStrOrderDB);
                dbCommand = new OleDbCommand(strCmd, conn);
            }

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                OleDbDataReader myReader = dbCommand.ExecuteReader();

                while (myReader.Read())
                {
                    string csIDValue = "";
                    string csCategoryName = "";
                    string csIcon = "";
                    string csLoadLevel = "";
                    string csUnionCategoryValue = "";

                    // The same positional map as the group overload is used, plus column 10, which
                    // holds the category's flag.
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        strFieldName = myReader.GetName(i);
                        cValue = myReader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                csIDValue = cValue;
                                break;

                            case 1:
                                csCategoryName = cValue;
                                break;

                            case 3:
                                csIcon = cValue;
                                break;

                            case 6:
                                csLoadLevel = cValue;
                                break;

                            case 10:
                                csUnionCategoryValue = cValue;
                                break;
                            default:
                                break;
                        }
                    }    //fill row
                    thisRow = tblCategoryListGrid.NewRow();
                    int iThisCatLev = 0;
                    if (csLoadLevel != "" && csLoadLevel != null)
                    {
                        // A loading level that is not an integer throws FormatException, which is
                        // outside the handled exception type.
                        iThisCatLev = Convert.ToInt32(csLoadLevel);
                    }

                    // Unlike the other overload, a level of 0 or empty here means the category is
                    // always listed. Non-zero levels must reach m_iCategoryLoadLev.
                    if (iThisCatLev != 0 && iThisCatLev >= m_iCategoryLoadLev)
                    {
                        {
                            // Rows at or above the load level are listed in PositionID order,
                            // together with rows whose level is 0 or empty, which the branch below
                            // handles.
                            thisRow["ID"] = csIDValue;
                            thisRow["Name"] = csCategoryName;
                            thisRow["Image"] = csIcon;
                            tblCategoryListGrid.Rows.Add(thisRow);
                            iCategory++;
                        }
                    }
                    else if (iThisCatLev == 0)
                    {
                        // A category with level 0 or empty is listed whatever m_iCategoryLoadLev
                        // is.
                        thisRow["ID"] = csIDValue;
                        thisRow["Name"] = csCategoryName;
                        thisRow["Image"] = csIcon;

                        tblCategoryListGrid.Rows.Add(thisRow);

                        iCategory++;
                    }

                    // Only categories with a value in column 10 are recorded in hsCategory.
                    // bool.Parse accepts only True or False text. hsCategory is never cleared
                    // here, so a category ID that is already present makes Add throw.
                    if (!string.IsNullOrEmpty(csUnionCategoryValue))
                    {
                        Category category = null;
                        // The ID is parsed only for categories with a flag value, so an unparsable
                        // ID throws only on those rows.
                        int iCategoryId = int.Parse(csIDValue);
                        bool isUnionCategory = bool.Parse(csUnionCategoryValue);
                        category = new Category(iCategoryId, isUnionCategory);
                        hsCategory.Add(iCategoryId, category);
                    }
                }

                myReader.Close();


                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            catch (OleDbException ex)
            {
                // The handler logs and returns before the rebind. The grid then keeps whatever
                // rows were added before the error, because the table was cleared at the start.
                string msg = ex.Message;
                Form1.vAddLogRecord("vBuildCategoryItemListFromDB error:OleDbException");
                Form1.vAddLogRecord(msg);
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
                return;
            }

            if (!m_bOneDBConnOpened)
            {
                // When this method owns the connection, this second Close is harmless, because the
                // connection was already closed inside the try.
                conn.Close();
            }
            //build category item list
            dataGridCategory.DataSource = tblCategoryListGrid;
            vBuildCategoryListView();
            vBuildCategoryButtonList();
        }
        /// <summary>
        /// Ingredients are keyed by their OrderingNum (column 7), not by their ID.
        /// </summary>
        private void vBuildIngridentHashTblFromDB()
        {
            // iItems counts every ingredient row read, including rows dropped as duplicate keys.
            int iItems = 0;
            string strCmd = "";
            string strFieldName = "";
            string strItemValue = "";
            OleDbCommand dbCommand = null;
            OleDbConnection conn = null;

            conn = new OleDbConnection(m_connStrOrderDB);

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                OleDbDataReader myReader = null;
                // The query has no ORDER BY, so which ingredient counts as first for a shared
                // OrderingNum depends on the order the database returns the rows.
                strCmd = "SELECT * FROM Ingrident";

                dbCommand = new OleDbCommand(strCmd, conn);
                myReader = dbCommand.ExecuteReader();

                while (myReader.Read())
                {
                    int csID = -1;
                    string csItemName = "";
                    string shortName = "";
                    string section = "";
                    string priceAdd = "";
                    float dPriceAdd = 0;
                    int OrderingNum = 0;
                    string seq = "";
                    // Ingredient columns are taken by position: 0 ID, 1 name, 2 short name, 3
                    // section, 6 added price, 7 ordering number (the hashtable key) and 8
                    // sequence.
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        strFieldName = myReader.GetName(i);
                        strItemValue = myReader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                csID = Convert.ToInt32(strItemValue);
                                break;
                            case 1:
                                csItemName = strItemValue;
                                break;
                            case 2:
                                shortName = strItemValue;
                                break;
                            case 3:
                                section = strItemValue;
                                break;
                            case 6:
                                if (!string.IsNullOrEmpty(strItemValue))
                                    dPriceAdd = float.Parse(strItemValue);
                                break;
                            case 7:
                                // priceAdd here holds column 7, the ordering number, not a price.
                                priceAdd = strItemValue;
                                if (!string.IsNullOrEmpty(priceAdd))
                                    OrderingNum = Convert.ToInt32(priceAdd);
                                break;
                            case 8:
                                seq = strItemValue;
                                break;
                            default:
                                break;
                        }
                    }
                    Ingrident anItem = new Ingrident(csID, csItemName, shortName, dPriceAdd, seq, OrderingNum);
                    // When two ingredients share an OrderingNum, the first one read is kept and
                    // later ones are dropped. An empty OrderingNum is key 0.
                    if (!hsIngrident.ContainsKey(OrderingNum))
                    {
                        // hsIngrident is not cleared here. On a repeated call, keys that already
                        // exist keep their earlier ingredient objects.
                        hsIngrident.Add(OrderingNum, anItem);
                    }
                    iItems++;
                }
                myReader.Close();

                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            catch (ApplicationException ex)
            {
                // ApplicationException is caught first and does not return, so control falls
                // through to the Close after the try.
                string msg = ex.Message;
                Form1.vAddLogRecord("vBuildIngridentHashTblFromDB error:ApplicationException");
                Form1.vAddLogRecord(msg);
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            catch (OleDbException ex)
            {
                // The database and general handlers both log and return early, keeping whatever
                // was added before the failure.
                string msg = ex.Message;
                Form1.vAddLogRecord("vBuildIngridentHashTblFromDB error:OleDbException");
                Form1.vAddLogRecord(msg);
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
                return;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                Form1.vAddLogRecord("vBuildIngridentHashTblFromDB error:Exception");
                Form1.vAddLogRecord(msg);
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
                return;
            }

            if (!m_bOneDBConnOpened)
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Loads only active side items, in OrderingNum order. Each is keyed by the ID in column 8.
        /// </summary>
        private void vBuildSideItemHashTblFromDB()
        {
            // Only active side items are read: Status = Yes is the Access boolean literal.
            OleDbCommand dbCommand = null;
            string strCmd = "";
            string strFieldName = "";
            string strItemValue = "";
            string strConn = m_connStrOrderDB;

            OleDbConnection conn = new OleDbConnection(strConn);

            try
            {
                // Rows come in ascending OrderingNum, which is why the existing duplicate-key rule
                // keeps the lowest OrderingNum.
                strCmd = "SELECT * FROM SideItems where Status = Yes order by OrderingNum ASC";

                dbCommand = new OleDbCommand(strCmd, conn);
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                OleDbDataReader myReader = dbCommand.ExecuteReader();

                int iItems = 0;
                strFieldName = "";
                strItemValue = "";

                while (myReader.Read())
                {
                    int csID = -1;
                    int csItemUnitID = 0;
                    int csGrpID = -1;
                    int iID = -1;
                    string csItemName = "";
                    string csInformation = "";
                    float csPrice = 0;
                    string csSixPrice = "";
                    string szGroupID = "";
                    string szSideItemID = "";
                    string szPosition = "";
                    string szStatus = "";

                    // Side item columns are taken by position: 0 ID, 1 name, 2 price, 4 group ID,
                    // 5 position (stored in iID), 7 csSixPrice text, 8 the side item ID used as
                    // key, and 9 status.
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        strFieldName = myReader.GetName(i);
                        strItemValue = myReader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                csInformation = strItemValue;        //ID
                                csID = Convert.ToInt32(strItemValue);
                                break;
                            case 1:
                                csItemName = strItemValue;
                                break;
                            case 2:
                                if (!string.IsNullOrEmpty(strItemValue))
                                    csPrice = float.Parse(strItemValue);
                                break;
                            case 4:
                                szGroupID = strItemValue;
                                if (!string.IsNullOrEmpty(szGroupID))
                                    csGrpID = Convert.ToInt32(szGroupID);
                                break;
                            case 5:
                                szPosition = strItemValue;
                                if (!string.IsNullOrEmpty(szPosition))
                                    iID = Convert.ToInt32(szPosition);
                                break;
                            case 7:
                                csSixPrice = strItemValue;
                                break;
                            case 8:
                                szSideItemID = strItemValue;
                                if (!string.IsNullOrEmpty(szSideItemID))
                                    csItemUnitID = Convert.ToInt32(szSideItemID);
                                break;
                            case 9:
                                szStatus = strItemValue;
                                break;
                            default:
                                break;
                        }
                    }
                    SideItem anItem = null;
                    // Argument order must match the SideItem constructor. The position from column
                    // 5 goes in as iID, and the column 8 value goes last.
                    anItem = new SideItem(csID, csItemName, csSixPrice, csPrice, csGrpID, iID, szStatus, csItemUnitID);

                    // An empty column 8 gives key 0. A duplicate key keeps the first row, which is
                    // the one with the lowest OrderingNum.
                    if (!hsSideItem.ContainsKey(csItemUnitID))
                    {
                        hsSideItem.Add(csItemUnitID, anItem);
                    }

                }
                // conn belongs to this method, so closing it here does not affect any shared
                // connection. The reader is not closed separately; closing the connection releases
                // it.
                conn.Close();
            }
            catch (Exception)
            {
                // Any exception, including a parse failure, ends the load without logging. The
                // entries added so far remain in hsSideItem.
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
                return;
            }

            if (!m_bOneDBConnOpened)
            {
                conn.Close();
            }
            return;
        }


        /// <summary>
        /// Lists the orders of m_strOrderDate into tblOrderListGrid, filtered to the current server
        /// unless that server is one of four supervisory IDs. It totals net sales, tips and online
        /// orders into the summary labels and binds both grids to the table. It then selects
        /// strDisplayOrderID, or the first order listed, and builds that order's details.
        /// </summary>
        private void vBuildOrderListFromDB(string strDisplayOrderID)
        {
            Form1.vAddLogRecord("Enter vBuildOrderListFromDB");
            if (tblOrderListGrid.Rows.Count > 0)
            {
                tblOrderListGrid.Clear();
            }
            // iOrder numbers the rows from 1 in display order, and that number fills the No
            // column.
            int iOrder = 0;
            string strCmd = "";

            // A null m_ServerID becomes "", which is not one of the supervisory IDs, so it selects
            // orders whose ServerID equals the empty string.
            string serverID = m_ServerID ?? "";
            string strFirstOrderID = "";
            bool bFilterByServer = false;
            // Access date literals cover the whole order day, from midnight through 11:59:59 PM.
            // m_strOrderDate must be a date string that Access accepts inside #...#.
            string strDateCond = String.Format("( (Orders.OrderDateTime)>=#{0}# And (Orders.OrderDateTime)<=#{1} 11:59:59 PM#)", m_strOrderDate, m_strOrderDate);
            // These four server IDs see every server's orders. Any other ID gets only its own
            // orders through the ServerID parameter.
            if (serverID.ToUpper() == "MANAGER" || serverID.ToUpper() == "SYSTEM" || serverID.ToUpper() == "SUPERVISOR" || serverID.ToUpper() == "ADMINISTRATOR")
            {
                // m_bLatestOrderOnTop only switches DESC and ASC. All four commands list the same
                // sixteen columns in the same order, and the reader below depends on those
                // positions.
                if (m_bLatestOrderOnTop)
                {
                    strCmd = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment,SplitCredit,SplitCheck,SplitCash,SplitOther,AmountOff,OnlineOrderInfo FROM Orders WHERE" + strDateCond + " order by OrderID DESC";
                }
                else
                {
                    strCmd = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment,SplitCredit,SplitCheck,SplitCash,SplitOther,AmountOff,OnlineOrderInfo FROM Orders WHERE" + strDateCond + " order by OrderID ASC";
                }
            }
            else
            {
                bFilterByServer = true;
                if (m_bLatestOrderOnTop)
                {
                    strCmd = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment,SplitCredit,SplitCheck,SplitCash,SplitOther,AmountOff,OnlineOrderInfo  FROM Orders WHERE" + strDateCond + " AND ServerID=? order by OrderID DESC";
                }
                else
                {
                    strCmd = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment,SplitCredit,SplitCheck,SplitCash,SplitOther,AmountOff,OnlineOrderInfo  FROM Orders WHERE" + strDateCond + " AND ServerID=? order by OrderID ASC";
                }
            }

            // Running totals across all rows. iDiscount is reset on each row, so after the loop it
            // holds the last row's discount.
            float iTotalSales = 0;
            float iTipes = 0;
            float iDiscount = 0;
            // The split strings are declared outside the loop but overwritten on every row,
            // because each row has columns 10 to 13.
            string splitCredit = "0.0";
            string splitCheck = "0.0";
            string splitCash = "0.0";
            string splitOther = "0.0";

            float csAmountOff = 0;
            // Sums the net amounts of listed orders that have OnlineOrderInfo not starting with
            // "Mobile". It is shown in labelOnlineOrderTodayTotal.
            float iTotalOnlineOrderYesterdayUnPaidTotal = 0;

            DataRow thisRow;

            OleDbCommand dbCommand = null;
            OleDbConnection conn = null;
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_connStrOrderDB);
                dbCommand = new OleDbCommand(strCmd, conn);
                // OLE DB parameters bind by position to the ? markers, not by name.
                if (bFilterByServer)
                {
                    // The single ? in the filtered commands is ServerID, so only one parameter is
                    // added, and only in the filtered case.
                    dbCommand.Parameters.AddWithValue("@ServerID", serverID);
                }
            }
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                OleDbDataReader myReader = dbCommand.ExecuteReader();

                while (myReader.Read())
                {
                    iOrder++;
                    string ID = "";
                    string f = "";
                    string OrderTotal = "";
                    bool bPaid = false;
                    string strPaid = "No";

                    string OrderTip = "";
                    string csDiscount = "";
                    string csDateTime = "";
                    string csPayType = "";
                    string csServerID = "";
                    float thisAmountOff1 = 0;
                    string szOnlineInfo = "";
                    string szReason = "";
                    string szItemValue1 = "";
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        string myField = myReader.GetName(i);
                        string csValue = myReader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                ID = csValue;
                                // The first row read becomes the default order to show. That is
                                // the newest order when m_bLatestOrderOnTop is set, and the oldest
                                // otherwise.
                                if (strFirstOrderID == "")
                                {
                                    // strFirstOrderID is set once, from the first row, and later
                                    // rows leave it unchanged.
                                    strFirstOrderID = ID;
                                }
                                break;
                            case 1:
                                f = csValue;
                                break;
                            case 2:
                                //order total
                                OrderTotal = csValue;
                                // A NULL OrderTotal becomes "", and Convert.ToSingle throws on it.
                                // Only OleDbException is handled below.
                                iTotalSales = iTotalSales + Convert.ToSingle(OrderTotal);
                                break;
                            case 3:
                                OrderTip = csValue;
                                float tip11 = Convert.ToSingle(OrderTip);
                                iTipes = iTipes + tip11;
                                // The tip is summed as a float and then stored as two-decimal
                                // text. For example, 3.5 becomes "3.50".
                                OrderTip = String.Format("{0:0.00}", tip11);
                                break;
                            case 4:
                                strPaid = csValue;
                                // Convert.ToBoolean accepts the "True" or "False" text that
                                // ToString produces for an Access Yes/No column.
                                bPaid = System.Convert.ToBoolean(strPaid);
                                break;

                            case 5:
                                csServerID = csValue;
                                break;
                            case 6:
                                csDiscount = csValue;
                                iDiscount = Convert.ToSingle(csDiscount);

                                // Net amount shown for this order: the total less the percent
                                // discount. For example, a total of 50.00 with a discount of 10
                                // gives 50 × 90 / 100 = 45.00. A fixed AmountOff in column 14 is
                                // subtracted from this later. This relies on column 2 (OrderTotal)
                                // being read before column 6, so the SELECT column order must stay
                                // as it is.
                                thisAmountOff1 = Convert.ToSingle(OrderTotal) * ((100.0f - iDiscount) / 100.0f);
                                // Removes only the discount part from the running sales total.
                                // Column 2 already added the full total, so the net effect is the
                                // same as adding thisAmountOff1. With the numbers above, +50 then
                                // −5.
                                iTotalSales = iTotalSales - Convert.ToSingle(OrderTotal) * (iDiscount / 100.0f);
                                // Column 6 must also come before column 14, because the fixed
                                // AmountOff subtracts from the thisAmountOff1 computed here.
                                break;
                            case 7:
                                csDateTime = csValue;
                                break;

                            case 8:
                                csPayType = csValue;
                                break;
                            case 9:
                                szReason = csValue;
                                break;

                            case 10:
                                splitCredit = csValue;
                                break;
                            case 11:
                                splitCheck = csValue;
                                break;
                            case 12:
                                splitCash = csValue;
                                break;
                            case 13:
                                splitOther = csValue;
                                break;

                            // An empty AmountOff leaves csAmountOff holding the previous row's
                            // value. The discount display at the end uses whatever the last row
                            // read left here.
                            case 14:
                                // Both the row's net amount and the grand total are reduced only
                                // when AmountOff has a value.
                                if (csValue != null && csValue != "")
                                {
                                    szItemValue1 = csValue;
                                    csAmountOff = Convert.ToSingle(szItemValue1);
                                    // Both the row total and the grand total drop by the fixed
                                    // amount. For example, 45.00 − 5.00 = 40.00 for the row.
                                    thisAmountOff1 -= csAmountOff;

                                    // Continuing the example, the grand total gains 50 − 5 − 5 =
                                    // 40 for that order, the same as the row's displayed Total.
                                    iTotalSales = iTotalSales - csAmountOff;
                                }
                                break;
                            case 15:
                                szOnlineInfo = csValue;
                                break;

                            default:
                                break;
                        }
                    }

                    //fill row
                    thisRow = tblOrderListGrid.NewRow();
                    // The split values are strings, so the currency format has no effect. Each
                    // value is printed as stored with a "$" in front.
                    string szSplit = String.Format("${0:c}+${1:c}+${2:c}+${3:c}", splitCredit, splitCheck, splitCash, splitOther);

                    // Row fields are copied into the grid's named columns. Total shows the net
                    // amount after the percent discount and AmountOff.
                    thisRow["No"] = iOrder.ToString();
                    thisRow["Paid"] = bPaid;
                    thisRow["OrderFor"] = f;
                    thisRow["Total"] = string.Format("{0:c}", thisAmountOff1);
                    // OrderTip is already text, so the {0:c} format leaves it unchanged and it
                    // shows as two decimals with no currency symbol.
                    thisRow["Tip"] = string.Format("{0:c}", OrderTip);
                    thisRow["ID"] = ID;
                    thisRow["Server"] = csServerID;
                    thisRow["Time"] = csDateTime;
                    thisRow["Comment"] = szReason;
                    thisRow["SplitInfo"] = szSplit;

                    string szPayType = "";
                    // Pay type codes map as follows: 0 Credit Card, 1 Check, 2 Cash, any code
                    // starting with 3 the name from m_alOtherPayType, 4 Unknown, 5 Splitted, and
                    // anything else Unknown.
                    if (csPayType == "0")
                    {
                        szPayType = "Credit Card";
                    }
                    else if (csPayType == "1")
                    {
                        szPayType = "Check";
                    }
                    else if (csPayType == "2")
                    {
                        szPayType = "Cash";
                    }
                    else if (csPayType.StartsWith("3"))
                    {
                        szPayType = "Other";
                        // The "Other" set on the line above is overwritten at once.
                        // csGetOtherPayType itself returns "Other" when the code has no usable
                        // index.
                        szPayType = csGetOtherPayType(csPayType);
                    }
                    else if (csPayType == "4")
                    {
                        szPayType = "Unknown";
                    }
                    else if (csPayType == "5")
                    {
                        szPayType = "Splitted";
                    }
                    else
                    {
                        szPayType = "Unknown";
                    }

                    thisRow["PayType"] = szPayType;
                    thisRow["OnlineOrderInfo"] = szOnlineInfo;

                    // Any non-empty OnlineOrderInfo counts toward the online total unless it
                    // begins with "Mobile". The net row amount is what gets added.
                    if (szOnlineInfo != "" && !szOnlineInfo.StartsWith("Mobile"))
                        iTotalOnlineOrderYesterdayUnPaidTotal += thisAmountOff1;

                    // Every order read is added, including unpaid ones, and all of them count
                    // toward the totals.
                    tblOrderListGrid.Rows.Add(thisRow);
                }
                myReader.Close();



                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }
            catch (OleDbException ex)
            {
                // A database error returns before the grids are rebound and the labels set, so the
                // totals from the previous call stay on screen.
                string msg = ex.Message;
                if (!m_bOneDBConnOpened)
                {
                    conn.Close();
                }
                return;
            }

            if (!m_bOneDBConnOpened)
            {
                conn.Close();
            }
            // Both grids share one table. dataGridOrderList is shown without column sorting, and
            // dataGridView1 is kept hidden.
            dataGridOrderList.DataSource = tblOrderListGrid;
            dataGridOrderList.Visible = true;
            dataGridOrderList.AllowSorting = false;

            dataGridView1.DataSource = tblOrderListGrid;
            dataGridView1.Visible = false;

            // The grand total is the sum of net order amounts. For example, orders of 40.00 and
            // 20.00 net give 60.00, shown with the culture's currency symbol.
            labelGrandTotalValue.Text = string.Format("{0:c}", iTotalSales);
            labelGrandTipValue.Text = string.Format("{0:c}", iTipes);
            labelOnlineOrderTodayTotal.Text = string.Format("{0:c}", iTotalOnlineOrderYesterdayUnPaidTotal);

            // With no order requested, the first listed order is shown. If the day has no orders,
            // strFirstOrderID stays empty and no details are built. The shown order's row becomes
            // the current row, and the loaded row where an order had been loaded.
            if (string.IsNullOrEmpty(strDisplayOrderID))
            {
                // An explicit strDisplayOrderID takes priority over the first row.
                strDisplayOrderID = strFirstOrderID;
            }
            int iRow = 0;
            // The binding position moves only when the call returns true, and it uses the iRow
            // filled through ref.
            if (bUseOrderNumberToGetRowIdFromGrid(strDisplayOrderID, ref iRow))
            {
                BindingContext[dataGridOrderList.DataSource].Position = iRow;
                if (labelOrderListRow.Text != "")
                {
                    // The row label is updated only when it already holds text, so an empty label
                    // stays empty.
                    labelOrderListRow.Text = iRow.ToString();
                }
            }
            if (strDisplayOrderID != "")
            {
                // Both builders are called for the chosen order before labelOldOrderTotal and
                // comboBoxDiscount are read below.
                vBuildOrderDetails(strDisplayOrderID, 0);
                vBuildOrderInformation(strDisplayOrderID, 0);

                float oldo = 0.0f;

                // Substring(1) drops the leading currency symbol of the label before parsing, so
                // the label must start with exactly one such character.
                oldo = Convert.ToSingle(labelOldOrderTotal.Text.Substring(1));
                float odiscount = 0.0f;
                // The discount combo text must parse as a number, because Convert.ToSingle throws
                // on empty or non-numeric text.
                odiscount = Convert.ToSingle(comboBoxDiscount.Text);
                // iDiscount and csAmountOff hold the values from the last order row read, not
                // necessarily from the displayed order.
                if (iDiscount > 0 || csAmountOff > 0)
                    vDisplayOrderDiscount(oldo, odiscount, csAmountOff);
            }
        }

        /// <summary>
        /// Turns an other-pay-type name into a stored code: 3 for no match, or "3" followed by the
        /// index of the matching entry.
        /// </summary>
        public int iGetOtherPaymentValue(string OtherPayType)
        {
            int iRet = 3; //3+ mean other pey type.
            string csValue = "3";
            try
            {

                // Every list entry is searched. A match at index i yields the code "3" followed by
                // i. For example, index 2 gives 32 and index 12 gives 312.
                for (int i = 0; i < m_alOtherPayType.Count; i++)
                {
                    // The comparison ignores case. If more than one entry matches, each index is
                    // appended in turn. For example, matches at 1 and 4 give "314".
                    if (OtherPayType.ToLower() == m_alOtherPayType[i].ToString().ToLower())
                    {
                        csValue = csValue + i.ToString();
                    }
                }
                // With no match the result stays plain 3, meaning a generic other pay type.
                if (csValue != "3")
                {
                    // int.Parse overflows on very long digit strings. The catch then returns the
                    // value iRet already had, which is 3.
                    iRet = int.Parse(csValue);
                }
            }
            catch (Exception)
            {

            }
            return iRet;
        }
        /// <summary>
        /// Turns a stored pay code back into a display name, such as "31" into m_alOtherPayType[1].
        /// </summary>
        public string csGetOtherPayType(string csPayTypeValue)
        {
            string csRet = "Other";
            try
            {
                // This reverses iGetOtherPaymentValue. "32" gives index 2 in m_alOtherPayType. A
                // bare "3", a non-numeric tail or an index out of range all leave "Other", because
                // the catch swallows the error.
                if (csPayTypeValue.Length > 1)
                {
                    // Everything after the first character is taken as the index, so "310" gives
                    // index 10, matching the code built for index 10.
                    string csValue = csPayTypeValue.Substring(1);
                    int iValue = int.Parse(csValue);
                    csRet = m_alOtherPayType[iValue].ToString();

                }
            }
            catch (Exception)
            {

            }
            return csRet;
        }
        private void OldOrderItemVoidChecked(object sender, System.EventArgs e)
        {


            // The handler only shows an informational box. It changes no order data.
            System.Windows.Forms.MessageBox.Show("Item Void", "Order Management", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Builds the temporary item table together with a DataGrid style. The style applies only
        /// to a DataGrid whose bound table is named "tTempItemList".
        /// </summary>
        private void vBuildTempItemListTblStyle()
        {
            // A new table replaces any earlier _TemptblItemListGrid on each call, so rows held by
            // the old table are not carried over.
            _TemptblItemListGrid = new DataTable();
            _TemptblItemListGrid.TableName = "tTempItemList";

            _TemptblItemListGrid.Columns.Add("Name", typeof(string));
            _TemptblItemListGrid.Columns.Add("Price", typeof(string));
            _TemptblItemListGrid.Columns.Add("ID", typeof(string));
            _TemptblItemListGrid.Columns.Add("Spicy", typeof(bool));
            _TemptblItemListGrid.Columns.Add("Image", typeof(string));

            // Create new DataGridTableStyle. 
            // The MappingName must correspond to a DataTable that is contained in the DataSet
            // referenced by the DataSource.
            DataGridTableStyle tblstylestyle = new DataGridTableStyle();
            // MappingName must equal the table name set above, or a DataGrid would not apply these
            // column styles.
            tblstylestyle.AlternatingBackColor = Color.LightYellow;
            tblstylestyle.MappingName = "tTempItemList";

            // Create new DataGridTextBoxColumn and set the width of the column.
            DataGridTextBoxColumn columnStyle = null;
            // One column style is created for each table column, in table order. Name gets width
            // 200, Price and ID get 50, and Spicy gets a 50-wide check box.
            DataGridBoolColumn tcbs = null;
            for (int i = 0; i < _TemptblItemListGrid.Columns.Count; i++)
            {
                string dataColTitle = _TemptblItemListGrid.Columns[i].ColumnName;
                if (dataColTitle.Equals("Spicy"))
                {
                    tcbs = new DataGridBoolColumn();
                    tcbs.HeaderText = "Spicy";
                    tcbs.MappingName = dataColTitle;
                    // With AllowNull false, the Spicy check box has only two states and never
                    // shows an indeterminate value.
                    tcbs.TrueValue = true;
                    tcbs.FalseValue = false;
                    tcbs.AllowNull = false;
                    tcbs.Width = 50;
                    tblstylestyle.GridColumnStyles.Add(tcbs);
                }
                else if (dataColTitle.Equals("ID"))
                {
                    columnStyle = new DataGridTextBoxColumn();
                    columnStyle.HeaderText = "ID";
                    columnStyle.MappingName = dataColTitle;
                    columnStyle.Width = 50;
                    tblstylestyle.GridColumnStyles.Add(columnStyle);
                }
                else if (dataColTitle.Equals("Price"))
                {
                    columnStyle = new DataGridTextBoxColumn();
                    columnStyle.HeaderText = "Price";
                    columnStyle.MappingName = dataColTitle;
                    columnStyle.Width = 50;
                    tblstylestyle.GridColumnStyles.Add(columnStyle);
                }
                else if (dataColTitle.Equals("Name"))
                {
                    columnStyle = new DataGridTextBoxColumn();
                    columnStyle.HeaderText = "Name";
                    columnStyle.MappingName = dataColTitle;
                    columnStyle.Width = 200;
                    tblstylestyle.GridColumnStyles.Add(columnStyle);
                }
                else if (dataColTitle.Equals("Image"))
                {
                    columnStyle = new DataGridTextBoxColumn();
                    columnStyle.HeaderText = "Image";
                    columnStyle.MappingName = dataColTitle;
                    // Width 0 keeps the image path in the data but hides its column.
                    columnStyle.Width = 0;
                    // The style is only filled here. The table and style are built together, so
                    // changing a column name in one needs the same change in the other.
                    tblstylestyle.GridColumnStyles.Add(columnStyle);
                }
            }
        }
    }
}
