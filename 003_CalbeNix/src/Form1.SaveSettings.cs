/*
 * Saves the settings window back to the application's INI file when OK is pressed. Before writing
 * anything, it reads the two stored flags that the saving depends on, because later writes replace
 * them. It then writes one key per control through vWriteSetting, which sends each key to the file
 * at m_AppPath + INI_FILE_NAME. Check boxes go through strFlag as "1" or "0", and the password,
 * server and PIN go through strEncrypted. Every other text box is written as typed. The window
 * closes only after the last write.
 */
using System;
using System.Windows.Forms;
using EzOrder;

namespace CalbeNix
{
    public partial class Form1 : Form
    {
        // OKボタン クリック時の処理
        /// <summary>
        /// Writes the window's settings back under the keys Form1_Load reads them from, then closes.
        /// Values Load decrypts are written encrypted.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Both flags below must be read before the first write. "Online Order Enable" is
            // written at the line before the online block, and "Print Out Credit Card Number" is
            // written further down, so reading them later would return the new values rather than
            // what Load saw.
            string strIni = m_AppPath + INI_FILE_NAME;
            // Load fills the online order boxes only when the file has online ordering on; otherwise
            // they hold nothing of the file's and are not written.
            bool bOnlineLoaded = WIN32Wrapper.GetINIValue(strIni, "SystemSetting", "Online Order Enable") == "1";
            // Two boxes show "Print Out Credit Card Number": the one changed since loading decides.
            bool bPrintCardNo = WIN32Wrapper.GetINIValue(strIni, "SystemSetting", "Print Out Credit Card Number") == "1";
            // Worked case: the file holds "1". If the first box is now unchecked, it differs, so
            // false is saved. If the first box is still checked, the second box decides, so an
            // unchecked second box saves false. When both boxes were changed, the first box wins.
            if (checkBoxPrintOutCreditCardNumber.Checked != bPrintCardNo)
                bPrintCardNo = checkBoxPrintOutCreditCardNumber.Checked;
            else
                bPrintCardNo = checkBoxPrintOutCreditCardNum.Checked;

