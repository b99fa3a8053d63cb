/*
 * Loads a menu of groups, categories and items into an Access database through the Jet OLE DB
 * provider, and writes those three tables back out to a spreadsheet. The input comes from three
 * places: a workbook read with EPPlus by sheet position, a workbook read with the ACE OLE DB
 * provider by sheet name, or plain string lists. Each importer turns a row into strings and hands
 * them to an Insert method. Each Insert method opens its own connection and runs one parameterized
 * INSERT. Importers that load more than one table insert groups, then categories, then items.
 * Results go through the static Error_Msg and the console, and parse errors raised outside a try
 * block propagate to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using OfficeOpenXml;
using System.Collections.Generic;

namespace CalbeNix
{
    /// <summary>
    /// All members are static, so every import shares the one Error_Msg slot. No connection is kept
    /// between calls: each inserted row costs one open, one INSERT and one close of the destination
    /// database.
    /// </summary>
    class MenuExcel
    {
        /// <summary>
        /// Holds the last failure text. The Insert methods set it to the full exception text. The
        /// EPPlus and list importers then overwrite that with a short "failed to insert" message
        /// naming the row, so after those runs it names only the most recent failure. Every entry
        /// point except RunImport clears it first, so an empty string after a run means no failure
        /// was recorded.
        /// </summary>
        public static string Error_Msg { get; set; }

        /// <summary>
        /// Clears Error_Msg, runs the three-sheet EPPlus import into dest and returns whatever
        /// Error_Msg holds afterwards. That is an empty string when every insert succeeded, and
        /// otherwise the short message for the last failed row. Exceptions thrown while reading,
        /// such as a non-numeric price cell, are not caught here and reach the caller.
        /// </summary>
        public static string RunImportByEpplus(string source, string dest)
        {
            Error_Msg = "";
            ReadExcelByEpplus(source, dest);
            return Error_Msg;
        }

        /// <summary>
        /// Reads the groups, categories and items sheets by their position in the workbook, in that
        /// order, so groups are inserted before categories and categories before items. Row 1 of
        /// every sheet is treated as a header. A failed group or category insert is recorded, and
        /// the loop moves on to the next row.
        /// </summary>
        public static void ReadExcelByEpplus(string source,string dest)
        {
            FileInfo existingFile = new FileInfo(source);

            // The package is disposed at the end of the using block; the workbook is only read
            // here, never saved.
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                //get the first worksheet in the workbook
                ExcelWorksheets worksheets = package.Workbook.Worksheets;
                // Sheets are picked by position, not by name, so the workbook must keep groups,
                // categories and items in this order.
                ExcelWorksheet sheetGroup = worksheets[1];//Groups
                if (sheetGroup != null)
                {
                    // EPPlus leaves Dimension null on a sheet with no cells, so an empty groups
                    // sheet throws here. The row count is the last used row, and blank rows inside
                    // that range are still visited.
                    int colCount1 = sheetGroup.Dimension.End.Column;  //get Column Count
                    int rowCount1 = sheetGroup.Dimension.End.Row; //get row count
                    int iSuccessCount1 = 0;
                    for (int row = 1; row <= rowCount1; row++)
                    {
                        string strGroupName = "";
                        // A blank cell has a null Value and is read as an empty string, so a blank
                        // row inside the used range still becomes an insert with an empty name.
                        if (sheetGroup.Cells[row, 1].Value != null)
                        {
                            strGroupName = sheetGroup.Cells[row, 1].Value.ToString();
                        }

                        string strGroupDesc = "";
                        if (sheetGroup.Cells[row, 2].Value != null)
                        {
                            strGroupDesc = sheetGroup.Cells[row, 2].Value.ToString();
                        }

                        // Row 1 is the header: its cells are read above but never inserted. With
                        // rows 1 to 4 in use, rows 2, 3 and 4 become three group records.
                        if (row >= 2)
                        {
                            bool result = false;
                            result = InsertGroupRecord(dest, strGroupName, strGroupDesc);
                            if (result)
                            {
                                System.Console.WriteLine("inserted group succeeded: " + strGroupName);
                                iSuccessCount1 = iSuccessCount1 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strGroupName);
                                // Overwrites the exception text that InsertGroupRecord just
                                // stored, so only this short message survives, until a later
                                // failure replaces it.
                                Error_Msg = "failed to insert: " + strGroupName;
                            }
                        }

                    }
                }

                ExcelWorksheet sheetCategory = worksheets[2];//Categories
                if (sheetCategory != null)
                {
                    int colCount2 = sheetCategory.Dimension.End.Column;  //get Column Count
                    int rowCount2 = sheetCategory.Dimension.End.Row; //get row count
                    int iSuccessCount2 = 0;
                    for (int row2 = 1; row2 <= rowCount2; row2++)
                    {
                        string strCategoryName = "";
                        if (sheetCategory.Cells[row2, 1].Value != null)
                        {
                            strCategoryName = sheetCategory.Cells[row2, 1].Value.ToString();
                        }

                        string strPrefixName = "";
                        if (sheetCategory.Cells[row2, 2].Value != null)
                        {
                            strPrefixName = sheetCategory.Cells[row2, 2].Value.ToString();
                        }

                        // The stored category name is "prefix,name" when a prefix is given. For
                        // example, prefix "Lunch" and name "Soup" give "Lunch,Soup"; with no
                        // prefix the name stays "Soup".
                        string strFullName = strCategoryName;
                        if (!string.IsNullOrEmpty(strPrefixName))
                        {
                            strFullName = strPrefixName + "," + strFullName;
                        }

                        string strGroupName = "";
                        if (sheetCategory.Cells[row2, 3].Value != null)
                        {
                            strGroupName = sheetCategory.Cells[row2, 3].Value.ToString();
                        }

                        string strDesc = "";
                        if (sheetCategory.Cells[row2, 4].Value != null)
                        {
                            strDesc = sheetCategory.Cells[row2, 4].Value.ToString();
                        }
                        if (strDesc == "")
                        {
                            strDesc = strCategoryName;//If description is empty, then set the category name as the description.
                        }

                        // PositionID is the sheet row plus one. The first data row, row 2, gets 3,
                        // row 3 gets 4, and the numbering follows sheet order, including any blank
                        // rows in between.
                        if (row2 >= 2)
                        {
                            bool result = false;
                            result = InsertCategoryRecord(dest, strFullName, strDesc, strGroupName, row2 + 1);
                            if (result)
                            {
                                System.Console.WriteLine("inserted category succeed: " + strFullName);
                                iSuccessCount2 = iSuccessCount2 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strFullName);
                                // Same overwrite rule as for groups: the category's full
                                // "prefix,name" text replaces the exception text in Error_Msg.
                                Error_Msg = "failed to insert: " + strFullName;
                            }
                        }
                    }
                }

                // The item sheet is read last. A break below ends only this loop; the groups and
                // categories already inserted stay in the database.
                ExcelWorksheet sheetItem = worksheets[3];//Items
                if (sheetItem != null)
                {
                    int colCount3 = sheetItem.Dimension.End.Column;  //get Column Count
                    int rowCount3 = sheetItem.Dimension.End.Row; //get row count
                    int iSuccessCount3 = 0;

                    // prevCategoryId and iCategoryCount carry across rows to number the items
                    // within a category, as described at the ordering step below.
                    string prevCategoryId = "";
                    int iCategoryCount = 0;
                    string strRecordStatus = "";

                    for (int row3 = 1; row3 <= rowCount3; row3++)
                    {
                        if (row3 == 1)
                        {
                            continue;
                        }
                        string strItemCode = "";
                        if (sheetItem.Cells[row3, 1].Value != null)
                        {
                            strItemCode = sheetItem.Cells[row3, 1].Value.ToString();
                        }

                        string strItemName = "";
                        if (sheetItem.Cells[row3, 2].Value != null)
                        {
                            strItemName = sheetItem.Cells[row3, 2].Value.ToString();
                        }
                        // Apostrophes are removed only from the item name and prefix; the short
                        // name and description keep theirs. For example, "Chef's Soup" is stored
                        // as "Chefs Soup".
                        if (strItemName.Contains("'"))
                        {
                            strItemName = strItemName.Replace("'", "");
                        }

                        string strShortName = "";
                        if (sheetItem.Cells[row3, 3].Value != null)
                        {
                            strShortName = sheetItem.Cells[row3, 3].Value.ToString();
                        }

                        string strItemPrefix = "";
                        if (sheetItem.Cells[row3, 4].Value != null)
                        {
                            strItemPrefix = sheetItem.Cells[row3, 4].Value.ToString();
                        }
                        if (strItemPrefix.Contains("'"))
                        {
                            strItemPrefix = strItemPrefix.Replace("'", "");
                        }

                        string strDesc = "";
                        if (sheetItem.Cells[row3, 5].Value != null)
                        {
                            strDesc = sheetItem.Cells[row3, 5].Value.ToString();
                        }

                        // When all three cells are blank, the joined text is exactly "--" and the
                        // loop stops at that row; later rows are not read even if they hold data.
                        // A row that fills only the description or price columns also ends the
                        // loop.
                        strRecordStatus = strItemName + "-" + strShortName + "-" + strItemPrefix;
                        if (strRecordStatus == "--")
                        {
                            break;
                        }

                        // Name "Tea" with prefix "Drinks" gives "Drinks,Tea". With no prefix, the
                        // prefix becomes "Tea" and the name "Tea,Tea". The join below is skipped
                        // only when the name is also empty, which happens when only the short name
                        // is filled, and then the name stays empty.
                        if (string.IsNullOrEmpty(strItemPrefix))
                        {
                            strItemPrefix = strItemName;
                        }

                        if (!string.IsNullOrEmpty(strItemPrefix))
                        {
                            strItemName = strItemPrefix + "," + strItemName;
                        }

                        // An empty price cell falls back to "0". float.Parse follows the current
                        // culture, and non-numeric text throws out of the method because nothing
                        // here catches it. Column 7 is parsed the same way whenever it has a
                        // value, so it must be numeric too.
                        string strUnitPrice = "0";
                        if (sheetItem.Cells[row3, 6].Value != null)
                        {
                            strUnitPrice = sheetItem.Cells[row3, 6].Value.ToString();
                        }
                        float fUnitPrice = float.Parse(strUnitPrice);
                        if (sheetItem.Cells[row3, 7].Value != null)
                        {
                            strUnitPrice = sheetItem.Cells[row3, 7].Value.ToString();
                            float fMealPrice = float.Parse(strUnitPrice);
                        }

                        string strCategoryId = "";
                        if (sheetItem.Cells[row3, 8].Value != null)
                        {
                            strCategoryId = sheetItem.Cells[row3, 8].Value.ToString();
                        }

                        // The blank-id skip comes after the stop check, so a row with a name but
                        // no category id is passed over rather than ending the loop.
                        if (string.IsNullOrEmpty(strCategoryId))
                        {
                            continue;
                        }

                        if (strCategoryId != prevCategoryId)
                        {
                            prevCategoryId = strCategoryId;
                            // OrderingNum comes from the category id times ten, plus one for each
                            // following row with the same category. For example, three rows in
                            // category 3 get 30, 31 and 32. The counter restarts only when the id
                            // differs from the row just before, so rows must be grouped by
                            // category. If a category shows up again later, it restarts at 30. A
                            // category with eleven or more rows reaches the next category's base:
                            // category 12 with eleven rows ends at 130, which is category 13's
                            // first number. A row with no id is skipped; int.Parse throws on a
                            // non-numeric id, and nothing in this method catches it.
                            iCategoryCount = int.Parse(strCategoryId) * 10;
                        }
                        else
                        {
                            iCategoryCount = iCategoryCount + 1;
                        }

                        // Spicy, image path and side-item flag are passed through as the cell
                        // text. The two flags default to "0" when their cell is blank.
                        string strSpicy = "0";
                        if (sheetItem.Cells[row3, 9].Value != null)
                        {
                            strSpicy = sheetItem.Cells[row3, 9].Value.ToString();
                        }

                        string strImagePath = "";
                        if (sheetItem.Cells[row3, 10].Value != null)
                        {
                            strImagePath = sheetItem.Cells[row3, 10].Value.ToString();
                        }

                        string hasSideItem = "0";
                        if (sheetItem.Cells[row3, 11].Value != null)
                        {
                            hasSideItem = sheetItem.Cells[row3, 11].Value.ToString();
                        }

                        string strOrderingNum = iCategoryCount.ToString();

                        if (row3 >= 2)
                        {
                            bool result = false;
                            // Status is always "1" here. Successful item inserts are counted but
                            // print nothing from this loop; InsertItemRecord prints its own
                            // success line.
                            result = InsertItemRecord(dest, strItemName, strShortName, strDesc, strCategoryId, "1",
                                fUnitPrice, strImagePath, hasSideItem, strItemCode, strOrderingNum, strSpicy);
                            if (result)
                            {
                                iSuccessCount3 = iSuccessCount3 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strItemName);
                                Error_Msg = "failed to insert: " + strItemName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one Groups row over a fresh connection. It returns true when ExecuteNonQuery
        /// completes. Any exception, including a failure to open the database, is caught, stored
        /// whole in Error_Msg and reported as false.
        /// </summary>
        public static bool InsertGroupRecord(string database, string GroupName, string GroupDesc)
        {
            bool bSuccess = true;

            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + database; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                // OLE DB binds ? placeholders by position, not by the parameter names, so the
                // AddWithValue calls must stay in the same order as the column list. Null
                // arguments are written as empty strings.
                string strSQL = "INSERT INTO  Groups (GroupName,Description) values (?, ?)";
                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@GroupName", GroupName ?? "");
                cmd.Parameters.AddWithValue("@Description", GroupDesc ?? "");
                cmd.ExecuteNonQuery();
                DBInsertGroupConnection.Close();
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts one Categories row and fills the four loading columns with fixed values.
        /// InsertCategoryRecordEx uses the same values as its defaults when it is given empty
        /// strings. PositionId is bound as an integer; every other value is bound as text.
        /// </summary>
        public static bool InsertCategoryRecord(string database, string Name, string Desc, string Group, int PositionId)
        {
            bool bSuccess = true;
            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + database; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                string loadingLevel = "1";
                string loadingStartTime = "8";
                string loadingEndTime = "22";
                string loadingDay = "1234567";

                // Eight placeholders, bound in the order of this column list; adding a column
                // means adding its parameter at the matching position.
                string strSQL = "INSERT INTO  Categories (CategoryName,Description,GroupName, PositionID, LoadingLevel, LoadingTimeStart,  LoadingTimeEnd, LoadingDay) values (?, ?, ?, ?, ?, ?, ?, ?)";
                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@CategoryName", Name ?? "");
                cmd.Parameters.AddWithValue("@Description", Desc ?? "");
                cmd.Parameters.AddWithValue("@GroupName", Group ?? "");
                cmd.Parameters.AddWithValue("@PositionID", PositionId);
                cmd.Parameters.AddWithValue("@LoadingLevel", loadingLevel);
                cmd.Parameters.AddWithValue("@LoadingTimeStart", loadingStartTime);
                cmd.Parameters.AddWithValue("@LoadingTimeEnd", loadingEndTime);
                cmd.Parameters.AddWithValue("@LoadingDay", loadingDay);
                cmd.ExecuteNonQuery();
                DBInsertGroupConnection.Close();
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts one Items row. The method's parameters are in a different order from the SQL
        /// column list. Callers pass values in the method's order, and the binding calls below
        /// reorder them to the column order. Price is bound as a single-precision float; every
        /// other value is bound as a string, with nulls becoming empty strings.
        /// </summary>
        public static bool InsertItemRecord(string dest, string ItemName, string ShortName, string Desc, string CategoryID,
            string Status, float Price, string ImagePath, string HasSideItem, string ItemCode, string OrderingNum, string Spicy)
        {
            bool bSuccess = true;
            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + dest; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                // Eleven columns and eleven placeholders; the AddWithValue calls follow this
                // column order, not the method's parameter order.
                string strSQL = "INSERT INTO  Items (ItemName,CategoryID,Status,ShortName,UnitPrice, ItemCode, Description, ImageFile, ItemHasSideOrder, OrderingNum, Spicy) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@ItemName", ItemName ?? "");
                cmd.Parameters.AddWithValue("@CategoryID", CategoryID ?? "");
                cmd.Parameters.AddWithValue("@Status", Status ?? "");
                cmd.Parameters.AddWithValue("@ShortName", ShortName ?? "");
                cmd.Parameters.AddWithValue("@UnitPrice", Price);
                cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                cmd.Parameters.AddWithValue("@Description", Desc ?? "");
                cmd.Parameters.AddWithValue("@ImageFile", ImagePath ?? "");
                cmd.Parameters.AddWithValue("@ItemHasSideOrder", HasSideItem ?? "");
                cmd.Parameters.AddWithValue("@OrderingNum", OrderingNum ?? "");
                cmd.Parameters.AddWithValue("@Spicy", Spicy ?? "");
                cmd.ExecuteNonQuery();
                DBInsertGroupConnection.Close();

                System.Console.WriteLine("insert succeed");
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }

        /// <summary>
        /// Imports only the item rows of the sheet named Item through the ACE OLE DB provider and
        /// returns an empty string in every case; the outcome is left in Error_Msg and on the
        /// console. HDR=Yes makes the provider treat the first sheet row as column names, so the
        /// reader starts at the first data row.
        /// </summary>
        public static string RunImportItemSheet(string src, string dest)
        {
            Error_Msg = "";
            string strSource = "Provider=Microsoft.ACE.OLEDB.12.0; " +
                                       "Data Source=" + src + "; " +
                                       "Extended Properties=\"Excel 8.0;HDR=Yes\";";

            // This connection is opened before the try block, so a missing source file or an
            // unavailable provider throws to the caller instead of setting Error_Msg. The rows
            // themselves are read through ExcelConn.
            OleDbConnection MyConnection = new OleDbConnection(strSource);
            MyConnection.Open();
            string sql_select;
            OleDbCommand MyCommand;

            sql_select = "select * from [Item$]";
            MyCommand = new OleDbCommand(sql_select, MyConnection);

            OleDbConnection ExcelConn = new OleDbConnection(strSource);
            string strRecordStatus = "";

            int iSuccessCount = 0;
            try
            {
                ExcelConn.Open();
                OleDbCommand oconn = new OleDbCommand(sql_select, ExcelConn);
                OleDbDataReader reader_xls = oconn.ExecuteReader();
                int i = 0;
                string prevCategoryId = "";

                int iCategoryCount = 0;
                // GetValue counts columns from zero. Column 1 is the name, 2 the description, 3
                // the prefix, 5 the price, 6 a second price, 7 the category id and 8 the spicy
                // flag.
                while (reader_xls.Read())
                {
                    string strExcelGroup = "";
                    string strName = reader_xls.GetValue(1).ToString();
                    string strShortName = strName;
                    string strDesc = reader_xls.GetValue(2).ToString();
                    string strPrefix = reader_xls.GetValue(3).ToString();
                    // The comma is added even when the prefix is empty, so "Tea" with no prefix
                    // becomes ",Tea".
                    strName = strPrefix + "," + strName;

                    // Blank cells come back as DBNull, whose text is empty. A row with name,
                    // description and price all blank therefore yields "--" and ends the import at
                    // that row.
                    strRecordStatus = reader_xls.GetValue(1) + "-" + reader_xls.GetValue(2) + "-" + reader_xls.GetValue(5).ToString();
                    if (strRecordStatus == "--")
                    {
                        break;
                    }
                    string strCategoryId = reader_xls.GetValue(7).ToString();
                    // A non-numeric price throws. The catch below then ends the whole loop at that
                    // row and keeps the items inserted before it.
                    float fUnitPrice = float.Parse(reader_xls.GetValue(5).ToString());

                    // This is an exact float comparison. It matches only text that parses to the
                    // same single-precision value as 6.39f, such as "6.39", and then 6.95 is
                    // stored for category 1.
                    if (strCategoryId == "1")
                    {
                        if (fUnitPrice == 6.39f)
                        { fUnitPrice = 6.95f; }
                    }

                    // Ids are compared as text, so "05" would not match "5". Matching rows get 1
                    // added after the category 1 check; for example, a price of 4.5 in category 2
                    // is stored as 5.5.
                    if (strCategoryId == "16" || strCategoryId == "19" || strCategoryId == "5" || strCategoryId == "6" || strCategoryId == "7" || strCategoryId == "8" ||
                        strCategoryId == "9" || strCategoryId == "10" || strCategoryId == "11" || strCategoryId == "12" ||
                        strCategoryId == "2" || strCategoryId == "4")
                    {
                        fUnitPrice = fUnitPrice + 1;
                    }
                    if (!string.IsNullOrEmpty(reader_xls.GetValue(6).ToString()))
                    {
                        float fUnitPrice2 = float.Parse(reader_xls.GetValue(6).ToString());
                    }

                    // Ordering numbers work as in the EPPlus item import: the first row of a run
                    // of the same id gets the id times ten, and each later row gets one more. A
                    // blank id makes int.Parse throw, and the catch ends the loop at that row.
                    if (strCategoryId != prevCategoryId)
                    {
                        prevCategoryId = strCategoryId;
                        iCategoryCount = int.Parse(strCategoryId) * 10;
                    }
                    else
                    {
                        iCategoryCount++;
                    }

                    string strImagePath = "";
                    string strItemCode = "0";
                    string strOrderingNum = iCategoryCount.ToString();
                    // Any spicy value other than exactly "1" is stored as "0", including text such
                    // as "yes" or "true".
                    string strSpicy = reader_xls.GetValue(8).ToString();
                    if (strSpicy != "1") { strSpicy = "0"; }

                    // i starts at zero and only grows, so every row that gets this far is
                    // inserted.
                    if (i >= 0)
                    {
                        bool result = false;
                        result = InsertItemRecord(dest, strName, strDesc, strShortName, strCategoryId, "1", fUnitPrice, strImagePath, strItemCode, strExcelGroup, strOrderingNum, strSpicy);
                        if (result)
                        {
                            iSuccessCount = iSuccessCount + 1;
                        }
                        else
                        {
                            System.Console.WriteLine("failed: " + strName);
                        }
                    }
                    i = i + 1;
                }
                reader_xls.Close();
                oconn.Dispose();
                ExcelConn.Close();
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("ex: " + ex.ToString());
                Error_Msg = ex.ToString();
            }
            // The total counts successful inserts and is printed even after an exception ended the
            // loop.
            System.Console.WriteLine("Total Insert:  " + iSuccessCount.ToString());


            return "";
        }

        /// <summary>
        /// Runs the three OLE DB sheet imports in order: groups, categories, items. Each stage
        /// catches its own errors, so a failure in one stage does not stop the next, and the return
        /// value is always empty. Error_Msg is not cleared here; during these stages only the
        /// Insert methods write to it.
        /// </summary>
        public static string RunImport(string source, string dest)
        {
            vImportGroup(source, dest);
            vImportCategory(source, dest);
            vImportItem(source, dest);
            return "";
        }

        /// <summary>
        /// Reads the sheet named Group, where column 0 is the group name and column 1 its
        /// description. Every returned row is inserted, including rows with a blank name. With
        /// HDR=Yes the sheet's first row supplies the column names and is not among the rows
        /// returned.
        /// </summary>
        public static void vImportGroup(string source, string dest)
        {
            string strSource = "Provider=Microsoft.ACE.OLEDB.12.0; " +
                                       "Data Source=" + source + "; " +
                                       "Extended Properties=\"Excel 8.0;HDR=Yes\";";

            OleDbConnection MyConnection = new OleDbConnection(strSource);
            MyConnection.Open();
            string sql_select;
            OleDbCommand MyCommand;

            //insert Group
            sql_select = "select * from [Group$]";
            MyCommand = new OleDbCommand(sql_select, MyConnection);

            OleDbConnection ExcelConn = new OleDbConnection(strSource);
            int iSuccessCount = 0;
            try
            {
                ExcelConn.Open();
                OleDbCommand oconn = new OleDbCommand(sql_select, ExcelConn);
                OleDbDataReader reader_xls = oconn.ExecuteReader();
                int i = 0;
                while (reader_xls.Read())
                {
                    string strExcelGroup = reader_xls.GetValue(0).ToString();
                    string strDesc = reader_xls.GetValue(1).ToString();
                    // A blank description falls back to the group name, so "Drinks" with no
                    // description is stored with "Drinks" in both columns.
                    if (strDesc == "")
                    {
                        strDesc = strExcelGroup;
                    }

                    if (i >= 0)
                    {
                        bool result = false;
                        result = InsertGroupRecord(dest, strExcelGroup, strDesc);
                        if (result)
                        {
                            iSuccessCount = iSuccessCount + 1;
                        }
                        else
                        {
                            System.Console.WriteLine("failed: " + strExcelGroup);
                        }
                    }
                    i = i + 1;
                }
                reader_xls.Close();
                oconn.Dispose();
                ExcelConn.Close();
            }
            catch (System.Exception ex)
            {
                // Only prints the exception; Error_Msg keeps whatever the last failed insert
                // stored.
                System.Console.WriteLine("ex: " + ex.ToString());
            }
            System.Console.WriteLine("Total Group Insert:  " + iSuccessCount.ToString());

        }

        /// <summary>
        /// Reads the sheet named Category: column 0 is the name, 1 the prefix, 2 the group name and
        /// 3 the description. PositionID counts data rows from 1, so the first data row gets 1. In
        /// the EPPlus import the same row gets 3.
        /// </summary>
        public static void vImportCategory(string source, string dest)
        {
            string strSource = "Provider=Microsoft.ACE.OLEDB.12.0; " +
                                       "Data Source=" + source + "; " +
                                       "Extended Properties=\"Excel 8.0;HDR=Yes\";";

            OleDbConnection MyConnection = new OleDbConnection(strSource);
            MyConnection.Open();
            string sql_select;
            OleDbCommand MyCommand;

            sql_select = "select * from [Category$]";
            MyCommand = new OleDbCommand(sql_select, MyConnection);

            OleDbConnection ExcelConn = new OleDbConnection(strSource);
            int iSuccessCount = 0;
            try
            {
                ExcelConn.Open();
                OleDbCommand oconn = new OleDbCommand(sql_select, ExcelConn);
                OleDbDataReader reader_xls = oconn.ExecuteReader();
                int i = 0;
                while (reader_xls.Read())
                {
                    string strName = reader_xls.GetValue(0).ToString();
                    string strPrefix = reader_xls.GetValue(1).ToString();
                    string strFullName = strName;
                    // The prefix is joined only when present: "Lunch" and "Soup" give
                    // "Lunch,Soup", while a blank prefix keeps "Soup".
                    if (!string.IsNullOrEmpty(strPrefix))
                    {
                        strFullName = strPrefix + "," + strFullName;
                    }

                    string strExcelGroup = reader_xls.GetValue(2).ToString();
                    string strDesc = reader_xls.GetValue(3).ToString();
                    // The fallback description is the bare name, without its prefix.
                    if (strDesc == "")
                    {
                        strDesc = strName;
                    }

                    if (i >= 0)
                    {
                        bool result = false;
                        result = InsertCategoryRecord(dest, strFullName, strDesc, strExcelGroup, i + 1);
                        if (result)
                        {
                            iSuccessCount = iSuccessCount + 1;
                        }
                        else
                        {
                            System.Console.WriteLine("failed: " + strFullName);
                        }
                    }
                    i = i + 1;
                }
                reader_xls.Close();
                oconn.Dispose();
                ExcelConn.Close();
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("ex: " + ex.ToString());
            }
            System.Console.WriteLine("Total Category Insert:  " + iSuccessCount.ToString());
        }

        /// <summary>
        /// Reads the sheet named Item. Columns 1 to 7 have the same meaning as in
        /// RunImportItemSheet, and columns 0, 8 (image path), 9 (side-item flag) and 10
        /// (non-taxable flag) are also read. Prices are not adjusted here, and any exception ends
        /// the loop at the failing row.
        /// </summary>
        public static void vImportItem(string source, string dest)
        {
            string strSource = "Provider=Microsoft.ACE.OLEDB.12.0; " +
                                       "Data Source=" + source + "; " +
                                       "Extended Properties=\"Excel 8.0;HDR=Yes\";";

            OleDbConnection MyConnection = new OleDbConnection(strSource);
            MyConnection.Open();
            string sql_select;
            OleDbCommand MyCommand;

            sql_select = "select * from [Item$]";
            MyCommand = new OleDbCommand(sql_select, MyConnection);

            OleDbConnection ExcelConn = new OleDbConnection(strSource);
            string strSQLStatus = "";
            int iSuccessCount = 0;
            try
            {
                ExcelConn.Open();
                OleDbCommand oconn = new OleDbCommand(sql_select, ExcelConn);
                OleDbDataReader reader_xls = oconn.ExecuteReader();
                int i = 0;
                string prevCategoryId = "";

                int iCategoryCount = 0;
                while (reader_xls.Read())
                {
                    string strExcelGroup = reader_xls.GetValue(0).ToString();
                    string strName = reader_xls.GetValue(1).ToString();
                    string strShortName = strName;
                    string strDesc = reader_xls.GetValue(2).ToString();
                    string strPrefix = reader_xls.GetValue(3).ToString();
                    strName = strPrefix + "," + strName;

                    // Same stop rule as RunImportItemSheet. The text is kept in strSQLStatus so
                    // the catch can print the key fields of the row being processed when an
                    // exception is thrown.
                    strSQLStatus = reader_xls.GetValue(1) + "-" + reader_xls.GetValue(2) + "-" + reader_xls.GetValue(5).ToString();
                    if (strSQLStatus == "--")
                    {
                        break;
                    }

                    // The price is parsed before the category id, so a bad price and a bad id both
                    // throw into the catch and stop the import at that row.
                    float fUnitPrice = float.Parse(reader_xls.GetValue(5).ToString());
                    if (!string.IsNullOrEmpty(reader_xls.GetValue(6).ToString()))
                    {
                        float fUnitPrice2 = float.Parse(reader_xls.GetValue(6).ToString());
                    }

                    string strCategoryId = reader_xls.GetValue(7).ToString();
                    if (strCategoryId != prevCategoryId)
                    {
                        prevCategoryId = strCategoryId;
                        iCategoryCount = int.Parse(strCategoryId) * 10;
                    }
                    else
                    {
                        iCategoryCount++;
                    }

                    string strImagePath = "";
                    strImagePath = reader_xls.GetValue(8).ToString();
                    string hasSideItem = "0";
                    hasSideItem = reader_xls.GetValue(9).ToString();
                    // Both flags keep "1" only when the cell text is exactly "1"; anything else,
                    // including a blank cell, becomes "0".
                    if (hasSideItem != "1")
                    {
                        hasSideItem = "0";
                    }

                    string strNonTaxable = reader_xls.GetValue(10).ToString();
                    if (strNonTaxable != "1")
                    {
                        strNonTaxable = "0";
                    }

                    string strOrderingNum = iCategoryCount.ToString();
                    if (i >= 0)
                    {
                        bool result = false;
                        // By the parameter order of InsertItemRecord, strNonTaxable is written to
                        // the Spicy column and strExcelGroup to ItemCode. strDesc and strShortName
                        // also swap places, as in RunImportItemSheet.
                        result = InsertItemRecord(dest, strName, strDesc, strShortName, strCategoryId, "1", fUnitPrice, strImagePath, hasSideItem, strExcelGroup, strOrderingNum, strNonTaxable);
                        if (result)
                        {
                            iSuccessCount = iSuccessCount + 1;
                        }
                        else
                        {
                            System.Console.WriteLine("failed: " + strName);
                        }
                    }
                    i = i + 1;
                }
                reader_xls.Close();
                oconn.Dispose();
                ExcelConn.Close();
            }
            catch (System.Exception ex)
            {
                // strSQLStatus still holds the name, description and price of the row being read
                // when the exception was thrown, which locates the failing row.
                System.Console.WriteLine("line: " + strSQLStatus);
                System.Console.WriteLine("ex: " + ex.ToString());
            }
            System.Console.WriteLine("Total Insert:  " + iSuccessCount.ToString());

        }

        /// <summary>
        /// Builds the menu from three string lists instead of a sheet. Each stage stops at its
        /// first failed insert, but the next stage still runs. The return value is Error_Msg: empty
        /// when all inserts succeeded, otherwise the short message for the last failure. Malformed
        /// item lines throw, because nothing here catches parse or index errors.
        /// </summary>
        public static string RunImportByList(string DestDB, List<string> GroupList, List<string> CategoryList, List<string> ItemList)
        {
            bool result = true;
            Error_Msg = "";
            //insert Group
            foreach (string stringSingle in GroupList)
            {
                // Each list entry is used as both the group name and its description.
                string strExcelGroup = stringSingle;
                string strDesc = stringSingle;

                result = InsertGroupRecord(DestDB, strExcelGroup, strDesc);
                if (result)
                {
                    System.Console.WriteLine("inserted group succeeded: " + strExcelGroup);
                }
                else
                {
                    System.Console.WriteLine("failed to insert: " + strExcelGroup);
                    Error_Msg = "failed to insert: " + strExcelGroup;
                    break;
                }
            }

            //insert category
            int iSuccessCount2 = 0;
            int j = 1;
            foreach (string stringSingle in CategoryList)
            {
                string strName = stringSingle;
                // The entry "Soup" gives "Soup,Soup" as the category name and "Soup" as the
                // description; an empty entry stays empty. Every category goes into the group "All
                // Day Menu", and PositionID counts entries from 1.
                string strFullName = strName;
                string strPrefix = strName;
                if (!string.IsNullOrEmpty(strFullName))
                {
                    strPrefix = strFullName + "," + strPrefix;
                }

                string strExcelGroup = "All Day Menu";
                string strDesc = stringSingle;

                result = InsertCategoryRecord(DestDB, strPrefix, strDesc, strExcelGroup, j);
                if (result)
                {
                    System.Console.WriteLine("inserted category succeed: " + strPrefix);
                    iSuccessCount2 = iSuccessCount2 + 1;
                }
                else
                {
                    System.Console.WriteLine("failed to insert category: " + strPrefix);
                    Error_Msg = "failed to insert: " + strPrefix;
                    break;
                }
                j = j + 1;
            }

            //insert Item
            int iSuccessCount3 = 0;

            string prevCategoryId = "";

            int iCategoryCount = 0;
            string strRecordStatus = "";

            j = 1;
            foreach (string stringSingle in ItemList)
            {
                // Each item line is tab-separated and needs at least five fields: name, prefix,
                // price, category id and a fifth value. A line with fewer fields throws
                // IndexOutOfRangeException.
                string[] stringSplit = stringSingle.Split('\t');

                string strPostfix = stringSplit[0];
                string strItemCode = "";
                string strName = strPostfix;
                if (strName.Contains("'"))
                {
                    strName = strName.Replace("'", "");
                }

                string strShortName = strName;
                string strDesc = strName;
                string strPrefix = stringSplit[1];

                // Name, short name and description are all the same text here. The joined status
                // is therefore "--" only when the name field is empty, and such a line ends the
                // item loop.
                strRecordStatus = strName + "-" + strShortName + "-" + strDesc;
                if (strRecordStatus == "--")
                {
                    break;
                }

                // The name is doubled, so "Tea" becomes "Tea,Tea", while the short name keeps
                // "Tea". The line's second field is what the insert below passes as the
                // description.
                if (!string.IsNullOrEmpty(strDesc))
                {
                    strName = strDesc + "," + strName;
                }

                string strUnitPrice = stringSplit[2];
                // The price uses current-culture float parsing. Ordering numbers follow the same
                // id-times-ten rule as the sheet imports; for example, three consecutive lines in
                // category 4 get 40, 41 and 42.
                float fUnitPrice = float.Parse(strUnitPrice);

                string strCategoryId = "";
                strCategoryId = stringSplit[3].ToString();
                if (strCategoryId != prevCategoryId)
                {
                    prevCategoryId = strCategoryId;
                    iCategoryCount = int.Parse(strCategoryId) * 10;
                }
                else
                {
                    iCategoryCount++;
                }

                // The fifth field is passed in the Spicy position of InsertItemRecord, so it is
                // stored in the Spicy column.
                string strJapanese = stringSplit[4];
                string strImagePath = "";
                string hasSideItem = "0";
                string strOrderingNum = iCategoryCount.ToString();

                result = false;

                result = InsertItemRecord(DestDB, strName, strShortName, strPrefix, strCategoryId, "1", fUnitPrice, strImagePath, hasSideItem, strItemCode, strOrderingNum, strJapanese);

                if (result)
                {
                    iSuccessCount3 = iSuccessCount3 + 1;
                }
                else
                {
                    result = false;
                    System.Console.WriteLine("failed to insert: " + strName);
                    Error_Msg = "failed to insert: " + strName;
                    break;
                }

            }

            return Error_Msg;
        }

        /// <summary>
        /// Works like RunImportByList, but category and item lines carry a comma-joined prefix and
        /// name. Each stage stops at its first failed insert and the next stage still runs. The
        /// returned Error_Msg is empty when every insert succeeded.
        /// </summary>
        public static string RunCreateDBByList(string DestDB, List<string> GroupList, List<string> CategoryList, List<string> ItemList)
        {
            bool result = true;
            Error_Msg = "";
            //insert Group
            foreach (string stringSingle in GroupList)
            {
                string strExcelGroup = stringSingle;
                string strDesc = stringSingle;

                result = InsertGroupRecord(DestDB, strExcelGroup, strDesc);
                if (result)
                {
                    System.Console.WriteLine("inserted group succeeded: " + strExcelGroup);
                }
                else
                {
                    System.Console.WriteLine("failed to insert: " + strExcelGroup);
                    Error_Msg = "failed to insert: " + strExcelGroup;
                    break;
                }
            }

            //insert category
            int iSuccessCount2 = 0;
            int j = 1;

            foreach (string stringSingle in CategoryList)
            {
                // A category line needs a comma, because element 1 is read; "Lunch" alone throws.
                // For "Lunch,Soup" the stored name is the whole line, "Lunch,Soup", and the
                // description is the prefix, "Lunch".
                string[] stringSplit = stringSingle.Split(',');

                string strPrefix = stringSplit[0];
                string strName = stringSplit[1];

                string strExcelGroup = "All Day Menu";
                string strDesc = stringSingle;

                result = InsertCategoryRecord(DestDB, strDesc, strPrefix, strExcelGroup, j);
                if (result)
                {
                    System.Console.WriteLine("inserted category succeed: " + strDesc);
                    iSuccessCount2 = iSuccessCount2 + 1;
                }
                else
                {
                    System.Console.WriteLine("failed to insert category: " + strDesc);
                    Error_Msg = "failed to insert: " + strDesc;
                    break;
                }
                j = j + 1;
            }

            //insert Item
            int iSuccessCount3 = 0;

            string prevCategoryId = "";

            int iCategoryCount = 0;


            j = 1;
            foreach (string stringSingle in ItemList)
            {
                // Item lines are tab-separated: field 0 is "prefix,name", field 1 the short name,
                // field 2 the price and field 3 the category id. Take "Lunch,Soup", "Soup", "4.5",
                // "3" as the first line of category 3. It gives ItemName "Lunch,Soup", ShortName
                // "Soup", description "Soup", price 4.5 and OrderingNum "30".
                string[] stringSplit = stringSingle.Split('\t');

                string strPostfix = stringSplit[0];
                // Field 0 must contain a comma. An empty line leaves no element 1 here and throws,
                // because this loop has no stop-on-blank check.
                string[] stringSplit2 = strPostfix.Split(',');

                string strName = stringSplit2[1];
                string strDesc = strName;

                string strShortName = stringSplit[1];
                string strItemCode = "";

                string strUnitPrice = stringSplit[2];
                float fUnitPrice = float.Parse(strUnitPrice);

                string strCategoryId = "";
                strCategoryId = stringSplit[3].ToString();
                if (strCategoryId != prevCategoryId)
                {
                    prevCategoryId = strCategoryId;
                    iCategoryCount = int.Parse(strCategoryId) * 10;
                }
                else
                {
                    iCategoryCount++;
                }

                // Spicy, image and side-item values are fixed defaults for items built from the
                // list.
                string strSpicy = "0";
                string strImagePath = "";
                string hasSideItem = "0";
                string strOrderingNum = iCategoryCount.ToString();

                result = false;

                result = InsertItemRecord(DestDB, strPostfix, strShortName, strDesc, strCategoryId, "1", fUnitPrice, strImagePath, hasSideItem, strItemCode, strOrderingNum, strSpicy);

                if (result)
                {
                    iSuccessCount3 = iSuccessCount3 + 1;
                }
                else
                {
                    result = false;
                    System.Console.WriteLine("failed to insert: " + strPostfix);
                    Error_Msg = "failed to insert: " + strPostfix;
                    break;
                }

            }

            return Error_Msg;
        }

        /// <summary>
        /// Exports the three tables to the template's sheets 1, 2 and 3 in turn. Each call opens,
        /// fills and saves the template on its own. The second call therefore starts from the file
        /// the first one saved, and all three tables end up in the same workbook.
        /// </summary>
        public static void RunExportToExcel(string ExcelTemplate, string database)
        {
            TableToExcel(ExcelTemplate, database, 1, "Groups");
            TableToExcel(ExcelTemplate, database, 2, "Categories");
            TableToExcel(ExcelTemplate, database, 3, "Items");
        }

        /// <summary>
        /// Copies every row of one table into one sheet of the template and saves the template in
        /// place. Values are written as their ToString text, so numbers and dates land as text
        /// cells. Cells outside the rows and columns written keep whatever the template already
        /// had.
        /// </summary>
        public static void TableToExcel(string ExcelTemplate, string database, int SheetId, string Table)
        {
            FileInfo existingFile = new FileInfo(ExcelTemplate);
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                ExcelWorksheets worksheets = package.Workbook.Worksheets;
                ExcelWorksheet sheetGroup = worksheets[SheetId];

                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + database; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                // The table name is joined into the SQL text, so it must be a plain table name;
                // RunExportToExcel passes only fixed names.
                string sql_select = "Select * from " + Table;
                OleDbCommand MyCommand = new OleDbCommand(sql_select, DBInsertGroupConnection);

                OleDbDataReader reader_xls = MyCommand.ExecuteReader();
                int i = 1;
                int iFieldCount = 0;
                while (reader_xls.Read())
                {
                    iFieldCount = reader_xls.FieldCount;

                    // Column names are written together with the first record, so an empty table
                    // writes no header and leaves the sheet as it was.
                    if (i == 1)
                    {
                        for (int iField = 0; iField < iFieldCount; iField++)
                        {
                            sheetGroup.Cells[i, iField + 1].Value = reader_xls.GetName(iField).ToString();
                        }
                        // The first record puts the headers in row 1 and its values in row 2. The
                        // increment at the end of the loop then makes i 3, so the second record
                        // lands in row 3.
                        i += 1;

                        for (int iField = 0; iField < iFieldCount; iField++)
                        {
                            sheetGroup.Cells[i, iField + 1].Value = reader_xls.GetValue(iField).ToString();
                        }
                    }
                    else
                    {
                        for (int iField = 0; iField < iFieldCount; iField++)
                        {
                            sheetGroup.Cells[i, iField + 1].Value = reader_xls.GetValue(iField).ToString();
                        }
                    }
                    i += 1;
                }

                // iFieldCount stays zero when the table had no rows, and then no column is
                // resized.
                for (int col = 1; col <= iFieldCount; col++)
                {
                    sheetGroup.Column(col).AutoFit();
                }

                package.Save(); //Save the workbook.

                MyCommand.Dispose();
                DBInsertGroupConnection.Close();
            }
        }

        /// <summary>
        /// Clears Error_Msg, runs the full-column EPPlus import and returns Error_Msg, which is
        /// empty or names the last failed row.
        /// </summary>
        public static string RunImportFromExcel(string source, string dest)
        {
            Error_Msg = "";
            ImportAllColumnsFromExcel(source, dest);
            return Error_Msg;
        }

        /// <summary>
        /// Reads the groups, categories and items sheets by position, with more columns than
        /// ReadExcelByEpplus. It uses one of two column arrangements, chosen by the header of the
        /// groups sheet. Rows with no name are skipped. Failed group and category inserts are
        /// recorded and passed over, while the first failed item ends the item import.
        /// </summary>
        public static void ImportAllColumnsFromExcel(string source, string dest)
        {
            FileInfo existingFile = new FileInfo(source);

            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                //get the first worksheet in the workbook
                ExcelWorksheets worksheets = package.Workbook.Worksheets;
                ExcelWorksheet sheetGroup = worksheets[1];//Groups

                bool bImportMobile = false;
                // iRead_Index is reassigned before every read, so its value never carries from one
                // field to the next.
                int iRead_Index = 1;
                if (sheetGroup != null)
                {
                    int colCount1 = sheetGroup.Dimension.End.Column;  //get Column Count
                    int rowCount1 = sheetGroup.Dimension.End.Row; //get row count
                    int iSuccessCount1 = 0;
                    for (int row = 1; row <= rowCount1; row++)
                    {
                        string strGroupName = "";
                        string strTest = "";
                        if (sheetGroup.Cells[row, 1].Value != null)
                        {
                            strTest = sheetGroup.Cells[row, 1].Value.ToString();
                        }

                        // A header row whose first cell contains "id", in any case, switches to
                        // the mobile layout. The flag is never reset, so every later group row,
                        // and the whole Categories and Items sheets, are read with the mobile
                        // column positions.
                        if (row == 1 && strTest.ToLower().Contains("id"))
                        {
                            bImportMobile = true;
                        }

                        // Group columns are name, description and image in columns 1, 2 and 3, or
                        // in columns 2, 3 and 4 for the mobile layout.
                        iRead_Index = 1;
                        if (bImportMobile)
                        {
                            iRead_Index = 2;
                        }
                        if (sheetGroup.Cells[row, iRead_Index].Value != null)
                        {
                            strGroupName = sheetGroup.Cells[row, iRead_Index].Value.ToString();
                        }

                        string strGroupDesc = "";
                        iRead_Index = 2;
                        if (bImportMobile)
                        {
                            iRead_Index = 3;
                        }
                        if (sheetGroup.Cells[row, iRead_Index].Value != null)
                        {
                            strGroupDesc = sheetGroup.Cells[row, iRead_Index].Value.ToString();
                        }

                        // The image URL defaults to a single space, and an empty cell is also
                        // turned into a space, so PictureURL never receives an empty string from
                        // this path.
                        string strGroupImageUrl = " ";
                        iRead_Index = 3;
                        if (bImportMobile)
                        {
                            iRead_Index = 4;
                        }
                        if (sheetGroup.Cells[row, iRead_Index].Value != null)
                        {
                            strGroupImageUrl = sheetGroup.Cells[row, iRead_Index].Value.ToString();
                        }
                        if (strGroupImageUrl == "")
                        {
                            strGroupImageUrl = " ";
                        }

                        // The header row is never inserted. Rows with an empty name are skipped
                        // without touching Error_Msg.
                        if (row >= 2)
                        {
                            if (string.IsNullOrEmpty(strGroupName))
                            {
                                continue;
                            }
                            bool result = false;
                            result = InsertGroupRecordEx(dest, strGroupName, strGroupDesc, strGroupImageUrl);
                            if (result)
                            {
                                System.Console.WriteLine("inserted group succeeded: " + strGroupName);
                                iSuccessCount1 = iSuccessCount1 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strGroupName);
                                Error_Msg = "failed to insert group: " + strGroupName;
                            }
                        }

                    }
                }
                //========================Group End====================================

                ExcelWorksheet sheetCategory = worksheets[2];//Categories
                if (sheetCategory != null)
                {
                    int colCount2 = sheetCategory.Dimension.End.Column;  //get Column Count
                    int rowCount2 = sheetCategory.Dimension.End.Row; //get row count
                    int iSuccessCount2 = 0;
                    for (int row2 = 1; row2 <= rowCount2; row2++)
                    {
                        string strCategoryName = "";
                        iRead_Index = 1;
                        // The mobile layout takes the name as stored in column 2. The standard
                        // layout joins column 2's prefix in front of column 1's name, always with
                        // a comma: "Lunch" and "Soup" give "Lunch,Soup", and a blank prefix gives
                        // ",Soup".
                        if (bImportMobile)
                        {
                            iRead_Index = 2;
                            if (sheetCategory.Cells[row2, iRead_Index].Value != null)
                            {
                                strCategoryName = sheetCategory.Cells[row2, iRead_Index].Value.ToString();
                            }
                        }
                        else
                        {
                            if (sheetCategory.Cells[row2, iRead_Index].Value != null)
                            {
                                strCategoryName = sheetCategory.Cells[row2, iRead_Index].Value.ToString();
                            }

                            string strPrefixName = "";
                            if (sheetCategory.Cells[row2, 2].Value != null)
                            {
                                strPrefixName = sheetCategory.Cells[row2, 2].Value.ToString();
                            }

                            strCategoryName = strPrefixName + "," + strCategoryName;
                        }

                        string strGroupName = "";
                        // Group and description swap places between layouts: group in column 3 and
                        // description in column 4 normally, description in column 3 and group in
                        // column 5 for mobile.
                        iRead_Index = 3;
                        if (bImportMobile)
                        {
                            iRead_Index = 5;
                        }
                        if (sheetCategory.Cells[row2, iRead_Index].Value != null)
                        {
                            strGroupName = sheetCategory.Cells[row2, iRead_Index].Value.ToString();
                        }

                        string strDesc1 = "";
                        iRead_Index = 4;
                        if (bImportMobile)
                        {
                            iRead_Index = 3;
                        }
                        if (sheetCategory.Cells[row2, iRead_Index].Value != null)
                        {
                            strDesc1 = sheetCategory.Cells[row2, iRead_Index].Value.ToString();
                        }
                        if (strDesc1 == "")
                        {
                            strDesc1 = strCategoryName;//If description is empty, then set the category name as the description.
                        }

                        // Loading settings come from columns 7 to 10 in both layouts. Blank cells
                        // stay empty here, and InsertCategoryRecordEx fills in its defaults.
                        string loadingLevel = "";
                        if (sheetCategory.Cells[row2, 7].Value != null)
                        {
                            loadingLevel = sheetCategory.Cells[row2, 7].Value.ToString();
                        }

                        string loadingStartTime = "";
                        if (sheetCategory.Cells[row2, 8].Value != null)
                        {
                            loadingStartTime = sheetCategory.Cells[row2, 8].Value.ToString();
                        }

                        string loadingEndTime = "";
                        if (sheetCategory.Cells[row2, 9].Value != null)
                        {
                            loadingEndTime = sheetCategory.Cells[row2, 9].Value.ToString();
                        }

                        string loadingDay = "";
                        if (sheetCategory.Cells[row2, 10].Value != null)
                        {
                            loadingDay = sheetCategory.Cells[row2, 10].Value.ToString();
                        }

                        if (row2 >= 2)
                        {
                            if (string.IsNullOrEmpty(strCategoryName))
                            {
                                continue;
                            }

                            bool result = false;
                            // PositionID is the sheet row plus one, so row 2 is stored as 3, and
                            // skipped rows leave gaps in the numbering.
                            result = InsertCategoryRecordEx(dest, strCategoryName, strDesc1, strGroupName, row2 + 1, loadingLevel, loadingStartTime, loadingEndTime, loadingDay);
                            if (result)
                            {
                                System.Console.WriteLine("inserted category succeed: " + strCategoryName);
                                iSuccessCount2 = iSuccessCount2 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strCategoryName);
                                Error_Msg = "failed to insert category: " + strCategoryName;
                            }
                        }
                    }
                }

                //========================Categories End====================================

                ExcelWorksheet sheetItem = worksheets[3];//Items
                if (sheetItem != null)
                {
                    int colCount3 = sheetItem.Dimension.End.Column;  //get Column Count
                    int rowCount3 = sheetItem.Dimension.End.Row; //get row count
                    int iSuccessCount3 = 0;

                    string prevCategoryId = "";
                    int iCategoryCount = 0;

                    for (int row3 = 1; row3 <= rowCount3; row3++)
                    {
                        if (row3 == 1)
                        {
                            continue;//header
                        }
                        // The item name is column 2 in both layouts. The standard layout puts
                        // column 4's text and a comma in front of it, giving for example
                        // "Drinks,Tea".
                        string strItemName = "";
                        iRead_Index = 2;
                        if (bImportMobile)
                        {
                            iRead_Index = 2;
                            if (sheetItem.Cells[row3, iRead_Index].Value != null)
                            {
                                strItemName = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                            }
                        }
                        else
                        {
                            if (sheetItem.Cells[row3, iRead_Index].Value != null)
                            {
                                strItemName = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                            }
                            string strCategoryName = "";
                            if (sheetItem.Cells[row3, 4].Value != null)
                            {
                                strCategoryName = sheetItem.Cells[row3, 4].Value.ToString();
                            }

                            strItemName = strCategoryName + "," + strItemName;
                        }

                        string strCategoryId = "";
                        // The category id is column 8 normally and column 4 for mobile. Rows
                        // without one are skipped before the ordering counter moves.
                        iRead_Index = 8;
                        if (bImportMobile)
                        {
                            iRead_Index = 4;
                        }
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strCategoryId = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                        }

                        if (string.IsNullOrEmpty(strCategoryId))
                        {
                            continue;
                        }

                        // Same id-times-ten ordering as the other imports: two consecutive items
                        // of category 5 get 50 and 51. A non-numeric id throws out of the method.
                        if (strCategoryId != prevCategoryId)
                        {
                            prevCategoryId = strCategoryId;
                            iCategoryCount = int.Parse(strCategoryId) * 10;
                        }
                        else
                        {
                            iCategoryCount++;
                        }

                        string strOrderingNum = iCategoryCount.ToString();

                        string strSpicy = "0";
                        iRead_Index = 9;
                        if (bImportMobile)
                        {
                            iRead_Index = 5;
                        }
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strSpicy = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                            // A flag cell counts as set only when its text is "true" in any case;
                            // EPPlus gives a Boolean cell's value as a bool, whose text is "True".
                            // Any other non-blank value, including "1", becomes "0". The status,
                            // non-taxable and side-item cells below follow the same rule.
                            if (strSpicy.ToLower() == "true")
                            {
                                strSpicy = "1";
                            }
                            else
                            {
                                strSpicy = "0";
                            }
                        }

                        // The price is column 6 in both layouts and defaults to 0 when blank. Text
                        // that float.Parse cannot read throws out of the method.
                        string strUnitPrice = "0";
                        iRead_Index = 6;
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strUnitPrice = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                        }
                        float fUnitPrice = float.Parse(strUnitPrice);

                        // Status is read from column 7 only in the mobile layout; the standard
                        // layout always stores "1". A blank mobile cell also leaves "1".
                        string strStatus = "1";
                        if (bImportMobile)
                        {
                            iRead_Index = 7;
                            if (sheetItem.Cells[row3, iRead_Index].Value != null)
                            {
                                strStatus = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                                if (strStatus.ToLower() == "true")
                                {
                                    strStatus = "1";
                                }
                                else
                                {
                                    strStatus = "0";
                                }
                            }
                        }

                        // The description is column 5 normally and column 8 for mobile. The short
                        // name is column 3 normally and column 9 for mobile.
                        string strDesc = "";
                        iRead_Index = 5;
                        if (bImportMobile)
                        {
                            iRead_Index = 8;
                        }
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strDesc = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                        }

                        string strShortName = "";
                        iRead_Index = 3;
                        if (bImportMobile)
                        {
                            iRead_Index = 9;
                        }
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strShortName = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                        }

                        // In both layouts, columns 10, 11, 13, 14, 15, 17 and 18 hold the image,
                        // non-taxable flag, font colour, background colour, printer id, side-item
                        // flag and side-order list.
                        string strImagePath = "";
                        if (sheetItem.Cells[row3, 10].Value != null)
                        {
                            strImagePath = sheetItem.Cells[row3, 10].Value.ToString();
                        }

                        string strNonTaxable = "0";
                        if (sheetItem.Cells[row3, 11].Value != null)
                        {
                            strNonTaxable = sheetItem.Cells[row3, 11].Value.ToString();
                            if (strNonTaxable.ToLower() == "true")
                            {
                                strNonTaxable = "1";
                            }
                            else
                            {
                                strNonTaxable = "0";
                            }
                        }

                        string strFontColor = "";
                        if (sheetItem.Cells[row3, 13].Value != null)
                        {
                            strFontColor = sheetItem.Cells[row3, 13].Value.ToString();
                        }

                        string strBackgroundColor = "";
                        if (sheetItem.Cells[row3, 14].Value != null)
                        {
                            strBackgroundColor = sheetItem.Cells[row3, 14].Value.ToString();
                        }

                        string printerId = "";
                        if (sheetItem.Cells[row3, 15].Value != null)
                        {
                            printerId = sheetItem.Cells[row3, 15].Value.ToString();
                        }

                        string hasSideItem = "0";
                        if (sheetItem.Cells[row3, 17].Value != null)
                        {
                            hasSideItem = sheetItem.Cells[row3, 17].Value.ToString();
                            if (hasSideItem.ToLower() == "true")
                            {
                                hasSideItem = "1";
                            }
                            else
                            {
                                hasSideItem = "0";
                            }
                        }

                        string strSideOrderItems = "";
                        if (sheetItem.Cells[row3, 18].Value != null)
                        {
                            strSideOrderItems = sheetItem.Cells[row3, 18].Value.ToString();
                        }

                        // The item code is column 1 normally and column 20 for mobile.
                        string strItemCode = "";
                        iRead_Index = 1;
                        if (bImportMobile)
                        {
                            iRead_Index = 20;
                        }
                        if (sheetItem.Cells[row3, iRead_Index].Value != null)
                        {
                            strItemCode = sheetItem.Cells[row3, iRead_Index].Value.ToString();
                        }

                        if (row3 >= 2)
                        {
                            // In the standard layout the name always contains the added comma and
                            // is never empty, so this skip only applies to mobile rows. The
                            // ordering counter has already moved for a skipped row, so that row
                            // still uses up a number.
                            if (string.IsNullOrEmpty(strItemName))
                            {
                                continue;
                            }
                            bool result = false;
                            result = InsertItemRecordEx(dest, strItemName, strShortName, strDesc, strCategoryId, strStatus,
                                fUnitPrice, strImagePath, hasSideItem, strItemCode, strOrderingNum, strSpicy, strNonTaxable,
                                strFontColor,strBackgroundColor,printerId,strSideOrderItems);
                            if (result)
                            {
                                iSuccessCount3 = iSuccessCount3 + 1;
                            }
                            else
                            {
                                System.Console.WriteLine("failed: " + strItemName);
                                Error_Msg = "failed to insert item: " + strItemName;
                                // Unlike the group and category loops, the first failed item stops
                                // the item import. The items inserted before it stay in place.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like InsertGroupRecord, with a third placeholder for PictureURL. On success the
        /// command is disposed before the connection closes.
        /// </summary>
        public static bool InsertGroupRecordEx(string database, string GroupName, string GroupDesc, string PictureURL)
        {
            bool bSuccess = true;

            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + database; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                string strSQL = "INSERT INTO  Groups (GroupName,Description, PictureURL) values (?, ?, ?)";
                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@GroupName", GroupName ?? "");
                cmd.Parameters.AddWithValue("@Description", GroupDesc ?? "");
                cmd.Parameters.AddWithValue("@PictureURL", PictureURL ?? "");
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                DBInsertGroupConnection.Close();
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts one Categories row with loading settings supplied by the caller. Each empty or
        /// null setting is replaced before binding. A row with all four blank is stored with "1",
        /// "8", "22" and "1234567", the values InsertCategoryRecord always uses.
        /// </summary>
        public static bool InsertCategoryRecordEx(string database, string Name, string Desc, string Group, int PositionId,
            string loadingLevel,
            string loadingStartTime,
            string loadingEndTime,
            string loadingDay)
        {
            bool bSuccess = true;
            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + database; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                if (string.IsNullOrEmpty(loadingLevel))
                {
                    loadingLevel = "1";
                }

                if (string.IsNullOrEmpty(loadingStartTime))
                {
                    loadingStartTime = "8";
                }

                if (string.IsNullOrEmpty(loadingEndTime))
                {
                    loadingEndTime = "22";
                }

                if (string.IsNullOrEmpty(loadingDay))
                {
                    loadingDay = "1234567";
                }

                // Placeholders bind by position, and the eight AddWithValue calls follow the order
                // of the column list.
                string strSQL = "INSERT INTO  Categories (CategoryName,Description,GroupName, PositionID, LoadingLevel, LoadingTimeStart,  LoadingTimeEnd, LoadingDay) values (?, ?, ?, ?, ?, ?, ?, ?)";
                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@CategoryName", Name ?? "");
                cmd.Parameters.AddWithValue("@Description", Desc ?? "");
                cmd.Parameters.AddWithValue("@GroupName", Group ?? "");
                cmd.Parameters.AddWithValue("@PositionID", PositionId);
                cmd.Parameters.AddWithValue("@LoadingLevel", loadingLevel);
                cmd.Parameters.AddWithValue("@LoadingTimeStart", loadingStartTime);
                cmd.Parameters.AddWithValue("@LoadingTimeEnd", loadingEndTime);
                cmd.Parameters.AddWithValue("@LoadingDay", loadingDay);
                cmd.ExecuteNonQuery();
                DBInsertGroupConnection.Close();
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts one Items row with sixteen columns: the eleven of InsertItemRecord plus
        /// non-taxable flag, the two colours, printer id and side-order list. The method's
        /// parameter order differs from the column order, and the binding calls below follow the
        /// columns. Price binds as a float; the rest bind as text, with nulls as empty strings.
        /// </summary>
        public static bool InsertItemRecordEx(string dest, string ItemName, string ShortName, string Desc, string CategoryID,
            string Status, float Price, string ImagePath, string HasSideItem,
            string ItemCode, string OrderingNum, string Spicy, string NonTaxable,
            string FontColor, string BackgroundColor, string ItemPrinterId, string SideOrderItemsIDList)
        {
            bool bSuccess = true;
            try
            {
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data Source=" + dest; ;
                OleDbConnection DBInsertGroupConnection = new OleDbConnection(ConnectionString);
                DBInsertGroupConnection.Open();

                // Sixteen columns and sixteen placeholders; a new column needs its placeholder and
                // its AddWithValue call at the same position.
                string strSQL = "INSERT INTO  Items (ItemName,CategoryID,Status,ShortName,UnitPrice, ItemCode, Description, ImageFile, ItemHasSideOrder, OrderingNum, Spicy, NonTaxable, ItemFontColor, ItemBackgroundColor, ItemPrinterID, SideOrderItemsIDList ) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                OleDbCommand cmd = new OleDbCommand(strSQL, DBInsertGroupConnection);
                cmd.Parameters.AddWithValue("@ItemName", ItemName ?? "");
                cmd.Parameters.AddWithValue("@CategoryID", CategoryID ?? "");
                cmd.Parameters.AddWithValue("@Status", Status ?? "");
                cmd.Parameters.AddWithValue("@ShortName", ShortName ?? "");
                cmd.Parameters.AddWithValue("@UnitPrice", Price);
                cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                cmd.Parameters.AddWithValue("@Description", Desc ?? "");
                cmd.Parameters.AddWithValue("@ImageFile", ImagePath ?? "");
                cmd.Parameters.AddWithValue("@ItemHasSideOrder", HasSideItem ?? "");
                cmd.Parameters.AddWithValue("@OrderingNum", OrderingNum ?? "");
                cmd.Parameters.AddWithValue("@Spicy", Spicy ?? "");
                cmd.Parameters.AddWithValue("@NonTaxable", NonTaxable ?? "");
                cmd.Parameters.AddWithValue("@ItemFontColor", FontColor ?? "");
                cmd.Parameters.AddWithValue("@ItemBackgroundColor", BackgroundColor ?? "");
                cmd.Parameters.AddWithValue("@ItemPrinterID", ItemPrinterId ?? "");
                cmd.Parameters.AddWithValue("@SideOrderItemsIDList", SideOrderItemsIDList ?? "");
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                DBInsertGroupConnection.Close();

                System.Console.WriteLine("insert succeed");
            }
            catch (System.Exception ex)
            {
                Error_Msg = ex.ToString();
                bSuccess = false;
                System.Console.WriteLine("insert failed");
            }
            return bSuccess;
        }


    }
}
