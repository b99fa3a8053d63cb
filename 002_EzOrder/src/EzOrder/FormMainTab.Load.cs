/*
 * Runs the main form's Load handler, which turns the INI settings file, the license and login data
 * held in Form1, and the order database into form fields, control states and visible tabs before
 * the user can act. Most steps read one key with WIN32Wrapper.GetINIValue, convert it, and apply a
 * default when the key is empty, so later handlers depend on these fields being set here. The
 * order matters: connection strings and settings come first, and the database check can abort the
 * form. Online and mobile order services are launched next, then tabs are pruned and their index
 * constants renumbered, and finally the menu is built from the database. An exception in the main
 * try block skips the rest of that block, strips some tabs and resets the tab indexes, but the
 * translator, splash picture and mobile-status steps after it still run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Diagnostics;
using SWKeyLockLib;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Media;

namespace EzOrder
{
    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Two early returns inside the try block, the failed database check and the missing
        /// company info for a licensed install, leave this handler at once. They skip everything
        /// after them, including the translator button, the splash picture, the licence label and
        /// the closing log line.
        /// </summary>
        private void FormMainTab_Load(object sender, EventArgs e)
        {
            // The start and finish log lines bracket the whole load, so a log with the start line
            // but no finish line shows that an early return was taken.
            Form1.vAddLogRecord("Start Form Loading...");
            // These locals are declared outside the try block because the picture and splash steps
            // after the catch still use them when setup fails partway.
            string strVal;
            bool bUseSplashScreen = false;
            string strURL;
            string strURL2;
            bool bPicDownloaded = false;
            string strExecutable;
            try
            {
                //Display current version
                Assembly assembly = Assembly.GetExecutingAssembly();
                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(assembly.Location);
                string strVersion = ver.FileVersion;
                labelCopyright.Text = labelCopyright.Text + "-" + strVersion;

                // The icon loads have their own try block so that a missing image file only costs
                // the icons. Setup goes on after the message box, but any button after the failing
                // one keeps its designer image.
                try
                {
                    // These relative paths resolve against the process's current working
                    // directory, not m_AppPath. Starting the program from another directory
                    // therefore makes this block fail, unlike the online order images further
                    // down, which are prefixed with m_AppPath.
                    buttonOnlineOrderSwitch.Image = Image.FromFile(@"Resources/Shutdown-round.png");
                    buttonRunCreditCardProcessor.Image = Image.FromFile(@"Resources/CreditCard.png");
                    buttonRunRemoteViewer.Image = Image.FromFile(@"Resources/twoPC.png");
                    buttonSetup.Image = Image.FromFile(@"Resources/tick_mark_2.png");
                    buttonShutDown.Image = Image.FromFile(@"Resources/ShutDown.png");
                    pic_onLineOrderConfig.Image = Image.FromFile(@"Resources/greydot.png");
                    buttonCloseEzOrder.Image = Image.FromFile(@"Resources/ShutDown.png");
                    buttonTranslate.Image = Image.FromFile(@"Resources/translate_icon.png");
                    buttonRunTimeCard.Image = Image.FromFile(@"Resources/clock-icon.png");
                }
                catch (Exception ex)
                {
                    Form1.vAddLogRecord(ex.ToString());
                    MessageBox.Show("Failed to load icon image " + ex.ToString());
                }

                // Creating the tooltip with the form's components container ties its lifetime to
                // the form, so it is disposed together with the form.
                ToolTipTest = new ToolTip(this.components);

                byte[] lpBuffer = new byte[7000];
                // The flag is cleared before any database work so that later code starts with no
                // shared connection marked open.
                m_bOneDBConnOpened = false;
                // m_connStr opens OrderDB.mdb in the application folder without a password. The
                // order and customer connection strings use the paths held in m_OrderDB and
                // m_CustDB and carry a database password.
                m_connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_AppPath + "\\OrderDB.mdb";
                m_connStrOrderDB = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source=" + m_OrderDB;
                m_connStrCustDB = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source=" + m_CustDB;

                // Only when this pointer-size check matches are the three connection strings
                // replaced with ACE provider versions. Otherwise the Jet provider strings above
                // stay in use.
                if (IntPtr.Size == 9)
                {
                    m_connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + m_AppPath + "\\OrderDB.mdb";
                    m_connStrOrderDB = "Microsoft.ACE.OLEDB.12.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source=" + m_OrderDB;
                    m_connStrCustDB = "Microsoft.ACE.OLEDB.12.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source=" + m_CustDB;
                }

                // Convert.ToInt32 turns a null string into 0 but throws FormatException on an
                // empty or non-numeric string. Such a value ends the main try block here and sends
                // control to the catch at the end.
                m_iDisplayLanguageOption = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Display Language Option"));
                m_iLoginMode = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Login Mode"));
                m_iCategoryLoadLev = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Loading Level"));
                // Only a level of exactly 1 selects the first category radio button; 0, 2 or any
                // other number selects the second.
                if (1 == m_iCategoryLoadLev)
                    radioButtonCategory1.Checked = true;
                else
                    radioButtonCategory2.Checked = true;

                string showLoginScreen = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Always Show Login Screen On Idle Time");
                // Only the exact text "1" turns the idle login screen on; a missing key or any
                // other text leaves it off.
                if(!string.IsNullOrEmpty(showLoginScreen))
                {
                    if(showLoginScreen == "1")
                    {
                        m_bAlwaysShowLoginScreen = true;
                    }
                    else
                        m_bAlwaysShowLoginScreen = false;
                }
                else
                    m_bAlwaysShowLoginScreen = false;

                string strSec = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Idle Time Before Show Login Screen");
                // int.TryParse writes 0 into the field when the text is not a number. So a
                // non-numeric idle time gives 0 seconds, and only a missing or empty key gives the
                // 60-second default.
                if(!string.IsNullOrEmpty(strSec))
                {
                    int.TryParse(strSec, out m_iIdleTimeShowLogin);
                }
                else
                    m_iIdleTimeShowLogin = 60;


                // The grid table styles are built before any data source is attached, so the
                // columns defined here are in place when data is bound later.
                vBuildItemListTblStyle();
                vBuildTempItemListTblStyle();
                vBuildCurrentOrderTblStyle();
                vInitOrderTouchScreen();

                vBuildOrderListTblStyle();
                vBuildOrderDetailTblStyle();
                // Mono's DataGrid ends the edit of its list when it loses focus and throws while it
                // has none, so each grid has an empty list until its own is bound.
                foreach (DataGrid grid in new DataGrid[] { dataGridItem, dataGridCurrentOrder, dataGridOrderList, dataGridOrderDetail, dataGridCallID, dataGridOnlineOrderList })
                    grid.DataSource = new System.Data.DataTable();

                // The value read from the INI key is replaced on the next line. The payment list
                // therefore always comes from the fixed six-entry comma-separated string, whatever
                // the settings file holds.
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Pay By List");
                strVal = "Credit Card,Check,Cash,Other,Unknown,Splitted";
                m_alPayByList = alParseArrayList(strVal);

                //Parse others for payment type
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Other Pay Type");
                // When the key is empty, m_alOtherPayType keeps whatever value it had before this
                // handler ran. The same holds for the city, zip code and combo item lists below.
                if(!string.IsNullOrEmpty(strVal))
                {
                    m_alOtherPayType = alParseArrayList(strVal);
                }

                //Parse preloaded city and zipcode
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Preload City List");
                if(!string.IsNullOrEmpty(strVal))
                {
                    alPreLoadCity = alParseArrayList(strVal);
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Preload ZipCode List");
                if(!string.IsNullOrEmpty(strVal))
                {
                    alPreLoadZipCode = alParseArrayList(strVal);                    
                }

                //Combo item ID list
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Combo Item ID List");
                if (!string.IsNullOrEmpty(strVal))
                {
                    alCombItemIDList = alParseArrayList(strVal);
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Modify Combo Item");
                // The IsNullOrEmpty test only guards the comparison; the result is true only for
                // the exact text "1".
                if (!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    m_bModifyCombItem = true;
                }
                else
                    m_bModifyCombItem = false;

                // The database check comes before anything that reads the database, such as the
                // ingredient and side item hash tables below. On failure a button-less message box
                // is shown modally, the form is closed and the handler returns without loading
                // anything else.
                if (!bCheckDatabaseExisting())
                {
                    FormMessageBox frm = new FormMessageBox();
                    frm.m_bNoButton = true;
                    frm.m_strMsg = "Warning: Check Database Error, please contact system administrator.";                 
                    frm.ShowDialog(); 
                    this.Close();
                    return;
                }

                //Add more list for item
                strVal = WIN32Wrapper.GetINIValueW(m_AppPath + INI_FILE_NAME, "SystemSetting", "More Less None List");
                // With an INI list present, the more/less/none list is parsed from it and the
                // hash-building flag keeps its prior value. With no list, the names come from
                // strGetIngridentList and m_bBuildIngridentItemFromHash is set. In both cases the
                // ingredient hash table is then built from the database.
                if (strVal != null && strVal.ToString() != "")
                {
                    m_alAddMoreLessNone = alParseArrayList(strVal);

                }
                else
                {                    
                    m_alAddMoreLessNone.AddRange(strGetIngridentList());
                    m_bBuildIngridentItemFromHash = true;
                }
                vBuildIngridentHashTblFromDB();

                //Side list for item
                strVal = WIN32Wrapper.GetINIValueW(m_AppPath + INI_FILE_NAME, "SystemSetting", "Side Order List");
                // Side orders follow the same rule as the ingredient list above: an INI list wins;
                // otherwise strGetSideOrderList supplies the names and m_bBuildSideItemFromHash is
                // set before the side item hash table is built.
                if (strVal != null && strVal.ToString() != "")
                {
                    m_alSideOrder = alParseArrayList(strVal);
                }
                else
                {
                    m_bBuildSideItemFromHash = true;
                    m_alSideOrder.AddRange(strGetSideOrderList());
                }
                vBuildSideItemHashTblFromDB();

                vBuildCustListTblStyle();
                // strVal is cleared so that no list text from the side order step can leak into
                // the company info checks that follow.
                strVal = "";

                //Read company info
                m_companyName = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "CompanyName");
                m_companyAddress = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Address");
                m_companyCity = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "City");
                m_companyZipCode = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "ZipCode");
                m_companyState = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "State");
                m_companyPhone = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PhoneNumber");
                m_companyWebSite = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "web");
                // Convert.ToSingle returns 0 for a null value, so a missing promotion amount,
                // rebate or tax rate reads as 0. An empty or non-numeric string throws and ends
                // the try block.
                m_fPromptionAmt = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PromptionAmount"));
                m_fPromptionRebateAmt = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PromptionRebate"));
                sTaxRate = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "TaxRate"));
                // Without a valid license and without a temporary demo license, the company name,
                // address, city, zip code, state, phone and tax rate from the INI file are
                // overwritten with the client login info. The web site and promotion values still
                // come from the INI file.
                if (!Form1.m_clientLoginInfo.bHasValidLicense && !Form1.m_bDemoHasTemplicence)
                {
                    m_companyName = Form1.m_clientLoginInfo.CompanyName;
                    // The two address lines are joined with a dash, so lines "12 Main" and "Suite
                    // 3" become "12 Main-Suite 3".
                    m_companyAddress = Form1.m_clientLoginInfo.Address1 + "-" + Form1.m_clientLoginInfo.Address2;
                    m_companyCity = Form1.m_clientLoginInfo.City;
                    m_companyZipCode = Form1.m_clientLoginInfo.ZipCode;
                    m_companyState = Form1.m_clientLoginInfo.State;
                    m_companyPhone = Form1.m_clientLoginInfo.PhoneNumber;
                    // The login info holds the tax rate as a percentage, so it is divided by 100
                    // in floating point: a TaxRate of 8 gives 0.08.
                    sTaxRate = (float)Form1.m_clientLoginInfo.TaxRate/100;
                }

                //Check if promotion is on or off
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PromptionOn");
                if(!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    m_bPromptionOn = true;
                }
                else
                    m_bPromptionOn = false;

                //Read reward type
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "RewardType");
                // "0" gives reward type 0 and "1" gives type 1; a missing key or any other text
                // falls through to type 2.
                if (!string.IsNullOrEmpty(strVal) && strVal=="0")
                {
                    m_iRewardType = 0;
                }
                else if(!string.IsNullOrEmpty(strVal) && strVal == "1")
                {
                    m_iRewardType = 1;
                }
                else
                    m_iRewardType = 2;

                m_strRewards = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Reward");
                m_strRewardMessage = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "RewardMessage");
                m_strRewardTitle = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "RewardTitle");

                m_BarcodePrinter = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "BarcodePrinter");
                m_SecondKitchenPrinter = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Second Kitchen Printer");
                m_PrinterName = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterName");
                //Read UI setting
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Web Browser Type");
                // int.Parse throws on a non-numeric value, which ends the try block. A missing key
                // leaves the field at its previous value instead of setting a default. The same
                // applies to the next two print settings.
                if (strVal != null && strVal != "")
                {
                    m_iWebBrowserType = int.Parse(strVal);
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Run Print Job In Queue");
                if (strVal != null && strVal != "")
                {
                    m_iRunPrintJobInQueue = int.Parse(strVal);
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Network Print Break Time");
                if (strVal != null && strVal != "")
                {
                    m_iNetIOPrintBreakTime = int.Parse(strVal);
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "User Defined Print Position");
                // A missing key leaves m_bUserDefinePrintPos unchanged; any present value other
                // than "0" turns the user-defined print position on.
                if (strVal != null && strVal != "")
                {
                    if (strVal == "0")
                        m_bUserDefinePrintPos = false;
                    else
                        m_bUserDefinePrintPos = true;
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "User Defined Print Top");
                if (strVal != null && strVal != "")
                {
                    m_fUserDefinePrintTop = Convert.ToSingle(strVal);
                }
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "User Defined Print Left");
                if (strVal != null && strVal != "")
                {
                    m_fUserDefinePrintLeft = Convert.ToSingle(strVal);
                }

                String strLastPhone = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Last10Phone");
                String strPhoneSand = "";
                // When a stored list of recent phone numbers exists, it is parsed and bound to the
                // search combo box. The text is then cleared so the box starts empty rather than
                // showing the first number.
                if (strLastPhone != null && strLastPhone.ToString() != "")
                {
                    m_alLastPhoneList = alGetPhoneArrayList(strLastPhone, ref strPhoneSand);
                    comboBoxSearch.DataSource = m_alLastPhoneList;
                    comboBoxSearch.Text = "";
                }

                String strOrderForList = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderForList");
                // The order-for list is bound to both the new-order and the old-order combo boxes
                // as the same list object. Setting SelectedIndex to 0 needs the parsed list to
                // have at least one entry.
                if (strOrderForList != null && strOrderForList.ToString() != "")
                {
                    m_alOrderForList = alParseArrayList(strOrderForList);
                    comboBoxOrderFor.DataSource = m_alOrderForList;
                    comboBoxOrderFor.SelectedIndex = 0;
                    comboBoxOldOrderFor.DataSource = m_alOrderForList;
                    comboBoxOldOrderFor.SelectedIndex = 0;
                }

                String strSection = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "SectionList");
                if (strSection != null && strSection.ToString() != "")
                {
                    m_alSectionList = alParseArrayList(strSection);
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "UseSectionList");
                if(!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    m_bUseSectionList = true;
                }
                else
                    m_bUseSectionList = false;

                m_strAddMoreLabel = WIN32Wrapper.GetINIValueW(m_AppPath + INI_FILE_NAME, "SystemSetting", "Add More Label");
                // Empty or missing labels fall back to the English words More, Less and None, so
                // the add-on buttons never show blank captions.
                if (m_strAddMoreLabel == null || m_strAddMoreLabel == "")
                {
                    m_strAddMoreLabel = "More";
                }

                m_strAddLessLabel = WIN32Wrapper.GetINIValueW(m_AppPath + INI_FILE_NAME, "SystemSetting", "Add Less Label");
                if (m_strAddLessLabel == null || m_strAddLessLabel == "")
                {
                    m_strAddLessLabel = "Less";
                }

                m_strAddNoneLabel = WIN32Wrapper.GetINIValueW(m_AppPath + INI_FILE_NAME, "SystemSetting", "Add None Label");
                if (m_strAddNoneLabel == null || m_strAddNoneLabel == "")
                {
                    m_strAddNoneLabel = "None";
                }

                m_fPrintFontSize = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontSize"));
                m_fPrintFontSizeForReceipt = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Receipt PrinterFontSize"));

                String strPrinterFonSize = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontSizeList");
                // The font size list and both combo box texts are set only when a size list
                // exists. The two numeric font sizes read just above are stored either way.
                if (strPrinterFonSize != null && strPrinterFonSize.ToString() != "")
                {
                    m_al2ndPrintFontSize = alParseArrayList(strPrinterFonSize);                   
                    comboBox2ndPrintFontSize.DataSource =  m_al2ndPrintFontSize;
                    comboBox2ndPrintFontSize.Text = m_fPrintFontSize.ToString();   
                    comboBoxReceiptPrintFontSize.Text = m_fPrintFontSizeForReceipt.ToString();
                }

                m_strPrintFont = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontName");
                // A missing font name is normalised to an empty string so later code can treat the
                // font name as never null.
                if (m_strPrintFont == null)
                {
                    m_strPrintFont = "";
                }

                m_iPrinterType = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterType"));
                m_strPrinterMaker = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterMaker");
                // The maker name is compared after ToLower, so any letter case matches. For that
                // maker the receipt printer option is selected, USB and parallel are disabled, and
                // the Windows driver option is enabled; for every other maker the Windows driver
                // option is disabled.
                if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang")
                {
                    radioButtonRegularPrinter.Checked = false;
                    radioButtonReceiptPrinter.Checked = true;
                    radioButtonReceiptPrinterII.Checked = false;
                    radioButtonUSB.Enabled = false;
                    radioButtonParallel.Enabled = false;
                    textBoxRegularReceiptPrinter.Enabled = true;
                    radioButtonWindowDriver.Enabled = true;
                }
                else
                    radioButtonWindowDriver.Enabled = false;

                // The printer type block runs after the maker block, so its radio button choice
                // overrides the one made for the matching maker. The enabled and disabled states
                // set there stay. A type other than 0, 1 or 2 leaves the radio buttons as they
                // were.
                if (m_iPrinterType == 0)
                {
                    radioButtonRegularPrinter.Checked = true;
                    radioButtonReceiptPrinter.Checked = false;
                    radioButtonReceiptPrinterII.Checked = false;

                }
                else if (m_iPrinterType == 1)
                {
                    radioButtonRegularPrinter.Checked = false;
                    radioButtonReceiptPrinter.Checked = true;
                    radioButtonReceiptPrinterII.Checked = false;
                }
                else if (m_iPrinterType == 2)
                {
                    radioButtonRegularPrinter.Checked = false;
                    radioButtonReceiptPrinter.Checked = false;
                    radioButtonReceiptPrinterII.Checked = true;
                }
                m_strCOMportSetting = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Com Port Setting");

                m_iKetchenPrinterType = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "KetchenPrinterType"));
                m_iKetchenOrderPrintOption = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "KetchenOrderPrintOption"));
                
                m_iPrintCommentOnReceipt = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintCommentOnReceipt"));
                // The comparison yields true only for the exact text "1"; a missing key gives
                // false without any parsing.
                bOrderNumOnReceipt = (WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order Num On Receipt") == "1");
                
                m_iPrintForeignOnReceipt = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintForeignOnReceipt"));
                m_iEmptyLineCountAfterPrint = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "EmptyLineCountAfterPrint"));
                String strPrintForeignAnotherLine = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Foreign Another Line");
                if(!string.IsNullOrEmpty(strPrintForeignAnotherLine))
                {
                    // The TryParse calls here run only when the key has text, and a non-numeric
                    // value sets the field to 0. A missing key leaves the field at its prior
                    // value.
                    int.TryParse(strPrintForeignAnotherLine, out m_iPrintForeignAnotherLine);
                }

                String strReceiptLargeFont = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Receipt Use Large Font");
                if (!string.IsNullOrEmpty(strReceiptLargeFont))
                {
                    int.TryParse(strReceiptLargeFont, out m_iReceiptUseLargeFont);
                }

                String strVal1 = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Only Print Foreign Language For Kitchen");
                // A missing key defaults to 1, so only foreign-language text goes to the kitchen.
                // A present value enables it only when it is exactly "1" and otherwise sets 0.
                if(!string.IsNullOrEmpty(strVal1))
                {
                    if (strVal1 == "1")
                        m_iOnlyPrintForeignForKitchen = 1;
                    else
                        m_iOnlyPrintForeignForKitchen = 0;
                }
                else
                    m_iOnlyPrintForeignForKitchen = 1;

                m_iPrintOrderOnReset = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Order On Reset"));
                // The checkbox mirrors the setting: only 1 checks it, and 0 or any other number
                // clears it.
                if (m_iPrintOrderOnReset == 1)
                {
                    checkBoxPrintSendingOrder.Checked = true;
                }
                else
                    checkBoxPrintSendingOrder.Checked = false;

                m_iPrintingCopy = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Printing Copy"));                

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Support");
                if (strVal != null && strVal.ToString() != "")
                {
                    if (strVal == "1")
                        m_bMobileSupport = true;
                    else
                        m_bMobileSupport = false;
                }
                else
                    m_bMobileSupport = false;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Support Port");
                // A missing port defaults to 8080, while a non-numeric port becomes 0 through
                // TryParse. This port is later passed to the self order service and may be raised
                // by one after a listen failure.
                if (strVal != null && strVal.ToString() != "")
                {
                    int.TryParse(strVal, out m_iMobileSupportPort);
                }
                else
                    m_iMobileSupportPort = 8080;


                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Debug Mode");
                // The raw value is logged before parsing so the log shows what the settings file
                // held even when parsing fails.
                Form1.vAddLogRecord("Online Order Debug Mode value=" + strVal);
                // A missing debug mode key inherits Form1.m_iDebugMode; a present key is parsed
                // and becomes 0 when not numeric.
                if (strVal != null && strVal != "")
                {                 
                    int.TryParse(strVal, out m_iOnlineOrderConsole);
                }
                else
                    m_iOnlineOrderConsole = Form1.m_iDebugMode;


                m_iOrderPrintingFormatType = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order Printing Format Type"));

                m_iInterfaceType = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintPortInterface"));
                // Interface types 0, 1 and 2 set the parallel and serial flags directly. Types 3
                // and 4 only check the Windows driver or network radio button and leave both port
                // flags unchanged, as does any other value.
                if(m_iInterfaceType == 0)
                {
                    m_bUseParallelPort = true;
                    m_bUseSerialPort = false;
                }
                else if (m_iInterfaceType == 1)
                {
                    m_bUseParallelPort = false;
                    m_bUseSerialPort = true;
                }
                else if (m_iInterfaceType == 2)
                {
                    m_bUseParallelPort = false;
                    m_bUseSerialPort = false;
                }
                else if (m_iInterfaceType == 3)
                {                    
                    radioButtonWindowDriver.Checked = true;
                }
                else if (m_iInterfaceType == 4)
                {
                    radioButtonNetwork.Checked = true;
                } 
                m_iPrintingPort = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintPortNumber"));

                {
                    String strPrintLinePerPage = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LinePerPageOnPrintOrder");
                    // The test compares only against the empty string. A null value goes to
                    // Convert.ToInt32 and becomes 0 lines per page instead of the default 20. The
                    // time interval below follows the same rule with a default of 25.
                    if (strPrintLinePerPage != "")
                    {
                        m_iLinePerPageOnPrintOrder = Convert.ToInt32(strPrintLinePerPage);
                    }
                    else
                        m_iLinePerPageOnPrintOrder = 20;

                    m_iPrintingPort = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintPortNumber"));

                    String strTimeInterval = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "TimeIntervalOnPrintOrder");
                    if (strTimeInterval != "")
                    {
                        m_iTimeIntervalOnPrintOrder = Convert.ToInt32(strTimeInterval);
                    }
                    else
                        m_iTimeIntervalOnPrintOrder = 25;
                }

                // The customer panel is shown and the search-option combo is bound before the
                // customer grid is cleared, so the search area is ready when the form appears.
                panelCustomerViewer.Visible = true;
                comboBoxMatch.DataSource = arrCustSearchOption;
                vClearCustDataGrid();

                // The recent phone list is bound again when it has entries. Reading Count requires
                // m_alLastPhoneList to be non-null even when no phone key was found above.
                if (m_alLastPhoneList.Count > 0)
                {
                    comboBoxSearch.DataSource = m_alLastPhoneList;
                }

                // The original item and category grid positions and sizes are recorded so the
                // grids can be moved and restored later.
                Size tmp = dataGridCategory.Size;
                int iDataGridCatWidth = tmp.Width;

                tmp = dataGridItem.Size;
                int iDataGridItemWidth = tmp.Width;
                this.m_iGridItemOriginalX = dataGridItem.Location.X;
                this.m_iGridItemOriginalW = dataGridItem.Size.Width;
                this.m_iGridItemOriginalH = dataGridItem.Size.Height;
                // Both X positions are fractions of the combined category and item grid widths,
                // offset from the category grid's left edge. With the category grid at X=10 and
                // widths 200 and 400, the right X is 10 + (int)(600 * 0.7) = 430 and the left X is
                // 10 + (int)(600 * 0.2) = 130.
                this.m_iGridItemRightX = dataGridCategory.Location.X + (int)((iDataGridCatWidth + iDataGridItemWidth) * 0.7);
                this.m_iGridItemLeftX = dataGridCategory.Location.X + (int)((iDataGridCatWidth + iDataGridItemWidth) * 0.2);
                this.m_iGridItemY = dataGridItem.Location.Y;

                this.m_iGridGategoryOriginalX = dataGridCategory.Location.X;
                this.m_iGridGategoryOriginalW = dataGridCategory.Size.Width;
                this.m_iGridGategoryOriginalH = dataGridCategory.Size.Height;

                String strTimeout = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Phone Search Timeout");
                this.m_iPhoneSearchTimeOut = Convert.ToInt32(strTimeout);   
                this.m_iItemSortOption = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Sort Item Option"));   

                //Caller ID
                Int16 iDevicePort = Convert.ToInt16(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Call ID Device Port")); 
                this.m_iEnableCallerID = Convert.ToInt16(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Enable Call ID"));
                Int16 iDeviceType = Convert.ToInt16(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Call ID Device Type"));   

                // Touch screen size
                m_iTouchButtonW = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Button Width"));
                // A stored 0, or a missing key that Convert turns into 0, means unset, and the
                // button size falls back to 75. The other touch sizes below use the same
                // zero-means-default rule with their own defaults.
                if (m_iTouchButtonW == 0)
                    m_iTouchButtonW = 75;

                m_iTouchButtonH = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Button Height"));
                if (m_iTouchButtonH == 0)
                    m_iTouchButtonH = 75;

                m_iTouchCategoryButtonW = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Width"));
                if (m_iTouchCategoryButtonW == 0)
                    m_iTouchCategoryButtonW = 75;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Number In Column");
                // The button count per column defaults to 9 only for a missing key; a stored 0 is
                // kept as 0 here, unlike the width and height settings.
                if(!string.IsNullOrEmpty(strVal))
                    m_iTouchCategoryButtonNum = Convert.ToInt32(strVal);
                else
                    m_iTouchCategoryButtonNum = 9;


                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Number In Column");
                if (!string.IsNullOrEmpty(strVal))
                    m_iTouchItemButtonNum = Convert.ToInt32(strVal);
                else
                    m_iTouchItemButtonNum = 9;

                //1= load category and Item together as hash table
                //0= load category first, when item request, load item one by one
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Load Category By Group");
                if (!string.IsNullOrEmpty(strVal))
                    m_iLoadCategoryByGroup = Convert.ToInt32(strVal);
                else
                    m_iLoadCategoryByGroup = 0;


                m_iTouchItemButtonW = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Width"));
                if (m_iTouchItemButtonW == 0)
                    m_iTouchItemButtonW = 75;

                m_iTouchCategoryButtonH = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Height"));
                if (m_iTouchCategoryButtonH == 0)
                    m_iTouchCategoryButtonH = 50;

                m_iTouchItemButtonH = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Height"));
                if (m_iTouchItemButtonH == 0)
                    m_iTouchItemButtonH = 50;

                m_iListViewGridHeight = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "List View Grid Height"));
                if (m_iListViewGridHeight == 0)
                    m_iListViewGridHeight = 50;

                m_iOrderTouchListCol1 = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column1 Width"));
                if (m_iOrderTouchListCol1 == 0)
                    m_iOrderTouchListCol1 = 50;

                m_iOrderTouchListCol2 = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column2 Width"));
                if (m_iOrderTouchListCol2 == 0)
                    m_iOrderTouchListCol2 = 100;

                m_iOrderTouchListCol3 = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column3 Width"));
                if (m_iOrderTouchListCol3 == 0)
                    m_iOrderTouchListCol3 = 50;

                m_iOrderTouchListCol4 = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column4 Width"));
                if (m_iOrderTouchListCol4 == 0)
                    m_iOrderTouchListCol4 = 75;

                m_iOrderTouchListCol5 = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column5 Width"));
                if (m_iOrderTouchListCol5 == 0)
                    m_iOrderTouchListCol5 = 100;

                // The touch order list width percent defaults to 30 when it is zero or missing.
                m_iOrderTouchListPercent = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order List Width Percent"));
                if (m_iOrderTouchListPercent == 0)
                    m_iOrderTouchListPercent = 30;

                m_iAutoResetAfterSend = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Reset After Send Order"));

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Modify Closed Order");
                // A missing key leaves m_iModifyClosedOrder at its prior value rather than
                // assigning a default.
                if (!string.IsNullOrEmpty(strVal))
                    m_iModifyClosedOrder = Convert.ToInt32(strVal);

                // The delivery fee, scale and color settings below have no defaults: a missing key
                // becomes 0 through Convert, and an empty string throws.
                m_iDeliveryFeeCategoryId = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Delivery Fee Category Id"));

                m_iOnlineAlwaysAddDeliveryFee = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Always Add Delivery Fee"));
                m_iAutoAddDeliveryFee = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Add Delivery Fee"));
                m_iDeliveryFeeItemID = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Delivery Fee Item ID"));
                m_iColorPrintOption = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Color Print Option"));

                m_iSaleByWeightCategryID = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Sale By Weight Categry ID"));
                m_iShowElectronicScale = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Electronic Scale"));
                m_ElectronicScaleVendorId = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Electronic Scale Vendor Id");
                m_ElectronicScaleProductId = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Electronic Scale Product Id");

                String strLatestOrderOnTop = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Latest Order Display On Top");
                // The newest order is shown at the top only when the value is exactly "1";
                // otherwise older orders come first.
                if(!string.IsNullOrEmpty(strLatestOrderOnTop) && strLatestOrderOnTop=="1")
                {
                    m_bLatestOrderOnTop = true;
                }
                else
                    m_bLatestOrderOnTop = false;

                strVal=WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Family Meal Categry ID");
                if(!string.IsNullOrEmpty(strVal))
                {
                    m_iFamilyMealCategoryId = Convert.ToInt32(strVal);
                }

                m_iPrintReceiptSendOrderTogether = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Receipt And Send Order Together"));
                // With caller ID enabled, the serial port is opened and the modem is reset with
                // ATZ. Caller ID reporting is then switched on, with a 100 ms pause after opening
                // and after the reset so the modem can respond. Device type 1 gets one command
                // string, and any other type gets the other.
                if (this.m_iEnableCallerID == 1)
                {
                    Form1.vAddLogRecord("Turn on CallerID tab");
                    ///////////////////////////////////////////////////////////////////
                    // Initialize serial port and modem
                    try
                    {
                        this.InitComPort(iDevicePort);
                        Thread.Sleep(100);
                        this.SendComCommand("\rATZ\r");
                        Thread.Sleep(100);
                        if (iDeviceType == 1)
                        {
                            this.SendComCommand("AT+VCID=1\r"); //Abit modem, AT+VCID=1\rAT#CID=2\r", 
                        }
                        else
                        {
                            this.SendComCommand("AT#CID=1\r");    //USR
                        }
                    }
                    catch(Exception ex)
                    {
                        Form1.vAddLogRecord("Initialize modem failed, make sure modem and driver is installed properly.");
                        MessageBox.Show("Initialize caller ID modem failed, error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    vBuildCallIDTblStyle();
                    // Any debug log level of 1 or higher shows the raw terminal box, so modem
                    // traffic can be seen on screen.
                    Int32 iDebugLog = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "DebugLog")); 
                    if (iDebugLog >= 1)
                        rtfTerminal.Visible = true;
                    else
                        rtfTerminal.Visible = false;
                    vReadCallIDlog();
                    vClearCallIDdataGrid();
                    vBindCallIDdata();
                }


                // A licensed install must have a company name, phone and state. If any is null or
                // empty, the user is told, the setting tab is selected and shown, and the handler
                // returns. Login preparation, online ordering, tab pruning and the menu load are
                // all skipped until the info is saved and the program restarts.
                if (Form1.m_clientLoginInfo.bHasValidLicense)
                {
                    if (this.m_companyName == null || this.m_companyName == "" ||
                        this.m_companyPhone == null || m_companyPhone == "" ||
                        this.m_companyState == null || m_companyState == "")
                    {
                        MessageBox.Show("Please enter company info, click Update and restart again.");
                        tabControl1.SelectedIndex = TAB_SETTING;
                        m_iCurrentTabID = TAB_SETTING;
                        vDisplaySystemSetting();
                        return;
                    }
                }
                vPrepareLogin();

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Google Map Enable");
                // The map button is disabled only by an explicit "0"; a missing key keeps it
                // enabled.
                if (!string.IsNullOrEmpty(strVal) && strVal == "0")
                {
                    buttonGoogleMap.Enabled = false;
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Enable");
                if (strVal != "" && strVal == "1")
                {
                    m_bEnableOnlineOrder = true;
                }
                else
                    m_bEnableOnlineOrder = false;

                // Online ordering needs both the license-level switch in Form1 and the INI switch.
                // Either one alone leaves the client ID, server and ring bell settings unread.
                if (Form1.m_iEnableOnlineOrder == 1 && m_bEnableOnlineOrder)
                {
                    m_strOnlineOrderClientID = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Client ID");
                    m_strOnlineOrderClientPWD = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Client Password");
                    // Without a valid or temporary license, the client ID is taken from the login
                    // username. The password is stored only as the output of CW_Encrypt.Encrypt,
                    // so the client launch receives the encrypted form.
                    if(!Form1.m_clientLoginInfo.bHasValidLicense && !Form1.m_bDemoHasTemplicence)
                    {
                        m_strOnlineOrderClientID = Form1.m_clientLoginInfo.username;
                        if (!string.IsNullOrEmpty(Form1.m_clientLoginInfo.password))
                        {
                            m_strOnlineOrderClientPWD = CW_Encrypt.Encrypt(Form1.m_clientLoginInfo.password);
                        }                        
                    }

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Server");
                    if (strVal != "0.0.0.0" && !string.IsNullOrEmpty(strVal))
                    {
                        m_strOnlineServer = CW_Encrypt.Decrypt(strVal);
                    }
                    m_strMobileLookupFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Order Lookup Folder");
                    m_strLookupFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Lookup Folder");
                    m_strProcessedFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Processed Folder");
                    if(string.IsNullOrEmpty(m_strOnlineServer) || m_strOnlineServer== "0.0.0.0")
                    {
                        m_strOnlineServer = Form1.m_clientLoginInfo.WCFServerIP;
                        m_iOnlineServerPort = Form1.m_clientLoginInfo.WCFPort;
                    }

                    m_OnlineOrderRingBellFile = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell");
                    m_iOnlineOrderRingBellPlayMode = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Play Mode"));
                    // A ring bell play time of 0 or less becomes 9500, and a time-out of 0 or less
                    // becomes 5, so the bell never gets a zero or negative duration.
                    m_iOnlineOrderRingBellPlayTime = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Play Time")); if (m_iOnlineOrderRingBellPlayTime <= 0) m_iOnlineOrderRingBellPlayTime = 9500;
                    m_iOnlineOrderRingBellTimeout = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Time Out")); if (m_iOnlineOrderRingBellTimeout <= 0) m_iOnlineOrderRingBellTimeout = 5;
                    checkBoxOnlineOrderAutoProcess.Checked = true;

                    // Index 0 of this image list is the green light and index 1 the red light, so
                    // tab pages can show an online status icon by image index. The paths use
                    // m_AppPath, unlike the relative icon paths at the top.
                    ImageList imageListOnlineOrder = new ImageList();
                    imageListOnlineOrder.Images.Add(Image.FromFile(m_AppPath + @"/Resources/Greenlight.gif"));
                    imageListOnlineOrder.Images.Add(Image.FromFile(m_AppPath + @"/Resources/Redlight.gif"));
                    tabControl1.ImageList = imageListOnlineOrder;
                }

                // Mobile support makes sure the three lookup and processed folders exist.
                // Directory.CreateDirectory throws on an empty path, so a missing folder setting
                // ends the try block here.
                if (m_bMobileSupport)
                {
                    m_strMobileLookupFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Order Lookup Folder");
                    if (!Directory.Exists(m_strMobileLookupFolder))
                    {
                        Directory.CreateDirectory(m_strMobileLookupFolder);
                    }
                    m_strLookupFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Lookup Folder");
                    if (!Directory.Exists(m_strLookupFolder))
                    {
                        Directory.CreateDirectory(m_strLookupFolder);
                    }

                    m_strProcessedFolder = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Processed Folder");
                    if (!Directory.Exists(m_strProcessedFolder))
                    {
                        Directory.CreateDirectory(m_strProcessedFolder);
                    }
                }

                if (m_bMobileSupport)
                {
                    // The running check only writes a log line; the launch below runs whether or
                    // not the service was already running.
                    if(OnlineOrderHandler.bIsSelfOrderServiceRunning(false))
                    {
                        Form1.vAddLogRecord("Online Order SelfOrderService is running, terminate it first.");
                    }
                    //Start self order service
                    Form1.vAddLogRecord("Now launch SelfOrderService..." + m_iMobileSupportPort.ToString() + " " + m_iOnlineOrderConsole.ToString());
                    // The port and console mode passed here are the values parsed above, so a
                    // changed port in the INI file takes effect only on the next load.
                    OnlineOrderHandler.vLaunchSelfOrderService(m_AppPath, m_iMobileSupportPort, m_iOnlineOrderConsole);
                }


                //Start EzOrder client to connect to server
                if (Form1.m_iEnableOnlineOrder == 1 && m_bEnableOnlineOrder)
                {
                    Form1.vAddLogRecord("Launch EzOrder Client now...");
                    labelLoginUser.Text = "Connect to online order server, please wait...";
                    // The folders are created again here because the online branch may run without
                    // mobile support, when the block above did not create them.
                    if (!Directory.Exists(m_strLookupFolder))
                    {
                        Directory.CreateDirectory(m_strLookupFolder);
                    }
                    if (!Directory.Exists(m_strProcessedFolder))
                    {
                        Directory.CreateDirectory(m_strProcessedFolder);
                    }

                    if (!Directory.Exists(m_strMobileLookupFolder))
                    {
                        Directory.CreateDirectory(m_strMobileLookupFolder);
                    }                    
                    // The client ID and password are joined with a comma into one argument, so the
                    // launched client receives them as "id,password".
                    OnlineOrderHandler.vLaunchEzOrderClient(m_AppPath, m_strOnlineOrderClientID + "," + m_strOnlineOrderClientPWD, m_strOnlineServer, 
                        m_strLookupFolder, m_strMobileLookupFolder, m_iOnlineOrderConsole, m_iOnlineServerPort);
                    this.vBuildOnlineOrderListTblStyle();

                    this.radioButtonUnProcessed.Checked = true;
                    // In run mode 1 automatic processing of online orders is switched off.
                    // Otherwise it is switched on, and with console mode 0 the checkbox is also
                    // locked so the user cannot turn it off.
                    if(m_iRunMode == 1)
                    {
                        checkBoxOnlineOrderAutoProcess.Checked = false;
                    }
                    else
                    {
                        if (m_iOnlineOrderConsole == 0)
                        {
                            checkBoxOnlineOrderAutoProcess.Checked = true;
                            checkBoxOnlineOrderAutoProcess.Enabled = false;
                        }
                        else
                        {
                            checkBoxOnlineOrderAutoProcess.Checked = true;
                            checkBoxOnlineOrderAutoProcess.Enabled = true;
                        }
                    }
                }
                else
                {
                    // With online ordering off, the refresh timer and the reset button are
                    // disabled. The reset button's state then decides below whether timer1 is
                    // started.
                    Form1.vAddLogRecord("0nline order service disabled");
                    labelLoginUser.Text = "online order service disabled";

                    //Hide refresh button
                    timer1.Enabled = false;
                    this.buttonOnlineReset.Enabled = false;
                }
                if (this.buttonOnlineReset.Enabled == true)
                {
                    timer1.Start();
                }
                if (m_bAlwaysShowLoginScreen)
                {
                    vWatchIdleTime();
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", "UseItemPrinter");
                // Item printers are used only when the value is exactly "1"; an empty string and
                // every other value turn them off.
                if (strVal != "" && strVal == "1")
                {
                    m_bUseItemPrinter = true;
                }
                else
                    m_bUseItemPrinter = false;

                if (m_bUseItemPrinter)
                {
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", "TotalPrinterUsed");
                    // A missing printer count leaves m_iTotalItemPrinter at its prior value; a
                    // non-numeric count throws from int.Parse.
                    if (strVal != "")
                    {
                        m_iTotalItemPrinter = int.Parse(strVal);
                    }

                    String strSection1 = "";
                    // Each printer's settings are read into a seven-element array in the fixed
                    // order type, name, format, copy, port number, port setting and turn-on. For i
                    // = 0 the keys are "Printer[0]Type" through "Printer[0]Turn On". Both branches
                    // append, so list position i holds printer i.
                    for (int i = 0; i < m_iTotalItemPrinter; i++)
                    {
                        String[] strPrinterSetting = new String[7];
                        strSection1 = string.Format("Printer[{0}]Type", i);
                        strPrinterSetting[0] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Name", i);
                        strPrinterSetting[1] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Format", i);
                        strPrinterSetting[2] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Copy", i);
                        strPrinterSetting[3] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Port Number", i);
                        strPrinterSetting[4] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Port Setting", i);
                        strPrinterSetting[5] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        strSection1 = string.Format("Printer[{0}]Turn On", i);
                        strPrinterSetting[6] = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "ItemPrinterSetting", strSection1);
                        if (alItemPrinterSettingList.Count == 0)
                            alItemPrinterSettingList.Add(strPrinterSetting);
                        else
                        {
                            Int32 iLastCount = alItemPrinterSettingList.Count;
                            alItemPrinterSettingList.Insert(iLastCount, strPrinterSetting);
                        }
                    }

                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Application Full Screen");
                // Full screen mode is stored and applied at once when the value is "1"; any other
                // value stores 0 and leaves the window as designed.
                if (strVal == "1")
                {
                    m_iAppFullScreenMode = 1;
                    vRunAppFullScreen(1);
                }
                else
                    m_iAppFullScreenMode = 0;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Use Marked Item Button");
                if (strVal == "1")
                {
                    m_iUseMarkedItemButton = 1;
                }
                else
                    m_iUseMarkedItemButton = 0;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Computer Type");
                if (strVal == "1")
                {
                    m_iComputerType = 1;
                }
                else
                    m_iComputerType = 0;

                /////////////////////////////////////////////////////////////////
                // check if it is serv computer, should remove cust/order/call id tab
                if (Form1.m_iLicenseType == 0)
                {
                    tabControl1.TabPages.Remove(tabPageCustomer);
                    tabControl1.TabPages.Remove(tabPageOrderTouch);
                    tabControl1.TabPages.Remove(tabPageOrder);
                    tabControl1.TabPages.Remove(tabPageSplitOrder);
                    tabControl1.TabPages.Remove(tabPageCallID);
                    tabControl1.TabPages.Remove(tabPageScale);                    
                    tabControl1.TabPages.Remove(tabPageTable);
                    groupBoxOrderMgrButtons.Visible = false;
                    
                    TAB_ORDER_MGR = 1;
                    TAB_SETTING = 2;
                    TAB_ONLINE_ORDER = 3;
                }
                else
                {
                    // iRemovedTabNum counts pages removed ahead of the scale and table pages so
                    // their index constants can be shifted down by that count.
                    int iRemovedTabNum = 0;
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Order Tab");
                    // Hiding the order tab moves the pages after it down by one, so the order
                    // manager, split order, caller ID, setting and order constants are reassigned
                    // to match the new positions.
                    if (strVal == "0")
                    {
                        iRemovedTabNum = iRemovedTabNum + 1;
                        m_iShowOrderTab = 0;
                        tabControl1.TabPages.Remove(tabPageOrder);
                        TAB_ORDER_MGR = 3;
                        TAB_SPLIT_ORDER = 4;
                        TAB_CALL_ID = 5;
                        TAB_SETTING = 6;
                        TAB_ORDER = 2; 
                    }
                    else
                        m_iShowOrderTab = 1;

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Setting Tab");
                    if (strVal == "0")
                    {
                        m_iShowSettingTab = 0;
                        iRemovedTabNum = iRemovedTabNum + 1;
                        tabControl1.TabPages.Remove(tabPageSetting);
                    }
                    else
                        m_iShowSettingTab = 1;

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Enable Menu Mode");
                    // Menu mode is off only for an explicit "0"; a missing key turns it on.
                    if(strVal=="0")
                    {
                        this._iEnableMenuMode = false;
                    }
                    else
                        _iEnableMenuMode = true;


                    if (!m_bEnableOnlineOrder)
                    {
                        iRemovedTabNum = iRemovedTabNum + 1;
                        tabControl1.TabPages.Remove(tabPageOrderOnline);
                    }

                    // The scale constant is shifted only when the scale page stays. The table
                    // constant is always shifted: with the setting and scale pages removed,
                    // iRemovedTabNum is 2 and TAB_TABLE drops by 2.
                    if (m_iShowElectronicScale == 0)
                    {
                        iRemovedTabNum = iRemovedTabNum + 1;
                        tabControl1.TabPages.Remove(tabPageScale);
                    }
                    else
                        TAB_SCALE = TAB_SCALE - iRemovedTabNum;

                    TAB_TABLE = TAB_TABLE - iRemovedTabNum;

                    // Computer type 0 also removes the customer, online order, caller ID and scale
                    // pages and sets fixed indexes for the touch order, order, order manager,
                    // split order and setting tabs, overriding the values set above.
                    if (m_iComputerType == 0)
                    {
                        tabControl1.TabPages.Remove(tabPageCustomer);
                        tabControl1.TabPages.Remove(tabPageOrderOnline);
                        tabControl1.TabPages.Remove(tabPageCallID);
                        tabControl1.TabPages.Remove(tabPageScale);   
                        
                        TAB_ORDER_TOUCH = 1;
                        TAB_ORDER = 2;
                        TAB_ORDER_MGR = 3;

                        TAB_SPLIT_ORDER = 4;
                        TAB_SETTING = 5;
                    }
                    // The final scale tab index is logged because it depends on several of the
                    // removals above.
                    Form1.vAddLogRecord("TAB_SCALE ID=" + TAB_SCALE.ToString());

                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "No Login Security Level");
                if (!string.IsNullOrEmpty(strVal))
                {
                    m_iNoLoginSecurityLevel = int.Parse(strVal);
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Statistics Security");
                if (!string.IsNullOrEmpty(strVal))
                {
                    m_iStatisticSecurity = int.Parse(strVal);
                }
                // Statistic security level 1 hides the grand total and tip labels and their
                // values; any other level shows them.
                if(m_iStatisticSecurity == 1)
                {
                    labelGrandTotal.Visible = false;
                    labelGrandTotalValue.Visible = false;
                    labelGrandTipValue.Visible = false;
                    labelGrandTip.Visible = false;

                }
                else
                {
                    labelGrandTotal.Visible = true;
                    labelGrandTotalValue.Visible = true;
                    labelGrandTipValue.Visible = true;
                    labelGrandTip.Visible = true;
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "No Login Security PIN");
                if (!string.IsNullOrEmpty(strVal))
                {
                    m_NoLoginSecurityPIN = CW_Encrypt.Decrypt(strVal);
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Use Barcode Scanner");
                if (!string.IsNullOrEmpty(strVal))
                {
                    m_iUseBarcodeScanner = int.Parse(strVal);
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Cash Drawer Button");
                // When the cash drawer button is hidden, the cashier button is made twice the
                // drawer button's height so it fills the freed space.
                if(!string.IsNullOrEmpty(strVal) && strVal == "0")
                {
                    buttonCashDrawer.Visible = false;
                    buttonCashier.Height = buttonCashDrawer.Height * 2;                    
                }
                else
                {
                    buttonCashDrawer.Visible = true;
                    buttonCashier.Visible = true;
                }


                //Check RemoteViewer
                m_RemoteViewerPath = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Remote Viewer Path");
                // Surrounding double quotes are trimmed from the path before File.Exists, so a
                // quoted path in the INI file is still found. A missing file disables both remote
                // viewer buttons. An empty path leaves them as designed.
                if (!string.IsNullOrEmpty(m_RemoteViewerPath))
                {
                    m_RemoteViewerPath = m_RemoteViewerPath.Trim(new char[] { '"' }); ;
                    if (!File.Exists(m_RemoteViewerPath))
                    {
                        buttonRemoteViewer.Enabled = false;
                        buttonRunRemoteViewer.Enabled = false;
                    }
                }

                //Check MSmap - Street
                ms_MapPath = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "MS Map Street Path");
                // The street map path is trimmed and checked the same way; here the button is also
                // enabled again when the file exists.
                if (!string.IsNullOrEmpty(ms_MapPath))
                {
                    ms_MapPath = ms_MapPath.Trim(new char[] { '"' }); ;
                    if (!File.Exists(ms_MapPath))
                    {
                        buttonMSmap.Enabled = false;
                        buttonMSmap.Enabled = false;
                    }
                    else
                    {
                        buttonMSmap.Enabled = true;
                        buttonMSmap.Enabled = true;
                    }
                }


                //Setup credit payment     

                m_b3rdPartyCreditProcessor = false;
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "3rd Party Credit Card Processor");
                // With a third-party processor the built-in processor button is disabled and no
                // card settings are read. Otherwise the source value decides: "0" reads URL,
                // login, key and gateway fields from the INI file, and any other value copies them
                // from Form1.
                if(!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    m_b3rdPartyCreditProcessor = true;
                    buttonRunCreditCardProcessor.Enabled = false;
                   

                }
                else
                {
                    buttonRunCreditCardProcessor.Enabled = true;
                    //Read credit card processor config
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Processor Info Source");
                    if (strVal == "0")
                    {

                        strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Processor URL");
                        m_ccURL = strVal;
                        strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Processor Login ID");
                        m_ccLoginID = strVal;
                        strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Processor Transaction Key");
                        m_ccTransKey = strVal;

                        // m_CreditCardProvider is set only in this INI branch; the Form1 branch
                        // leaves it at its prior value.
                        m_CreditCardProvider = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Provider");
                        m_CCMid = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CC Mid");
                        m_CCEndPoint = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CC EndPoint");
                        m_CCUserName = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CC UserName");
                        m_CCPassword= WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CC Password");
                            
                    }
                    else
                    {
                        m_ccURL = Form1.CreditCardProcessURL;
                        m_ccLoginID = Form1.CreditCardLoginId;
                        m_ccTransKey = Form1.CreditCardTransKey;

                        m_CCMid = Form1.CCMid;
                        m_CCEndPoint = Form1.CCEndPoint;
                        m_CCUserName = Form1.CCUserName;
                        m_CCPassword = Form1.CCPassword;

                    }

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card In Test Mode");
                    if (strVal == "1")
                    {
                        m_CreditCardInTestMode = true;
                    }
                    else
                        m_CreditCardInTestMode = false;

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Authorize Rate");
                    // A missing authorize rate becomes 1. A value that fails to parse leaves
                    // m_CreditCardAuthorizeRate unchanged, because the parsed result is assigned
                    // only on success.
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        float iVal = 1;
                        if (Single.TryParse(strVal, out iVal))
                        {
                            m_CreditCardAuthorizeRate = iVal;
                        }
                    }
                    else
                        m_CreditCardAuthorizeRate = 1;

                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Credit Card Tip Adjust Mode");
                    // The tip adjust mode is assigned only when present and numeric; otherwise it
                    // keeps its prior value.
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        Int32 iVal = 0;
                        if (Int32.TryParse(strVal, out iVal))
                        {
                            m_CreditCardTipAdjustMode = iVal;
                        }
                    }
                }//m_b3rdPartyCreditProcessor



                //Setup auto gratuity, coupon and signature print out
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Add Gratuity On Receipt");
                // Each of these three flags is cleared first and set only for an exact "1", so a
                // missing key always leaves it false.
                m_bAddGratuityOnReceipt = false;
                if(!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    m_bAddGratuityOnReceipt = true;
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Signature On Receipt");
                m_bSignatureOnReceipt = false;
                if (!string.IsNullOrEmpty(strVal) && strVal == "1")
                {
                    m_bSignatureOnReceipt = true;
                }

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Print Out Coupon");
                m_bAutoPrintOutCoupon = false;
                if (!string.IsNullOrEmpty(strVal) && strVal == "1")
                {
                    m_bAutoPrintOutCoupon = true;
                }


                //auto guest charge related
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Guest Charge");
                if(!string.IsNullOrEmpty(strVal) && strVal=="1")
                {
                    bAutoGuestCharge = true;
                }
                else
                    bAutoGuestCharge = false;

                // -1 marks an unset charge item ID; the adult, kid and drink IDs use the same
                // sentinel.
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Guest Charge Item Id");
                if(!string.IsNullOrEmpty(strVal))
                {
                    iAutoGuestChargeItemId = int.Parse(strVal);
                }
                else
                    iAutoGuestChargeItemId = -1;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Table Layout File Path");
                // With no separate layout path, the table layout is read from the main INI file
                // itself.
                if (!string.IsNullOrEmpty(strVal))
                {
                    TABLE_LAYOUT_FILE_PATH = strVal;
                }
                else
                    TABLE_LAYOUT_FILE_PATH = m_AppPath + INI_FILE_NAME;


                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Adult Charge Item Id");
                if(!string.IsNullOrEmpty(strVal))
                {
                    iAutoAdultChargeItemId = int.Parse(strVal);
                }
                else
                    iAutoAdultChargeItemId = -1;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Kid Charge Item Id");
                if (!string.IsNullOrEmpty(strVal))
                {
                    iAutoKidChargeItemId = int.Parse(strVal);
                }
                else
                    iAutoKidChargeItemId = -1;

                ///////////////////////////////////////////////////////////////////////
                for (int i = 1; i <= 7; i++)
                {
                    String strKey = string.Format("Lunch Auto Adult Charge Item Id{0}", i);
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", strKey);  
                    if(i==1 && !string.IsNullOrEmpty(strVal) )
                    {
                        iLunchAutoAdultChargeItemId1 = int.Parse(strVal);
                    }
                    else if(i==2 && !string.IsNullOrEmpty(strVal) )
                    {
                        iLunchAutoAdultChargeItemId2 = int.Parse(strVal);
                    }
                    else if(i==3 && !string.IsNullOrEmpty(strVal) )
                    {
                        iLunchAutoAdultChargeItemId3 = int.Parse(strVal);
                    }
                    else if(i==4 && !string.IsNullOrEmpty(strVal) )
                    {
                        iLunchAutoAdultChargeItemId4 = int.Parse(strVal);
                    }
                    else if(i==5 && !string.IsNullOrEmpty(strVal) )
                    {
                        iLunchAutoAdultChargeItemId5 = int.Parse(strVal);
                    }
                    else if (i == 6 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoAdultChargeItemId6 = int.Parse(strVal);
                    }
                    else if (i == 7 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoAdultChargeItemId7 = int.Parse(strVal);
                    }

                }

                // Same scheme for the seven lunch kid charge item IDs.
                for (int i = 1; i <= 7; i++)
                {
                    String strKey = string.Format("Lunch Auto Kid Charge Item Id{0}", i);
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", strKey);
                    if (i == 1 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId1 = int.Parse(strVal);
                    }
                    else if (i == 2 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId2 = int.Parse(strVal);
                    }
                    else if (i == 3 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId3 = int.Parse(strVal);
                    }
                    else if (i == 4 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId4 = int.Parse(strVal);
                    }
                    else if (i == 5 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId5 = int.Parse(strVal);
                    }
                    else if (i == 6 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId6 = int.Parse(strVal);
                    }
                    else if (i == 7 && !string.IsNullOrEmpty(strVal))
                    {
                        iLunchAutoKidChargeItemId7 = int.Parse(strVal);
                    }

                }

                ///////////////////////////////////////////
                //dinner auto adult/kid charge
                for (int i = 1; i <= 7; i++)
                {
                    String strKey = string.Format("Dinner Auto Adult Charge Item Id{0}", i);
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", strKey);
                    if (i == 1 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId1 = int.Parse(strVal);
                    }
                    else if (i == 2 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId2 = int.Parse(strVal);
                    }
                    else if (i == 3 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId3 = int.Parse(strVal);
                    }
                    else if (i == 4 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId4 = int.Parse(strVal);
                    }
                    else if (i == 5 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId5 = int.Parse(strVal);
                    }
                    else if (i == 6 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId6 = int.Parse(strVal);
                    }
                    else if (i == 7 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoAdultChargeItemId7 = int.Parse(strVal);
                    }

                }

                // Same scheme for the seven dinner kid charge item IDs.
                for (int i = 1; i <= 7; i++)
                {
                    String strKey = string.Format("Dinner Auto Kid Charge Item Id{0}", i);
                    strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", strKey);
                    if (i == 1 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId1 = int.Parse(strVal);
                    }
                    else if (i == 2 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId2 = int.Parse(strVal);
                    }
                    else if (i == 3 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId3 = int.Parse(strVal);
                    }
                    else if (i == 4 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId4 = int.Parse(strVal);
                    }
                    else if (i == 5 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId5 = int.Parse(strVal);
                    }
                    else if (i == 6 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId6 = int.Parse(strVal);
                    }
                    else if (i == 7 && !string.IsNullOrEmpty(strVal))
                    {
                        iDinnerAutoKidChargeItemId7 = int.Parse(strVal);
                    }

                }
                ///////////////////////////


                ////////////////////
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Drink Charge Item Id");
                if(!string.IsNullOrEmpty(strVal))
                {
                    iAutoDrinkChargeItemId = int.Parse(strVal);
                }
                else
                    iAutoDrinkChargeItemId = -1;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Dinner Start Hour");
                // The dinner start hour defaults to 17 when missing; int.Parse throws on a
                // non-numeric value.
                if (!string.IsNullOrEmpty(strVal))
                {
                    DinnerStartHour = int.Parse(strVal);
                }
                else
                    DinnerStartHour =  17;

                //Order touch
                m_OrderForDineInLabel = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Dine-In Label");
                m_OrderForToGoLabel = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For To-Go Label");
                m_OrderForDevliveyLabel = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Delivery Label");

                m_OrderForOnlineToGoLabel = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Online-ToGo Label");
                m_OrderForOnlineDeliveryLabel = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Online-Delivery Label");

                //Print credit card information
                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Out Credit Card Number");
                // The card number is printed only when the value is exactly "1"; a missing key
                // also means no printing.
                if (!string.IsNullOrEmpty(strVal))
                {
                    if (strVal == "1")
                    {
                        this.m_bPrintCreditCardNumberOut = true;
                    }
                    else
                        this.m_bPrintCreditCardNumberOut = false;
                }
                else
                    this.m_bPrintCreditCardNumberOut = false;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Third Copy");
                if (!string.IsNullOrEmpty(strVal))
                {
                    if (strVal == "1")
                    {
                        this.m_bOnlineOrderThirdCopy = true;
                    }
                    else
                        this.m_bOnlineOrderThirdCopy = false;
                }
                else
                    this.m_bOnlineOrderThirdCopy = false;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Order Third Copy");
                // Unlike the online order third copy, a missing key here defaults to true, so
                // mobile orders print a third copy unless the setting is present and not "1".
                if (!string.IsNullOrEmpty(strVal))
                {
                    if (strVal == "1")
                    {
                        this.m_bMobileOrderThirdCopy = true;
                    }
                    else
                        this.m_bMobileOrderThirdCopy = false;
                }
                else
                    this.m_bMobileOrderThirdCopy = true;

                strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Encry Credit Card Display");
                if (!string.IsNullOrEmpty(strVal))
                {
                    if (strVal == "1")
                    {
                        this.m_bEncryCreditCardDisplay = true;
                    }
                    else
                        this.m_bEncryCreditCardDisplay = false;
                }
                else
                    this.m_bEncryCreditCardDisplay = false;

                ////////////////////////////////////////////////////////////////////////////
                String strCommentNewFormat = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Use New Comment Format");
                if (!string.IsNullOrEmpty(strCommentNewFormat))
                {
                    if (strCommentNewFormat == "1")
                    {
                        this.m_bUseNewCommentFormat = true;
                    }
                    else
                        this.m_bUseNewCommentFormat = false;
                }
                else
                    this.m_bUseNewCommentFormat = false;


                //Comment screen font size and height
                String strCommentScreenFontSize = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Comment Screen Button Font Size");
                // float.Parse and int.Parse run only when a value is present; a missing key keeps
                // the field's prior value, and a non-numeric value throws.
                if(!string.IsNullOrEmpty(strCommentScreenFontSize))
                {
                    this.m_fCommentScreenFontSize = float.Parse(strCommentScreenFontSize);
                }

                //Comment screen button panel height
                String strCommentScreenButtonPanelHeight = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Comment Screen Button Panel Height");
                if(!string.IsNullOrEmpty(strCommentScreenButtonPanelHeight))
                {
                    this.m_iCommentScreenButtonPanelHeight = int.Parse(strCommentScreenButtonPanelHeight);
                }

                //Hide Dining Table By Default
                String strHideDiningTableDefult = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Hide Dining Table By Default");
                // The checkbox and the hidden flag move together, opposite to each other, and only
                // when the key exists; a missing key leaves both as they were.
                if (!string.IsNullOrEmpty(strHideDiningTableDefult))
                {
                    if (strHideDiningTableDefult == "1")
                    {
                        this.checkBoxShowOrderForList.Checked = false;
                        this.m_HideDiningTableDefult = true;                        
                    }
                    else
                    {
                        this.checkBoxShowOrderForList.Checked = true;
                        this.m_HideDiningTableDefult = false;                        
                    }
                }

                //Auto rebuild table layout
                String strLoadTableLayout = "";
                strLoadTableLayout = string.Format("BuildTableLayout");
                // The layout flag is read from the LayoutSetting section of the table layout file
                // chosen above, not from the main settings section.
                String sTableLayout = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", strLoadTableLayout);
                if (!string.IsNullOrEmpty(sTableLayout))
                {
                    // Both branches store the parsed value, so any integer is kept as is; only a
                    // missing value gives 0.
                    Int32 iTempValue = Int32.Parse(sTableLayout);
                    if (iTempValue > 0)
                    {
                        m_iBuildTableLayout = iTempValue;
                    }
                    else
                        m_iBuildTableLayout = iTempValue;
                }
                else
                {
                    m_iBuildTableLayout = 0;
                } //update table layout 


                // The member ID, card reader, coupon and point buttons stay enabled only when
                // Form1.bPhoneIsMaterKeyList returns true for the company phone.
                if(!Form1.bPhoneIsMaterKeyList(m_companyPhone))
                {
                    buttonCreateMemberID.Enabled = false;
                    buttonCardReader.Enabled = false;
                    buttonPrintCoupon.Enabled = false;
                    buttonUpdatePoint.Enabled = false;
                }

                // Run mode 1 drops the user security level to 0, disables the old-order and
                // statistics buttons, removes the order tab and forces full screen.
                if (m_iRunMode == 1)
                {
                    m_iUserSecurityLevel = 0;
                    buttonModifyTicket.Enabled = false;
                    buttonReloadOldOrder.Enabled = false;
                    buttonPrintOldOrder.Enabled = false;
                    buttonPrintOldOrder.Enabled = false;
                    buttonDailyStatistic.Enabled = false;
                    buttonUpdateOldOrder.Enabled = false;
                    buttonSplitOrder.Enabled = false;
                    tabControl1.TabPages.Remove(tabPageOrder);
                    vRunAppFullScreen(1);
                    
                }

                //Build category/item table
                vBuildCategoryListTblStyle();
                vQueryGroupListFromDB();
                vBuildGroupButtonList();
                Form1.vAddLogRecord("Load Category/Item from Database now");
                // Mode 0 loads every category at once with an empty group filter. Mode 1 loads
                // only the first group, which needs m_GroupList to hold at least one entry.
                // Indexing an empty list throws and lands in the catch below.
                if (m_iLoadCategoryByGroup == 0)
                {
                    vBuildCategoryItemListFromDB("", true);
                    
                }
                else
                    vBuildCategoryItemListFromDB(m_GroupList[0].ToString(), true);

                // The item code list is built after the categories in both modes.
                if (m_iLoadCategoryByGroup == 1)
                {
                    this.vBuildItemCodeList();                    
                }
                else
                {                    
                    vBuildItemCodeList();
                }

                // The address autocomplete source is filled from alZipCodeAddressAddr after
                // vGetZipCodeAddress("") is called. The address box is then hidden, so it only
                // appears when other code shows it.
                AutoCompleteStringCollection autoCompleteAddress = new AutoCompleteStringCollection();
                vGetZipCodeAddress("");                       
                foreach(string item in alZipCodeAddressAddr)
                {
                    autoCompleteAddress.Add(item.ToString());
                }
                textBoxAddressAutoComplete.AutoCompleteCustomSource = autoCompleteAddress;
                textBoxAddressAutoComplete.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                textBoxAddressAutoComplete.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // The KeyDown handler is attached here, in the load path, so calling this handler
                // twice would attach it twice.
                textBoxAddressAutoComplete.KeyDown   += new KeyEventHandler(textBoxAddressAutoComplete_KeyDown);
                textBoxAddressAutoComplete.Visible = false;

                AutoCompleteStringCollection autoCompletePostalCode = new AutoCompleteStringCollection();
                // The postal code and city boxes suggest from the preloaded INI lists; if those
                // keys were empty, the lists keep their prior contents and may give no
                // suggestions.
                foreach (string item in alPreLoadZipCode)
                {
                    autoCompletePostalCode.Add(item.ToString());
                }
                textBoxPostalCode.AutoCompleteCustomSource = autoCompletePostalCode;
                textBoxPostalCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                textBoxPostalCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBoxPostalCode.Visible = true;

                AutoCompleteStringCollection autoCompleteCity = new AutoCompleteStringCollection();
                foreach (string item in alPreLoadCity)
                {
                    autoCompleteCity.Add(item.ToString());
                }
                textBoxCity.AutoCompleteCustomSource = autoCompleteCity;
                textBoxCity.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                textBoxCity.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBoxCity.Visible = true;


                // Green "System Ready" is shown only when every step of the try block succeeded;
                // the licence checks at the end may still replace it.
                this.labelLoginUser.Text = "System Ready";
                this.labelLoginUser.ForeColor = Color.Green;

                // Folder watching starts last, after the lookup folders have been created and the
                // menu is loaded.
                WatchFolderActivity(); 
            }            
            catch (Exception E)
            {
                // On any setup error the order, scale and caller ID pages are removed and fixed
                // tab indexes are set. The catch does not return, so the translator, splash
                // picture and mobile status steps below still run with whatever fields were set
                // before the failure.
                MessageBox.Show("Warning: Initialization error, check log to see any error or bad item in database");
                tabControl1.TabPages.Remove(tabPageOrder);
                tabControl1.TabPages.Remove(tabPageScale);
                tabControl1.TabPages.Remove(tabPageCallID);

                TAB_ORDER_MGR = 3;             
                TAB_SPLIT_ORDER = 4;
                TAB_SETTING = 5;
                TAB_ONLINE_ORDER = 6;
                TAB_ORDER = 2;
		
                Form1.vAddLogRecord(E.ToString());                
            }

            // The translator stays outside the try block so its button state is set even after a
            // failed setup; only an exact "1" enables it.
            strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Enable Translator");
            if(!string.IsNullOrEmpty(strVal))
            {
                if(strVal == "1")
                {
                    buttonTranslate.Enabled = true;
                }
                else
                    buttonTranslate.Enabled = false;
            }
            else
                buttonTranslate.Enabled = false;            


            Form1.vAddLogRecord("Loading picture now...");
            bUseSplashScreen = false;
            strVal = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Load Splash Screen");
            if (!string.IsNullOrEmpty(strVal) && strVal=="1")
            {
                bUseSplashScreen = true;
            }
            // strURL holds a local file path from the settings file, used as the last picture
            // fallback.
            strURL = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "TodayPictureURL");
            strURL2 = "";
            bPicDownloaded = false;
            strExecutable = Form1.m_TodayPictureURL;
            // The per-client picture address keeps everything up to and including the last slash
            // of the shared picture address and appends the client ID plus ".png". For example
            // "pics/today.png" with client ID "abc" gives "pics/abc.png". A slash at position 0,
            // or no client ID, leaves it empty.
            if(!string.IsNullOrEmpty(strExecutable))
            {
                Int32 iPos = strExecutable.LastIndexOf("/");
                if(iPos > 0 && !string.IsNullOrEmpty(m_strOnlineOrderClientID))
                {
                    strURL2 = strExecutable.Substring(0, iPos + 1) + m_strOnlineOrderClientID + ".png";
                }
            }
            
            // A picture address for an error message takes priority. When it is set, the splash
            // branch, including hiding the login order-type panel, is skipped. Load failures are
            // swallowed so a bad picture never stops the form.
            if(!string.IsNullOrEmpty(Form1.m_ErrorMsgURL))
            {
                try
                {
                    Bitmap image = LoadPicture(Form1.m_ErrorMsgURL, pictureBox2.Width, pictureBox2.Height);
                    if (null != image)
                    {
                        pictureBox2.Image = image;
                    }
                }
                catch (Exception ex)
                {
                    //Ignore it
                }
            }
            else if(bUseSplashScreen && !string.IsNullOrEmpty(strExecutable))
            {
                // The splash picture is tried in order: the per-client picture for free licence
                // type 10 or higher, then the shared picture, then the local file. Each later step
                // runs only if no earlier one produced an image.
                try
                {
                    //Check one time and load, should use one custom picture for all
                    if (this.m_iFreeLicenceType >= 10 && !string.IsNullOrEmpty(strURL2))
                    {
                        Bitmap image = LoadPicture(strURL2, pictureBox2.Width, pictureBox2.Height);
                        if (null != image)
                        {
                            pictureBox2.Image = image;
                            bPicDownloaded = true;
                        }

                    }

                    if(!bPicDownloaded)
                    { 
                        Bitmap image = null;
                        image = LoadPicture(strExecutable, pictureBox2.Width, pictureBox2.Height);
                        if (null != image)
                        {
                            pictureBox2.Image = image;
                            bPicDownloaded = true;
                        }
                        // 3rd, use try picture from local hard disk
                        if(!bPicDownloaded && !string.IsNullOrEmpty(strURL) && File.Exists(strURL))
                        {
                            Image img = Image.FromFile(strURL);
                            if(null != img)
                            {
                                // A local picture forces the picture box to a fixed 393 by 438
                                // size, while downloaded pictures are scaled to the box's current
                                // size by LoadPicture.
                                pictureBox2.Width = 393;
                                pictureBox2.Height = 438;
                                pictureBox2.Image = img;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    //Ignore it
                }

                // The login order-type panel is hidden only on the splash path, after any picture
                // attempt, whether or not a picture loaded.
                vShowLoginOrderTypePanel(false);


            }

            if(this.m_bMobileSupport)
            {
                // If the self order service is not running after launch, its log file in the
                // user's Personal folder is checked. A "failed to listen on" entry, compared in
                // lower case, means the port was taken.
                if (!OnlineOrderHandler.bIsSelfOrderServiceRunning(false))
                {
                    String strFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + @"SOS-Log.txt"; ;
                    if (File.Exists(strFilePath))
                    {
                        try
                        {
                            String strText = File.ReadAllText(strFilePath);
                            if (strText.ToLower().Contains("failed to listen on"))
                            {
                                // The port is raised by one and written back to the settings file
                                // so the next start tries the next port, for example 8080 becomes
                                // 8081.
                                m_iMobileSupportPort++;
                                WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Support Port", m_iMobileSupportPort.ToString());

                                MessageBox.Show("Failed to start mobile order service, please try again to Run As Administrator.", "Self Order System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                MessageBox.Show("In order to connect with mobile device, please righ click EzOrder icon and Run As Administrator.", "Self Order System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Whether or not the log existed, a stopped service shows the
                    // run-as-administrator tip and a grey status dot; a running service shows the
                    // green light.
                    vShowTodayTip("RunAsAdmin.png");
                    pictureBoxMobileStatus.Image = Image.FromFile(@"Resources/greydot.png");
                }       
                else
                {
                    pictureBoxMobileStatus.Image = Image.FromFile(@"Resources/Greenlight.gif");
                }
            }

            // Free licence type -1 or 0 replaces the ready text with a red disabled or expired
            // notice; other types leave the label as set above.
            if(m_iFreeLicenceType == -1)
            {
                labelLoginUser.Text = "Licence Key Disabled";
                labelLoginUser.ForeColor = Color.Red;
            }
            else if(m_iFreeLicenceType == 0)
            {
                labelLoginUser.Text = "Licence Key Expired";
                labelLoginUser.ForeColor = Color.Red;
            }

            Form1.vAddLogRecord("Finish Form Loading...");
        }

    }
}
