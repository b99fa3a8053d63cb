/*
 * Copies Group, Category and Item rows between Excel workbooks or in-memory lists and an Access
 * database reached through the Jet OLE DB provider, and can write those three tables back into a
 * workbook. The importers read the same three-level data in several layouts: OLE DB queries
 * against named sheets, EPPlus reads of the first three worksheets by position, or tab-separated
 * strings. Each importer turns each row into one call to an Insert method, which opens its own
 * connection, runs one parameterized INSERT and reports failure through its bool result and the
 * shared static Error_Msg. Groups are written before categories and categories before items. Item
 * OrderingNum values come from a running counter driven by the category id of consecutive rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using OfficeOpenXml;
using System.IO;
using OfficeOpenXml.Style;

namespace EzOrder
{
    /// <summary>
    /// Every member is static, so Error_Msg is a single value shared by all import and export calls
    /// in the process.
    /// </summary>
    class MenuExcel
    {
        /// <summary>
        /// Holds the last error text. Entry points that return it reset it to empty first. Each
        /// Insert method overwrites it with the exception text on failure, and the EPPlus and list
        /// importers then overwrite it again with "failed to insert: " plus the row's name. After a
        /// run it therefore holds only the last failure.
        /// </summary>
        public static string Error_Msg { set; get; }

        /// <summary>
        /// Reads the Item sheet through the ACE provider and inserts each row as an item, adjusting
        /// some prices by category on the way. Always returns an empty string. A thrown error stops
        /// the loop and is kept in Error_Msg, and the count of inserted rows goes only to the
        /// console.
        /// </summary>
        public static string RunImportItemSheet(string src, string dest)
        {
            // Cleared here, so Error_Msg afterwards reflects only failures from this run.
            Error_Msg = "";
            // HDR=Yes makes the provider treat the first sheet row as column names, so reader rows
            // start at the second sheet row and GetValue indexes columns from 0.
            string excelConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + src + "; Extended Properties=\"Excel 8.0;HDR=Yes\";";
            OleDbConnection conn = new OleDbConnection(excelConnectionString);
            // This open is outside the try, so a source workbook that cannot be opened throws to
            // the caller instead of landing in Error_Msg.
            conn.Open();

            string queryGrouSting = "select * from [Item$]";
            OleDbCommand cmd = new OleDbCommand(queryGrouSting, conn);

            // The rows are actually read on this second connection, which is opened inside the try
            // so its failures are caught below.
            OleDbConnection conn2 = new OleDbConnection(excelConnectionString);
            string id = "";
            int total = 0;
            try
            {
                conn2.Open();
                OleDbCommand cmd2 = new OleDbCommand(queryGrouSting, conn2);
                OleDbDataReader reader = cmd2.ExecuteReader();
                int i = 0;
                // lastCategoryId and lastIndex carry the OrderingNum counter from one row to the
                // next; see the category-change branch below.
                string lastCategoryId = "";
                int lastIndex = 0;
                while (reader.Read())
                {
                    string itemcode = "";
                    // Column 1 is the item name and is kept unprefixed in shortname. Column 3 is
                    // put in front with a comma: column 3 "A" and name "Egg Roll" give "A,Egg
                    // Roll". A blank column 3 still leaves a leading comma, as in ",Egg Roll".
                    string name = reader.GetValue(1).ToString();
                    string shortname = name;
                    string desc = reader.GetValue(2).ToString();
                    string side = reader.GetValue(3).ToString();
                    name = side + "," + name;
                    // A DBNull cell prints as an empty string, so id is "--" only when columns 1,
                    // 2 and 5 are all blank. That row ends the import, and no row after it is
                    // read.
                    id = reader.GetValue(1) + "-" + reader.GetValue(2) + "-" + reader.GetValue(5).ToString();

                    if (id == "--")
                    {
                        break;
                    }
                    string catId = reader.GetValue(7).ToString();
                    // float.Parse uses the current culture. A blank or non-numeric price throws
                    // FormatException, which is caught below and stops the whole loop; rows
                    // inserted before it stay in the database.
                    float price = float.Parse(reader.GetValue(5).ToString());

                    // This is an exact float comparison, so only a parsed value equal to 6.39f
                    // becomes 6.95. Category 1 is not in the list below, so that price gets no
                    // extra 1.
                    if (catId == "1" && price == 6.39f)
                    {
                        price = 6.95f;
                    }
                    // The twelve category ids listed here get 1 added, so category 5 priced 8.50
                    // is stored as 9.50. The ids are compared as text, so "05" would not match
                    // "5".
                    if (catId == "16" || catId == "19" || catId == "5" || catId == "6" || catId == "7" || catId == "8" || catId == "9" || catId == "10" || catId == "11" || catId == "12" || catId == "2" || catId == "4")
                    {
                        price += 1;
                    }

                    float cost = -1;
                    if (!string.IsNullOrEmpty(reader.GetValue(6).ToString()))
                    {
                        cost = float.Parse(reader.GetValue(6).ToString());
                    }

                    string status = "1";
                    string img = "";
                    // This is the OrderingNum counter. The first row of a new category starts at
                    // catId*10, and each following row of the same category adds 1. Categories 3,
                    // 3, 3, 4 get 30, 31, 32, 40. A category that reappears after another one
                    // restarts at its base. int.Parse throws on a blank or non-numeric catId,
                    // which ends the loop.
                    if (catId != lastCategoryId)
                    {
                        lastCategoryId = catId;
                        lastIndex = int.Parse(catId) * 10;
                    }
                    else
                    {
                        lastIndex += 1;
                    }
                    string desid = "0";
                    String OrderingNum = lastIndex.ToString();

                    // Any value in column 8 other than the text "1", blank included, is stored as
                    // "0".
                    string Spicy = reader.GetValue(8).ToString();
                    if (Spicy != "1")
                    {
                        Spicy = "0";
                    }

                    if (i >= 0)
                    {
                        bool ret = false;
                        // The argument order matters here. Column 2 (desc) goes into the ShortName
                        // parameter and the unprefixed name goes into Desc. HasSideItem is "0" and
                        // ImagePath is empty for every row.
                        ret = InsertItemRecord(dest, name, desc, shortname, catId, status, price, img, desid, itemcode, OrderingNum, Spicy);
                        if (ret)
                        {
                            total++;
                        }
                        else
                        {
                            // A failed insert is logged and skipped, and the loop goes on.
                            // Error_Msg keeps the exception text set by InsertItemRecord.
                            Console.WriteLine("failed: " + name);
                        }
                    }
                    i++;
                }
                reader.Close();
                cmd2.Dispose();
                conn2.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ex: " + ex.ToString());
                Error_Msg = ex.ToString();
            }
            // Printed whether or not an exception occurred; total counts only the inserts that
            // succeeded.
            Console.WriteLine("Total Insert:  " + total.ToString());
            return "";

        }

        /// <summary>
        /// Inserts one Groups row on a connection of its own. Returns false and stores the
        /// exception text in Error_Msg on any failure, including a failed open.
        /// </summary>
        public static bool InsertGroupRecord(string database, string GroupName, string GroupDesc)
        {
            bool ret = true;
            try
            {
                // The database argument is appended as the Data Source path, and the Jet 4.0
                // provider receives the database password in the same string.
                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + database;

                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();

                // OLE DB binds "?" placeholders by position, not by the @names used below. The
                // AddWithValue calls must therefore stay in the column order of this statement.
                string insertCmdString = "INSERT INTO  Groups (GroupName,Description) values (?, ?)";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                // Null arguments are stored as empty strings.
                cmdInsert.Parameters.AddWithValue("@GroupName", GroupName ?? "");
                cmdInsert.Parameters.AddWithValue("@GroupDesc", GroupDesc ?? "");
                cmdInsert.ExecuteNonQuery();
                connAccess.Close();
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;
        }

        /// <summary>
        /// Inserts one Categories row. Name, description and group go in as parameters. PositionId
        /// and fixed LoadingLevel, LoadingTimeStart, LoadingTimeEnd and LoadingDay values are
        /// written directly into the SQL text.
        /// </summary>
        public static bool InsertCategoryRecord(string database, string Name, string Desc, string Group, int PositionId)
        {
            bool ret = true;
            try
            {

                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + database;

                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();
                // These same values are used for every category inserted through this method.
                // InsertCategoryRecordEx takes them from the caller instead.
                string level = "1";
                string starttime = "8";
                string endtime = "22";
                string day = "1234567";
                // PositionId is an int, so its text is only digits with an optional minus sign.
                // PositionId 3 produces "values (?, ?, ?, 3, 1, 8, 22, 1234567)".
                string insertCmdString = "INSERT INTO  Categories (CategoryName,Description,GroupName, PositionID, LoadingLevel, LoadingTimeStart,  LoadingTimeEnd, LoadingDay) values (?, ?, ?, " + PositionId.ToString() + ", " + level + ", " + starttime + ", " + endtime + ", " + day + ")";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                cmdInsert.Parameters.AddWithValue("@Name", Name ?? "");
                cmdInsert.Parameters.AddWithValue("@Desc", Desc ?? "");
                cmdInsert.Parameters.AddWithValue("@Group", Group ?? "");
                cmdInsert.ExecuteNonQuery();
                connAccess.Close();
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;
        }

        /// <summary>
        /// Inserts one Items row with eleven positional parameters. Callers pass their sheet
        /// columns in differing orders, so what ends up in ShortName, Desc, ImagePath, HasSideItem
        /// and Spicy depends on the call site.
        /// </summary>
        public static bool InsertItemRecord(string dest, string ItemName, string ShortName, string Desc, string CategoryID, string Status, float Price, string ImagePath, string HasSideItem, string ItemCode, string OrderingNum, string Spicy)
        {
            bool ret = true;
            try
            {
                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + dest;
                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();
                // The parameters below follow this column list in order: ItemName, CategoryID,
                // Status, ShortName, UnitPrice, ItemCode, Description, ImageFile,
                // ItemHasSideOrder, OrderingNum, Spicy. Reordering one list requires the same
                // reordering in the other.
                string insertCmdString = "INSERT INTO  Items (ItemName,CategoryID,Status,ShortName,UnitPrice, ItemCode, Description, ImageFile, ItemHasSideOrder, OrderingNum, Spicy) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                cmdInsert.Parameters.AddWithValue("@ItemName", ItemName ?? "");
                // CategoryID, Status, HasSideItem, OrderingNum and Spicy are passed as given,
                // without the null-to-empty replacement the text columns get.
                cmdInsert.Parameters.AddWithValue("@CategoryID", CategoryID);
                cmdInsert.Parameters.AddWithValue("@Status", Status);
                cmdInsert.Parameters.AddWithValue("@ShortName", ShortName ?? "");
                // Price is bound as a single-precision float, and a float such as 6.95f is not
                // exactly 6.95.
                cmdInsert.Parameters.AddWithValue("@Price", Price);
                cmdInsert.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                cmdInsert.Parameters.AddWithValue("@Desc", Desc ?? "");
                cmdInsert.Parameters.AddWithValue("@ImagePath", ImagePath ?? "");
                cmdInsert.Parameters.AddWithValue("@HasSideItem", HasSideItem);
                cmdInsert.Parameters.AddWithValue("@OrderingNum", OrderingNum);
                cmdInsert.Parameters.AddWithValue("@Spicy", Spicy);
                cmdInsert.ExecuteNonQuery();
                connAccess.Close();
                // Printed once per inserted row.
                Console.WriteLine("insert succeed");
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;
        }

        /// <summary>
        /// OLE DB import of the Group, Category and Item sheets, in that order. Each step catches
        /// errors after its first connection opens and prints them, so an insert or parse failure
        /// in one step does not stop the next. Always returns an empty string and does not reset
        /// Error_Msg.
        /// </summary>
        public static string RunImport(string source, string dest)
        {
            vImportGroup(source, dest);
            vImportCategory(source, dest);
            vImportItem(source, dest);

            return "";
        }

        /// <summary>
        /// Clears Error_Msg, runs the EPPlus import and returns Error_Msg. The result is empty on
        /// full success or the last "failed to insert" message otherwise. Exceptions thrown by
        /// ReadExcelByEpplus itself, such as an unparsable price or category id, are not caught
        /// here and reach the caller.
        /// </summary>
        public static string RunImportByEpplus(string source, string dest)
        {
            Error_Msg = "";
            ReadExcelByEpplus(source, dest);
            return Error_Msg;
        }
        //for OfficeOpenXml lib,'epplus'
        public static void ReadExcelByEpplus(string source, string dest)
        {
            // Reads the first three worksheets as groups, categories and items, treats row 1 of
            // each as a header, and inserts each data row. Nothing in this method catches
            // exceptions, so a parse failure ends the import with earlier rows already committed.
            System.IO.FileInfo excelFile = new System.IO.FileInfo(source);
            using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(excelFile))
            {
                OfficeOpenXml.ExcelWorksheets sheets = excelPackage.Workbook.Worksheets;

                // Sheets are looked up by position, so the workbook's sheet order, not the sheet
                // names, decides which sheet is read as groups, categories or items.
                OfficeOpenXml.ExcelWorksheet worksheet = sheets[1];
                if (worksheet != null)
                {
                    // Dimension.End gives the last used row and column. Blank rows inside that
                    // range are still processed.
                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;
                    //Group
                    for (int r = 1; r <= nRows; r++)
                    {
                        string name = "";
                        // A blank cell has a null Value and is read as an empty string.
                        if (worksheet.Cells[r, 1].Value != null)
                        { name = worksheet.Cells[r, 1].Value.ToString(); }

                        string desc = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { desc = worksheet.Cells[r, 2].Value.ToString(); }
                        // The header row is read but not inserted; only rows 2 onward reach the
                        // database.
                        if (r >= 2)
                        {
                            bool bresult = false;
                            // Unlike vImportGroup, an empty description is stored as empty rather
                            // than replaced by the name.
                            bresult = InsertGroupRecord(dest, name, desc);
                            if (bresult)
                            {
                                Console.WriteLine("inserted group succeeded: " + name);
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + name);
                                // A failed row is recorded and skipped while the loop continues,
                                // so Error_Msg ends up with the last failed name.
                                Error_Msg = "failed to insert: " + name;
                            }
                        }
                    }
                }//end of group

                //Category
                worksheet = sheets[2];
                if (worksheet != null)
                {
                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;

                    for (int r = 1; r <= nRows; r++)
                    {
                        string name = "";
                        if (worksheet.Cells[r, 1].Value != null)
                        { name = worksheet.Cells[r, 1].Value.ToString(); }
                        string shortname = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { shortname = worksheet.Cells[r, 2].Value.ToString(); }
                        string group = "";
                        if (worksheet.Cells[r, 3].Value != null)
                        { group = worksheet.Cells[r, 3].Value.ToString(); }

                        string desc = "";
                        if (worksheet.Cells[r, 4].Value != null)
                        { desc = worksheet.Cells[r, 4].Value.ToString(); }
                        // An empty description falls back to the category name.
                        if (desc == "")
                        {
                            desc = name;
                        }

                        // With a short name, the stored name is "short,name": "B" and "Soups" give
                        // "B,Soups". Without one, the plain name is stored.
                        string fullname = name;
                        if (!string.IsNullOrEmpty(shortname))
                        {
                            fullname = shortname + "," + fullname;
                        }
                        if (r >= 2)
                        {
                            bool bresult = false;
                            // PositionId is the sheet row plus one, so the first data row (row 2)
                            // gets position 3. vImportCategory numbers from 1 instead.
                            bresult = InsertCategoryRecord(dest, fullname, desc, group, r + 1);
                            if (bresult)
                            {
                                Console.WriteLine("inserted category succeed: " + fullname);
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + fullname);
                                Error_Msg = "failed to insert: " + fullname;
                            }
                        }
                    }
                }

                //item
                worksheet = sheets[3];
                if (worksheet != null)
                {

                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;

                    string lastCategoryId = "";
                    int lastIndex = 0;
                    string id = "";
                    for (int r = 1; r <= nRows; r++)
                    {
                        // The header row is skipped before any cell is read.
                        if (r == 1)
                        {
                            continue;
                        }
                        string itemcode = "";
                        if (worksheet.Cells[r, 1].Value != null)
                        { itemcode = worksheet.Cells[r, 1].Value.ToString(); }
                        string name = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { name = worksheet.Cells[r, 2].Value.ToString(); }
                        // Apostrophes are removed from the name and the description before either
                        // is used for the end check or stored.
                        if (name.Contains("'"))
                        {
                            name = name.Replace("'", "");
                        }
                        string shortname = "";
                        if (worksheet.Cells[r, 3].Value != null)
                        { shortname = worksheet.Cells[r, 3].Value.ToString(); }
                        string desc = "";
                        if (worksheet.Cells[r, 4].Value != null)
                        { desc = worksheet.Cells[r, 4].Value.ToString(); }
                        if (desc.Contains("'"))
                        {
                            desc = desc.Replace("'", "");
                        }
                        string desc1 = "";
                        if (worksheet.Cells[r, 5].Value != null)
                        { desc1 = worksheet.Cells[r, 5].Value.ToString(); }
                        // id is "--" only when name, short name and description are all empty
                        // after apostrophe removal. The method then returns, so items after the
                        // first fully blank row are skipped, while the groups and categories
                        // already inserted stay.
                        id = name + "-" + shortname + "-" + desc;
                        if (id == "--")
                        {
                            return;
                        }
                        // The description falls back to the name and is then put in front of it.
                        // Name "Rice" with no description is stored as "Rice,Rice"; with
                        // description "Fried" it is stored as "Fried,Rice".
                        if (string.IsNullOrEmpty(desc))
                        { desc = name; }


                        if (!string.IsNullOrEmpty(desc))
                        {
                            name = desc + "," + name;
                        }
                        string price = "0";
                        if (worksheet.Cells[r, 6].Value != null)
                        {
                            price = worksheet.Cells[r, 6].Value.ToString();
                        }
                        // A blank price cell stays "0". A non-numeric one throws FormatException
                        // out of this method and its caller.
                        float price0 = float.Parse(price);
                        float cost = -1;
                        if (worksheet.Cells[r, 7].Value != null)
                        {
                            cost = float.Parse(worksheet.Cells[r, 7].Value.ToString());
                        }
                        string catid = "";
                        if (worksheet.Cells[r, 8].Value != null)
                        { catid = worksheet.Cells[r, 8].Value.ToString(); }

                        // This is the same OrderingNum counter as in RunImportItemSheet. A blank
                        // category cell reaches int.Parse as "" and throws.
                        if (catid != lastCategoryId)
                        {
                            lastCategoryId = catid;
                            lastIndex = int.Parse(catid) * 10;
                        }
                        else
                        {
                            lastIndex += 1;
                        }

                        // Column 9 defaults to "0". Columns 10 and 11 below default to empty and
                        // "0".
                        string desid = "0";
                        if (worksheet.Cells[r, 9].Value != null)
                        {
                            desid = worksheet.Cells[r, 9].Value.ToString();
                        }
                        string itemcodeid = "";
                        if (worksheet.Cells[r, 10].Value != null)
                        { itemcodeid = worksheet.Cells[r, 10].Value.ToString(); }

                        string spicy = "0";
                        if (worksheet.Cells[r, 11].Value != null)
                        { spicy = worksheet.Cells[r, 11].Value.ToString(); }

                        string OrderingNum = lastIndex.ToString();
                        if (r >= 2)
                        {
                            bool ret = false;
                            // The positional mapping into InsertItemRecord is: column 5 becomes
                            // Desc, column 10 ImagePath, column 11 HasSideItem, column 9 Spicy and
                            // column 1 ItemCode, with Status fixed at "1".
                            ret = InsertItemRecord(dest, name, shortname, desc1, catid, "1", price0, itemcodeid, spicy, itemcode, OrderingNum, desid);
                            if (ret)
                            {
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + name);
                                Error_Msg = "failed to insert: " + name;
                            }
                        }
                    }
                }
            }

        }//ReadExcelByEpplus
        //OleDB import group list from Excel file
        public static void vImportGroup(string source, string dest)
        {
            // This connection is opened outside the try, so a source workbook that cannot be
            // opened throws out of RunImport, and the category and item steps do not run.
            string excelConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + source + "; Extended Properties=\"Excel 8.0;HDR=Yes\";";
            OleDbConnection conn1 = new OleDbConnection(excelConnectionString);
            conn1.Open();

            // The provider addresses a worksheet by its name followed by "$", so this reads the
            // sheet named Group.
            string queryGrouSting = "select * from [Group$]";
            OleDbCommand cmd = new OleDbCommand(queryGrouSting, conn1);

            OleDbConnection conn2 = new OleDbConnection(excelConnectionString);

            int total = 0;
            try
            {

                conn2.Open();
                OleDbCommand cmd2 = new OleDbCommand(queryGrouSting, conn2);
                OleDbDataReader reader = cmd2.ExecuteReader();
                int i = 0;
                while (reader.Read())
                {

                    // Column 0 is the group name and column 1 its description. A blank description
                    // falls back to the name.
                    string name = reader.GetValue(0).ToString();
                    string desc = reader.GetValue(1).ToString();
                    if (desc == "")
                    {
                        desc = name;
                    }

                    if (i >= 0)
                    {
                        bool ret = false;
                        ret = InsertGroupRecord(dest, name, desc);
                        if (ret)
                        {
                            total++;
                        }
                        else
                        {
                            Console.WriteLine("failed: " + name);
                        }
                    }
                    i++;
                }
                reader.Close();
                cmd2.Dispose();
                conn2.Close();

            }
            catch (Exception ex)
            {
                // Errors are only printed; Error_Msg is not set here, although a failed insert
                // still sets it inside InsertGroupRecord.
                Console.WriteLine("ex: " + ex.ToString());
            }
            Console.WriteLine("Total Group Insert:  " + total.ToString());

        }

        //OleDB import category list from Excel file
        public static void vImportCategory(string source, string dest)
        {
            string excelConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + source + "; Extended Properties=\"Excel 8.0;HDR=Yes\";";
            OleDbConnection conn1 = new OleDbConnection(excelConnectionString);
            conn1.Open();
            // Reads the sheet named Category. Columns 0 to 3 are name, short name, group and
            // description.
            string queryGrouSting = "select * from [Category$]";
            OleDbCommand cmd = new OleDbCommand(queryGrouSting, conn1);
            OleDbConnection conn2 = new OleDbConnection(excelConnectionString);
            int total = 0;
            try
            {
                conn2.Open();
                OleDbCommand cmd2 = new OleDbCommand(queryGrouSting, conn2);
                OleDbDataReader reader = cmd2.ExecuteReader();
                int i = 0;
                while (reader.Read())
                {
                    string name = reader.GetValue(0).ToString();
                    string shortname = reader.GetValue(1).ToString();
                    string group = reader.GetValue(2).ToString();
                    string desc = reader.GetValue(3).ToString();

                    // A non-empty short name is put in front of the name with a comma, so "B" and
                    // "Soups" give "B,Soups".
                    string fullname = name;
                    if (!string.IsNullOrEmpty(shortname))
                    {
                        fullname = shortname + "," + name;
                    }
                    if (desc == "")
                    {
                        desc = name;
                    }
                    if (i >= 0)
                    {
                        bool ret = false;
                        // PositionId is the row counter plus one, so the first data row gets 1 and
                        // the second gets 2.
                        ret = InsertCategoryRecord(dest, fullname, desc, group, i + 1);
                        if (ret)
                        {
                            total++;
                        }
                        else
                        {
                            Console.WriteLine("failed: " + fullname);
                        }
                    }
                    i++;
                }
                reader.Close();
                cmd2.Dispose();
                conn2.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ex: " + ex.ToString());
            }
            Console.WriteLine("Total Category Insert:  " + total.ToString());

        }

        //OleDB import item list from Excel file
        public static void vImportItem(string source, string dest)
        {
            string excelConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + source + "; Extended Properties=\"Excel 8.0;HDR=Yes\";";
            OleDbConnection conn1 = new OleDbConnection(excelConnectionString);
            conn1.Open();

            string queryGrouSting = "select * from [Item$]";
            OleDbCommand cmd = new OleDbCommand(queryGrouSting, conn1);

            OleDbConnection conn2 = new OleDbConnection(excelConnectionString);
            string id = "";
            int total = 0;
            try
            {
                conn2.Open();
                OleDbCommand cmd2 = new OleDbCommand(queryGrouSting, conn2);
                OleDbDataReader reader = cmd2.ExecuteReader();
                int i = 0;
                string lastCategoryId = "";
                int lastIndex = 0;
                while (reader.Read())
                {
                    // Columns 0 to 3 are item code, name, description and the text put in front of
                    // the name with a comma. Column 4 is not read.
                    string itemcode = reader.GetValue(0).ToString();
                    string name = reader.GetValue(1).ToString();
                    string shortname = name;
                    string desc = reader.GetValue(2).ToString();
                    string desc1 = reader.GetValue(3).ToString();

                    name = desc1 + "," + name;
                    // id is "--" only when columns 1, 2 and 5 are all blank; that row ends the
                    // loop.
                    id = reader.GetValue(1) + "-" + reader.GetValue(2) + "-" + reader.GetValue(5).ToString();
                    if (id == "--")
                    {
                        break;
                    }

                    // A blank or non-numeric price throws, and the catch below prints the id of
                    // the row that stopped the import.
                    float price = float.Parse(reader.GetValue(5).ToString());
                    float cost = -1;
                    if (!string.IsNullOrEmpty(reader.GetValue(6).ToString()))
                    {
                        cost = float.Parse(reader.GetValue(6).ToString());
                    }
                    string catid = reader.GetValue(7).ToString();

                    if (catid != lastCategoryId)
                    {
                        lastCategoryId = catid;
                        // This is the same OrderingNum counter: first row of a category at
                        // catid*10, then +1 per following row.
                        lastIndex = int.Parse(catid) * 10;
                    }
                    else
                    {
                        lastIndex += 1;
                    }
                    string img = "";

                    img = reader.GetValue(8).ToString();
                    string desid = "0";
                    desid = reader.GetValue(9).ToString();
                    // Columns 9 and 10 keep "1" only when they hold exactly that text; anything
                    // else becomes "0".
                    if (desid != "1")
                    {
                        desid = "0";
                    }
                    string itemcodeid = reader.GetValue(10).ToString();
                    if (itemcodeid != "1")
                    {
                        itemcodeid = "0";
                    }
                    String OrderingNum = lastIndex.ToString();

                    if (i >= 0)
                    {
                        bool ret = false;
                        // The positional mapping is: column 2 becomes ShortName, the unprefixed
                        // name becomes Desc, column 8 ImagePath, column 9 HasSideItem and column
                        // 10 Spicy.
                        ret = InsertItemRecord(dest, name, desc, shortname, catid, "1", price, img, desid, itemcode, OrderingNum, itemcodeid);

                        if (ret)
                        {
                            total++;
                        }
                        else
                        {
                            Console.WriteLine("failed: " + name);
                        }
                    }
                    i++;
                }
                reader.Close();
                cmd2.Dispose();
                conn2.Close();
            }
            catch (Exception ex)
            {
                // id still holds the key of the row being processed when the exception was thrown,
                // so the console shows which row stopped the import.
                Console.WriteLine("line: " + id);
                Console.WriteLine("ex: " + ex.ToString());
            }
            Console.WriteLine("Total Insert:  " + total.ToString());

        }
        /// <summary>
        /// Builds groups, categories and items from in-memory lists. Each stage stops at its first
        /// failed insert, but the next stage still runs. The return value is the last failure
        /// message, the text of a caught exception, or empty on full success.
        /// </summary>
        public static string RunImportByList(string DestDB, System.Collections.Generic.List<string> GroupList, System.Collections.Generic.List<string> CategoryList, System.Collections.Generic.List<string> ItemList, int CategoryIdStartOffset)
        {
            bool bresult = true;
            Error_Msg = "";

            try
            {
                // This is the default group when GroupList is empty. Otherwise each group replaces
                // it before its insert result is checked, so every category is filed under the
                // last group reached, including a group whose insert failed.
                string groupName = "All Day Menu";
                foreach (string group in GroupList)
                {
                    // The group name doubles as its description.
                    bresult = InsertGroupRecord(DestDB, group, group);
                    groupName = group.ToString();
                    if (bresult)
                    {
                        Console.WriteLine("inserted group succeeded: " + group);
                    }
                    else
                    {
                        Console.WriteLine("failed to insert: " + group);
                        Error_Msg = "failed to insert: " + group;
                        break;
                    }
                }

                int total = 0;
                //Category
                int r = 1;
                foreach (string categoryName in CategoryList)
                {
                    string name0 = categoryName;
                    if (name0.Contains("'"))
                    {
                        // Apostrophes in category and item text are replaced with "~" here, while
                        // the EPPlus importer removes them.
                        name0 = name0.Replace('\'', '~');
                    }
                    string shortname = name0;
                    string group = groupName;
                    
                    string desc = name0;
                    if (desc == "")
                    {
                        desc = name0;
                    }

                    // The position is r plus the offset, so with CategoryIdStartOffset 10 the
                    // first category gets 11 and the second gets 12.
                    bresult = InsertCategoryRecord(DestDB, shortname, desc, group, r + CategoryIdStartOffset);
                    if (bresult)
                    {
                        Console.WriteLine("inserted category succeed: " + shortname);
                        total++;
                    }
                    else
                    {
                        Console.WriteLine("failed to insert category: " + shortname);
                        Error_Msg = "failed to insert: " + shortname;
                        break;
                    }
                    r++;
                }

                //ItemList
                //item
                string lastCategoryId = "";
                int lastIndex = 0;
                string id = "";
                r = 1;

                foreach (string itemlist in ItemList)
                {
                    // Fewer than five tab fields throws IndexOutOfRangeException. The catch
                    // below records it in Error_Msg, which the method returns.
                    string[] s = itemlist.Split('\t');
                    // Field 0 is the item name, field 1 the short name and description, field 2
                    // the price, field 3 the category number and field 4 the value stored in
                    // Spicy.
                    string name = s[0];
                    string itemcode = "";
                    string fullname = name;
                    if (fullname.Contains("'"))
                    {
                        fullname = fullname.Replace("'", "~");
                    }
                    string shortname = s[1];
                    string desc1 = s[1];
                    if (desc1.Contains("'"))
                    {
                        desc1 = desc1.Replace('\'', '~');
                    }

                    // When both the name and field 1 are empty, id is "--" and the item stage ends
                    // there.
                    id = fullname + "-" + shortname + "-";
                    if (id == "--")
                    {
                        break;
                    }

                    string price = s[2];
                    // A non-numeric price throws FormatException. The catch below puts its text in
                    // Error_Msg and the remaining items are not inserted.
                    float price0 = float.Parse(price);
                    float cost = 0;
                    string catid = "";

                    int catidNum = 0;
                    // TryParse leaves 0 when field 3 is not a number, and the offset is added
                    // either way. Category field "2" with offset 10 gives catid "12", the same
                    // shift applied to category positions above.
                    int.TryParse(s[3].ToString(), out catidNum);
                    catidNum += CategoryIdStartOffset;
                    catid = catidNum.ToString();

                    if (catid != lastCategoryId)
                    {
                        lastCategoryId = catid;
                        // Items for catid 12 get OrderingNum 120, 121 and so on while consecutive
                        // rows stay in that category.
                        lastIndex = int.Parse(catid) * 10;
                    }
                    else
                    {
                        lastIndex += 1;
                    }

                    string desc = s[4];

                    string itemcodeid = "";
                    string desid = "0";
                    String OrderingNum = lastIndex.ToString();

                    bresult = false;
                    // Field 1 with apostrophes replaced goes in as Desc, and field 4 goes into the
                    // Spicy slot. ImagePath and ItemCode are empty, and HasSideItem is "0".
                    bresult = InsertItemRecord(DestDB, fullname, shortname, desc1, catid, "1", 
                        price0, itemcodeid, desid, itemcode, OrderingNum, desc);
                    if (bresult)
                    {
                        total++;
                    }
                    else
                    {
                        bresult = false;
                        Console.WriteLine("failed to insert: " + fullname);
                        Error_Msg = "failed to insert: " + fullname;
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
            }
            return Error_Msg;
        }

        /// <summary>
        /// Exports Groups, Categories and Items into sheets 1, 2 and 3 of the same template file.
        /// Each call opens, fills and saves the file on its own, so each later call reopens the
        /// file with the earlier sheets already saved.
        /// </summary>
        public static void RunExportToExcel(string ExcelTemplate, string database)
        {
            TableToExcel(ExcelTemplate, database, 1, "Groups");
            TableToExcel(ExcelTemplate, database, 2, "Categories");
            TableToExcel(ExcelTemplate, database, 3, "Items");
        }
        /// <summary>
        /// Writes the whole Table into sheet SheetId of the workbook at ExcelTemplate: column names
        /// in row 1 and records from row 2, every value as text. Cells beyond the written range
        /// keep whatever the template already held.
        /// </summary>
        public static void TableToExcel(string ExcelTemplate, string database, int SheetId, string Table)
        {
            System.IO.FileInfo excelFile = new System.IO.FileInfo(ExcelTemplate);
            using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(excelFile))
            {
                OfficeOpenXml.ExcelWorksheets sheets = excelPackage.Workbook.Worksheets;
                OfficeOpenXml.ExcelWorksheet worksheet = sheets[SheetId];
                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + database;
                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();
                // The table name is bracket-quoted with any "]" doubled, so "Items" becomes
                // [Items].
                string insertCmdString = "Select * from [" + Table.Replace("]", "]]") + "]";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);

                OleDbDataReader reader = cmdInsert.ExecuteReader();

                int i = 1;
                int fieldCount = 0;
                while (reader.Read())
                {
                    fieldCount = reader.FieldCount;
                    // On the first record, the header row is written from the reader's column
                    // names before the record itself. A table with three records therefore fills
                    // rows 1 to 4. An empty table writes nothing and leaves fieldCount 0, so no
                    // column is auto-fitted, but the file is still saved.
                    if (i == 1)
                    {
                        for (int j = 0; j < fieldCount; j++)
                        {
                            worksheet.Cells[i, j + 1].Value = reader.GetName(j).ToString();
                        }
                        i++;
                        for (int j = 0; j < fieldCount; j++)
                        {
                            // ToString turns DBNull into an empty string and numbers into
                            // culture-formatted text, so the exported cells hold strings, not
                            // numbers.
                            worksheet.Cells[i, j + 1].Value = reader.GetValue(j).ToString();
                        }
                    }
                    else
                    {
                        for (int j = 0; j < fieldCount; j++)
                        {
                            worksheet.Cells[i, j + 1].Value = reader.GetValue(j).ToString();
                        }
                    }
                    i++;
                }

                for (int j = 1; j <= fieldCount; j++)
                {
                    worksheet.Column(j).AutoFit();
                }

                // Save writes back to the template file itself, not to a copy.
                excelPackage.Save();
                cmdInsert.Dispose();
                connAccess.Close();
            }
        }

        /// <summary>
        /// Entry point for the full-layout import. It resets Error_Msg and returns the last failure
        /// message. As with RunImportByEpplus, parse exceptions are not caught here.
        /// </summary>
        public static string RunImportFromExcel(string source, string dest)
        {
            Error_Msg = "";
           
            ImportAllColumnsFromExcel(source, dest);
            return Error_Msg;
        }
        
        /// <summary>
        /// Reads the first three sheets in a wider layout than ReadExcelByEpplus: column 1 of each
        /// sheet is never read, and more fields per row go to the Ex insert methods. Row 1 of each
        /// sheet is a header. Exceptions are not caught, so earlier rows stay inserted when a later
        /// row fails to parse.
        /// </summary>
        public static void ImportAllColumnsFromExcel(string source, string dest)
        {
            System.IO.FileInfo excelFile = new System.IO.FileInfo(source);
            using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(excelFile))
            {
                OfficeOpenXml.ExcelWorksheets sheets = excelPackage.Workbook.Worksheets;

                //Group
                OfficeOpenXml.ExcelWorksheet worksheet = sheets[1];
                if (worksheet != null)
                {
                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;
                    for (int r = 1; r <= nRows; r++)
                    {
                        string name = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { name = worksheet.Cells[r, 2].Value.ToString(); }

                        string desc = "";
                        if (worksheet.Cells[r, 3].Value != null)
                        { desc = worksheet.Cells[r, 3].Value.ToString(); }

                        // PictureURL is never stored empty: a blank or absent cell becomes a
                        // single space.
                        string url = " ";
                        if (worksheet.Cells[r, 4].Value != null)
                        { url = worksheet.Cells[r, 4].Value.ToString(); }
                        if (url == "")
                        {
                            url = " ";
                        }

                        if (r >= 2)
                        {
                            bool bresult = false;
                            bresult = InsertGroupRecordEx(dest, name, desc, url);
                            if (bresult)
                            {
                                Console.WriteLine("inserted group succeeded: " + name);
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + name);
                                Error_Msg = "failed to insert: " + name;
                            }
                        }
                    }
                }//end of group

                //Category
                worksheet = sheets[2];
                if (worksheet != null)
                {
                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;

                    for (int r = 1; r <= nRows; r++)
                    {
                        string name = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { name = worksheet.Cells[r, 2].Value.ToString(); }
                        string shortname = "";
                        if (worksheet.Cells[r, 3].Value != null)
                        { shortname = worksheet.Cells[r, 3].Value.ToString(); }
                        // An empty short name falls back to the name. The short name is then
                        // passed in the Desc position of InsertCategoryRecordEx.
                        if (shortname == "")
                        {
                            shortname = name;
                        }

                        string group = "";
                        if (worksheet.Cells[r, 5].Value != null)
                        { group = worksheet.Cells[r, 5].Value.ToString(); }

                        // The loading fields come from columns 7 to 10 and are passed as read,
                        // including empty strings.
                        string loadinglevel = "";
                        if (worksheet.Cells[r, 7].Value != null)
                        { loadinglevel = worksheet.Cells[r, 7].Value.ToString(); }

                        string loadingstarttime = "";
                        if (worksheet.Cells[r, 8].Value != null)
                        { loadingstarttime = worksheet.Cells[r, 8].Value.ToString(); }

                        string loadingendtime = "";
                        if (worksheet.Cells[r, 9].Value != null)
                        { loadingendtime = worksheet.Cells[r, 9].Value.ToString(); }

                        string loadingday = "";
                        if (worksheet.Cells[r, 10].Value != null)
                        { loadingday = worksheet.Cells[r, 10].Value.ToString(); }
                        if (r >= 2)
                        {
                            bool bresult = false;
                            // PositionId is the sheet row plus one, so row 2 gets 3, as in
                            // ReadExcelByEpplus.
                            bresult = InsertCategoryRecordEx(dest, name, shortname, group, r + 1, loadinglevel, loadingstarttime, loadingendtime, loadingday);
                            if (bresult)
                            {
                                Console.WriteLine("inserted category succeed: " + name);
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + name);
                                Error_Msg = "failed to insert: " + name;
                            }
                        }
                    }
                }

                //item
                worksheet = sheets[3];
                if (worksheet != null)
                {

                    int nColumns = worksheet.Dimension.End.Column;
                    int nRows = worksheet.Dimension.End.Row;
                    int total = 0;

                    string lastCategoryId = "";
                    int lastIndex = 0;
                    // This layout has no end marker. Every row up to the last used one is
                    // processed, and a row with a blank column 4 makes int.Parse throw, which ends
                    // the import.
                    for (int r = 1; r <= nRows; r++)
                    {
                        if (r == 1)
                        {
                            continue;
                        }

                        string name = "";
                        if (worksheet.Cells[r, 2].Value != null)
                        { name = worksheet.Cells[r, 2].Value.ToString(); }

                        string catid = "";
                        if (worksheet.Cells[r, 4].Value != null)
                        { catid = worksheet.Cells[r, 4].Value.ToString(); }

                        if (catid != lastCategoryId)
                        {
                            lastCategoryId = catid;
                            lastIndex = int.Parse(catid) * 10;
                        }
                        else
                        {
                            lastIndex += 1;
                        }
                        // This is the same OrderingNum counter: catid*10 on a new category, then
                        // +1 per following row of that category.
                        string OrderingNum = lastIndex.ToString();
                        string spicy = "0";
                        if (worksheet.Cells[r, 5].Value != null)
                        { spicy = worksheet.Cells[r, 5].Value.ToString(); }

                        string price = "0";
                        if (worksheet.Cells[r, 6].Value != null)
                        {
                            price = worksheet.Cells[r, 6].Value.ToString();
                        }
                        float price0 = float.Parse(price);

                        // Status defaults to "0" when blank, whereas the other importers fix it at
                        // "1".
                        string status = "0";
                        if (worksheet.Cells[r, 7].Value != null)
                        { status = worksheet.Cells[r, 7].Value.ToString(); }

                        string desc = "";
                        if (worksheet.Cells[r, 8].Value != null)
                        {
                            desc = worksheet.Cells[r, 8].Value.ToString();
                        }

                        string shortname = "";
                        if (worksheet.Cells[r, 9].Value != null)
                        { shortname = worksheet.Cells[r, 9].Value.ToString(); }

                        string imagePath = "";
                        if (worksheet.Cells[r, 10].Value != null)
                        { imagePath = worksheet.Cells[r, 10].Value.ToString(); }

                        // NonTaxable, colors, printer id, side-item flag, side-order list and item
                        // code come from columns 11, 13, 14, 15, 17, 18 and 20. Columns 3, 12, 16
                        // and 19 are not read.
                        string NonTaxable = "0";
                        if (worksheet.Cells[r, 11].Value != null)
                        { NonTaxable = worksheet.Cells[r, 11].Value.ToString(); }

                        string ItemFontColor = "";
                        if (worksheet.Cells[r, 13].Value != null)
                        { ItemFontColor = worksheet.Cells[r, 13].Value.ToString(); }

                        string ItemBackgroundColor = "";
                        if (worksheet.Cells[r, 14].Value != null)
                        { ItemBackgroundColor = worksheet.Cells[r, 14].Value.ToString(); }

                        string PrinterId = "";
                        if (worksheet.Cells[r, 15].Value != null)
                        { PrinterId = worksheet.Cells[r, 15].Value.ToString(); }

                        string ItemHasSideItem = "0";
                        if (worksheet.Cells[r, 17].Value != null)
                        { ItemHasSideItem = worksheet.Cells[r, 17].Value.ToString(); }

                        string SideOrderItemsIDList = "";
                        if (worksheet.Cells[r, 18].Value != null)
                        { SideOrderItemsIDList = worksheet.Cells[r, 18].Value.ToString(); }

                        string itemcode = "";
                        if (worksheet.Cells[r, 20].Value != null)
                        { itemcode = worksheet.Cells[r, 20].Value.ToString(); }

                        if (r >= 2)
                        {
                            bool ret = false;
                            // Each value goes to InsertItemRecordEx in that method's declared
                            // order and under the name of the parameter it fills.
                            ret = InsertItemRecordEx(dest, name, shortname, desc, catid, status, price0, imagePath, ItemHasSideItem, itemcode, OrderingNum, spicy, NonTaxable, ItemFontColor, ItemBackgroundColor, PrinterId, SideOrderItemsIDList);
                            if (ret)
                            {
                                total++;
                            }
                            else
                            {
                                Console.WriteLine("failed: " + name);
                                Error_Msg = "failed to insert: " + name;
                            }
                        }
                    }//for
                }//if item
            }//using
        }



        /// <summary>
        /// Works like InsertGroupRecord with PictureURL added as a third positional parameter. This
        /// variant also disposes the command before closing the connection.
        /// </summary>
        public static bool InsertGroupRecordEx(string database, string GroupName, string GroupDesc, string PictureURL)
        {
            bool ret = true;
            try
            {
                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + database;

                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();

                string insertCmdString = "INSERT INTO  Groups (GroupName,Description, PictureURL) values (?, ?, ?)";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                cmdInsert.Parameters.AddWithValue("@GroupName", GroupName ?? "");
                cmdInsert.Parameters.AddWithValue("@GroupDesc", GroupDesc ?? "");
                cmdInsert.Parameters.AddWithValue("@PictureURL", PictureURL ?? "");
                cmdInsert.ExecuteNonQuery();
                cmdInsert.Dispose();
                connAccess.Close();
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;
        }

        /// <summary>
        /// Works like InsertCategoryRecord, but LoadingLevel, LoadingTimeStart, LoadingTimeEnd and
        /// LoadingDay are bound from the caller's strings, which are not null-coalesced. PositionId
        /// is still written directly into the SQL as digits.
        /// </summary>
        public static bool InsertCategoryRecordEx(string database, string Name, string Desc, string Group, int PositionId, string loadingLevel, string loadingStartTime, string loadingEndTime, string loadingDay)
        {
            bool ret = true;
            try
            {

                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + database;

                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();
                
                // There are three placeholders before PositionId and four after it, and the
                // AddWithValue order below must follow that split.
                string insertCmdString = "INSERT INTO  Categories (CategoryName,Description,GroupName, PositionID, LoadingLevel, LoadingTimeStart,  LoadingTimeEnd, LoadingDay) values (?, ?, ?, " + PositionId.ToString() + ", ?, ?, ?, ?)";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                cmdInsert.Parameters.AddWithValue("@Name", Name ?? "");
                cmdInsert.Parameters.AddWithValue("@Desc", Desc ?? "");
                cmdInsert.Parameters.AddWithValue("@Group", Group ?? "");
                cmdInsert.Parameters.AddWithValue("@LoadingLevel", loadingLevel);
                cmdInsert.Parameters.AddWithValue("@LoadingTimeStart", loadingStartTime);
                cmdInsert.Parameters.AddWithValue("@LoadingTimeEnd", loadingEndTime);
                cmdInsert.Parameters.AddWithValue("@LoadingDay", loadingDay);
                cmdInsert.ExecuteNonQuery();
                connAccess.Close();
            }
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;
        }

        /// <summary>
        /// Sixteen-parameter variant of InsertItemRecord that also stores NonTaxable, font and
        /// background colors, printer id and the side-order id list. On failure it returns false
        /// and leaves the exception text in Error_Msg.
        /// </summary>
        public static bool InsertItemRecordEx(string dest, string ItemName, string ShortName, string Desc, string CategoryID, string Status, float Price, string ImagePath, string HasSideItem, string ItemCode, string OrderingNum, string Spicy, string NonTaxable, string FontColor, string BackgroundColor, string ItemPrinterId, string SideOrderItemsIDList)
        {
            bool ret = true;
            try
            {
                string accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + dest;
                OleDbConnection connAccess = new OleDbConnection(accessConnectionString);
                connAccess.Open();
                // The statement has sixteen columns and sixteen "?" placeholders. The spacing
                // groups the placeholders 6, 5 and 5 but has no effect on binding.
                string insertCmdString = "INSERT INTO  Items (ItemName,CategoryID,Status,ShortName,UnitPrice, ItemCode, Description, " +
                    "ImageFile, ItemHasSideOrder, OrderingNum, Spicy, NonTaxable, ItemFontColor, ItemBackgroundColor, ItemPrinterID, SideOrderItemsIDList ) values" +
                    " (?, ?, ?, ?,  ?,  ?,  "
                    + "?,  ?, ?, ?, ?, "
                    + "?, ?, ?, ?, ?)";
                OleDbCommand cmdInsert = new OleDbCommand(insertCmdString, connAccess);
                cmdInsert.Parameters.AddWithValue("@ItemName", ItemName ?? "");
                cmdInsert.Parameters.AddWithValue("@CategoryID", CategoryID);
                cmdInsert.Parameters.AddWithValue("@Status", Status);
                cmdInsert.Parameters.AddWithValue("@ShortName", ShortName ?? "");
                cmdInsert.Parameters.AddWithValue("@Price", Price);
                cmdInsert.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                cmdInsert.Parameters.AddWithValue("@Desc", Desc ?? "");
                cmdInsert.Parameters.AddWithValue("@ImagePath", ImagePath ?? "");
                cmdInsert.Parameters.AddWithValue("@HasSideItem", HasSideItem);
                cmdInsert.Parameters.AddWithValue("@OrderingNum", OrderingNum);
                cmdInsert.Parameters.AddWithValue("@Spicy", Spicy);
                // NonTaxable, like the other flag strings, is not null-coalesced, while the color,
                // printer and side-order texts are.
                cmdInsert.Parameters.AddWithValue("@NonTaxable", NonTaxable);
                cmdInsert.Parameters.AddWithValue("@FontColor", FontColor ?? "");
                cmdInsert.Parameters.AddWithValue("@BackgroundColor", BackgroundColor ?? "");
                cmdInsert.Parameters.AddWithValue("@ItemPrinterId", ItemPrinterId ?? "");
                cmdInsert.Parameters.AddWithValue("@SideOrderItemsIDList", SideOrderItemsIDList ?? "");
                cmdInsert.ExecuteNonQuery();
                cmdInsert.Dispose();
                connAccess.Close();
                Console.WriteLine("insert succeed");
            }
            
            catch (Exception ex)
            {
                Error_Msg = ex.ToString();
                ret = false;
                Console.WriteLine("insert failed");
            }
            return ret;

        }
    }
}
