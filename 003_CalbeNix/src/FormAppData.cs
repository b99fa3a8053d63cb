/*
 * Builds the app's menu and settings package and ships it as JSON, either to a local folder for a
 * mobile app or to an upload server. FormAppData_Load finds the executable's folder and creates
 * the product service from the INI file there, so it must run before either button works.
 * GetGroupResult starts with the product groups, adds company details, minimum amounts and several
 * option lists parsed from INI strings, and falls back to the SideItems database table when no
 * side order list is configured. Both button handlers serialize that result to AppData.txt in the
 * executable folder before moving or uploading it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using System.Web;
using System.Net;
using EzOrder;
using System.Data.OleDb;

namespace CalbeNix
{
    public partial class FormAppData : Form
    {
        #region INI file usage
        /// <summary>
        /// Appended directly to m_AppPath, so the leading backslash supplies the path separator.
        /// </summary>
        private const string INI_FILE_NAME = "\\EzOrderApp.ini";
        /// <summary>
        /// Set in FormAppData_Load; every file path in this form is built from it.
        /// </summary>
        public string m_AppPath = "";
        IProductService prod_service;
        ICompanyInfoService company_service;
        string MyIni;
       
        #endregion

        public FormAppData()
        {
            InitializeComponent();
        }

        private void FormAppData_Load(object sender, EventArgs e)
        {
            // Cuts the assembly file name off its full path at the last separator, leaving only
            // the folder that holds the INI and output files.
            string filepath = Assembly.GetExecutingAssembly().Location;
            int index = filepath.LastIndexOf(Path.DirectorySeparatorChar);
            filepath = filepath.Substring(0, index);
            m_AppPath = filepath;
            MyIni = m_AppPath + INI_FILE_NAME;
            // Created here rather than in the constructor because the INI path is only known after
            // m_AppPath is set.
            prod_service = new ProductService(m_AppPath + INI_FILE_NAME);
        }

        private void buttonMobileData_Click(object sender, EventArgs e)
        {
            TryExportToLocalServer();
        }

        public void TryExportToLocalServer()
        {
             GroupResult result=GetGroupResult();


            File.WriteAllText(m_AppPath + "\\AppData.txt", JsonConvert.SerializeObject(result));
            
            // File.CreateText replaces the file written just above, so AppData.txt ends up holding
            // this streamed JSON.
            using (StreamWriter file = File.CreateText(m_AppPath + "\\AppData.txt"))
           {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(file, result);
             }

            // An empty INI value means the file stays in the executable folder.
            string strWebFolder = WIN32Wrapper.GetINIValue(MyIni, "SystemSetting", "Mobile App Data Folder");
            string strWebFile = Path.Combine(string.IsNullOrEmpty(strWebFolder) ? m_AppPath : strWebFolder, "AppData.txt");
            // The target path is normalized before the comparison, so a configured folder that
            // resolves to the executable folder does not copy the file onto itself.
            bool bCopy = Path.GetFullPath(strWebFile) != Path.Combine(m_AppPath, "AppData.txt");
            if (bCopy)
                File.Copy(m_AppPath + "\\AppData.txt", strWebFile, true);

            // Waits before checking that both files exist.
            System.Threading.Thread.Sleep(1000); //sometimes, it takes a while to cp the files. 
            // The status message only appears when both files are present; if the check fails, the
            // label is left unchanged.
            if (File.Exists(strWebFile) && File.Exists(m_AppPath + "\\AppData.txt"))
            {
                // When a copy was made, the local file is removed so only the configured folder
                // keeps AppData.txt.
                if (bCopy)
                    File.Delete(m_AppPath + "\\AppData.txt");
                this.labelMessage.Text = "Ready for SelfOrderApp to download";
            }
        }

        /// <summary>
        /// Builds the whole payload on each call, reading the INI and possibly the database again,
        /// and creates a new company info service every time.
        /// </summary>
        public GroupResult GetGroupResult()
        {
            GroupResult result = prod_service.GetGroups(0);
            company_service = new CompanyInfoService();
            string IniPath = m_AppPath + INI_FILE_NAME;
            result.CompanyInfo = company_service.GetCompanyInfo(IniPath).Company;
            string OrderMinium = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Minimum Amount");
            float newOrderMinium = 0;
            // float.TryParse sets the value to 0 when the INI entry is missing or not a number, so
            // an absent minimum becomes 0.
            float.TryParse(OrderMinium, out newOrderMinium);
            result.CompanyInfo.OrderMinium = newOrderMinium;
            string DeliveryMinium = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Delivery Minimum Amount");
            float newDeliveryMinium = 0;
            float.TryParse(DeliveryMinium, out newDeliveryMinium);
            result.CompanyInfo.DeliveryMinium = newDeliveryMinium;
            string tmpURL1 = "http://192.168.1.20/SelfOrderWeb/API/TEST/SendOrder";
            string tmpURL2 = tmpURL1;
            result.CompanyInfo.SendOrderURL = tmpURL1;
            result.CompanyInfo.SecondSendOrderURL = tmpURL2;

            // Entries are comma-separated pairs such as "Salt-Sel"; the part before the dash goes
            // to the English list and the part after it to the foreign list, each appended with a
            // comma after the "Ingrident," seed.
            string strIngridentList = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "More Less None List");
            string  MorelessEnglish="Ingrident,";
            string MorelessForeign = "Ingrident,";
            // A list with no comma skips this block and leaves the company's ingredient fields as
            // they are.
            if (!string.IsNullOrEmpty(strIngridentList) && strIngridentList.Contains(","))
            {
                string[] strIngridentArray = strIngridentList.Split(',');
                foreach (var item in strIngridentArray)
                {
                    // Entries without a dash are skipped, and only the first two dash-separated
                    // parts are used.
                    if (item.ToString() != "" && (item.Contains("-")))
                    {
                        string[] strArray = item.ToString().Split('-');
                        if (MorelessEnglish == "")
                        {
                            MorelessEnglish = strArray[0];
                            MorelessForeign = strArray[1];
                        }
                        else
                        {
                            MorelessEnglish = MorelessEnglish + "," + strArray[0];
                            MorelessForeign = MorelessForeign + "," + strArray[1];
                        }
                    }
                }
                result.CompanyInfo.IngridentEnglish = MorelessEnglish;
                result.CompanyInfo.IngridentForeign = MorelessForeign;
            }


            // Unlike the ingredient and note lists, this list puts the foreign text before the
            // dash and the English text after it.
            string strSideOrderList = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Side Order List");
            string SideOrderEnglish = "Side,";
            string SideOrderForeign = "Side,";
            if (!string.IsNullOrEmpty(strSideOrderList) && strSideOrderList.Contains(","))
            {
               

                string[] strSideOrderArray = strSideOrderList.Split(',');
                foreach (var item in strSideOrderArray)
                {
                    if (item.ToString() != "" && (item.Contains("-")))
                    {
                        // For "Frites-Fries", strArray[1] "Fries" goes to the English list and
                        // strArray[0] "Frites" to the foreign list.
                        string[] strArray = item.ToString().Split('-');
                        if (SideOrderEnglish == "")
                        {
                            SideOrderEnglish = strArray[1];
                            SideOrderForeign = strArray[0];
                        }
                        else
                        {
                            SideOrderEnglish = SideOrderEnglish + "," + strArray[1];
                            SideOrderForeign = SideOrderForeign + "," + strArray[0];
                        }

                    }
                }

                result.CompanyInfo.SideOrderEnglish = SideOrderEnglish;
                result.CompanyInfo.SideOrderForeign = SideOrderForeign;
            }
            else
            {
                // Reached when no usable side order list is in the INI file; the database entries
                // look like "Name-$1.50" or a bare name.
                var strALLSideOrder = strGetSideOrderList();
                foreach (var item in strALLSideOrder)
                {
                    if (item.ToString() != "")
                    {
                        string strTmpSideOrderAddPrice = "";
                        // Keeps only the text before the first dash as the name, dropping the
                        // formatted price.
                        if (item.Contains("-"))
                        {
                             strTmpSideOrderAddPrice = item.ToString().Split('-')[0].ToString();
                        }
                        else
                        {
                            strTmpSideOrderAddPrice = item;
                        }

                        // A name stored as "Foreign,English" is split so each language gets its
                        // own part; a name without a comma has no English text.
                        string[] strArray = strTmpSideOrderAddPrice.Split(',');
                        // The price text is only added when a "$" appears after the first
                        // character, which depends on the currency format produced in
                        // strGetSideOrderList.
                        int iPriceIndex = item.IndexOf("$");
                        string strSidePrice = "";
                        if (iPriceIndex > 0)
                        {
                            strSidePrice = item.Substring(iPriceIndex);
                        }
                        if (SideOrderEnglish == "")
                        {
                            // For "Frites,Fries-$1.50", English gets "Fries$1.50" and foreign gets
                            // "Frites$1.50".
                            if (strArray.Length > 1)
                            {
                                SideOrderEnglish = strArray[1]+ strSidePrice;
                            }
                            else
                            {
                                // A blank space keeps the English and foreign lists the same
                                // length when the name has no English part.
                                SideOrderEnglish = " ";
                            }
                            SideOrderForeign = strArray[0] + strSidePrice;
                        }
                        else
                        {
                            if (strArray.Length > 1)
                            {
                                SideOrderEnglish = SideOrderEnglish + "," + strArray[1] + strSidePrice;
                            }
                            else
                            {
                                SideOrderEnglish = SideOrderEnglish + ", ";
                            }
                            SideOrderForeign = SideOrderForeign + "," + strArray[0] + strSidePrice;
                        }
                    }
                }

                result.CompanyInfo.SideOrderEnglish = SideOrderEnglish;
                result.CompanyInfo.SideOrderForeign = SideOrderForeign;
            }

            // Parsed like the ingredient list: English before the dash, foreign after it, and a
            // list with no comma leaves the note fields unchanged.
            string strOrderNoteList = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Order Note List");
            string NoteEnglish = "Note,";
            string NoteForeign = "Note,";
            if (!string.IsNullOrEmpty(strOrderNoteList) && strOrderNoteList.Contains(","))
            {
                string[] strNoteArray = strOrderNoteList.Split(',');
                foreach (var item in strNoteArray)
                {
                    if (item.ToString() != "" && (item.Contains("-")))
                    {
                        string[] strArray = item.ToString().Split('-');
                        if (NoteEnglish == "")
                        {
                            NoteEnglish = strArray[0];
                            NoteForeign = strArray[1];
                        }
                        else
                        {
                            NoteEnglish = NoteEnglish + "," + strArray[0];
                            NoteForeign = NoteForeign + "," + strArray[1];
                        }
                    }
                }

                result.CompanyInfo.OrderNoteEnglish = NoteEnglish;
                result.CompanyInfo.OrderNoteForeign = NoteForeign;
            }

            return result;
        }

          /// <summary>
          /// Returns one entry per row of SideItems in SideItemID order, or an empty array when
          /// there are no rows or any step throws, since the catch swallows every exception.
          /// </summary>
          public string[] strGetSideOrderList()
        {            
         string[] MyNullLabelArray = new string[0];
            try
            {
                // The INI entry holds the database file path, which becomes the Data Source of the
                // Jet connection.
                string database_name = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");

                OleDbCommand dbCommand = null;
                string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source="
                                            + database_name;

                OleDbConnection dbConnection = new OleDbConnection(connectionstring);

                string commandstring;

                commandstring = "SELECT * FROM SideItems order by SideItemID";

                dbCommand = new OleDbCommand(commandstring, dbConnection);
                dbConnection.Open();
                OleDbDataReader reader = dbCommand.ExecuteReader();

                int i_count = 0;
                string strTmp = "";
                string strSideOrderList = "";
                while (reader.Read())
                {
                    string strName = "";
                    float fPrice = 0;
                    string strAppPrice = "";
                    string is_others = "";

                    // Columns are read by position, not name: column 1 is the name and column 2
                    // the price.
                    for (int j = 0; j < reader.FieldCount; j++)
                    {
                        string field = reader.GetName(j);
                        strTmp = reader.GetValue(j).ToString();
                        switch (j)
                        {
                            case 0:
                                Convert.ToInt32(strTmp);
                                break;

                            case 1:
                                strName = strTmp;
                                break;

                            case 2:
                                // A price that cannot be converted throws, and the catch then
                                // discards every row read so far.
                                fPrice = Convert.ToSingle(strTmp);
                                break;

                            case 3:
                                break;
                            case 4:
                                strAppPrice = strTmp;
                                if (!string.IsNullOrEmpty(strAppPrice))
                                {
                                    Convert.ToInt32(strAppPrice);
                                }
                                break;
                            case 5:
                                is_others = strTmp;
                                if (!string.IsNullOrEmpty(is_others))
                                {
                                    Convert.ToInt32(is_others);
                                }
                                break;

                            case 6:
                                break;
                            case 7:
                                break;

                            default:
                                break;
                        }
                    }
                    string strTmpData = "";
                    // A zero price leaves just the name; otherwise the price is appended in the
                    // current culture's currency format, such as "Fries-$1.50".
                    if (fPrice != 0)
                    {
                        strTmpData = string.Format("{0}-{1:c}", strName, fPrice);
                    }
                    else
                    {
                        strTmpData = strName;
                    }

                    if (strSideOrderList == "")
                    {
                        strSideOrderList = strTmpData;
                    }
                    else
                    {
                        // Rows are joined with "|" and split again below, so a name containing "|"
                        // would become two entries.
                        strSideOrderList = strSideOrderList + "|" + strTmpData;
                    }
                    i_count++;
                }

                if (strSideOrderList != "")
                {
                    MyNullLabelArray = strSideOrderList.Split('|');
                }
                dbConnection.Close();
            }
            catch (Exception)
            {
            }
          return MyNullLabelArray;
        }

          private void buttonUploadToCloud_Click(object sender, EventArgs e)
          {
              // The payload is rebuilt and written to the executable folder before upload,
              // whatever folder the mobile export uses.
              GroupResult result = GetGroupResult();
              File.WriteAllText(m_AppPath + "\\AppData.txt", JsonConvert.SerializeObject(result));

              // A new, empty cookie container is made for each upload.
              CookieContainer m_CookieContainer = new CookieContainer();

              //upload file
              string commonpage = WIN32Wrapper.GetINIValue(MyIni, "SystemSetting", "App Data Upload Server");
              UploadService uload_service2 = new UploadService();
              // The file is sent as the "uploadfile" form field, text/plain, to the FileUpload
              // path under the server base address read from the INI.
              string strResult = uload_service2.UploadFileEx(m_AppPath + "\\AppData.txt", commonpage + "/FileUpload/FileUpload", "uploadfile", "text/plain", m_CookieContainer);
              UploadFileResult result2 = Newtonsoft.Json.JsonConvert.DeserializeObject<UploadFileResult>(strResult);
              // The server's JSON reply carries the message shown; a reply that deserializes to
              // null shows a fixed failure text instead.
              labelMessage.Text = result2 != null ? result2.Message : "Upload failed: no answer from the upload server.";
          }
    }

}