            // Keys are written one by one, each straight to the file, in the order below. Text box
            // values are passed as typed, with no parsing or range check here, so a non-numeric
            // size or width is stored as it is.
            vWriteSetting("SystemSetting", "Login Mode", strFlag(checkBoxLogin.Checked));
            vWriteSetting("SystemSetting", "Always Show Login Screen On Idle Time", strFlag(checkBoxIdleTimeAlwaysShowLogin.Checked));
            vWriteSetting("SystemSetting", "Idle Time Before Show Login Screen", textBoxIdleTime.Text);
            vWriteSetting("SystemSetting", "DebugLog", strFlag(checkBoxDebug.Checked));
            vWriteSetting("SystemSetting", "Application Multiple Instance", strFlag(checkBoxMultipleInstance.Checked));
            // Unchecked writes an empty value for this key, not "0" as the other check boxes do.
            vWriteSetting("SystemSetting", "PrinterMaker", checkBoxUseSNBCPrinter.Checked ? "BeiYang" : "");
            vWriteSetting("SystemSetting", "Com Port Setting", textBoxComPortSetting.Text);
            // Triple is tested first, then double, so "1" is the fallback, including when neither
            // of those two buttons is checked.
            vWriteSetting("SystemSetting", "Printing Copy", radioButtonPrintTriple.Checked ? "3" : (radioButtonPrintDouble.Checked ? "2" : "1"));
            vWriteSetting("SystemSetting", "EmptyLineCountAfterPrint", textBoxEmptyLineCount.Text);
            vWriteSetting("SystemSetting", "PrintCommentOnReceipt", strFlag(checkBoxPrintCommentOnReceipt.Checked));
            vWriteSetting("SystemSetting", "PrintForeignOnReceipt", strFlag(checkBoxPrintForeignOnReceipt.Checked));
            vWriteSetting("SystemSetting", "Only Print Foreign Language For Kitchen", strFlag(checkBoxOnlyPrintForeignLanguageForKitchen.Checked));
            vWriteSetting("SystemSetting", "Receipt Use Large Font", strFlag(checkBoxReceiptUseLargeFont.Checked));
            vWriteSetting("SystemSetting", "Print Foreign Another Line", strFlag(checkBoxPrintForeignAnotherLine.Checked));
            vWriteSetting("SystemSetting", "Print Order On Reset", strFlag(checkBoxPrintOrderOnReset.Checked));
            vWriteSetting("SystemSetting", "Auto Reset After Send Order", strFlag(checkBoxAutoResetAfterSendOrder.Checked));
            vWriteSetting("SystemSetting", "Order Printing Format Type", strFlag(checkBoxOrderPrintingFormatType.Checked));
            vWriteSetting("SystemSetting", "Enable Call ID", strFlag(checkBoxEnableCallerID.Checked));
            vWriteSetting("SystemSetting", "Call ID Device Port", textBoxCallerIDPort.Text);
            vWriteSetting("SystemSetting", "Category Touch Button Number In Column", textBoxCategoryButtonNumberInColumn.Text);
            vWriteSetting("SystemSetting", "Item Touch Button Number In Column", textBoxItemButtonNumberInColumn.Text);
            vWriteSetting("SystemSetting", "Load Category By Group", strFlag(checkBoxLoadCategoryByGroup.Checked));
            vWriteSetting("SystemSetting", "Touch Button Width", textBoxTouchButtonWidth.Text);
            vWriteSetting("SystemSetting", "Touch Button Height", textBoxTouchButtonHeight.Text);
            vWriteSetting("SystemSetting", "Category Touch Button Width", textBoxTouchButtonWidthCategory.Text);
            vWriteSetting("SystemSetting", "Category Touch Button Height", textBoxTouchButtonHeightCategory.Text);
            vWriteSetting("SystemSetting", "Item Touch Button Width", textBoxTouchButtonWidthItem.Text);
            vWriteSetting("SystemSetting", "Item Touch Button Height", textBoxTouchButtonHeightItem.Text);
            vWriteSetting("SystemSetting", "Touch Order Column1 Width", textBoxOrderListCol1Width.Text);
            vWriteSetting("SystemSetting", "Touch Order Column2 Width", textBoxOrderListCol2Width.Text);
            vWriteSetting("SystemSetting", "Touch Order Column3 Width", textBoxOrderListCol3Width.Text);
            vWriteSetting("SystemSetting", "Touch Order Column4 Width", textBoxOrderListCol4Width.Text);
            vWriteSetting("SystemSetting", "Touch Order Column5 Width", textBoxOrderListCol5Width.Text);
            vWriteSetting("SystemSetting", "List View Grid Height", textBoxOrderListRowHeight.Text);
            vWriteSetting("SystemSetting", "Touch Order List Width Percent", textBoxOrderListWidthPercent.Text);
            vWriteSetting("SystemSetting", "Auto Add Delivery Fee", strFlag(checkBoxAutoAddDeliveryFee.Checked));
            vWriteSetting("SystemSetting", "Online Always Add Delivery Fee", strFlag(checkBoxOnlineAlwaysAddDeliveryFee.Checked));
            vWriteSetting("SystemSetting", "Delivery Fee Item ID", textBoxDeliveryFeeItemID.Text);
            // Load shows the address database only when the file exists.
            if (textBoxZipCodeAddressDB.Text != "")
                vWriteSetting("SystemSetting", "AddressDatabase", textBoxZipCodeAddressDB.Text);
            // This key is always written, but the block below depends on the value read before
            // this write. Turning online ordering on here therefore does not save the still-empty
            // online boxes; they are written on a later OK, once Load has filled them.
            vWriteSetting("SystemSetting", "Online Order Enable", strFlag(checkBoxEnableOnlineOrder.Checked));
            if (bOnlineLoaded)
            {
                vWriteSetting("SystemSetting", "Online Order Debug Mode", textBoxOnlineOrderDebugMode.Text);
                vWriteSetting("SystemSetting", "Online Order Client ID", textBoxOnlineOrderClientID.Text);
                // Only the client password and the server address in this block are stored
                // encrypted. The folders, bell settings and amounts stay plain.
                vWriteSetting("SystemSetting", "Online Order Client Password", strEncrypted(textBoxOnlineOrderClientPWD.Text));
                vWriteSetting("SystemSetting", "Online Order Server", strEncrypted(textBoxOnlineOrderServer.Text));
                vWriteSetting("SystemSetting", "Online Order Lookup Folder", textBoxOnlineOrderLookupFolder.Text);
                vWriteSetting("SystemSetting", "Online Order Processed Folder", textBoxOnlineOrderProcessedFolder.Text);
                vWriteSetting("SystemSetting", "Mobile Order Lookup Folder", textBoxMobileOrderLookupFolder.Text);
                vWriteSetting("SystemSetting", "Online Order Ring Bell", textBoxOnlineOrderRingBellFile.Text);
                vWriteSetting("SystemSetting", "Online Order Ring Bell Play Mode", textBoxOnlineOrderRingBellPlayMode.Text);
                vWriteSetting("SystemSetting", "Online Order Ring Bell Play Time", textBoxOnlineOrderRingBellDuration.Text);
                vWriteSetting("SystemSetting", "Online Order Ring Bell Time Out", textBoxOnlineOrderRingBellTimeout.Text);
                vWriteSetting("SystemSetting", "Online Order Minimum Amount", textBoxOnlineOrderMinium.Text);
                vWriteSetting("SystemSetting", "Online Order Delivery Minimum Amount", textBoxOnlineDeliveryMinium.Text);
            }
            vWriteSetting("SystemSetting", "Google Map Enable", strFlag(checkBoxEnableGoogleMap.Checked));
            vWriteSetting("SystemSetting", "Enable Menu Mode", strFlag(checkBoxEnableMenuMode.Checked));
            vWriteSetting("SystemSetting", "Show Electronic Scale", strFlag(checkBoxShowElectronicScale.Checked));
            vWriteSetting("SystemSetting", "Sale By Weight Categry ID", textBoxSaleByWeightCategoryID.Text);
            vWriteSetting("SystemSetting", "UseSectionList", strFlag(checkBoxUseSectionList.Checked));
            // Load shows "#" for an empty section list.
            vWriteSetting("SystemSetting", "SectionList", textBoxSectionList.Text == "#" ? "" : textBoxSectionList.Text);
            vWriteSetting("SystemSetting", "Show Order Tab", strFlag(checkBoxShowOrderScreen.Checked));
            vWriteSetting("SystemSetting", "Show Setting Tab", strFlag(checkBoxShowSettingScreen.Checked));
            vWriteSetting("SystemSetting", "Application Full Screen", strFlag(checkBoxFullScreenMode.Checked));
            // These two keys live in the "CompanyInfo" section; every other key in this method
            // goes to "SystemSetting".
            vWriteSetting("CompanyInfo", "Preload ZipCode List", textBoxPreLoadZipCodeList.Text);
            vWriteSetting("CompanyInfo", "Preload City List", textBoxPreLoadCityList.Text);
            vWriteSetting("SystemSetting", "Use Barcode Scanner", strFlag(checkBoxUseBarcodeScanner.Checked));
            vWriteSetting("SystemSetting", "Show Cash Drawer Button", strFlag(checkBoxShowCashDrawerButton.Checked));
            // The security level is plain text, while the PIN on the next line is written through
            // strEncrypted.
            vWriteSetting("SystemSetting", "No Login Security Level", textBoxNoLoginSecurityLevel.Text);
            vWriteSetting("SystemSetting", "No Login Security PIN", strEncrypted(textBoxNoLoginSecurityPIN.Text));
            vWriteSetting("SystemSetting", "Call ID Device Type", textBoxCallIDDeviceType.Text);
            vWriteSetting("SystemSetting", "Remote Viewer Path", textBoxRemoteViewerPath.Text);
            vWriteSetting("SystemSetting", "MS Map Street Path", textBoxMSMapPath.Text);
            vWriteSetting("SystemSetting", "Add Gratuity On Receipt", strFlag(checkBoxAddTipOnReceipt.Checked));
            vWriteSetting("SystemSetting", "Print Signature On Receipt", strFlag(checkBoxPrintSignatureOnReceipt.Checked));
            // The value decided at the top is used here, not either check box directly, so the two
            // boxes that show this key write a single result.
            vWriteSetting("SystemSetting", "Print Out Credit Card Number", strFlag(bPrintCardNo));
            vWriteSetting("SystemSetting", "Auto Print Out Coupon", strFlag(checkBoxAutoPrintOutCoupon.Checked));
            vWriteSetting("SystemSetting", "Auto Backup Path", textBoxAutoBackupUSBDrive.Text);
            vWriteSetting("SystemSetting", "Coupon Total Threshold", textBox1CouponThreshold.Text);
            vWriteSetting("SystemSetting", "Other Pay Type", textBoxOtherPayType.Text);
            vWriteSetting("SystemSetting", "Coupon CashBack Percent", textBoxCouponCashBackPercent.Text);
            vWriteSetting("SystemSetting", "Latest Order Display On Top", strFlag(checkBoxDisplayLatestOnTop.Checked));
            vWriteSetting("SystemSetting", "Use New Comment Format", strFlag(checkBoxUseNewCommentFormat.Checked));
            vWriteSetting("SystemSetting", "Comment Screen Button Font Size", textBoxCommentScrrenButtonFontSize.Text);
            vWriteSetting("SystemSetting", "Comment Screen Button Panel Height", textBoxCommentScreenButtonPanelHeight.Text);
            // The mobile PIN is written plain, unlike the no-login PIN above.
            vWriteSetting("SystemSetting", "Mobile POS Pin", textBoxMobilePIN.Text);
            vWriteSetting("SystemSetting", "Mobile Support", strFlag(checkBoxMobileSupport.Checked));
            vWriteSetting("SystemSetting", "Statistics Security", strFlag(checkBoxStatisticsSecurity.Checked));
            vWriteSetting("SystemSetting", "Auto Guest Charge", strFlag(checkBoxAutoGuestCharge.Checked));
            vWriteSetting("SystemSetting", "Auto Guest Charge Item Id", textBoxAutoGuestChargeItemId.Text);
            vWriteSetting("SystemSetting", "Second Kitchen Printer", textBoxSecondKitchenPrinterIP.Text);
            vWriteSetting("SystemSetting", "Web Browser Type", textBoxWebBrowserType.Text);
            vWriteSetting("SystemSetting", "Order For Dine-In Label", textBoxOrderForDineInLabel.Text);
            vWriteSetting("SystemSetting", "Order For To-Go Label", textBoxOrderForToGoLabel.Text);
            vWriteSetting("SystemSetting", "Order For Delivery Label", textBoxOrderForDeliveryLabel.Text);
            vWriteSetting("SystemSetting", "Order For Online-ToGo Label", textBoxOrderForOnlineToGoLabel.Text);
            vWriteSetting("SystemSetting", "Order For Online-Delivery Label", textBoxOrderForOnlineDeliveryLabel.Text);
            vWriteSetting("SystemSetting", "More Less None List", textBoxIngridentList.Text);
            vWriteSetting("SystemSetting", "Side Order List", textBoxSideOrderList.Text);
            vWriteSetting("SystemSetting", "Order Note List", textBoxOrderNoteList.Text);
            vWriteSetting("SystemSetting", "Online Order Third Copy", strFlag(checkBoxOnlineOrderThirdCopy.Checked));
            vWriteSetting("SystemSetting", "Mobile Order Third Copy", strFlag(checkBoxMobileOrderThirdCopy.Checked));
            // This is the last write; Close follows only once every key above has been sent.
            vWriteSetting("SystemSetting", "Encry Credit Card Display", strFlag(checkBoxDisplayEncryedCreditCardNumber.Checked));
            // Nothing here checks whether a write took effect before the window closes.
            Close();
        }

        /// <summary>
        /// Rebuilds the same path as the read at the top on every call, so reads and writes always
        /// use one file. Each call sets a single key in a section; a key not already in the file is
        /// passed the same way as an existing one.
        /// </summary>
        private void vWriteSetting(string strSection, string strKey, string strValue)
        {
            WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, strSection, strKey, strValue);
        }

        private static string strFlag(bool bOn)
        {
            // Worked case: true gives "1" and false gives "0", the same values the flags at the
            // top are compared against.
            return bOn ? "1" : "0";
        }

        // Load shows an empty stored value as empty, so empty is written as it is.
        private static string strEncrypted(string strValue)
        {
            // A non-empty value is replaced by CW_Encrypt.Encrypt's result, so the file never
            // holds the typed text for these keys.
            return strValue == "" ? "" : CW_Encrypt.Encrypt(strValue);
        }
    }
}
