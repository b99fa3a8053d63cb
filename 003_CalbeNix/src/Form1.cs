/*
 * Declares the state of a tabbed settings form: file-name constants, references to product and
 * company-information services, a flag paired with an amount, the Dispose override, and a field
 * for every control on the form. The tab pages cover login, printing, caller ID, system, touch
 * layout, delivery fee, online and mobile ordering, email, zip codes, database import and export,
 * and other options. Most settings are held in text boxes and check boxes, so numeric values
 * arrive as strings and must be parsed before use. Dispose releases the component container and
 * then always hands off to the base Form.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using CalbeNix;
using OfficeOpenXml;
using System.Drawing.Imaging;


namespace CalbeNix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each of these three names starts with an escaped backslash, so appending it to a folder
        /// path that has no trailing separator gives a full file path. Passing one to Path.Combine
        /// would instead discard the folder, because a leading backslash makes the second argument
        /// a rooted path.
        /// </summary>
        private const String INI_FILE_NAME = "\\EzOrderApp.ini";
        /// <summary>
        /// This constant and the next name a .txt file and a .dat file. Both follow the same
        /// leading-backslash form, so the base directory comes only from whatever path they are
        /// appended to.
        /// </summary>
        private const String DECRY_KEY_DATA_FILE = "\\Key_data.txt";
        private const String ENCRY_KEY_DATA_FILE = "\\Key.dat";

        /// <summary>
        /// An instance string that is null on a new form until something assigns it, so any read
        /// that comes before assignment has to allow for null.
        /// </summary>
        private string MyIni;
        /// <summary>
        /// Typed as the IProductService interface rather than a concrete class, so any
        /// implementation can be supplied. It starts null, so calls through it need it to be set
        /// first.
        /// </summary>
        private IProductService prod_service;
        /// <summary>
        /// A field flag paired with m_fPromptionAmt below. On a new form the flag defaults to false
        /// and the amount to 0.0f until each is set.
        /// </summary>
        private bool m_bPromptionOn;
        /// <summary>
        /// Single-precision float, so decimal values such as 0.1 are not stored exactly, and
        /// repeated arithmetic can drift by small rounding amounts.
        /// </summary>
        private float m_fPromptionAmt;
        /// <summary>
        /// Like prod_service, this is held through an interface and is null until assigned.
        /// </summary>
        private ICompanyInfoService company_service;

        /// <summary>
        /// Follows the Windows Forms disposal pattern. disposing is true when this is reached
        /// through Dispose() and false when it comes from the finalizer. Managed objects such as
        /// the component container are released only in the first case, because during finalization
        /// they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form owns no container-registered components, so this
            // check prevents a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs unconditionally and last, so the base Form still releases its own resources
            // even when components is null or disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A container that owns the non-control components registered with it. Disposing it in
        /// Dispose above disposes everything added to it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the TabPage fields declared below. Each page is a separate panel of settings, and
        /// only the selected page is visible at a time.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageLogin;
        private System.Windows.Forms.TabPage tabPagePrinting;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.TabPage tabPageCallerID;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.TabPage tabPageOrderTouch;
        private System.Windows.Forms.TabPage tabPageDeliveryFee;
        private System.Windows.Forms.TabPage tabPageOnlineOrder;
        private System.Windows.Forms.CheckBox checkBoxLogin;
        private System.Windows.Forms.CheckBox checkBoxDebug;
        private System.Windows.Forms.CheckBox checkBoxMultipleInstance;
        /// <summary>
        /// The count is typed as free text, so a blank or non-numeric entry has to be handled
        /// wherever it is converted to a number.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEmptyLineCount;
        private System.Windows.Forms.Label labelFeedingLineCount;
        private System.Windows.Forms.CheckBox checkBoxPrintOrderOnReset;
        private System.Windows.Forms.CheckBox checkBoxPrintCommentOnReceipt;
        private System.Windows.Forms.CheckBox checkBoxAutoResetAfterSendOrder;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The port is entered as plain text. The control itself does nothing to restrict it to an
        /// existing port name or a valid number.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCallerIDPort;
        private System.Windows.Forms.CheckBox checkBoxEnableCallerID;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// There are five column-width boxes, Col1 through Col5, plus a row-height box for the
        /// order list. Each is a separate text input, so each value has to be converted and checked
        /// on its own.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOrderListCol1Width;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxTouchButtonHeightCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxTouchButtonWidthCategory;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxOrderListRowHeight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxOrderListCol5Width;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxOrderListCol4Width;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxOrderListCol3Width;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxOrderListCol2Width;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The item ID is held as text, so a lookup by ID has to convert it and must allow for an
        /// empty or non-numeric value.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDeliveryFeeItemID;
        private System.Windows.Forms.CheckBox checkBoxAutoAddDeliveryFee;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// textBox2 through textBox9 are declared alongside label10 through label17. Their default
        /// numbered names give no hint of their purpose, so their role is known only from where
        /// they are read or written.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxOnlineOrderRingBellPlayMode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxOnlineOrderRingBellFile;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxOnlineOrderProcessedFolder;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxOnlineOrderLookupFolder;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxOnlineOrderClientID;
        private System.Windows.Forms.Label labelOnLineOrderDebugMode;
        private System.Windows.Forms.TextBox textBoxOnlineOrderDebugMode;
        /// <summary>
        /// This check box is declared with the online-order text boxes for server, client ID,
        /// password, folders, ring bell and debug mode. Each of those is a separate field and is
        /// not enabled or disabled by it automatically.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableOnlineOrder;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxOnlineOrderServer;
        private System.Windows.Forms.Button buttonBrowseProcessedFolder;
        private System.Windows.Forms.Button buttonBrowseLookupFolder;
        /// <summary>
        /// Only one folder browser is declared, so every browse button that uses it shares its
        /// last-set properties, such as SelectedPath, between calls.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxOnlineOrderRingBellTimeout;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxOnlineOrderRingBellDuration;
        private System.Windows.Forms.Button buttonBrowseRingBellFile;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// As with the folder browser, a single instance keeps properties such as FileName and
        /// Filter between uses, so each caller should set what it needs before showing it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBoxOnlineOrderClientPWD;
        private System.Windows.Forms.TabPage tabPageEmail;
        private System.Windows.Forms.TextBox textBoxEmailFrom;
        private System.Windows.Forms.Button btnSendEmail;
        private System.Windows.Forms.TextBox textBoxEmailMsg;
        private System.Windows.Forms.TextBox textBoxEmailSubject;
        private System.Windows.Forms.TextBox textBoxEmailTo;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxAttachment;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btnSearchEmail;
        private System.Windows.Forms.Button btnSendEmailAll;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.Button btnExportEmail;
        /// <summary>
        /// Declared internal rather than private, so other classes in the same assembly can reach
        /// this list view directly, not only this form.
        /// </summary>
        internal System.Windows.Forms.ListView listEmails;
        /// <summary>
        /// The single save dialog shares its settings across uses in the same way as the open and
        /// folder dialogs above.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabPage tabPageZipCode;
        private System.Windows.Forms.TextBox textBoxPreloadAddressFile;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonBrowseAddressfile;
        private System.Windows.Forms.Button buttonBrowseZipcodeAddress;
        private System.Windows.Forms.TextBox textBoxZipCodeAddressDB;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBoxLoadZipCode;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBoxZipAddressMsg;
        /// <summary>
        /// Radio buttons that share a parent container are mutually exclusive in Windows Forms. If
        /// these three copy options share one, selecting one clears the other two.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonPrintTriple;
        private System.Windows.Forms.RadioButton radioButtonPrintDouble;
        private System.Windows.Forms.RadioButton radioButtonPrintSingle;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox checkBoxUseSNBCPrinter;
        private System.Windows.Forms.GroupBox SNBCPrinter;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBoxComPortSetting;
        private System.Windows.Forms.Label label44;
        /// <summary>
        /// A percentage typed as text. The control does not stop values outside 0 to 100 or
        /// non-numeric input, so any use must convert and range-check it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOrderListWidthPercent;
        private System.Windows.Forms.CheckBox checkBoxOrderPrintingFormatType;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.TextBox textBoxSaleByWeightCategoryID;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox checkBoxShowElectronicScale;
        private System.Windows.Forms.CheckBox checkBoxEnableGoogleMap;
        private System.Windows.Forms.CheckBox checkBoxShowOrderScreen;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// Like the other list boxes on the form, such as the preload city and zip-code lists, this
        /// is one text box holding a whole list, so any splitting into entries happens where it is
        /// read.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSectionList;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox checkBoxUseSectionList;
        private System.Windows.Forms.TextBox textBoxPreLoadCityList;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBoxPreLoadZipCodeList;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// The security level is free text, so it must be converted to a number before any
        /// comparison against a level.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNoLoginSecurityLevel;
        private System.Windows.Forms.CheckBox checkBoxUseBarcodeScanner;
        private System.Windows.Forms.CheckBox checkBoxShowCashDrawerButton;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBoxNoLoginSecurityPIN;
        private System.Windows.Forms.CheckBox checkBoxShowSettingScreen;
        private System.Windows.Forms.CheckBox checkBoxPrintForeignOnReceipt;
        private System.Windows.Forms.CheckBox checkBoxFullScreenMode;
        /// <summary>
        /// The database page is declared with its browse buttons, file text boxes and message
        /// boxes. Each file path is held as text and is not checked for existence by the control.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.TextBox textBoxMsgLoadingOrderDB;
        private System.Windows.Forms.Button buttonBrowseOrderDBFile;
        private System.Windows.Forms.TextBox textBoxOrderDBFile;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Button buttonLoadToOrderDB;
        private System.Windows.Forms.Button buttonBrowseItemTextFile;
        private System.Windows.Forms.TextBox textBoxItemTextFile;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBoxCallIDDeviceType;
        private System.Windows.Forms.TextBox textBoxMSMapPath;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBoxRemoteViewerPath;
        private System.Windows.Forms.Button buttonBrowseMSMap;
        private System.Windows.Forms.Button buttonBrowseRemoteViewer;
        private System.Windows.Forms.Button buttonExportItemTextFile;
        /// <summary>
        /// The file imports System.Data.SqlClient, the SQL Server data provider. This check box is
        /// a separate flag on the form.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxIsSqlServerDB;
        /// <summary>
        /// These two radio buttons appear with lblTable as a choice between the items and
        /// categories tables. Like the print-copy buttons, they exclude each other only if they
        /// share a parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonItems;
        private System.Windows.Forms.RadioButton radioButtonCategories;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Button buttonBrowseImportDBFile;
        private System.Windows.Forms.TextBox textBoxOrderImportDBFile;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button buttonLoadToCustDB;
        private System.Windows.Forms.Button buttonEditCategory;
        private System.Windows.Forms.Button buttonEditItem;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Button buttonBrowseMobileLookupFolder;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBoxMobileOrderLookupFolder;
        private System.Windows.Forms.Button buttonEditGroup;
        private System.Windows.Forms.CheckBox checkBoxAutoPrintOutCoupon;
        private System.Windows.Forms.TextBox textBoxAutoBackupUSBDrive;
        private System.Windows.Forms.Label label67;
        /// <summary>
        /// The coupon threshold and cash-back percent are two independent text inputs. Each needs
        /// its own conversion before any arithmetic.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1CouponThreshold;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBoxCouponCashBackPercent;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.CheckBox checkBoxUseNewCommentFormat;
        private System.Windows.Forms.CheckBox checkBoxDisplayLatestOnTop;
        private System.Windows.Forms.CheckBox checkBoxAddTipOnReceipt;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox textBoxTouchButtonHeight;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox textBoxTouchButtonWidth;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBoxTouchButtonHeightItem;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox textBoxTouchButtonWidthItem;
        private System.Windows.Forms.Button buttonEditIngrident;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// The font size is entered as text, and a font size must be positive, so a zero, negative
        /// or blank value has to be rejected before it is used to build a Font.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCommentScrrenButtonFontSize;
        private System.Windows.Forms.CheckBox checkBoxPrintOutCreditCardNumber;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBoxOnlineDeliveryMinium;
        private System.Windows.Forms.TextBox textBoxOnlineOrderMinium;
        private System.Windows.Forms.TabPage tabPageMobile;
        private System.Windows.Forms.TextBox textBoxMessage;
        /// <summary>
        /// The upload, backup and rollback buttons are plain Button fields. Their behaviour comes
        /// entirely from the Click handlers attached to them.
        /// </summary>
        private System.Windows.Forms.Button buttonUploadToCloudServer;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBoxWebSiteURL;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox textBoxMobilePIN;
        private System.Windows.Forms.CheckBox checkBoxMobileSupport;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBoxSecondKitchenPrinterIP;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox textBoxWebBrowserType;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.CheckBox checkBoxStatisticsSecurity;
        private System.Windows.Forms.CheckBox checkBoxAutoGuestCharge;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox textBoxAutoGuestChargeItemId;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBoxOrderForDineInLabel;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBoxOrderForOnlineDeliveryLabel;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox textBoxOrderForOnlineToGoLabel;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox textBoxOrderForDeliveryLabel;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox textBoxOrderForToGoLabel;
        private System.Windows.Forms.CheckBox checkBoxPrintOutCreditCardNum;
        private System.Windows.Forms.CheckBox checkBoxOnlineOrderThirdCopy;
        private System.Windows.Forms.Button buttonExportCustomerData;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// The category and item button counts per column are separate text inputs. A zero value
        /// would leave nothing to lay out, so any division or layout that uses them needs a
        /// positive number.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCategoryButtonNumberInColumn;
        private System.Windows.Forms.CheckBox checkBoxLoadCategoryByGroup;
        private System.Windows.Forms.TextBox textBoxSideOrderList;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox textBoxIngridentList;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Button buttonUploadForMobileDevice;
        private System.Windows.Forms.CheckBox checkBoxOnlineAlwaysAddDeliveryFee;
        /// <summary>
        /// The file imports OfficeOpenXml, which reads and writes .xlsx workbooks. It is the
        /// library available for the Excel import and export buttons declared here and below.
        /// </summary>
        private System.Windows.Forms.Button buttonControlExcel;
        private System.Windows.Forms.CheckBox checkBoxPrintSignatureOnReceipt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonImportExcel2OrderDB;
        private System.Windows.Forms.Button buttonExportDB2Excel;
        private System.Windows.Forms.CheckBox checkBoxDisplayEncryedCreditCardNumber;
        private System.Windows.Forms.Button buttonRollbackCloud;
        private System.Windows.Forms.Button buttonBackupCloud;
        private System.Windows.Forms.CheckBox checkBoxMobileOrderThirdCopy;
        private System.Windows.Forms.CheckBox checkBoxOnlyPrintForeignLanguageForKitchen;
        private System.Windows.Forms.CheckBox checkBoxReceiptUseLargeFont;
        private System.Windows.Forms.CheckBox checkBoxPrintForeignAnotherLine;
        private System.Windows.Forms.TextBox textBoxCommentScreenButtonPanelHeight;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox textBoxItemButtonNumberInColumn;
        private System.Windows.Forms.CheckBox checkBoxIdleTimeAlwaysShowLogin;
        /// <summary>
        /// The idle time is held as text next to checkBoxIdleTimeAlwaysShowLogin. Any timer built
        /// from it has to convert the value and handle blank or zero entries.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxIdleTime;
        private System.Windows.Forms.Label label94;
        /// <summary>
        /// The other payment types are typed into a single text box, so separating them into
        /// individual types depends on how the text is split when read.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOtherPayType;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Button buttonBackupNow;
        private System.Windows.Forms.TextBox textBoxOrderNoteList;
        private System.Windows.Forms.Label label97;
        /// <summary>
        /// The last control field declared. Each check box on the form holds a two-state setting
        /// through its Checked property, which is false unless set.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableMenuMode;
    }
}
