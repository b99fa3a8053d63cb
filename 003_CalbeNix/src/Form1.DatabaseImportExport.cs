/*
 * Moves data between text files and password-protected Jet (Access) databases, and opens the
 * editor dialogs for the order database. The address and customer loaders read a text file line by
 * line and insert rows into the Street or Customers table of the database named in
 * textBoxZipCodeAddressDB. The order-database load and the export each run two passes, Categories
 * then Items. Each pass first sets the radio buttons and writes the Category.csv or Item.csv path
 * into textBoxItemTextFile, and the loaders read that text box, so this setup must come before
 * them. Exported rows quote name, description and list columns so that commas inside them survive
 * ConvertToPipelineSeparator when the file is loaded again. Each operation overwrites the shared
 * fields m_DBconnStr and m_SQLstmt.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using System.Web;
using System.Drawing.Imaging;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using OfficeOpenXml;
using EzOrder;
using System.Threading;

namespace CalbeNix
{
    public partial class Form1 : Form
    {
        //---- Database      
        void buttonLoad_Click(object sender, EventArgs e)
        {
            // Loads one street list for one zip code: every non-empty line of
            // textBoxPreloadAddressFile becomes a Street row paired with the zip code typed in
            // textBoxLoadZipCode.
            textBoxZipAddressMsg.Text = "Loading to address database, please wait.";
            string dbName = textBoxZipCodeAddressDB.Text;
            // The chosen file path is appended as the Data Source, and the result is kept in the
            // shared m_DBconnStr, replacing whatever another operation stored there.
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source="+dbName;
            OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
            
            try
            {
                myConnection.Open();
                
                StreamReader sr = new StreamReader(@textBoxPreloadAddressFile.Text);
                string strRecord = ""; 
                string strTemp="";
                // strRecord starts as "" so the body runs at least once; the loop ends after
                // ReadLine returns null at end of file, and blank lines insert nothing.
                while (strRecord != null)
                {
                    strRecord = sr.ReadLine();
                    if (strRecord != null && strRecord != "")
                    {
                        strTemp = strRecord;
                        // Normalisation trace: "  MAIN STREET" becomes "MAIN STREET" after
                        // TrimStart, then "main street", then "Main Street". Only leading spaces
                        // are removed; trailing ones are kept.
                        strTemp = strTemp.TrimStart(' ');
                        strTemp = strTemp.ToLower();
                        strTemp = strGetTitleCase(strTemp);
                        // OleDb binds ? placeholders by the order parameters are added, not by the
                        // @ names, so the AddWithValue calls must stay in column-list order.
                        m_SQLstmt = "INSERT INTO  Street (ZipCode,Street) values (?, ?)";
                        
                        OleDbCommand myCommand = new OleDbCommand(m_SQLstmt, myConnection);
                        // The same zip code is used for every street in the file.
                        myCommand.Parameters.AddWithValue("@ZipCode", textBoxLoadZipCode.Text);
                        myCommand.Parameters.AddWithValue("@Street", strTemp);
                        myCommand.ExecuteNonQuery();                        
                    }
                }
                myConnection.Close();
            }
            catch (OleDbException e2)
            {
                // Only OleDbException is handled here; a missing or unreadable text file throws a
                // different exception that leaves this method.
                string strMsg = e2.Message;
                myConnection.Close();
                MessageBox.Show("Database error: " + strMsg);
                this.Cursor = Cursors.Default;
            }
            // Reached after the catch block as well, so this status replaces the previous text
            // whether or not a database error was shown.
            textBoxZipAddressMsg.Text = "Loading to database done.";
        } 
        string strGetTitleCase(string strTemp)
        {
            // Lowercasing first matters because TextInfo.ToTitleCase leaves all-upper-case words
            // unchanged; with it, "NORTH AVE" becomes "North Ave". The result depends on the
            // current thread's culture.
            strTemp = strTemp.ToLower();
            System.Globalization.CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
		    System.Globalization.TextInfo textInfo = cultureInfo.TextInfo; 
		    string str=textInfo.ToTitleCase(strTemp);
            return str;
        }

        void buttonBrowseAddressfile_Click(object sender, EventArgs e)
		{
            // The text box value is joined to m_AppPath, so only a name relative to the
            // application folder is preselected; once a dialog has stored an absolute path, this
            // check finds no file and the dialog keeps its previous FileName.
            if (File.Exists(m_AppPath + "\\" + textBoxPreloadAddressFile.Text) == true)
            {
                openFileDialog1.FileName = m_AppPath + "\\" + textBoxPreloadAddressFile.Text;
            }

            // openFileDialog1 is shared by all the browse buttons, so its FileName and folder can
            // carry over from an earlier browse.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxPreloadAddressFile.Text = path;
            }
            // Clears any message left by a previous load.
            textBoxZipAddressMsg.Text = "";

		}
        void buttonBrowseZipcodeAddress_Click(object sender, EventArgs e)
		{
            // Same relative-path preselect rule as the address file browse.
            if (File.Exists(m_AppPath + "\\" + textBoxZipCodeAddressDB.Text) == true)
            {
                openFileDialog1.FileName = m_AppPath + "\\" + textBoxZipCodeAddressDB.Text;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxZipCodeAddressDB.Text = path;
            }
		}

		void buttonLoadToOrderDB_Click(object sender, EventArgs e)
		{
            // The import database must already exist; the CSV files are read from the application
            // folder.
            if (File.Exists(textBoxOrderImportDBFile.Text) == false)
            {
                textBoxMsgLoadingOrderDB.Text = "Please select importing database...";
                return;
            }

            textBoxMsgLoadingOrderDB.Text = "Loading to order database, please wait.";
            // Pass 0 loads categories and pass 1 loads items. Each pass sets the radio buttons and
            // the CSV path before calling a loader, because the loaders read textBoxItemTextFile.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    radioButtonCategories.Checked = true;
                    radioButtonItems.Checked = false;
                }
                else
                {
                    radioButtonCategories.Checked = false;
                    radioButtonItems.Checked = true;
                }
                if (radioButtonCategories.Checked == true)
                {
                    textBoxItemTextFile.Text = m_AppPath + "\\Category.csv";
                }
                else
                {
                    textBoxItemTextFile.Text = m_AppPath + "\\Item.csv";
                }

                // Only the Access path loads anything; with the SQL Server box checked, both
                // passes just set the radio buttons and path, and the done message below still
                // appears.
                if (checkBoxIsSqlServerDB.Checked == false)
                {
                    if (radioButtonCategories.Checked == true)
                    {
                        vLoadToCategoryInAccess();
                    }
                    else
                    {
                        vLoadToItemInAccess();
                    }
                }

            }
            // Also shown when a loader reported a database error and returned.
            textBoxMsgLoadingOrderDB.Text = "Loading to database done.";
		}
        private void vLoadToCategoryInAccess()
        {
            // Rows go into textBoxOrderImportDBFile, which is the database chosen for importing,
            // not the export source in textBoxOrderDBFile.
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + textBoxOrderImportDBFile.Text;
            OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
            
            try
            {
                myConnection.Open();
                
                // Reads the CSV as UTF-8, the encoding the export writes.
                StreamReader sr = new StreamReader(@textBoxItemTextFile.Text, System.Text.Encoding.UTF8);
                string lineRecord = ""; 
                int cnt=0;
                while (true)
                {
                    lineRecord = sr.ReadLine();
                    // The first empty line ends the load, so rows after a blank line are never
                    // read.
                    if (string.IsNullOrEmpty(lineRecord)) break;
                    // Lines starting with "---" are skipped before counting, so they are not taken
                    // as the header.
                    if (lineRecord.StartsWith("---")) continue;

                    cnt++;
                    // The first counted line is the column-name row that the export writes once
                    // per file.
                    if (cnt == 1) continue; // header line

                    // Converts commas to pipes while keeping commas inside quoted fields; see
                    // ConvertToPipelineSeparator for a trace.
                    lineRecord = ConvertToPipelineSeparator(lineRecord);
                    textBoxMsgLoadingOrderDB.Text = lineRecord;
                    // Update forces the status box to repaint, because this loop runs on the UI
                    // thread without processing messages; the 50 ms sleep per row paces that
                    // display, so 1000 rows add at least 50 seconds.
                    textBoxMsgLoadingOrderDB.Update();
                    Thread.Sleep(50);

                    if (lineRecord != null)
                    {
                        // Fields are taken by position, so the CSV column order must match this
                        // mapping: field 0 is not inserted, and fields 1 to 9 feed the nine
                        // Categories columns. A row with fewer than 10 fields throws
                        // IndexOutOfRangeException, which the OleDbException handler does not
                        // catch.
                        string[] fieldArray = lineRecord.Split('|');
                        string CategoryName = fieldArray[1];
                        string Description = fieldArray[2];
                        string PictureURL = fieldArray[3];
                        string GroupName = fieldArray[4];
                        
                        int PositionID = 0;
                        // Each empty numeric field falls back to its default (0, 0, 0, 23 and the
                        // LoadingDay value below); non-numeric text makes int.Parse throw
                        // FormatException.
                        if (string.IsNullOrEmpty(fieldArray[5]) == false) PositionID = int.Parse(fieldArray[5]);

                        int LoadingLevel = 0;
                        if (string.IsNullOrEmpty(fieldArray[6]) == false) LoadingLevel = int.Parse(fieldArray[6]);
                        
                        int LoadingTimeStart = 0;
                        if (string.IsNullOrEmpty(fieldArray[7]) == false) LoadingTimeStart = int.Parse(fieldArray[7]);

                        int LoadingTimeEnd = 23;
                        if (string.IsNullOrEmpty(fieldArray[8]) == false) LoadingTimeEnd = int.Parse(fieldArray[8]);

                        int LoadingDay = 1234567;
                        if (string.IsNullOrEmpty(fieldArray[9]) == false) LoadingDay = int.Parse(fieldArray[9]);
                        
                        if (string.IsNullOrEmpty(lineRecord) == false)
                        {
                            // Nine positional placeholders, bound in the order the parameters are
                            // added below.
                            m_SQLstmt = "INSERT INTO  Categories (CategoryName,Description,PictureURL,GroupName,PositionID,LoadingLevel, LoadingTimeStart, LoadingTimeEnd, LoadingDay) values (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand myCommand = new OleDbCommand(m_SQLstmt, myConnection);
                            myCommand.Parameters.AddWithValue("@CategoryName", CategoryName);
                            myCommand.Parameters.AddWithValue("@Description", Description);
                            myCommand.Parameters.AddWithValue("@PictureURL", PictureURL);
                            myCommand.Parameters.AddWithValue("@GroupName", GroupName);
                            myCommand.Parameters.AddWithValue("@PositionID", PositionID);
                            myCommand.Parameters.AddWithValue("@LoadingLevel", LoadingLevel);
                            myCommand.Parameters.AddWithValue("@LoadingTimeStart", LoadingTimeStart);
                            myCommand.Parameters.AddWithValue("@LoadingTimeEnd", LoadingTimeEnd);
                            myCommand.Parameters.AddWithValue("@LoadingDay", LoadingDay);
                            myCommand.ExecuteNonQuery();
                        }
                    }
                }
                sr.Close();
                lineRecord = null;
                myConnection.Close();
            }
            catch (OleDbException e2)
            {
                // On a database error the message is shown and the remaining rows are not loaded.
                string strMsg = e2.Message;
                myConnection.Close();
                MessageBox.Show("Database error: " + strMsg);
                this.Cursor = Cursors.Default;
            }
        }     
        private void vLoadToItemInAccess()
        {
            // Same import database and same line handling as vLoadToCategoryInAccess, but each row
            // needs at least 19 fields, indices 0 to 18.
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + textBoxOrderImportDBFile.Text;
            OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
            
            try
            {
                myConnection.Open();
                
                StreamReader sr = new StreamReader(@textBoxItemTextFile.Text, System.Text.Encoding.UTF8);
                string lineRecord; 
                int cnt=0;
                while (true)
                {
                    lineRecord = sr.ReadLine();
                    if (string.IsNullOrEmpty(lineRecord)) break;
                    if (lineRecord.StartsWith("---")) continue;

                    cnt++;
                    if (cnt == 1) continue; // header line

                    lineRecord = ConvertToPipelineSeparator(lineRecord);
                    textBoxMsgLoadingOrderDB.Text = lineRecord;
                    textBoxMsgLoadingOrderDB.Update();
                    Thread.Sleep(50);

                    if (lineRecord != null)
                    {
                        // Field 0 is not inserted; fields 1 to 18 map by position to the Items
                        // columns in the INSERT below.
                        string[] fieldArray = lineRecord.Split('|');
                        string ItemName = fieldArray[1];
                        string ForeignName = fieldArray[2];
                        
                        string CategoryIDStr = fieldArray[3];
                        int CategoryID = 0;
                        // An empty CategoryID becomes 0; any other value must parse as an int.
                        if (string.IsNullOrEmpty(CategoryIDStr) == false)
                        {
                            CategoryID = int.Parse(CategoryIDStr);
                        }

                        string SpicyStr = fieldArray[4]; // unused this time
                        int Spicy = 0;
                        // Booleans are compared case-insensitively with the "True"/"False" text
                        // that the Access export writes. Spicy becomes 1 only for "true", and any
                        // other text gives 0.
                        if (fieldArray[4].ToLower() == "true") Spicy = 1;

                        // UnitPrice is passed as text, and the provider converts it to the column
                        // type when the row is inserted.
                        string UnitPrice = fieldArray[5];

                        int Status = 1;
                        // Status defaults to 1 and becomes 0 only for "false", so an empty field
                        // imports as 1.
                        if (fieldArray[6].ToLower() == "false") Status = 0;

                        string Description = fieldArray[7];
                        string ShortName = fieldArray[8];
                        string ImageFile = fieldArray[9];

                        int NonTaxable = 0;
                        // NonTaxable follows the same rule as Spicy: 1 only for "true".
                        if (fieldArray[10].ToLower() == "true") NonTaxable = 1;

                        string OrderingNumStr = fieldArray[11];
                        int OrderingNum = 0;
                        if (string.IsNullOrEmpty(OrderingNumStr) == false)
                        {
                            OrderingNum = int.Parse(OrderingNumStr);
                        }
                        
                        // The colour, printer and ID-list fields are stored as plain text; quoted
                        // list values keep their internal commas because of the pipe conversion.
                        string ItemFontColor = fieldArray[12];
                        string ItemBackgroundColor = fieldArray[13];
                        string ItemPrinterID = fieldArray[14];
                        string CombItemIDlist = fieldArray[15];
                        
                        int ItemHasSideOrder = 0;
                        // ItemHasSideOrder becomes 1 only for "true".
                        if (fieldArray[16].ToLower() == "true") ItemHasSideOrder = 1;
                        
                        string SideOrderItemsIDList = fieldArray[17];
                        string IngridentIDList = fieldArray[18];

                        if (string.IsNullOrEmpty(lineRecord) == false)
                        {
                            lineRecord = lineRecord.ToLower();
                            lineRecord = strGetTitleCase(lineRecord);

                            // Eighteen positional placeholders; the parameter order below must
                            // match this column list.
                            m_SQLstmt = "INSERT INTO  Items (" +
                                "ItemName,ForeignName, CategoryID,Spicy,UnitPrice,Status,Description, ShortName,ImageFile, " +
                                "NonTaxable, OrderingNum,ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist, ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList) values (" +
                                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";


                            OleDbCommand myCommand = new OleDbCommand(m_SQLstmt, myConnection);
                            myCommand.Parameters.AddWithValue("@ItemName", ItemName);
                            myCommand.Parameters.AddWithValue("@ForeignName", ForeignName);
                            myCommand.Parameters.AddWithValue("@CategoryID", CategoryID);
                            myCommand.Parameters.AddWithValue("@Spicy", Spicy);
                            myCommand.Parameters.AddWithValue("@UnitPrice", UnitPrice);
                            myCommand.Parameters.AddWithValue("@Status", Status);
                            myCommand.Parameters.AddWithValue("@Description", Description);
                            myCommand.Parameters.AddWithValue("@ShortName", ShortName);
                            myCommand.Parameters.AddWithValue("@ImageFile", ImageFile);
                            myCommand.Parameters.AddWithValue("@NonTaxable", NonTaxable);
                            myCommand.Parameters.AddWithValue("@OrderingNum", OrderingNum);
                            myCommand.Parameters.AddWithValue("@ItemFontColor", ItemFontColor);
                            myCommand.Parameters.AddWithValue("@ItemBackgroundColor", ItemBackgroundColor);
                            myCommand.Parameters.AddWithValue("@ItemPrinterID", ItemPrinterID);
                            myCommand.Parameters.AddWithValue("@CombItemIDlist", CombItemIDlist);
                            myCommand.Parameters.AddWithValue("@ItemHasSideOrder", ItemHasSideOrder);
                            myCommand.Parameters.AddWithValue("@SideOrderItemsIDList", SideOrderItemsIDList);
                            myCommand.Parameters.AddWithValue("@IngridentIDList", IngridentIDList);
                            myCommand.ExecuteNonQuery();
                        }
                    }
                }
                sr.Close();
                lineRecord = null;
                myConnection.Close();
            }
            catch (OleDbException e2)
            {
                string strMsg = e2.Message;
                myConnection.Close();
                MessageBox.Show("Database error: " + strMsg);
                // The status box shows the statement text after an error; it is the same for every
                // row, so it names the query rather than the failing row.
                textBoxMsgLoadingOrderDB.Text = m_SQLstmt;
                textBoxMsgLoadingOrderDB.Update();
                this.Cursor = Cursors.Default;
            }
        } 
        private string ConvertToPipelineSeparator(string line) 
        {
            // Builds the result one field at a time: each step cuts a field and its separating
            // comma from the front of line and appends the field plus "|". Unquoted fields end at
            // the next comma; quoted fields end at the next double quote, and the +2 skips that
            // quote and the comma after it. Trace for 5,"Soup, hot",desc, gives 5|Soup, hot|desc|.
            // The line must end with a comma after its last field, as exported rows do; otherwise
            // IndexOf returns -1 and Substring throws.
            string outStr = "";
            int cnt = line.IndexOf(",");
            string tmpstr = "";

           while (line.Length > 0)
            {
                // A lone remaining comma ends the scan, so in "a,," the final empty field adds no
                // separator and the result is "a|". Splitting that on '|' still yields a trailing
                // empty element.
                if (line == ",") break;
                if (line.StartsWith("\"") == false) // General case
                {
                    cnt = line.IndexOf(",");
                    tmpstr = line.Substring(0, cnt);
                    line = line.Substring(cnt + 1);
                    outStr = outStr + tmpstr + "|";
                }
                else
                {
                    // Drops the opening quote so IndexOf finds the closing one.
                    line = line.Substring(1);
                    cnt = line.IndexOf("\"");
                    tmpstr = line.Substring(0, cnt);
                    line = line.Substring(cnt + 2); // To avoid the last "
                    outStr = outStr + tmpstr + "|";
                }
            }
            return outStr;
        }

        private void buttonExportItemTextFile_Click(object sender, EventArgs e)
		{
            // The import database must exist even for exporting, because iGetTableFieldCount reads
            // its schema to size each row.
            if (textBoxOrderImportDBFile.Text == "" || 
                File.Exists(textBoxOrderImportDBFile.Text) == false)
            {
                textBoxMsgLoadingOrderDB.Text = "Please select latest version database(copy of orderDB_default.mdb) for importing first.";
                return;
            }
            textBoxMsgLoadingOrderDB.Text = "Run Exporting ...";
            // Exports from textBoxOrderDBFile, which is an Access file path unless the SQL Server
            // box is checked.
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + textBoxOrderDBFile.Text;

            if (checkBoxIsSqlServerDB.Checked)
            {
                // In SQL Server mode the text box holds a full connection string rather than a
                // file path, so the file-exists check is skipped.
                m_DBconnStr = textBoxOrderDBFile.Text;
            }
            else
            {
                if (File.Exists(textBoxOrderDBFile.Text) == false)
                {
                    textBoxMsgLoadingOrderDB.Text = "Please select exporting database.";
                    return;
                }
            }

                // Exports Categories first, then Items, each to a CSV in the app folder that is
                // rebuilt every time. An exception in either pass is reported and ends the
                // export.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0) // Categories first
                    {
                        radioButtonCategories.Checked = true;
                        radioButtonItems.Checked = false;
                    }
                    else // Then Items
                    {
                        radioButtonCategories.Checked = false;
                        radioButtonItems.Checked = true;
                    }
                    if (radioButtonCategories.Checked == true)
                    {
                        textBoxItemTextFile.Text = m_AppPath + "\\Category.csv";
                    }
                    else
                    {
                        textBoxItemTextFile.Text = m_AppPath + "\\Item.csv";
                    }
                    // Each run starts from a fresh CSV, so leftover rows from an earlier export
                    // cannot remain.
                    if (File.Exists(textBoxItemTextFile.Text) == true)
                    {
                        File.Delete(textBoxItemTextFile.Text);
                    }

                    StreamWriter sr = null;
                    try
                    {
                        sr = new StreamWriter(@textBoxItemTextFile.Text, false, System.Text.Encoding.UTF8);
                    
                        string tableName = "Categories";
                        if (radioButtonCategories.Checked)  tableName = "Categories";
                        else if (radioButtonItems.Checked) tableName = "Items";
                    
                        // Both tables are sorted by CategoryID, so each needs that column.
                        string sql = "SELECT * FROM " + tableName + " order by CategoryID";

                        // The width comes from the import database's table; it is 0 if that lookup
                        // fails, and then no padding is added.
                        int cnt = iGetTableFieldCount(tableName);

                        if (checkBoxIsSqlServerDB.Checked == false)
                        {
                            OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
                            myConnection.Open();

                            OleDbCommand myCommand = new OleDbCommand(sql, myConnection);
                            OleDbDataReader myReader = myCommand.ExecuteReader();

                            string valueArray = "";
                            string nameArray = "";
                            int record_count=0;
                            // The header is built from the reader's column names and written only
                            // before the first record. An empty table produces a file with neither
                            // a header nor data rows.
                            while (myReader.Read())
                            {
                                valueArray = "";
                                nameArray = "";
                               
                                for (int z = 0; z < myReader.FieldCount; z++)
                                {
                                    string columnName = myReader.GetName(z);
                                    nameArray = nameArray + columnName + ",";
                                    string value = myReader.GetValue(z).ToString();
                                    // Single quotes are removed from every value, so they do not
                                    // appear in the exported text.
                                    value = value.Replace("'", "");
                                    // Any column whose lowercase name contains "name"
                                    // (CategoryName, ItemName, ShortName and so on) or
                                    // "description" has newlines removed and is wrapped in quotes.
                                    // The quotes let the importer keep commas inside those values,
                                    // and removing newlines keeps each record on one line.
                                    if (columnName.ToLower().IndexOf("name") >= 0)
                                    {
                                        value = value.Replace(Environment.NewLine, "");
                                        value = "\"" + value + "\"";
                                    }
                                    if (columnName.ToLower().IndexOf("description") >= 0)
                                    {
                                        value = value.Replace(Environment.NewLine, "");
                                        value = "\"" + value + "\"";
                                    }
                                    if (columnName.ToLower().IndexOf("itemprinterid") >= 0 ||
                                        columnName.ToLower().IndexOf("combitemidlist") >= 0 ||
                                        columnName.ToLower().IndexOf("sideorderitemsidlist") >= 0 ||
                                        columnName.ToLower().IndexOf("imagefile") >= 0 ||
                                        columnName.ToLower().IndexOf("ingridentidlist") >= 0)
                                    {
                                        // These list, printer and image columns are quoted so that
                                        // comma-separated ID lists stay in one field on import.
                                        value = "\"" + value + "\"";
                                    }

                                    // Every value, including the last, is followed by a comma,
                                    // which ConvertToPipelineSeparator needs at the end of each
                                    // row.
                                    valueArray = valueArray + value + ",";
                                }
                                // Pads rows to the import table's width. For example, with 17
                                // exported columns and cnt 19, two extra commas are added to both
                                // the header and each row.
                                for (int p = myReader.FieldCount; p < cnt; p++)
                                {
                                    nameArray = nameArray + ",";
                                    valueArray = valueArray + ",";
                                }
                                if (record_count == 0)
                                {
                                    sr.WriteLine(nameArray);
                                }
                                sr.WriteLine(valueArray);

                                record_count++;
                            }
                            myReader.Close();
                            myConnection.Close();
                            sr.Close();
                        }
                        else
                        {
                            // The SQL Server branch writes rows differently: commas are replaced
                            // with semicolons, booleans are written as 1 or 0, and no padding to
                            // the import width is done.
                            SqlConnection myConnection = new SqlConnection(m_DBconnStr);
                            myConnection.Open();
                            SqlCommand myCommand = new SqlCommand(sql, myConnection);
                            SqlDataReader myReader = myCommand.ExecuteReader();

                            int record_count = 0;
                            string nameArray = "";
                            string valueArray = "";
                            while (myReader.Read())
                            {
                                valueArray = "";
                                nameArray = "";

                                for (int z = 0; z < myReader.FieldCount; z++)
                                {
                                    string columnName = myReader.GetName(z);
                                    nameArray = nameArray + columnName + ",";
                                    string value = myReader.GetValue(z).ToString();
                                    value = value.Replace(",", ";");
                                    if (columnName.ToLower().IndexOf("name") > 0)
                                    {
                                        value = "\"" + value + "\"";
                                    }
                                    if (columnName.ToLower().IndexOf("description") > 0)
                                    {
                                        value = "\"" + value + "\"";
                                    }
                                    if (value.ToLower() == "true") value = "1";
                                    if (value.ToLower() == "false") value = "0";

                                    valueArray = valueArray + value + ",";
                                }

                                if (record_count == 0)
                                {
                                    sr.WriteLine(nameArray);
                                }
                                sr.WriteLine(valueArray);

                                record_count++;
                            }
                            myReader.Close();
                            myConnection.Close();
                            sr.Close();

                        }

                    } catch (Exception ex)
                    {
                        // Any exception ends the whole export, including the Items pass if the
                        // Categories pass failed; the writer is closed so the partial file is
                        // released.
                        if (sr != null) sr.Close();
                        MessageBox.Show("Export error: " + ex.Message);
                        textBoxMsgLoadingOrderDB.Text = "Exporting failed.";
                        return;
                    }
                }

           // Reached only when both passes finish.
           textBoxMsgLoadingOrderDB.Text = "Exporting done...";
		}
        private string RemoveNewLineCR(string str)
        {
            string strTest = str;
            // Strings up to 100,000,000 characters are returned unchanged. Longer ones have CR and
            // LF bytes of their UTF-8 form turned into spaces and are decoded as ASCII, which
            // turns every non-ASCII byte into '?'.
            if (str.Length > 100000000)
            {
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(str);

                for (int i = 0; i < byteArray.Length; i++)
                {
                    if (byteArray[i] == 0x0d || byteArray[i] == 0x0a)
                    {
                        byteArray[i] = 0x20;  // blank
                    }
                }
                strTest = System.Text.Encoding.ASCII.GetString(byteArray, 0, byteArray.Length);
            }
            return (strTest);
        }
 
        private int iGetTableFieldCount(string TableName)
        {
            // Returns the column count of TableName in the import database by running SELECT * and
            // reading FieldCount. Any failure is swallowed and gives 0. The local m_DBconnStr
            // hides the shared field, so this call leaves the export connection string unchanged.
            int columnCount = 0;
            try
            {
                string sql = "SELECT * FROM " + TableName;
                string m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + textBoxOrderImportDBFile.Text;
                OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
                myConnection.Open();

                OleDbCommand myCommand = new OleDbCommand(sql, myConnection);
                OleDbDataReader myReader = myCommand.ExecuteReader();

                columnCount = myReader.FieldCount;


                myReader.Close();
                myConnection.Close();
            }
            catch (Exception)
            { }
            return columnCount;
        }
               
        void buttonBrowseItemTextFile_Click(object sender, EventArgs e)
		{
            // Same relative-to-application-folder preselect as the other browse buttons.
            if (File.Exists(m_AppPath + "\\" + textBoxItemTextFile.Text) == true)
            {
                openFileDialog1.FileName = m_AppPath + "\\" + textBoxItemTextFile.Text;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxItemTextFile.Text = path;
            }
		}
        void buttonBrowseOrderDBFile_Click(object sender, EventArgs e)
		{
            // Same relative preselect rule; in SQL Server mode this box holds a connection string
            // and is not a file.
            if (File.Exists(m_AppPath + "\\" + textBoxOrderDBFile.Text) == true)
            {
                openFileDialog1.FileName = m_AppPath + "\\" + textBoxOrderDBFile.Text;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxOrderDBFile.Text = path;
            }
		}
        void buttonBrowseRemoteViewer_Click(object sender, EventArgs e)
		{
            // This path is used as it stands, not joined to m_AppPath.
            if (File.Exists(textBoxRemoteViewerPath.Text) == true)
            {
                openFileDialog1.FileName = textBoxRemoteViewerPath.Text;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxRemoteViewerPath.Text = path;
            }
		}
        void buttonBrowseMSMap_Click(object sender, EventArgs e)
		{
            // The path is used as it stands, as in the remote viewer browse.
            if (File.Exists(textBoxMSMapPath.Text) == true)
            {
                openFileDialog1.FileName = textBoxMSMapPath.Text;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxMSMapPath.Text = path;
            }
		}
        void tabPageDatabase_Click(object sender, EventArgs e)
		{
			
		}
        private void buttonBrowseImportDBFile_Click(object sender, EventArgs e)
        {
            // The message only warns; the method continues either way.
            if (textBoxOrderImportDBFile.Text == "")
            {
                MessageBox.Show("Make sure that OrderDB_default database is existing" +
                                " in the Database folder.");
            }
            // When the box names no existing file, Database\OrderDB_default.mdb is copied over
            // OrderDB_default-new.mdb and the copy is preselected, so imports go into a fresh
            // copy. If the default file is absent, File.Copy throws and nothing here catches it.
            if (File.Exists(textBoxOrderImportDBFile.Text) == true)
            {
                openFileDialog1.FileName = textBoxOrderImportDBFile.Text;
            }
            else
            {
                // Windows accepts both "/" and "\\" in this path.
                openFileDialog1.InitialDirectory = m_AppPath + "/Database";
                // copy orderDB_default.mdb to orderDB_default-new.mdb
                File.Copy(openFileDialog1.InitialDirectory + "\\OrderDB_default.mdb",
                    openFileDialog1.InitialDirectory + "\\OrderDB_default-new.mdb", true);
                openFileDialog1.FileName = "OrderDB_default-new.mdb";
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                textBoxOrderImportDBFile.Text = path;
            }
        }
        void radioButtonCategories_Click(object sender, EventArgs e)
        {
            // Clicking a radio button points the CSV box at the matching file in the application
            // folder, as the two-pass loops do.
            textBoxItemTextFile.Text = m_AppPath + "\\Category.csv";
        }
        void radioButtonItems_Click(object sender, EventArgs e)
        {
            textBoxItemTextFile.Text = m_AppPath + "\\Item.csv";
        }
        void buttonLoadToCustDB_Click(object sender, EventArgs e)
        {
            // Loads customers from a tab-separated file. The first line is skipped as a header,
            // column 0 holds the address, optionally as "street;apt", and column 3 holds the phone
            // number. Rows go into the Customers table of the database in textBoxZipCodeAddressDB.
            textBoxZipAddressMsg.Text = "Loading to customer database, please wait.";
            string dbName = textBoxZipCodeAddressDB.Text;
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + dbName;
            OleDbConnection myConnection = new OleDbConnection(m_DBconnStr);
            
            int cnt = 0;
            try
            {
                myConnection.Open();

                StreamReader sr = new StreamReader(@textBoxPreloadAddressFile.Text);
                string strRecord = ""; 
                // The header check runs before the null check; after the last line ReadLine
                // returns null, the empty test skips it, and the loop condition then ends the
                // loop.
                while (strRecord != null)
                {
                    strRecord = sr.ReadLine();
                    if (cnt == 0)
                    {
                        ++cnt;
                        continue;
                    }
                    if (string.IsNullOrEmpty(strRecord)) continue;

                    // Each row needs at least four tab-separated columns, or Data[3] throws
                    // IndexOutOfRangeException, which the OleDbException handler does not catch.
                    string[] Data = strRecord.Split('\t');
                    string Addr = Data[0];
                    // Removes surrounding double quotes that spreadsheet exports put around the
                    // address.
                    Addr = Addr.Trim('"');
                    string strAddress= "";
                    string strAptBldg = "";

                    if (string.IsNullOrEmpty(Addr) == false)
                    {
                        strAptBldg = "";

                        // Splits at the first semicolon: "12 Oak St;Apt 3, Rear" gives address "12
                        // Oak St" and apartment "Apt 3- Rear". A semicolon at index 0 is not
                        // split, so that whole text becomes the address.
                        int i = Addr.IndexOf(";");
                        if (i > 0)
                        {
                            if (Addr.Length >= i + 1) strAptBldg = Addr.Substring(i + 1);
                            if (strAptBldg.IndexOf(",") >= 0) strAptBldg = strAptBldg.Replace(',', '-');
                            strAddress = Addr.Substring(0, i);
                        }
                        else
                        {
                            strAddress = Addr;
                        }

                        string strPhone = "";
                        strPhone = Data[3];

                        // Only rows whose phone field is exactly 10 characters are inserted:
                        // "1234567890" passes, "123-456-7890" is skipped. The length is checked
                        // before Trim.
                        if (strPhone.Length == 10)
                        {
                            strPhone = strPhone.Trim();

                            // State is written as the literal 'NY' in the SQL, so the five ?
                            // placeholders bind in the order of the remaining six columns less
                            // State. The phone number fills UserName, PWD and Phone.
                            m_SQLstmt = "INSERT INTO  Customers (UserName,PWD, Address,AptBldgNum, State, Phone,Comment ) values (" +
                                "?, ?, ?, ?, 'NY', ?, ?)";
                            OleDbCommand myCommand = new OleDbCommand(m_SQLstmt, myConnection);
                            myCommand.Parameters.AddWithValue("@UserName", strPhone);
                            myCommand.Parameters.AddWithValue("@PWD", strPhone);
                            myCommand.Parameters.AddWithValue("@Address", strAddress);
                            myCommand.Parameters.AddWithValue("@AptBldgNum", strAptBldg);
                            myCommand.Parameters.AddWithValue("@Phone", strPhone);
                            myCommand.Parameters.AddWithValue("@Comment", "");
                            myCommand.ExecuteNonQuery();

                            // cnt counts the header and each inserted row, so the final total is
                            // the number of inserted rows plus one.
                            ++cnt;
                            textBoxZipAddressMsg.Text = "Loading for line " + cnt.ToString();
                            textBoxZipAddressMsg.Update();
                        }
                    }
                }
                myConnection.Close();
            }
            catch (OleDbException e2)
            {
                string strMsg = e2.Message;
                myConnection.Close();
                MessageBox.Show("Database error: " + strMsg);
                // Reports the last count reached before the error.
                textBoxZipAddressMsg.Text = "Loading to customer database error in line=" + cnt.ToString();
                this.Cursor = Cursors.Default;
            }
            // Also runs after a caught error, replacing the error message in the status box.
            textBoxZipAddressMsg.Text = "Loading to customer database done, total line=" + cnt.ToString();
        }
		void buttonEditCategory_Click(object sender, EventArgs e)
		{
            // The editors use the OrderDatabase value from the SystemSetting section of the INI
            // file, not the paths typed on this tab.
            string orderDBpath = WIN32Wrapper.GetINIValue(m_AppPath + Form1.INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            Form6 frmItem = new Form6(orderDBpath);
            // TopMost with ShowDialog keeps the modal editor above this form until it closes.
            frmItem.TopMost = true;
            frmItem.ShowDialog();

        }
		void buttonEditItem_Click(object sender, EventArgs e)
		{
            // Opens Form7 modally with the same INI-configured order database path.
            string orderDBpath = WIN32Wrapper.GetINIValue(m_AppPath + Form1.INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            Form7 frmItem = new Form7(orderDBpath);
            frmItem.TopMost = true;
            frmItem.ShowDialog();
		}
        void buttonEditGroup_Click(object sender, EventArgs e)
        {
            // Opens Form8 modally with the same INI-configured order database path.
            string orderDBpath = WIN32Wrapper.GetINIValue(m_AppPath + Form1.INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            Form8 frmGroup = new Form8(orderDBpath);
            frmGroup.TopMost = true;
            frmGroup.ShowDialog();
        }
        void tabPageOther_Click(object sender, EventArgs e)
        {
        }
        void tabPageOrderTouch_Click(object sender, EventArgs e)
        {
        }
        void buttonEditIngrident_Click(object sender, EventArgs e)
        {
            // Opens Form9 modally with the same INI-configured order database path.
            string orderDBpath = WIN32Wrapper.GetINIValue(m_AppPath + Form1.INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            Form9 frmIngrident = new Form9(orderDBpath);
            frmIngrident.TopMost = true;
            frmIngrident.ShowDialog();
        }
        void button3_Click(object sender, EventArgs e)
       {
            // Opens Form10 modally with the same INI-configured order database path.
            string orderDBpath = WIN32Wrapper.GetINIValue(m_AppPath + Form1.INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            Form10 frm10 = new Form10(orderDBpath);
            frm10.TopMost = true;
            frm10.ShowDialog();
        }
        void buttonBrowseMobileLookupFolder_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the current value and replaces it only on OK.
            folderBrowserDialog1.SelectedPath = textBoxMobileOrderLookupFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxMobileOrderLookupFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        void buttonUploadToCloudServer_Click(object sender, EventArgs e)
        {
            // Shows the login dialog first; only an OK result goes on to the upload.
            FormClientLogin frmClientLogin = new FormClientLogin();
            frmClientLogin.TopMost = true;

            if (frmClientLogin.ShowDialog() == DialogResult.OK)
            {
                // The URL is read from this form's m_clientLoginInfo, not from the dialog object
                // created above.
                TryUploadAppDataToServer(m_clientLoginInfo.WebSiteURL);
                return;
            }

            // Shown for any dialog result other than OK, including a cancel.
            MessageBox.Show("login failed.", "Upload Cloud Server",
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
        }
	}
}
