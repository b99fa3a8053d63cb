/*
 * Packages menu groups, company info and option lists from the INI file into a JSON file, then
 * uploads it. It also checks a phone-number license, moves menu data between Access databases,
 * Excel workbooks and CSV files, sets control captions from a workbook, and copies databases to a
 * backup folder. The cloud buttons call TryUploadAppDataToServer only after FormClientLogin
 * returns OK. That method builds a GroupResult through ProductService, overlays CompanyInfoService
 * data and form values, writes AppData.txt and posts it through UploadFileEx. Most paths read the
 * INI at m_AppPath + INI_FILE_NAME, whose OrderDatabase key names the Access file used by the
 * side-order, Excel and backup code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Newtonsoft.Json;

using System.Data.Sql;
using System.Data.SqlClient;

using System.Data.OleDb;
using OfficeOpenXml;
using EzOrder;


namespace CalbeNix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so one instance is shared by every Form1. The cloud backup and rollback handlers
        /// read its WebSiteURL once the login dialog has returned OK, which makes that value the
        /// upload target.
        /// </summary>
        public static ClientLoginResultInfo m_clientLoginInfo = new ClientLoginResultInfo();

        /// <summary>
        /// Runs the whole upload on the UI thread: validate the URL, build and enrich a
        /// GroupResult, serialize it to AppData.txt, optionally copy it for the local web site,
        /// post it, show the server message, then tidy up the local file.
        /// </summary>
        public void TryUploadAppDataToServer(string URLForUpload)
        {
            if (string.IsNullOrEmpty(URLForUpload))
            {
                MessageBox.Show("Can't find your upload URL, it seems that web site is not open yet.", "Upload Cloud Server",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (URLForUpload != null)
                {
                    // The prefix check ignores case, so both http and https URLs pass. Any other
                    // text stops the method here, before any file is written.
                    if (URLForUpload.ToLower().StartsWith ("http") == false)
                    {
                        MessageBox.Show("Can't find your upload URL, it seems that web site is not open yet.", "Upload Cloud Server",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            textBoxMessage.Text = "Upload data to server, please wait for minutes...";
            // Update repaints the box now. Otherwise the wait message would not show until the
            // long synchronous work below had finished.
            textBoxMessage.Update();

            // Replaces the form's shared prod_service field. A viewOption of 0 is passed unchanged
            // to ProductDBHandler.GetEx.
            prod_service = new ProductService(m_AppPath + INI_FILE_NAME);
            GroupResult result = prod_service.GetGroups(0);

            //put company data here.

            company_service = new CompanyInfoService();
            // CompanyInfo comes from the INI-backed service. The minimums, URLs and list fields
            // set below overwrite values on this same object before it is serialized.
            result.CompanyInfo = company_service.GetCompanyInfo(m_AppPath + INI_FILE_NAME).Company;

            //set minuim here:
            // An empty box or text that is no number gives 0, as in the app data window.
            float newOrderMinium = 0;
            float.TryParse(textBoxOnlineOrderMinium.Text, out newOrderMinium);
            result.CompanyInfo.OrderMinium = newOrderMinium;
            float newDeliveryMinium = 0;
            float.TryParse(textBoxOnlineDeliveryMinium.Text, out newDeliveryMinium);
            result.CompanyInfo.DeliveryMinium = newDeliveryMinium;

            string onlineOrderURL = "http://192.168.1.20/SelfOrderWeb/API/TEST/SendOrder";
            // Derived from the login URL: a base of U gives U/API/TEST/SendOrder. If U ends with a
            // slash, the result has a double slash.
            string onlineOrderURL2 = string.Format("{0}/API/TEST/SendOrder", URLForUpload);

            result.CompanyInfo.SendOrderURL = onlineOrderURL;
            result.CompanyInfo.SecondSendOrderURL = onlineOrderURL2;




            //Ingrident 
            string strIngList = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "More Less None List");
            // Both lists begin with a fixed label entry, and every INI entry is appended after it
            // with a comma. For an INI value of A-a,B-b, the English list gets A then B, and the
            // foreign list gets a then b.
            string strIngList_En = "Ingrident,";
            string strIngList_Foreign = "Ingrident,";
            // The two ingredient fields are set only when the INI value contains a comma. A single
            // entry with no comma leaves CompanyInfo's existing values in place.
            if (!string.IsNullOrEmpty(strIngList))
                if (strIngList.Contains(","))
                {
                    string[] words = strIngList.Split(',');
                    foreach (string word in words)
                    {
                        // Entries without a dash are skipped. The text before the first dash goes
                        // to the English list and the next part goes to the foreign list. Anything
                        // after a second dash is dropped.
                        if (word.ToString() != "" && word.Contains("-"))
                        {
                            string[] wrd = word.ToString().Split('-');
                            if (strIngList_En == "")
                            {
                                strIngList_En = wrd[0];
                                strIngList_Foreign = wrd[1];
                            }
                            else
                            {
                                strIngList_En += "," + wrd[0];
                                strIngList_Foreign += "," + wrd[1];
                            }
                        }
                    }
                    result.CompanyInfo.IngridentEnglish = strIngList_En;
                    result.CompanyInfo.IngridentForeign = strIngList_Foreign;
                }

            //Side Order 
            string strSideOrderLst = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Side Order List");
            string strSideOrderLst_En = "Side,";
            string strSideOrderLst_Foreign = "Side,";
            // Side orders read the pair the other way round from ingredients and notes: wrd[1]
            // becomes English and wrd[0] becomes foreign.
            if (!string.IsNullOrEmpty(strSideOrderLst) && strSideOrderLst.Contains(","))
                {
                    string[] words = strSideOrderLst.Split(',');
                    foreach (string word in words)
                    {
                        if (word.ToString() != "" && word.Contains("-"))
                        {
                            string[] wrd = word.ToString().Split('-');
                            if (strSideOrderLst_En == "")
                            {
                                strSideOrderLst_En = wrd[1];
                                strSideOrderLst_Foreign = wrd[0];
                            }
                            else
                            {
                                strSideOrderLst_En += "," + wrd[1];
                                strSideOrderLst_Foreign += "," + wrd[0];
                            }
                        }
                    }
                    result.CompanyInfo.SideOrderEnglish = strSideOrderLst_En;
                    result.CompanyInfo.SideOrderForeign = strSideOrderLst_Foreign;
                }
                else
                {
                    // When the INI side list is empty or has no comma, the items come from the
                    // SideItems table instead. Each entry there is either Name or Name-price, as
                    // built by strGetSideOrderList.
                    string[] sideList = strGetSideOrderList();
                    foreach (string word in sideList)
                    {
                        if (word.ToString() != "")
                        {
                            string wrdStr = "";
                            if (word.Contains("-"))
                            {
                                string[] wrd = word.ToString().Split('-');
                                wrdStr = wrd[0].ToString();
                            }
                            else
                                wrdStr = word;

                            // The name part is split on a comma into foreign (wrd2[0]) and English
                            // (wrd2[1]). A name with no comma puts a single space in the English
                            // slot, so both lists keep the same number of entries.
                            string[] wrd2 = wrdStr.Split(',');
                            // The price suffix is found by searching the whole entry for a dollar
                            // sign, so it appears only when the currency format produced one.
                            // Trace: X,Y-$1.50 gives foreign X$1.50 and English Y$1.50, and the
                            // dash is dropped.
                            int pos = word.IndexOf("$");
                            string strPrice = "";
                            if (pos > 0)
                                strPrice = word.Substring(pos);

                            if (strSideOrderLst_En == "")
                            {
                                if (wrd2.Length > 1)
                                    strSideOrderLst_En = wrd2[1] + strPrice;
                                else strSideOrderLst_En = " ";
                                strSideOrderLst_Foreign = wrd2[0] + strPrice;
                            }
                            else
                            {
                                if (wrd2.Length > 1)
                                    strSideOrderLst_En += "," + wrd2[1] + strPrice;
                                else strSideOrderLst_En += ", ";
                                strSideOrderLst_Foreign += "," + wrd2[0] + strPrice;
                            }
                        }
                    }
                    result.CompanyInfo.SideOrderEnglish = strSideOrderLst_En;
                    result.CompanyInfo.SideOrderForeign = strSideOrderLst_Foreign;
                }

            //for Note:
            string strOrderNoteLst = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Order Note List");
            // Notes follow the same rules as ingredients: English-Foreign pairs, a comma required
            // before the fields are set, and dashless entries skipped.
            string strOrderNoteLst_En = "Note,";
            string strOrderNoteLst_Foreign = "Note,";
            if (!string.IsNullOrEmpty(strOrderNoteLst))
                if (strOrderNoteLst.Contains(","))
                {
                    string[] words = strOrderNoteLst.Split(',');
                    foreach (string word in words)
                    {
                        if (word.ToString() != "" && word.Contains("-"))
                        {
                            string[] wrd = word.ToString().Split('-');
                            if (strOrderNoteLst_En == "")
                            {
                                strOrderNoteLst_En = wrd[0];
                                strOrderNoteLst_Foreign = wrd[1];
                            }
                            else
                            {
                                strOrderNoteLst_En += "," + wrd[0];
                                strOrderNoteLst_Foreign += "," + wrd[1];
                            }
                        }
                    }
                    result.CompanyInfo.OrderNoteEnglish = strOrderNoteLst_En;
                    result.CompanyInfo.OrderNoteForeign = strOrderNoteLst_Foreign;
                }

            //write data to fil
            File.WriteAllText(m_AppPath + "\\AppData.txt", JsonConvert.SerializeObject(result));
            // CreateText truncates AppData.txt. The using block closes the stream before the copy
            // and the upload below read the file.
            using (StreamWriter file = File.CreateText(m_AppPath + "\\AppData.txt"))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(file, result);
            }
            // Starts empty on every upload and is handed straight to UploadFileEx.
            CookieContainer cookies = new CookieContainer();

            // The copy into the Windows Web folder is made only when mobile support is checked and
            // the local IIS site folder exists. Whether that copy exists later decides if the
            // local AppData.txt is deleted.
            if (checkBoxMobileSupport.Checked)
                if (Directory.Exists("C:\\inetpub\\wwwroot\\SelfOrderWeb\\"))
                    File.Copy(m_AppPath + "\\AppData.txt", "C:\\Windows\\Web\\AppData.txt", true);

            // Posts AppData.txt under the form field uploadfile to
            // URLForUpload/FileUpload/FileUpload. The returned body is parsed as JSON below.
            string iResult = UploadFileEx(m_AppPath + "\\AppData.txt", URLForUpload + "/FileUpload/FileUpload", "uploadfile", "text/plain", cookies);
            
            UploadFileResult uResult = JsonConvert.DeserializeObject<UploadFileResult>(iResult);
            // If deserialization yields null, the box shows the failure text instead of a server
            // message.
            textBoxMessage.Text = uResult != null ? uResult.Message : "Upload failed: no answer from the upload server.";
            Thread.Sleep(1000);
            // The local file is deleted only when a copy exists in the Windows Web folder;
            // otherwise AppData.txt stays in the app folder. The one-second pause runs before this
            // check.
            if (File.Exists("C:\\Windows\\Web\\AppData.txt"))
                if (File.Exists(m_AppPath + "\\AppData.txt"))
                    File.Delete(m_AppPath + "\\AppData.txt");
        }

        /// <summary>
        /// Reads every SideItems row, ordered by SideItemID, into display strings for the
        /// side-order fallback. Any exception yields an empty array instead of a partial list.
        /// </summary>
        public string[] strGetSideOrderList()
        {
            string[] sResult = new string[0];
            try
            {
                OleDbCommand cmd = null;
                // The path comes from the OrderDatabase INI key. If the path is missing or bad,
                // Open throws and the catch returns the empty array.
                String MyDBfile = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");
                String conString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + MyDBfile;
                OleDbConnection con = new OleDbConnection(conString);
                String commandText = "SELECT * FROM SideItems order by SideItemID";
                cmd = new OleDbCommand(commandText, con);
                // Open the Connection:
                con.Open();

                OleDbDataReader dr = cmd.ExecuteReader();
                int rowNum = 0;
                string valStr = "";
                string sResulttem = "";
                while (dr.Read())
                {
                    string strName = "";
                    float dPrice = 0;
                    string strPrinter = "";
                    string strOrdNum = "";
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string fieldName;
                        fieldName = dr.GetName(i);
                        // Columns are read by position, not by name. Column 1 is the display name
                        // and column 2 the price, so the SideItems column order must match these
                        // cases.
                        valStr = dr.GetValue(i).ToString();
                        switch (i)
                        {
                            case 6:
                                break;
                            case 7:
                                break;
                            case 0:
                                int rrID = System.Convert.ToInt32(valStr);
                                break;
                            case 1:
                                strName = System.Convert.ToString(valStr);
                                break;
                            case 2:
                                // Convert.ToSingle throws on an empty or non-numeric price. That
                                // ends the whole read in the catch with an empty result, not just
                                // this row.
                                dPrice = System.Convert.ToSingle(valStr);
                                break;
                            case 4:
                                strOrdNum = valStr;
                                if (!string.IsNullOrEmpty(strOrdNum))
                                {
                                    int ordID = System.Convert.ToInt32(strOrdNum);
                                }

                                break;
                            case 5:
                                {
                                    strPrinter = valStr;
                                    if (!string.IsNullOrEmpty(strPrinter))
                                    {
                                        int prtID = System.Convert.ToInt32(strPrinter);
                                    }

                                }
                                break;
                        }
                    }
                    string strDispStr = "";
                    // A zero price shows the name alone. Otherwise the currency-formatted price
                    // follows a dash: Egg at 1.5 becomes Egg-$1.50 in a US culture.
                    if (dPrice != 0)
                        strDispStr = string.Format("{0}-{1:c}", strName, dPrice);
                    else strDispStr = strName;
                    // Rows are joined with a pipe and split once at the end. The array keeps
                    // SideItemID order and has one element per row read.
                    if (sResulttem == "")
                        sResulttem = strDispStr;
                    else sResulttem = sResulttem + "|" + strDispStr;
                    rowNum += 1;
                }
                if (sResulttem != "")
                {
                    sResult = sResulttem.Split('|');
                }

                // Close and Dispose the Connection
                con.Close();
            }
            catch (System.Exception caught)
            {
            }
            return sResult;
        }

 

        public string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, CookieContainer cookies)
        {
            // A new UploadService is created for each call, and all arguments are passed through
            // unchanged.
            return new UploadService().UploadFileEx(uploadfile, url, fileFormName, contenttype, cookies);
        }

        /// <summary>
        /// Returns true only for a number on the built-in list, or for a decrypted key file whose
        /// Key equals the phone number exactly and whose expiry, if checking is on, has not passed.
        /// Every exception leads to false unless the number is on the list.
        /// </summary>
        public bool bCheckValidLicense(string strPhoneNo)
        {
            bool bResult = false;
            string curSysDir = Environment.SystemDirectory;
            try
            {

                // A listed number skips the key-file check entirely; the list is consulted again
                // at the end.
                if (bPhoneIsMaterKeyList(strPhoneNo) == false)
                {
                    try
                    {
                        string Alt_filepath = "";
                        Alt_filepath = m_AppPath + ENCRY_KEY_DATA_FILE;
                        //check key.datFile

                        if (!File.Exists(Alt_filepath))
                        {
                            // Without the encrypted key file, no license can be confirmed.
                            return false;
                        }
                        string strFileName = "";
                        // Without a trailing backslash, the literal appends two backslash
                        // characters before Key_data.txt. With one, DECRY_KEY_DATA_FILE is
                        // appended instead.
                        if (!curSysDir.EndsWith("\\"))
                            strFileName = curSysDir + "\\\\Key_data.txt";
                        else
                            strFileName = curSysDir + DECRY_KEY_DATA_FILE;
                        // The old decrypted file is deleted first, so a Decrypt that writes
                        // nothing cannot leave stale data to be read.
                        if (File.Exists(strFileName))
                            File.Delete(strFileName);
                        CW_Encrypt.Decrypt(Alt_filepath, strFileName);
                        if (File.Exists(strFileName))
                        {
                            string strKey = WIN32Wrapper.GetINIValue(strFileName, "Setting", "Key");
                            // The comparison is exact and ordinal. A key stored as 555-010-0001
                            // does not match the input 5550100001.
                            if (strKey == strPhoneNo)
                            {
                                bResult = true;
                                // A key of all zeros is rejected even when it equals the input.
                                if (strKey == "0000000000")
                                    bResult = false;
                                string strCheck = WIN32Wrapper.GetINIValue(strFileName, "Setting", "Check Licence Expire Date");
                                // Expiry is checked only when the flag is exactly 1. Any other
                                // value skips the date rule.
                                if (!string.IsNullOrEmpty(strCheck))
                                    if (strCheck == "1")
                                    {
                                        string strDate = WIN32Wrapper.GetINIValue(strFileName, "Setting", "Licence Expire Date");
                                        if (!string.IsNullOrEmpty(strDate))
                                        {
                                            // DateTime.Parse uses the current culture and throws
                                            // on unreadable text. The inner catch turns that into
                                            // false.
                                            DateTime expD = DateTime.Parse(strDate);
                                            DateTime dt = System.DateTime.Now;
                                            TimeSpan diff1 = expD.Subtract(dt);
                                            // TimeSpan.Days truncates toward zero. Ten hours past
                                            // expiry gives 0 and still passes; thirty hours past
                                            // gives -1 and fails.
                                            if (diff1.Days > 0 && diff1.Days < 30)
                                            {
                                                string strCheckDt = string.Format("Licence will expire in {0} days, program may not able to run after expired, please contact Example Vendor.", diff1.Days);
                                            }
                                            else  if (diff1.Days < 0)
                                            {
                                                bResult = false;
                                            }
                                        }
                                        else
                                        {
                                            // Checking is turned on but no expiry date is set, so
                                            // the license fails.
                                            bResult = false;
                                        }
                                    }

                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                    }
                    catch (System.Exception caught)
                    {
                        bResult = false;
                    }
                }

            }
            catch (System.Exception caught)
            { }

            // A listed number overrides every earlier result, including failures from the file
            // check.
            if (bPhoneIsMaterKeyList(strPhoneNo))
                bResult = true;
            return bResult;
        }

		/// <summary>
		/// Returns true only on an exact, case-sensitive match with one of the fixed strings. Input
		/// is not normalized, so each accepted spelling of a number is listed separately. Null
		/// matches nothing.
		/// </summary>
		public bool bPhoneIsMaterKeyList(string strPhoneNo)
        {
            bool bResult = false;
            if (strPhoneNo == "5550100001" ||
                strPhoneNo == "555-010-0001" ||
                strPhoneNo == "5550100002" ||
                strPhoneNo == "555-010-0002" ||
                strPhoneNo == "(555) 010-0003" ||
                strPhoneNo == "5550100003" ||
                strPhoneNo == "555-010-0003" ||
                strPhoneNo == "(555) 010-0004" ||
                strPhoneNo == "5550100004" ||
                strPhoneNo == "555-0100004" ||
                strPhoneNo == "5550100005" ||
                strPhoneNo == "555-010-0005" ||
                strPhoneNo == "5550100006" ||
                strPhoneNo == "555-010-0006" ||
                strPhoneNo == "5550100007" ||
                strPhoneNo == "555-010-0007")
                bResult = true;
            return bResult;
        }		
		
        private void tabPageOnlineOrder_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the CustomerFiles table to the CSV path in textBoxPreloadAddressFile, with a
        /// header taken from the field names. Any exception is swallowed, leaving whatever was
        /// written so far.
        /// </summary>
        private void exportAdeloCustomerDB()
        {
            try
            {
                // Overwrites the target and writes UTF-8, using the textbox text as the path.
                StreamWriter SR = new StreamWriter(textBoxPreloadAddressFile.Text, false, Encoding.UTF8);
                String MyDBfile = textBoxZipCodeAddressDB.Text;
                // This also replaces the shared m_DBconnStr field that other code on the form
                // reads.
                m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MyDBfile;
                OleDbConnection con = new OleDbConnection(m_DBconnStr);

                // Open the Connection:
                con.Open();
                string sqlStr = "SELECT * FROM CustomerFiles";
                OleDbCommand cmd = new OleDbCommand(sqlStr, con);
                OleDbDataReader dr = cmd.ExecuteReader();
                int rowNum = 0;
                string titleStr = "";
                string valStr = "";
                while (dr.Read())
                {
                    valStr = "";
                    titleStr = "";
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string fieldName;
                        fieldName = dr.GetName(i);
                        titleStr += fieldName + ",";
                        string temp = dr.GetValue(i).ToString();
                        // IndexOf greater than 0 requires the keyword after the first character of
                        // the lowercased field name. A field named CustZipCode is quoted, but one
                        // named exactly ZipCode is not.
                        if (fieldName.ToLower().IndexOf("deliveryaddress" ) > 0)
                            temp = "\"" + temp + "\"";
                        if (fieldName.ToLower().IndexOf("zipcode") > 0)
                            temp = "\"" + temp + "\"";
                        if (fieldName.ToLower().IndexOf("phonenumber") > 0)
                            temp = "\"" + temp + "\"";
                        valStr += temp + ",";
                    }
                    // The header comes from the first row's field names, so an empty table yields
                    // an empty file. Every header and value line ends with a trailing comma.
                    if (rowNum == 0)
                        SR.WriteLine(titleStr);

                    SR.WriteLine(valStr);
                    rowNum += 1;
                }
                dr.Close();

                // Close and Dispose the Connection
                con.Close();
                SR.Close();
            }
            catch (System.Exception caught)
            {

            }
        }

        /// <summary>
        /// Loads Database\SampleMenu.txt as a SampleMenu and inserts one row into Items for each
        /// item. The target is the Access file named in textBoxZipCodeAddressDB.
        /// </summary>
        private void buttonExportCustomerData_Click(object sender, EventArgs e)
        {
            string sampleFileName = m_AppPath + "\\Database\\SampleMenu.txt";
            string strContent = File.ReadAllText(sampleFileName);
            SampleMenu data = JsonConvert.DeserializeObject<SampleMenu>(strContent);

            String MyDBfile = textBoxZipCodeAddressDB.Text;
            // Overwrites the shared m_DBconnStr field with this connection string.
            m_DBconnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=" + MyDBfile;
            OleDbConnection con = new OleDbConnection(m_DBconnStr);
            // Open the Connection:
            con.Open();

            foreach (var item in data.Items)
            {
                string ItemName = item.ItemName;
                String ForeignName = item.ForeignName;
                int categoryid = item.CategoryID;
                bool Spicy = item.Spicy;
                float UnitPrice = item.Price;
                bool Status = item.Status;
                String Description = item.Description;
                String ShortName = item.ItemShortName;
                String ImageFile = item.ImageFile;
                if (!string.IsNullOrEmpty(ImageFile))
                {
                    // Backslashes become forward slashes, and the path is appended directly to a
                    // fixed web base. A relative path must therefore carry its own leading slash
                    // to be separated from that base.
                    ImageFile = ImageFile.Replace('\\', '/');
                    ImageFile = "http://www.elvabex.example/5550100001" + ImageFile;
                }
                String strImage = ImageFile;
                // All items in a category get the same ordering number: category 3 gives 300.
                int OrderingNum = item.CategoryID * 100;
                string ItemPrinterID = "";
                bool NonTaxable = false;
                string CombItem = "";
                bool ItemHasSideOrder = false;
                // Printer, combo, side-order, colour and ingredient columns are filled with empty
                // or false values, because SampleMenu supplies none of them.
                string SideItems = "";

                string FontColor = "";
                string BackgroundColor = "";

                string ingidient = "";

                string strInsert = "INSERT INTO Items(" +
                                    "ItemName," +
                                    "ForeignName, " +
                                    "CategoryID," +
                                    "Spicy," +
                                    "UnitPrice," +
                                    "Status," +
                                    "Description, " +
                                    "ShortName," +
                                    "ImageFile, " +
                                    "NonTaxable, " +
                                    "OrderingNum," +
                                    "ItemFontColor, " +
                                    "ItemBackgroundColor, " +
                                    "ItemPrinterID, " +
                                    "CombItemIDlist, " +
                                    "ItemHasSideOrder, " +
                                    "SideOrderItemsIDList, " +
                                    "IngridentIDList) " +
                                    "values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    
                // Keeps the last statement text in the shared m_SQLstmt field.
                m_SQLstmt = strInsert;
                OleDbCommand command = new OleDbCommand(strInsert, con);
                // OleDb binds the question marks by position, so these calls must stay in the same
                // order as the column list. Null strings become empty strings so that every
                // placeholder gets a value.
                command.Parameters.AddWithValue("@ItemName", ItemName ?? "");
                command.Parameters.AddWithValue("@ForeignName", ForeignName ?? "");
                command.Parameters.AddWithValue("@CategoryID", categoryid);
                command.Parameters.AddWithValue("@Spicy", Spicy);
                command.Parameters.AddWithValue("@UnitPrice", UnitPrice);
                command.Parameters.AddWithValue("@Status", Status);
                command.Parameters.AddWithValue("@Description", Description ?? "");
                command.Parameters.AddWithValue("@ShortName", ShortName ?? "");
                command.Parameters.AddWithValue("@ImageFile", strImage ?? "");
                command.Parameters.AddWithValue("@NonTaxable", NonTaxable);
                command.Parameters.AddWithValue("@OrderingNum", OrderingNum);
                command.Parameters.AddWithValue("@ItemFontColor", FontColor);
                command.Parameters.AddWithValue("@ItemBackgroundColor", BackgroundColor);
                command.Parameters.AddWithValue("@ItemPrinterID", ItemPrinterID);
                command.Parameters.AddWithValue("@CombItemIDlist", CombItem);
                command.Parameters.AddWithValue("@ItemHasSideOrder", ItemHasSideOrder);
                command.Parameters.AddWithValue("@SideOrderItemsIDList", SideItems);
                command.Parameters.AddWithValue("@IngridentIDList", ingidient);
                // Each item is inserted on its own. If one fails, the exception reaches the caller
                // and the rows inserted earlier remain.
                command.ExecuteNonQuery();
            }
            con.Close();
        }

        private void buttonUploadForMobileDevice_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Returns every direct child of where that is not a TextBox. It recurses only into
        /// TextBoxes that have children. A non-TextBox container is returned itself, but the
        /// controls inside it are not.
        /// </summary>
        public List<Control> getControls(string what, Control where)
        {
            List<Control> Found = new List<Control>();
            foreach (Control ctrl in where.Controls)
            {
                if (ctrl.GetType().Name!="TextBox" )
                    Found.Add(ctrl);
                else if (ctrl.Controls.Count > 0)
                    Found.AddRange(getControls(what, ctrl));
            }
            return Found;
        }

        private void buttonControlExcel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Applies captions from the translation workbook to every tab page, with the wait
            // cursor shown during the work.
            importCtrl();
            Cursor = Cursors.Default;
        }

        private void exportCtrl()
        {
            // Assumes at least twelve tab pages; fewer makes TabPages[i] throw. Each page becomes
            // a worksheet named after the page.
            for (int i = 0; i <= 11; i++)
            {
                List<Control> controlList = getControls("Button", tabControl1.TabPages[i]);
                List<string> buttonList = new List<string>();
                string strBtns = "";
                foreach (Control ctrl in controlList)
                {
                    string buttonCaption = ctrl.Text;
                    if (string.IsNullOrEmpty(strBtns))
                        strBtns += buttonCaption;
                    else
                    {
                        strBtns += ",";
                        strBtns += buttonCaption;
                    }
                    string strInsert = "";
                    // Each row is tab-separated, with columns matching the headers Yes, Name and
                    // English: a fixed 1, the control name and its current text.
                    strInsert = "1\t" + ctrl.Name + "\t" + ctrl.Text;
                    buttonList.Add(strInsert);
                }

                List<string> listOfHeaders = new List<string>();
                listOfHeaders.Add("Yes");
                listOfHeaders.Add("Name");
                listOfHeaders.Add("English");
                buttonList.ToExcel2(tabControl1.TabPages[i].Name, listOfHeaders, @"C:\Sam\EzOrderApp\CalbeNix\EmptyExcelTemplate.xlsx");
                System.Console.WriteLine(strBtns);
            }
        }
 

        private void importCtrl()
        {
            // The sheet named after tab page i holds its captions. Column B is matched to the control name
            // and column D gives the new caption.
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                // FindCtrlText reopens the workbook on every call, so the cost grows with the
                // number of controls.
                List<Control> controlList = getControls("Button", tabControl1.TabPages[i]);
                List<string> buttonList = new List<string>();
                //check if it's the same as button name on excel
                foreach (Control ctrl in controlList)
                {
                    
                    string buttonTargetText = FindCtrlText(tabControl1.TabPages[i].Name, ctrl.Name);
                    // An empty result, meaning no matching row or an empty column D, leaves the
                    // current caption unchanged.
                    if (!string.IsNullOrEmpty(buttonTargetText))
                    {
                        //then set it..
                        ctrl.Text = buttonTargetText;
                    }
                    ctrl.Update();

                }
                string TabTitle = FindCtrlText(tabControl1.TabPages[i].Name, "Title");
                // Unlike control captions, the tab title is always replaced. A sheet without a
                // Title row leaves the tab with an empty title.
                tabControl1.TabPages[i].Text = TabTitle;
                
            }
        }

        /// <summary>
        /// Looks up a control name in column B of the sheet named sheetId in
        /// Database\TranslateExcelTemplate.xlsx and returns column D of the first matching row. It
        /// returns an empty string when the sheet or the row is missing.
        /// </summary>
        private string FindCtrlText(string sheetId, string buttonName )
        {
            string resultStr = "";
            FileInfo xlfile = new FileInfo(m_AppPath + "\\Database\\TranslateExcelTemplate.xlsx");
            using (var package = new ExcelPackage(xlfile))
            {
                ExcelWorksheets pkgWorkbook = package.Workbook.Worksheets;
                
                ExcelWorksheet worksheet = pkgWorkbook[sheetId];

                if (worksheet != null)
                {

                    int totalCols = worksheet.Dimension.End.Column;
                    int totalRows = worksheet.Dimension.End.Row;
                    // Rows are scanned from the top, and the first row whose column B equals
                    // buttonName exactly, case included, wins.
                    for (int rowNum = 1; rowNum <= totalRows; rowNum++)
                    {
                        string btnNameText = "";
                        if (worksheet.Cells[rowNum, 2].Value != null)
                            btnNameText = worksheet.Cells[rowNum, 2].Value.ToString();
                        
                        string resText = "";
                        if (worksheet.Cells[rowNum, 4].Value != null)
                            resText = worksheet.Cells[rowNum, 4].Value.ToString();
                        
                        if (btnNameText == buttonName)
                        {
                            resultStr = resText;
                            break;
                        }
                    }
                }
            }
            return resultStr;
        }

        private void buttonExportDB2Excel_Click(object sender, EventArgs e)
        {
             // Copies the OrderDB_Default.xlsx template into the Database folder under a
             // date-based name, then fills it from the order database through MenuExcel.
             Cursor = Cursors.WaitCursor;

             //get templateExcelDoc file.
             string templateExcelDoc = m_AppPath + "\\Database\\OrderDB_Default.xlsx";
             DateTime dt = System.DateTime.Now;
             // Month and day are not zero-padded, so month 3, day 7 ends in -3-7.xlsx. A second
             // export on the same day overwrites the file.
             string strDate = dt.Year.ToString() + "-" + dt.Month.ToString() + "-" + dt.Day.ToString() + ".xlsx";
             //copy and rename:
             int pos = templateExcelDoc.LastIndexOf('\\');
             // Keeps the directory including its trailing backslash, so the new workbook sits
             // beside the template.
             string strUpperDir = templateExcelDoc.Substring(0, pos + 1);
             string strNewFile = strUpperDir + strDate;
             File.Copy(templateExcelDoc, strNewFile, true);

             string MyDBfile = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");
             MenuExcel.RunExportToExcel(strNewFile, MyDBfile);
            
             MessageBox.Show("Export database to excel finished:" + strNewFile);
             Cursor = Cursors.Default;
        }

        private void buttonImportExcel2OrderDB_Click(object sender, EventArgs e)
        {
            // Builds a new Access database from a chosen workbook. It sits in the current
            // database's folder and is named after the workbook. The INI is switched to it only if
            // the import reports no error.
            Cursor = Cursors.WaitCursor;
            //prepare target Database File Name:
            
            string templateExcelDoc = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            // The dialog opens in the folder of the current OrderDatabase path.
            int pos = templateExcelDoc.LastIndexOf(Path.DirectorySeparatorChar);
            openFileDialog1.InitialDirectory = templateExcelDoc.Substring(0, pos + 1);
            //get from Open File Dialog;
            openFileDialog1.Filter = "Excel File(*.xlsx)|*.xlsx|All file(*.*)|*.*";
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                Cursor = Cursors.WaitCursor;
                string excelFileAbsFileName = openFileDialog1.FileName;
                int pos1 = excelFileAbsFileName.LastIndexOf(Path.DirectorySeparatorChar);
                int pos2 = excelFileAbsFileName.LastIndexOf('.');
                // The substring keeps the dot. For C:\x\Menu.xlsx, the slice after the last
                // separator up to and including the dot is Menu., which gives Menu.mdb.
                string fileName =  excelFileAbsFileName.Substring (pos1+1, (pos2 - pos1)) + "mdb";    
                string strNewFilePathName = templateExcelDoc.Substring(0, pos + 1) + fileName;

                //copy a default file to strNewFile as database
                string sampleOrderDB = m_AppPath + "\\Database\\OrderDB_default.mdb";
                // A blank default database is copied over any file of that name before the import
                // fills it.
                File.Copy(sampleOrderDB, strNewFilePathName, true);

                string returnResult = MenuExcel.RunImportFromExcel(excelFileAbsFileName, strNewFilePathName);
                // MenuExcel returns an empty string on success; any other text is shown as the
                // failure reason.
                if (returnResult == "")
                {
                    // The new path takes effect only after a restart, as the message says.
                    WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase", strNewFilePathName);
                    MessageBox.Show("Import succeed, plese restart application.");
                }
                else
                {
                  MessageBox.Show("Failed to import excel:" + returnResult); 
                }
                Cursor = Cursors.Default;
            }    
        }

        private void buttonBackupCloud_Click(object sender, EventArgs e)
        {
            // TopMost keeps the login dialog above the main window. Only a DialogResult.OK leads
            // to the upload.
            FormClientLogin frmLogin = new FormClientLogin();
            frmLogin.TopMost = true;
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                TryUploadAppDataToServer(Form1.m_clientLoginInfo.WebSiteURL);
            }
            else
            {
                MessageBox.Show("login failed.", "Upload Cloud Server",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonRollbackCloud_Click(object sender, EventArgs e)
        {
            // Runs the same login-then-upload flow as the backup button.
            FormClientLogin frmLogin = new FormClientLogin();
            frmLogin.TopMost = true;
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                TryUploadAppDataToServer(Form1.m_clientLoginInfo.WebSiteURL);
            }
            else
            {
                MessageBox.Show("login failed.", "Upload Cloud Server",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonBackupNow_Click(object sender, EventArgs e)
        {
            // Copies the order and customer databases into the folder typed in
            // textBoxAutoBackupUSBDrive. The files are named with an unpadded year-month-day stamp
            // and overwrite any same-day backup.
            String MyDBfile = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            String MyDBfile2 = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CustomerDatabase");
            DateTime dt = System.DateTime.Now;
            string strY = dt.Year.ToString();
            string strM = dt.Month.ToString();
            string strD = dt.Day.ToString();
            string strDt = strY + "-" + strM + "-" + strD;
            bool bOK = false;
            if (File.Exists(MyDBfile))
            {
                string targetFN = this.textBoxAutoBackupUSBDrive.Text + "\\Order-" + strDt +".mdb";
                File.Copy(MyDBfile, targetFN, true);
                bOK = true;
            }
            else
                MessageBox.Show("Order database is not existing.", "EzOrder",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Each database is handled on its own: a missing order database shows a message but
            // does not stop the customer copy.
            if (File.Exists(MyDBfile2))
            {
                string targetFN = this.textBoxAutoBackupUSBDrive.Text + "\\Customer-" + strDt + ".mdb";
                File.Copy(MyDBfile2, targetFN, true);
                bOK = true;
            }
            else
                MessageBox.Show("Customer database is not existing.", "EzOrder",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The INI file is copied only when at least one database was copied.
            if (bOK)
            {
                File.Copy(m_AppPath + INI_FILE_NAME, this.textBoxAutoBackupUSBDrive.Text + INI_FILE_NAME, true);
                    MessageBox.Show("Please check database with today date in backup folder.");
            }
        }

    }
}
