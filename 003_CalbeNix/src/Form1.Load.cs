/*
 * Fills the settings controls of Form1 when it loads, after deciding whether the program runs in
 * full or demo mode. It finds the executable's folder, builds the INI path from it, and passes the
 * company phone number to the license check. A failed license check or a demo login hides the
 * online-order debug controls, and any other failed login disposes the form and stops loading.
 * Most later steps read one key from the SystemSetting or CompanyInfo section through WIN32Wrapper
 * and write it into a check box, radio button or text box, and many text values fall back to a
 * fixed default when empty. Online-order values, the decrypted client credentials and the
 * promotion email state load only when online ordering is enabled; otherwise the email tab is
 * removed. m_AppPath, MyIni and the promotion fields are stored in fields of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.IO.Ports;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

using System.Web;

using System.Data.OleDb;
using System.Configuration;
using System.Web.Security;
using System.Security.Cryptography;
using EzOrder;
using System.Diagnostics.Eventing.Reader;


namespace CalbeNix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ignores sender and e. The order of steps matters: the INI path is set before any setting
        /// is read, and the license and login checks come first so that a failed login returns
        /// before any control is filled. Flags in the INI are strings, and the usual rule below is
        /// that only the exact text "1" turns an option on; null, empty, "0", "true" or " 1" all
        /// leave it off.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            buttonUploadForMobileDevice.Enabled = false; // temp disable the upload button

            // Location gives the full path of the running assembly file, file name included, which
            // the next lines trim to the folder.
            string sExeFileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // i is the index of the last separator character, the one just before the file name.
            int i = sExeFileName.LastIndexOf(Path.DirectorySeparatorChar);
            // Keeps everything before the last backslash and drops the file name. For example,
            // C:\App\CalbeNix.exe becomes C:\App. INI_FILE_NAME is appended directly after
            // it, so that constant has to start with its own separator.
            sExeFileName = sExeFileName.Substring(0, i);
            // m_AppPath keeps the folder without a trailing separator; every INI read below and
            // the Category.csv path near the end are built from it.
            m_AppPath = sExeFileName;

            // MyIni holds the same full path as m_AppPath + INI_FILE_NAME; only the three list
            // reads through GetINIValueW use it, and the other reads rebuild the string each time.
            MyIni = m_AppPath + INI_FILE_NAME;

            // The company phone number is read first because the license check below takes it as
            // input.
            string strDisPlayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PhoneNumber");
            // Dashes are removed only when the first one sits at index 1 or later, so
            // "555-123-4567" becomes "5551234567", while a value that begins with a dash is passed
            // on unchanged. A null or empty value skips the step and reaches bCheckValidLicense as
            // it is.
            if (strDisPlayContent != null && strDisPlayContent != "" && strDisPlayContent.IndexOf("-") > 0)
            {
                strDisPlayContent = strDisPlayContent.Replace("-", "");
            }

            // bDemo can be set by a failed license check or by a demo login; in this method it
            // only decides whether the online-order debug controls are hidden.
            bool bDemo = false;
            // A failed license check switches to demo mode and hides the online-order debug text
            // box and its label at once, before the login dialog appears.
            if (!bCheckValidLicense(strDisPlayContent))
            {
                bDemo = true;
                this.textBoxOnlineOrderDebugMode.Enabled = false;
                this.textBoxOnlineOrderDebugMode.Visible = false;
                this.labelOnLineOrderDebugMode.Visible = false;
            }

            // The login dialog is shown modally and TopMost so it stays above other windows;
            // ShowDialog blocks here until the user closes it, so no setting is read before then.
            FormClientLogin fdlg = new FormClientLogin();
            fdlg.TopMost = true;
            DialogResult rst = fdlg.ShowDialog();
            // Any result other than OK, such as Cancel or closing the window, counts as a failed
            // login unless the dialog's fields hold the demo credentials.
            if (rst != DialogResult.OK)
            {
                // The user name is compared after ToLower, so "Demo" or "DEMO" both match, but the
                // password must match exactly, case included. A matching pair lets loading
                // continue in demo mode.
                if (fdlg._UserName.ToLower() == "demo" && fdlg._Password == "DEMO_PASSWORD")
                {
                    bDemo = true;
                }
                else
                {
                    // Without a valid login or the demo credentials the user is told the program
                    // cannot run.
                    MessageBox.Show("login failed, program can't run.", "login failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Disposing the form inside its own load handler closes it, and the return
                    // skips every setting read below, so none of the controls are filled.
                    this.Dispose();
                    return;
                }
            }

            // check if need to hide the online order config info.
            if (bDemo)
            {
                // Repeats the hiding done after the license check, so a demo login from the dialog
                // hides the same debug controls; when the license check already set bDemo these
                // assignments change nothing.
                this.textBoxOnlineOrderDebugMode.Enabled = false;
                this.textBoxOnlineOrderDebugMode.Visible = false;
                this.labelOnLineOrderDebugMode.Visible = false;
            }

            // Login Mode is the first of many on/off flags: only "1" checks the box, and a missing
            // key or any other text unchecks it, so the box never keeps its designer state.
            string strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Login Mode");
            if (strDisplayContent == "1")
            {
                this.checkBoxLogin.Checked = true;
            }
            else
            {
                this.checkBoxLogin.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Always Show Login Screen On Idle Time");
            if (strDisplayContent == "1")
            {
                this.checkBoxIdleTimeAlwaysShowLogin.Checked = true;
            }
            else
            {
                this.checkBoxIdleTimeAlwaysShowLogin.Checked = false;
            }

            // The idle time is copied as read, with no default and no numeric check.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Idle Time Before Show Login Screen");

            this.textBoxIdleTime.Text = strDisplayContent;


            // DebugLog only sets the check box here; nothing in this method acts on its value.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "DebugLog");
            if (strDisplayContent == "1")
            {
                this.checkBoxDebug.Checked = true;
            }
            else
            {
                this.checkBoxDebug.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Application Multiple Instance");
            if (strDisplayContent == "1")
            {
                this.checkBoxMultipleInstance.Checked = true;
            }
            else
            {
                this.checkBoxMultipleInstance.Checked = false;
            }

            // PrinterMaker is lowered before comparing, so the expected maker name matches in any
            // casing; an empty or missing value unchecks the box without calling ToLower.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterMaker");
            if (!string.IsNullOrEmpty(strDisplayContent) && strDisplayContent.ToLower() == "beiyang")
            {
                this.checkBoxUseSNBCPrinter.Checked = true;
            }
            else
            {
                this.checkBoxUseSNBCPrinter.Checked = false;
            }

            // The COM port text is replaced only when the key has a value; when it is empty the
            // text box keeps the text it already had.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Com Port Setting");
            if (!string.IsNullOrEmpty(strDisplayContent))
            {
                this.textBoxComPortSetting.Text = strDisplayContent;
            }

            // Printing Copy selects one of three radio buttons for 1, 2 or 3 copies, and each
            // branch sets all three explicitly. Any other value, empty included, assigns none of
            // them, so the designer's selection stays.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Printing Copy");
            if (strDisplayContent == "1")
            {
                this.radioButtonPrintSingle.Checked = true;
                this.radioButtonPrintDouble.Checked = false;
                this.radioButtonPrintTriple.Checked = false;
            }
            else if (strDisplayContent == "2")
            {
                this.radioButtonPrintSingle.Checked = false;
                this.radioButtonPrintDouble.Checked = true;
                this.radioButtonPrintTriple.Checked = false;
            }
            else if (strDisplayContent == "3")
            {
                this.radioButtonPrintSingle.Checked = false;
                this.radioButtonPrintDouble.Checked = false;
                this.radioButtonPrintTriple.Checked = true;
            }

            // An empty or missing line count falls back to "0"; the text is not checked to be
            // numeric here.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "EmptyLineCountAfterPrint");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxEmptyLineCount.Text = strDisplayContent;
            }
            else
            {
                this.textBoxEmptyLineCount.Text = "0";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintCommentOnReceipt");
            if (strDisplayContent == "1")
            {
                this.checkBoxPrintCommentOnReceipt.Checked = true;
            }
            else
            {
                this.checkBoxPrintCommentOnReceipt.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrintForeignOnReceipt");
            if (strDisplayContent == "1")
            {
                this.checkBoxPrintForeignOnReceipt.Checked = true;
            }
            else
            {
                this.checkBoxPrintForeignOnReceipt.Checked = false;
            }
            // Unlike the flags above, this one defaults to on: an empty or missing value checks
            // the box, "1" checks it, and any other non-empty value such as "0" unchecks it. The
            // next two settings follow the same three-way rule.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Only Print Foreign Language For Kitchen");
            if (!string.IsNullOrEmpty(strDisplayContent))
            {
                if (strDisplayContent == "1")
                {
                    this.checkBoxOnlyPrintForeignLanguageForKitchen.Checked = true;
                }
                else
                {
                    this.checkBoxOnlyPrintForeignLanguageForKitchen.Checked = false;
                }
            }
            else
            {
                this.checkBoxOnlyPrintForeignLanguageForKitchen.Checked = true;
            }

            // With this rule a fresh INI without the key leaves the large font box checked.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Receipt Use Large Font");
            if (!string.IsNullOrEmpty(strDisplayContent))
            {
                if (strDisplayContent == "1")
                {
                    this.checkBoxReceiptUseLargeFont.Checked = true;
                }
                else
                {
                    this.checkBoxReceiptUseLargeFont.Checked = false;
                }
            }
            else
            {
                this.checkBoxReceiptUseLargeFont.Checked = true;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Foreign Another Line");
            if (!string.IsNullOrEmpty(strDisplayContent))
            {
                if (strDisplayContent == "1")
                {
                    this.checkBoxPrintForeignAnotherLine.Checked = true;
                }
                else
                {
                    this.checkBoxPrintForeignAnotherLine.Checked = false;
                }
            }
            else
            {
                this.checkBoxPrintForeignAnotherLine.Checked = true;
            }

            // Print Order On Reset and the settings that follow go back to the plain rule where
            // only "1" checks the box.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Order On Reset");
            if (strDisplayContent == "1")
            {
                this.checkBoxPrintOrderOnReset.Checked = true;
            }
            else
            {
                this.checkBoxPrintOrderOnReset.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Reset After Send Order");
            if (strDisplayContent == "1")
            {
                this.checkBoxAutoResetAfterSendOrder.Checked = true;
            }
            else
            {
                this.checkBoxAutoResetAfterSendOrder.Checked = false;
            }
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order Printing Format Type");
            if (strDisplayContent == "1")
            {
                this.checkBoxOrderPrintingFormatType.Checked = true;
            }
            else
            {
                this.checkBoxOrderPrintingFormatType.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Enable Call ID");
            if (strDisplayContent == "1")
            {
                this.checkBoxEnableCallerID.Checked = true;
            }
            else
            {
                this.checkBoxEnableCallerID.Checked = false;
            }
            // An empty caller-ID port shows "3"; the value is kept as text and not parsed here.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Call ID Device Port");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxCallerIDPort.Text = strDisplayContent;
            }
            else
            {
                this.textBoxCallerIDPort.Text = "3";
            }

            // Both button-per-column counts fall back to "9" when the key is missing or empty.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Number In Column");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxCategoryButtonNumberInColumn.Text = strDisplayContent;
            }
            else
            {
                this.textBoxCategoryButtonNumberInColumn.Text = "9";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Number In Column");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxItemButtonNumberInColumn.Text = strDisplayContent;
            }
            else
            {
                this.textBoxItemButtonNumberInColumn.Text = "9";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Load Category By Group");
            // Only an exact "1" checks the box; null or empty fail the first tests and never reach
            // the comparison.
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                this.checkBoxLoadCategoryByGroup.Checked = true;
            }
            else
            {
                this.checkBoxLoadCategoryByGroup.Checked = false;
            }

            // The general touch button size falls back to 100 by 65 when either key is empty.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Button Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonWidth.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonWidth.Text = "100";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Button Height");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonHeight.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonHeight.Text = "65";
            }

            // 3 kind of touch button
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Width");
            // Category buttons have their own size keys with the same 100 by 65 fallback, so a
            // file holding only the general keys still shows 100 and 65 here, not the general
            // values.
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonWidthCategory.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonWidthCategory.Text = "100";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category Touch Button Height");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonHeightCategory.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonHeightCategory.Text = "65";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Width");
            // Item buttons use the same defaults as categories, again independent of the general
            // size read above.
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonWidthItem.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonWidthItem.Text = "100";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item Touch Button Height");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxTouchButtonHeightItem.Text = strDisplayContent;
            }
            else
            {
                this.textBoxTouchButtonHeightItem.Text = "65";
            }

            // The five order list column widths fall back to 30, 130, 50, 50 and 150, which add up
            // to 410 when all five keys are missing; each key is defaulted on its own, so a partly
            // filled INI mixes stored and default widths.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column1 Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListCol1Width.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListCol1Width.Text = "30";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column2 Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListCol2Width.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListCol2Width.Text = "130";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column3 Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListCol3Width.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListCol3Width.Text = "50";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column4 Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListCol4Width.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListCol4Width.Text = "50";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order Column5 Width");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListCol5Width.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListCol5Width.Text = "150";
            }

            // The row height of the order list grid falls back to "45".
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "List View Grid Height");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListRowHeight.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListRowHeight.Text = "45";
            }

            // The order list width percent falls back to "30"; the text is shown as stored, so a
            // value outside 0 to 100 is not caught here.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Touch Order List Width Percent");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxOrderListWidthPercent.Text = strDisplayContent;
            }
            else
            {
                this.textBoxOrderListWidthPercent.Text = "30";
            }
            
            // Auto Add Delivery Fee and Online Always Add Delivery Fee are separate flags, each
            // checked only by "1".
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Add Delivery Fee");
            if (strDisplayContent == "1")
            {
                this.checkBoxAutoAddDeliveryFee.Checked = true;
            }
            else
            {
                this.checkBoxAutoAddDeliveryFee.Checked = false;
            }
            
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Always Add Delivery Fee");
            if (strDisplayContent == "1")
            {
                this.checkBoxOnlineAlwaysAddDeliveryFee.Checked = true;
            }
            else
            {
                this.checkBoxOnlineAlwaysAddDeliveryFee.Checked = false;
            }

            // A missing delivery fee item id shows "-1" in the text box.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Delivery Fee Item ID");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxDeliveryFeeItemID.Text = strDisplayContent;
            }
            else
            {
                this.textBoxDeliveryFeeItemID.Text = "-1";
            }

            // zip code
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "AddressDatabase");
            // The address database path is shown only when the key is set and File.Exists finds
            // the file; a path to a missing file leaves the text box with its previous text
            // instead.
            if (strDisplayContent != null && strDisplayContent != "" && File.Exists(strDisplayContent))
            {
                this.textBoxZipCodeAddressDB.Text = strDisplayContent;
            }

            // bOnlineServiceEnable decides below whether the online-order text boxes and the
            // promotion email state are loaded, or the email tab is removed instead.
            bool bOnlineServiceEnable = false;
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Enable");
            if (strDisplayContent == "1")
            {
                bOnlineServiceEnable = true;
                this.checkBoxEnableOnlineOrder.Checked = true;
            }
            else
            {
                this.checkBoxEnableOnlineOrder.Checked = false;
            }

            // check
            if (bOnlineServiceEnable)
            {
                // With online ordering enabled, each online-order text box in this block gets its
                // stored value or a fixed default; with it disabled these boxes are not touched
                // and keep their designer text.
                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Debug Mode");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderDebugMode.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderDebugMode.Text = "0";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Client ID");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderClientID.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderClientID.Text = "0";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Client Password");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    // The client password is stored encrypted and passed through
                    // CW_Encrypt.Decrypt before display; an empty key skips decryption and clears
                    // the box.
                    strDisplayContent = CW_Encrypt.Decrypt(strDisplayContent);
                    this.textBoxOnlineOrderClientPWD.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderClientPWD.Text = "";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Server");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderServer.Text = CW_Encrypt.Decrypt(strDisplayContent); ;
                }
                else
                {
                    this.textBoxOnlineOrderServer.Text = "0.0.0.0";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Lookup Folder");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderLookupFolder.Text = strDisplayContent;
                }
                else
                {
                    // Fallback lookup folder when the key is empty; it is a fixed absolute path,
                    // not built from m_AppPath.
                    this.textBoxOnlineOrderLookupFolder.Text = @"C:\Program Files\NorteFen\EzOrder\Data\LookUpFolder";
                }

                // The processed folder and, below it, the mobile lookup folder use the same kind
                // of fixed absolute fallback.
                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Processed Folder");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderProcessedFolder.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderProcessedFolder.Text = @"C:\Program Files\NorteFen\EzOrder\Data\ProcessedFolder";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Order Lookup Folder");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxMobileOrderLookupFolder.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxMobileOrderLookupFolder.Text = @"C:\Program Files\NorteFen\EzOrder\Data\MobileLookUpFolder";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderRingBellFile.Text = strDisplayContent;
                }
                else
                {
                    // The bell sound falls back to a bare file name with no folder part.
                    this.textBoxOnlineOrderRingBellFile.Text = @"phone_ringing.wav";
                }

                // Play mode, play time and time out fall back to "0", "9500" and "1"; all three
                // are shown as text and not parsed here.
                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Play Mode");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderRingBellPlayMode.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderRingBellPlayMode.Text = @"0";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Play Time");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderRingBellDuration.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderRingBellDuration.Text = @"9500";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Ring Bell Time Out");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderRingBellTimeout.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderRingBellTimeout.Text = @"1";
                }

                // Both minimum amounts fall back to "1" when missing or empty.
                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Minimum Amount");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineOrderMinium.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineOrderMinium.Text = @"1";
                }

                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Delivery Minimum Amount");
                if (strDisplayContent != null && strDisplayContent != "")
                {
                    this.textBoxOnlineDeliveryMinium.Text = strDisplayContent;
                }
                else
                {
                    this.textBoxOnlineDeliveryMinium.Text = @"1";
                }


                // promotion email
                string strCustomerDBFullPath = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CustomerDatabase");
                // Only the connection string is built here and no connection is opened, so a
                // missing or wrong customer database path raises no error at load time. An empty
                // path yields a string whose Data Source part is empty.
                m_connStrCustDB = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD;Data Source=" + strCustomerDBFullPath;

                // A missing, empty or non-numeric PromptionAmount is read as 0.
                float.TryParse(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PromptionAmount"), out m_fPromptionAmt);
                // PromptionOn switches the two email buttons and m_bPromptionOn together. The
                // amount parsed just before is stored whatever this flag says, and float.TryParse
                // uses the current culture, so its decimal separator must match the machine's
                // regional setting.
                strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PromptionOn");
                if (!string.IsNullOrEmpty(strDisplayContent) && strDisplayContent == "1")
                {
                    this.btnSearchEmail.Enabled = true;
                    this.btnSendEmailAll.Enabled = true;
                    m_bPromptionOn = true;
                }
                else
                {
                    this.btnSearchEmail.Enabled = false;
                    this.btnSendEmailAll.Enabled = false;
                    m_bPromptionOn = false;
                }

                // The email list gets three columns, ID, Phone and Email, 30, 100 and 200 pixels
                // wide; they are added only on this path.
                listEmails.Columns.Add("ID", 30, HorizontalAlignment.Left);
                listEmails.Columns.Add("Phone", 100, HorizontalAlignment.Left);
                listEmails.Columns.Add("Email", 200, HorizontalAlignment.Left);

            }
            else
            {
                // With online ordering off, the email tab page is removed from tabControl1, and
                // the promotion fields are not assigned anywhere in this method.
                this.tabControl1.TabPages.Remove(this.tabPageEmail);
            }

            // From here on the settings are read whatever the online-order state; the map option
            // uses the plain rule where only "1" checks it.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Google Map Enable");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxEnableGoogleMap.Checked = true;
            }
            else
            {
                checkBoxEnableGoogleMap.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Enable Menu Mode");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxEnableMenuMode.Checked = true;
            }
            else
            {
                checkBoxEnableMenuMode.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Electronic Scale");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxShowElectronicScale.Checked = true;
            }
            else
            {
                checkBoxShowElectronicScale.Checked = false;
            }

            // A missing sale-by-weight category id shows "-1". The key is spelled Categry, and the
            // INI has to use that spelling.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Sale By Weight Categry ID");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxSaleByWeightCategoryID.Text = strDisplayContent;
            }
            else
            {
                this.textBoxSaleByWeightCategoryID.Text = "-1";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "UseSectionList");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxUseSectionList.Checked = true;
            }
            else
            {
                checkBoxUseSectionList.Checked = false;
            }

            // The section list falls back to "#" when the key is empty; whether sections are used
            // at all is the separate UseSectionList flag read just above.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "SectionList");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                this.textBoxSectionList.Text = strDisplayContent;
            }
            else
            {
                this.textBoxSectionList.Text = "#";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Order Tab");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxShowOrderScreen.Checked = true;
            }
            else
            {
                checkBoxShowOrderScreen.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Setting Tab");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxShowSettingScreen.Checked = true;
            }
            else
            {
                checkBoxShowSettingScreen.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Application Full Screen");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxFullScreenMode.Checked = true;
            }
            else
            {
                checkBoxFullScreenMode.Checked = false;
            }

            // The preloaded zip code and city lists come from the CompanyInfo section, not
            // SystemSetting, and fall back to an empty string.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Preload ZipCode List");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxPreLoadZipCodeList.Text = strDisplayContent;
            }
            else
            {
                textBoxPreLoadZipCodeList.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "Preload City List");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxPreLoadCityList.Text = strDisplayContent;
            }
            else
            {
                textBoxPreLoadCityList.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Use Barcode Scanner");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxUseBarcodeScanner.Checked = true;
            }
            else
            {
                checkBoxUseBarcodeScanner.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Show Cash Drawer Button");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxShowCashDrawerButton.Checked = true;
            }
            else
            {
                checkBoxShowCashDrawerButton.Checked = false;
            }

            // The no-login security level is copied as read, with no default.
            textBoxNoLoginSecurityLevel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "No Login Security Level");

            // The no-login PIN is stored encrypted like the online-order password and is decrypted
            // only when non-empty; otherwise the box is cleared.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "No Login Security PIN");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                strDisplayContent = CW_Encrypt.Decrypt(strDisplayContent); ;
                textBoxNoLoginSecurityPIN.Text = strDisplayContent;
            }
            else
            {
                textBoxNoLoginSecurityPIN.Text = "";
            }

            // These three values are copied as read, with no default and no existence check on the
            // two paths.
            textBoxCallIDDeviceType.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Call ID Device Type");

            textBoxRemoteViewerPath.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Remote Viewer Path");
            textBoxMSMapPath.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "MS Map Street Path");

            // add tip to receipt
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Add Gratuity On Receipt");
            // Gratuity, signature, card number and coupon printing are four plain flags; Print Out
            // Credit Card Number is read again near the end for a second check box.
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxAddTipOnReceipt.Checked = true;
            }
            else
            {
                checkBoxAddTipOnReceipt.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Signature On Receipt");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxPrintSignatureOnReceipt.Checked = true;
            }
            else
            {
                checkBoxPrintSignatureOnReceipt.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Out Credit Card Number");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxPrintOutCreditCardNumber.Checked = true;
            }
            else
            {
                checkBoxPrintOutCreditCardNumber.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Print Out Coupon");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxAutoPrintOutCoupon.Checked = true;
            }
            else
            {
                checkBoxAutoPrintOutCoupon.Checked = false;
            }

            // The auto backup path is shown in the USB drive box, or the box is cleared when the
            // key is empty.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Backup Path");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxAutoBackupUSBDrive.Text = strDisplayContent;
            }
            else
            {
                textBoxAutoBackupUSBDrive.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Backup Path");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxAutoBackupUSBDrive.Text = strDisplayContent;
            }
            else
            {
                textBoxAutoBackupUSBDrive.Text = "";
            }

            // The coupon threshold, other pay type and cash-back percent are shown as text, each
            // cleared when its key is empty.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Coupon Total Threshold");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBox1CouponThreshold.Text = strDisplayContent;
            }
            else
            {
                textBox1CouponThreshold.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Other Pay Type");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxOtherPayType.Text = strDisplayContent;
            }
            else
            {
                textBoxOtherPayType.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Coupon CashBack Percent");
            if (strDisplayContent != null && strDisplayContent != "")
            {
                textBoxCouponCashBackPercent.Text = strDisplayContent;
            }
            else
            {
                textBoxCouponCashBackPercent.Text = "";
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Latest Order Display On Top");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxDisplayLatestOnTop.Checked = true;
            }
            else
            {
                checkBoxDisplayLatestOnTop.Checked = false;
            }

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Use New Comment Format");
            if (strDisplayContent != null && strDisplayContent != "" && strDisplayContent == "1")
            {
                checkBoxUseNewCommentFormat.Checked = true;
            }
            else
            {
                checkBoxUseNewCommentFormat.Checked = false;
            }

            // The comment screen font size and panel height are copied as read, with no default.
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Comment Screen Button Font Size");
            textBoxCommentScrrenButtonFontSize.Text = strDisplayContent;

            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Comment Screen Button Panel Height");
            textBoxCommentScreenButtonPanelHeight.Text = strDisplayContent;

            //mobile pin
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile POS Pin");
            // The mobile POS PIN is shown as read, with no Decrypt call, unlike the no-login PIN
            // above.
            textBoxMobilePIN.Text = strDisplayContent;

            // web site url
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "CompanyInfo", "PhoneNumber");
            // The phone number is read again, and this time every dash is removed whatever its
            // position, since Contains also matches a dash at index 0; for example "555-123-4567"
            // becomes "5551234567".
            if (strDisplayContent.Contains("-"))
                strDisplayContent = strDisplayContent.Replace("-", "");
            // The site link is a fixed base address followed by the dash-free phone number, so it
            // changes whenever the CompanyInfo phone number changes.
            string strWebSiteUrl = "http://www.orderportal.example/" + strDisplayContent;
            textBoxWebSiteURL.Text = strWebSiteUrl;

            // The item file path is Category.csv in the program folder, joined with a literal
            // backslash because m_AppPath has no trailing separator.
            textBoxItemTextFile.Text = m_AppPath + "\\Category.csv";


            // These two lines run after all controls are filled: TopMost keeps the main form above
            // other windows and Normal sets the restored window state.
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;

            // mobile support
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Support");
            // Mobile Support, Statistics Security and Auto Guest Charge use the plain rule, so
            // only "1" checks each box.
            if (strDisplayContent == "1")
            {
                checkBoxMobileSupport.Checked = true;
            }
            else
            {
                checkBoxMobileSupport.Checked = false;
            }

            // statistics security
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Statistics Security");
            if (strDisplayContent == "1")
            {
                checkBoxStatisticsSecurity.Checked = true;
            }
            else
            {
                checkBoxStatisticsSecurity.Checked = false;
            }

            // auto guest charge
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Guest Charge");
            if (strDisplayContent == "1")
            {
                checkBoxAutoGuestCharge.Checked = true;
            }
            else
            {
                checkBoxAutoGuestCharge.Checked = false;
            }

            // second kitchen printer
            textBoxSecondKitchenPrinterIP.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Second Kitchen Printer");

            // auto guest charge
            textBoxAutoGuestChargeItemId.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Auto Guest Charge Item Id");
            
            // second kitchen printer
            textBoxSecondKitchenPrinterIP.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Second Kitchen Printer");

            // web browser type
            textBoxWebBrowserType.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Web Browser Type");

            // online order dialog label
            textBoxOrderForDineInLabel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Dine-In Label");
            // Each order-type label is copied as read, with no default.
            textBoxOrderForToGoLabel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For To-Go Label");
            textBoxOrderForDeliveryLabel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Delivery Label");
            textBoxOrderForOnlineToGoLabel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Online-ToGo Label");
            textBoxOrderForOnlineDeliveryLabel.Text = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order For Online-Delivery Label");

            // order dialog button list
            textBoxIngridentList.Text = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "More Less None List");
            // Like the ingredient list above, these lists are read through GetINIValueW with MyIni
            // instead of GetINIValue, but the path is the same INI file.
            textBoxSideOrderList.Text = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Side Order List");
            textBoxOrderNoteList.Text = WIN32Wrapper.GetINIValueW(MyIni, "SystemSetting", "Order Note List");

            // print out credit card number
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Print Out Credit Card Number");
            // This second read of Print Out Credit Card Number sets checkBoxPrintOutCreditCardNum
            // by the same "1" rule used for checkBoxPrintOutCreditCardNumber, so both boxes start
            // in the same state unless the file changes between the two reads.
            if (strDisplayContent == "1")
            {
                checkBoxPrintOutCreditCardNum.Checked = true;
            }
            else
            {
                checkBoxPrintOutCreditCardNum.Checked = false;
            }
            
            // online order third print
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Online Order Third Copy");
            // Third-copy printing has separate flags for online and mobile orders, each checked
            // only by "1".
            if (strDisplayContent == "1")
            {
                checkBoxOnlineOrderThirdCopy.Checked = true;
            }
            else
            {
                checkBoxOnlineOrderThirdCopy.Checked = false;
            }

            // mobile order third print
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Mobile Order Third Copy");
            if (strDisplayContent == "1")
            {
                checkBoxMobileOrderThirdCopy.Checked = true;
            }
            else
            {
                checkBoxMobileOrderThirdCopy.Checked = false;
            }

            // encry credit card number
            strDisplayContent = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Encry Credit Card Display");
            // The key is spelled Encry Credit Card Display in the INI; only "1" checks the
            // encrypted card number display box.
            if (strDisplayContent == "1")
            {
                checkBoxDisplayEncryedCreditCardNumber.Checked = true;
            }
            else
            {
                checkBoxDisplayEncryedCreditCardNumber.Checked = false;
            }
        }
    }
}
