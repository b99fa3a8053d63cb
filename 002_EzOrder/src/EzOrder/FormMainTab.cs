/*
 * Holds the state of the main ordering window: references to its tab pages, grids, list views,
 * buttons and other controls, plus the settings, caches and queues that its handlers read and
 * write. Settings such as connection strings, print options, tax rate, login levels, online-order
 * folders, card parameters and automatic charge item IDs are plain instance fields, so they start
 * at their type defaults (0, false, null) unless an initializer here gives another value. Integer
 * constants name tab indexes, order item states, order types and printer targets, and each
 * file-name constant begins with a backslash so it can be joined to a folder path. Five fields are
 * static and so shared by every instance of the form: the open-connection flag, the application
 * path, the printer maker and the two thread references. Three Win32 functions are imported, for
 * the last input time, the last error code and synthetic mouse events.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography;

using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Collections;

using HidLibrary;
using AxMSCommLib;


using IDAutomation.Windows.Forms.LinearBarCode;
using System.Security.Principal;
using System.Management;
using System.Text.RegularExpressions;
using System.Timers;
using System.Drawing.Printing;



namespace EzOrder
{
    /// <summary>
    /// Main window of Ezorder Application
    /// </summary> 
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        public bool _bMenuMode = false;   // false = admin mode, True = service mode
        public bool _iEnableMenuMode = false;
        /// <summary>
        /// Initialized to string.Empty instead of null, so members such as Length or Equals can be
        /// called on it before any language setting is assigned.
        /// </summary>
        public string m_Language = string.Empty;

        /// <summary>
        /// Kept as a compile-time constant; a USB device model is identified by the vendor and
        /// product ID pair, so this value only selects a device together with ProductId.
        /// </summary>
        private const int VendorId = 0x154A;	// USB vendor ID for POS printer boards

        private System.Windows.Forms.RadioButton radioButtonLoginType4;
        private System.Windows.Forms.RadioButton radioButtonLoginType3;
        private System.Windows.Forms.TextBox textBoxTable;
        private System.Windows.Forms.Panel panelTableSection;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBoxTable;
        /// <summary>
        /// Has meaning only paired with VendorId above; changing one of the two without the other
        /// matches a different device model, or none.
        /// </summary>
        private const int ProductId = 0x0004;	// USB product ID for POS printer boards

        private System.Windows.Forms.CheckBox checkBoxAutoComboxAdress;
        private System.Windows.Forms.Button buttonPrintReward;
        private System.Windows.Forms.Button buttonRunTimeCard;
        private System.Windows.Forms.LinkLabel labelIP;
        private System.Windows.Forms.Label labelMobileStatus;
        public System.Windows.Forms.PictureBox pictureBoxMobileStatus;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Button buttonHelper;
        private System.Windows.Forms.Button buttonUploadForMobileService;
        private System.Windows.Forms.ComboBox comboBoxRunMode;
        private TreeView _TempTreeView;

        /// <summary>
        /// Win32 mouse_event flag bits, passed as dwFlags to the mouse_event import at the end of
        /// the class. Each is a single bit, so they can be ORed: LEFTDOWN | LEFTUP gives 0x06, a
        /// press and release of the left button in one call, while sending them in two separate
        /// calls lets a pause sit between press and release.
        /// </summary>
        const int MOUSEEVENTF_LEFTDOWN = 0x02;
        const int MOUSEEVENTF_LEFTUP = 0x04;
        const int MOUSEEVENTF_RIGHTDOWN = 0x08;
        const int MOUSEEVENTF_RIGHTUP = 0x10;

        /// <summary>
        /// DoWork handlers of a BackgroundWorker run on thread-pool threads and must not touch
        /// controls directly; ProgressChanged and RunWorkerCompleted are raised on the thread that
        /// called RunWorkerAsync when that thread has a WinForms synchronization context.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BeiYangNetIOWorker;
        private System.ComponentModel.BackgroundWorker BeiYangNetIOQueue;
        /// <summary>
        /// ArrayList does no locking of its own, so if these print lists are read and changed both
        /// by the background workers and by the UI thread, every access needs a shared lock or has
        /// to be marshalled back to the UI thread.
        /// </summary>
        private System.Collections.ArrayList m_printingList;
    
        /// <summary>
        /// The waiting list and the current list are separate objects, so moving a job from one to
        /// the other means removing it from one and adding it to the other; nothing in the type
        /// keeps them in step.
        /// </summary>
        private System.Collections.ArrayList m_printingWaitingList; 
        private System.Collections.ArrayList m_currentPrintingList;
        private int m_iRunPrintJobInQueue;

        private int m_iNetIOPrintBreakTime;

        /// <summary>
        /// A FileSystemWatcher raises nothing until EnableRaisingEvents is true, and it raises its
        /// events on a thread-pool thread unless SynchronizingObject is set to a control, so
        /// handlers that update the form have to marshal back with Invoke.
        /// </summary>
        private System.IO.FileSystemWatcher m_watchFolder;

        /// <summary>
        /// With no initializer this starts as null, not an empty string; concatenating to it still
        /// works in C# (null + "7" gives "7"), but reading Length or calling a method on it before
        /// the first assignment throws NullReferenceException.
        /// </summary>
        private string m_strScanData;
        private bool m_bKeyInOrderNumber;
        private bool m_bScanMemberID;

        private FormState formState;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.Panel panelItemSelection;
        private System.Windows.Forms.DataGrid dataGridItem;

        private System.Windows.Forms.Label labelItemName;
        private System.Windows.Forms.Label labelItemPrice;
        private System.Windows.Forms.ComboBox comboBoxQty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonAddITem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGrid dataGridCurrentOrder;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label labelSubtotalValue;
        private System.Windows.Forms.Label labelTax;
        private System.Windows.Forms.Label labelTaxValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelTotalValue;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Three separate strings, so general, order and customer data can point at different
        /// databases; only the first is private, the other two can be read and replaced from
        /// outside the form.
        /// </summary>
        private string m_connStr;                           // DB connection string
        public string m_connStrOrderDB;                 // DB connection string for order processing
        public string m_connStrCustDB;                      // DB connection string for customers

        /// <summary>
        /// DataTable is not safe for concurrent writes, so rows in these tables should be changed
        /// from one thread at a time, which for a table shown in a grid means the UI thread.
        /// </summary>
        private System.Data.DataTable tblCategoryListGrid;  // table to store category      list
        private System.Data.DataTable tblItemListGrid;      // table to store item          list
        /// <summary>
        /// A public table separate from the private tblItemListGrid; the two are distinct objects
        /// unless one is assigned to the other, so changes to one do not show in the other.
        /// </summary>
        public System.Data.DataTable _TemptblItemListGrid;      // table to store item          list

        private System.Data.DataTable tblCurrentOrderGrid;  // table to store current order list 
        private System.Data.DataTable tblOrderListGrid;     // table to store order Info
        private System.Data.DataTable tblOrderDetailGrid;   // table to store order Detail info

        private System.Data.DataTable tblOnlineOrderListGrid;

        private System.Data.DataTable tblCallIDGrid;

        /// <summary>
        /// The printer count is its own field and is not derived from alItemPrintingList.Count; if
        /// the two are meant to match, both have to be updated together, since nothing in the types
        /// links them.
        /// </summary>
        public System.Collections.ArrayList alItemPrintingList;   // arraylist to store printing item destination
        public int m_iTotalItemPrinter;                          // number of item printer

        /// <summary>
        /// Non-generic Hashtables: keys and values are typed object, a lookup with a missing key
        /// returns null instead of throwing, and value-type keys are boxed, so an int key 5 and a
        /// long key 5L are different keys and one will not find the other.
        /// </summary>
        private System.Collections.Hashtable hsCategory; // keep list category information
        private System.Collections.Hashtable hstbl;
        private System.Collections.Hashtable hsIngrident;
        private System.Collections.Hashtable hsSideItem;
        public bool m_bBuildSideItemFromHash;
        public bool m_bBuildIngridentItemFromHash;

        /// <summary>
        /// Separate ArrayLists; if entries are paired by index across two of them, an item at index
        /// i in one relates to index i in the other only while every insert and removal is made on
        /// both lists.
        /// </summary>
        public System.Collections.ArrayList alZipCodeAddressZip;
        public System.Collections.ArrayList alZipCodeAddressAddr;
        public System.Collections.ArrayList alPreLoadCity;
        public System.Collections.ArrayList alPreLoadZipCode;

        public System.Collections.ArrayList alCombItemIDList;
        public bool m_bModifyCombItem;

        /// <summary>
        /// Untyped ArrayLists: items come back as object and need a cast, and a wrong cast throws
        /// InvalidCastException where the item is read, not where it was added.
        /// </summary>
        private System.Collections.ArrayList alOrderTemp;
        private System.Collections.ArrayList alSplitOrder;

        private System.Windows.Forms.Label LabelCategoryID;
        private System.Windows.Forms.Label LabelItemID;

        /// <summary>
        /// Static, so one flag is shared by every FormMainTab instance and by every thread; reads
        /// and writes from different threads need their own synchronization, since a plain bool
        /// field provides none.
        /// </summary>
        public static bool m_bOneDBConnOpened = false;   // flag indicating if a connection opend

           /// <summary>
           /// Order type codes: delivery is 0 and delivery with a fee is 4; the codes between them
           /// are not named in this declaration.
           /// </summary>
           public const int ORDER_TYPE_DELIVERY_WITH_FEE = 4;
           public const int ORDER_TYPE_DELIVERY = 0;

           /// <summary>
           /// Values 0, 1 and 2 select receipt, kitchen and kitchen-without-price output; being
           /// plain ints, an out-of-range value such as 3 matches none of these names, and a switch
           /// over them falls to its default branch.
           /// </summary>
           public const int FOR_RECEIPT_PRINTER = 0;
           public const int FOR_KETCHEN_PRINTER = 1;
           public const int FOR_KETCHEN_PRINTER_NO_PRICE = 2;

           /// <summary>
           /// Tells which control an item was added from: 0 for the data grid, 1 for the list view.
           /// </summary>
           public const int ADD_ITEM_FROM_DATA_GRID = 0;
           public const int ADD_ITEM_FROM_LIST_VIEW = 1;

           /// <summary>
           /// Tab page indexes. The first three are constants, but the rest are mutable ints that
           /// code can reassign; TabControl indexes are positional, so removing the page at index 3
           /// makes the page that was at 4 become 3. TAB_ORDER_TOUCH starts at 2, the same value as
           /// TAB_ITEM, so both name the same index until one of them is changed.
           /// </summary>
           public const int TAB_LOGIN = 0;
           public const int TAB_CUSTOMER = 1;
           public const int TAB_ITEM = 2;
           public int TAB_ORDER_TOUCH = 2;
           public int TAB_ORDER = 3;
           public int TAB_ORDER_MGR = 4;
           public int TAB_SPLIT_ORDER = 5;
           public int TAB_CALL_ID = 6;
           public int TAB_SETTING = 7;
           public int TAB_ONLINE_ORDER = 8;

           /// <summary>
           /// Order item states 0 to 2; ORDER_ITEM_VOID (3) and ORDER_ITEM_RELOAD (4) are declared
           /// a few lines down and continue the same sequence, so the five states run 0 through 4.
           /// </summary>
           public const int ORDER_ITEM_NEW = 0;
           public const int ORDER_ITEM_SENT = 1;
           public const int ORDER_ITEM_PROCESSED = 2;
           private Button buttonRemove;
      
           private System.Windows.Forms.Button buttonPrintOrder;
           private System.Windows.Forms.Button buttonReset;

           public const int ORDER_ITEM_VOID = 3;
           public const int ORDER_ITEM_RELOAD = 4;

           /// <summary>
           /// A float keeps about seven significant digits, so a rate such as 0.0825 is stored only
           /// approximately; tax computed from it, for example 20.00 × 0.0825 = 1.65, should be
           /// rounded to cents before it is shown or stored.
           /// </summary>
           private float sTaxRate;
           private bool bOrderNumOnReceipt;
           private bool m_bTicketNumOnReceipt;

           private bool m_bPrintSendingOrder;
           private bool m_bUserDefinePrintPos;
           private float m_fUserDefinePrintTop;
           private float m_fUserDefinePrintLeft;

           /// <summary>
           /// Both start at 0, which is also a valid first row and column, so a value of 0 alone
           /// does not show whether a mouse press has been recorded.
           /// </summary>
           private int m_iMouseDownRow;
           private int m_iMouseDownCol;

		/// <summary>
		/// Five labels in this fixed order, so index 0 is "Phone No" and index 4 is "Member ID";
		/// inserting or reordering entries shifts every later index.
		/// </summary>
		public string[] arrCustSearchOption = { "Phone No", "Name", "Address", "Order Totals", "Member ID" };
        private System.Data.DataTable tCustListGrid;         // table to store customer list  

        public System.Collections.ArrayList alCustList;

        /// <summary>
        /// A StreamReader keeps its file handle open between calls, so it has to be disposed when
        /// reading ends or the file stays locked.
        /// </summary>
        private System.IO.StreamReader fileToPrint;

        private System.Windows.Forms.DataGrid dataGridCategory;

        private System.Windows.Forms.Button buttonPrintReceipt;
		
		/// <summary>
		/// A Font wraps a GDI handle, so a Font that is replaced should be disposed to release it
		/// promptly.
		/// </summary>
		private System.Drawing.Font printFont;                // font on printer

        /// <summary>
        /// Static, so one application path is shared by every instance of the form and set once for
        /// the whole process.
        /// </summary>
        public static string m_AppPath;

        private string m_PrinterName;
        private GroupBox groupBox1;
        private Button ButtonSearch;
        private ComboBox comboBoxMatch;
        private Label label1;
        private TextBox textBoxSearch;
        private DataGrid dataGridCustList;
        private GroupBox groupBox2;
        private Label labelRow;
        private Label labelIDvalue;
        private Label labelID;
        private Button buttonUpdate;
        private Button buttonDelete;
        private Label label7;
        private Label label8;
        private TextBox textBoxEmail;
        private TextBox textBoxCity;
        private Label label10;
        private TextBox textBoxAddress2;
        private TextBox textBoxAddress1;
        private Label label12;
        private TextBox textBoxName;
        
        private Label lblPhoneNumber;
        private TextBox textBoxPhoneNo;

        private Button buttonAdd;
        private TextBox textBoxComment;
        private Panel panelCustomerViewer;
        private ComboBox comboBoxSearch;

        /// <summary>
        /// Each file-name constant starts with a backslash, so it is joined to a folder path by
        /// plain concatenation: a folder D plus REQUEST_FILE_NAME gives D\Request.xml, while a
        /// folder string that already ends in a backslash gives a doubled separator.
        /// </summary>
        private const string REQUEST_FILE_NAME = "\\Request.xml";
        private const string CALL_ID_LOG_FILE_NAME = "\\CallIDLog.txt";
        private const string CALL_ID_BUFFER_FILE_NAME = "\\CallIDBuffer.txt";

        private const string INI_FILE_NAME = "\\EzOrderApp.ini";

        private const string PUBLIC_KEY_FILE = "\\UserData.xml";
        private const string PRIVATE_KEY_FILE = "\\UserKey.xml";

		// No category and No image display
        private const string NO_CATEGORY_IMAGE = "\\No_Category_Image.bmp";
        private const string NO_ITEM_IMAGE = "\\No_Item_Image.bmp";

        /// <summary>
        /// Private mode codes 0 to 2 that reuse the same small integers as other constant groups
        /// here, for example FOR_NEW_ORDER and ORDER_ITEM_SENT are both 1, so passing a constant
        /// from the wrong group compiles and runs without any error.
        /// </summary>
        private const int FOR_OLD_ORDER = 0;
        private const int FOR_NEW_ORDER = 1;
        private const int FOR_RELOAD_ORDER = 2;

        public System.Collections.ArrayList m_alOtherPayType;
        public string m_strCurrentAddMoreLessAction;
        public string m_strAddMoreLabel;
        public string m_strAddLessLabel;
        public string m_strAddNoneLabel;
        public System.Collections.ArrayList m_alLastPhoneList;
        public System.Collections.ArrayList m_alOrderForList;
        public System.Collections.ArrayList m_alSectionList;
        public bool m_bUseSectionList;

        private string m_strPrintFont;
        private float m_fPrintFontSize;
        private float m_fPrintFontSizeForReceipt;
        /// <summary>
        /// Static unlike its neighbours, so the printer maker is one value for the whole process
        /// even if several FormMainTab objects exist.
        /// </summary>
        private static string m_strPrinterMaker;
        int m_iPrinterType;
 
        int m_iPrintingCopy;

        bool m_bMobileSupport; //Mobile Service Support flag
        int m_iMobileSupportPort;//Mobile Service Support port

        string m_localIP;

        int m_iPrintOrderOnReset;
        int m_iPrintCommentOnReceipt;

        int m_iKetchenOrderPrintOption;

        int m_iEmptyLineCountAfterPrint;

        int m_iInterfaceType;
        int m_iOrderPrintingFormatType;
        int m_iKetchenPrinterType;

        private Label label13;

        private StarComm starComm1;

        public string m_companyName;
        public string m_companyAddress;
        public string m_companyCity;
        public string m_companyZipCode;
        public string m_companyState;
        public string m_companyPhone;
        public string m_companyWebSite;
        public int m_iWebBrowserType;

        /// <summary>
        /// Two independent bools, so both can be true at once as far as the types go; any one-of
        /// rule between parallel and serial has to come from the code that sets them.
        /// </summary>
        bool m_bUseParallelPort;
        bool m_bUseSerialPort;

        // print order per page setting
        int m_iLinePerPageOnPrintOrder;
        int m_iTimeIntervalOnPrintOrder;

        /// <summary>
        /// Promotion amounts are floats: whole-dollar or half-dollar values such as 50.00 and 5.50
        /// are stored exactly, but values such as 0.10 are approximations and need rounding to
        /// cents after arithmetic.
        /// </summary>
        bool m_bPromptionOn;
        float m_fPromptionAmt;
        float m_fPromptionRebateAmt;
        
        int m_iRewardType;
        string m_strRewards;
        string m_strRewardMessage;
        string m_strRewardTitle;

        private string m_BarcodePrinter;
        private string m_SecondKitchenPrinter;

        private Panel panelOrderManage;
        private GroupBox groupBoxOrderMgr;
        private Label label14;
        private Label label17;
        private Label label19;
        private Label label21;
        private DataGrid dataGridOrderList;
        private DataGrid dataGridOrderDetail;
        private Label labelOldOrderTotal;
        private Label labelOldOrderTax;
        private Label labelOldOrderSubtotal;
        private Label labelGrandTotal;
        private Label labelGrandTotalValue;
        private Button buttonPrintOldOrder;
        private CheckBox checkBoxPaid;
        private Label label16;
        private Button buttonUpdateOldOrder;
        private TextBox textBoxOrderComment;
        private Label labelOrderDateTime;
        private ComboBox comboBoxOldOrderFor;
        private ComboBox comboBoxTip1Digit;
        private ComboBox comboBoxTip2Digit;
        private ComboBox comboBoxTip3Digit;
        private ComboBox comboBoxTip4Digit;
        private Button buttonVoidItem;
        private Label labelOrderID;
        private Label labelGrandTip;
        private Label labelGrandTipValue;
        private DateTimePicker dateTimePickerOrderDate;
           /// <summary>
           /// Thirteen values stored as strings with mixed precision ("0.1", "0.20", "0.8"); parsed
           /// as numbers they run 0.1 to 0.5 in steps of 0.05, then 0.6 to 0.9 in steps of 0.1.
           /// float.Parse follows the current culture, so where the comma is the decimal separator
           /// "0.15" parses as 15 unless an invariant culture is passed.
           /// </summary>
           public string[] arrTip = { "0.1", "0.15", "0.20", "0.25", "0.30", "0.35", "0.40", "0.45", "0.50","0.60","0.70","0.8","0.9" };
        private Button buttonOK;
        private GroupBox groupBox5;
        private TextBox textBoxOrderFor;
        private Label label30;
        private ComboBox comboBoxPrintPort;
        private Label label29;
        private RadioButton radioButtonReceiptPrinter;
        private RadioButton radioButtonRegularPrinter;
        private GroupBox groupBox6;
        private TextBox textBoxCompanyWeb;
        private Label label26;
        private TextBox textBoxCompanyPhone;
        private Label label27;
        private TextBox textBoxCompanyZipcode;
        private Label label25;
        private TextBox textBoxCompanyState;
        private Label label24;
        private TextBox textBoxCompanyCity;
        private Label label23;
        private TextBox textBoxCompanyAddress;
        private Label label22;
        private TextBox textBoxCompanyName;
        private Label label20;
        private GroupBox groupBox7;
        private TextBox textBoxServerList;
        private Label label31;
        private MainMenu mainMenu;
        private MenuItem menuItem1;
        private TextBox textBoxOrderDBpath;
        private Button buttonOrderDB;
        private Button buttonCustomerDB;
        private TextBox textBoxCustomerDBpath;
        private Label label32;
        private Label label33;
        private TextBox textBoxTaxRate;
        private OpenFileDialog openFileDialog1;
        private Button buttonBackUpDb;
        private Button buttonResetDb;
        private MenuItem menuItem3;
        private ComboBox comboBoxDiscount;
        private Label label34;
        private Label label35;
        private Label labelTotalWithDiscount;
        private Label label37;
        private Label label36;
        private Label labelCycleOrderTotal;
        private Label label39;
        private Label labelHistoryOrderTotal;
        private TextBox textBoxCycleOrder;
        private Button buttonAddCycleOrder;
        private Button buttonResetCycleOrder;
        private GroupBox groupBox9;
        private TextBox textBoxPromptionAmt;
        private Label labelPromptionAmount;
        private TextBox textBoxMemberID;
        private Button buttonCreateMemberID;
        private GroupBox groupBox10;
        private TextBox textBoxBarcodePrinter;
        private Label labelCurrentMemberID;
        private CheckBox checkBoxNewID;
        private GroupBox groupBoxBarcode;
        private GroupBox groupBox12;
        private Label label41;
        private TextBox textBoxPrintTop;
        private Label label42;
        private Label label43;
        private Label label44;
        private TextBox textBoxPrintLeft;
        private TextBox textBoxPrintHeight;
        private Label label45;
        private TextBox textBoxPrintWidth;
        private GroupBox groupBoxBarcodeData;
        private TextBox textBoxBarcodeData1;
        private TextBox textBoxBarcodeData2;
        private TextBox textBoxBarcodeData4;
        private TextBox textBoxBarcodeData3;
        private TextBox textBoxBarcodeData6;
        private TextBox textBoxBarcodeData5;
        private TextBox textBoxBarcodeData8;
        private TextBox textBoxBarcodeData7;
        private TextBox textBoxBarcodeData10;
        private TextBox textBoxBarcodeData9;
        private Button buttonBarcodeRefresh;
           /// <summary>
           /// Ten barcode controls, UtBarcode1 to UtBarcode10, numbered like the ten
           /// textBoxBarcodeData fields above; internal, so other classes in the same assembly can
           /// reach them.
           /// </summary>
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode1;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode2;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode3;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode4;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode5;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode6;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode7;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode8;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode9;
           internal IDAutomation.Windows.Forms.LinearBarCode.Barcode UtBarcode10;
        private Label label46;
        private TextBox textBoxBarcodeXDist;
        private Label label47;
        private TextBox textBoxBarcodeYDist;
        private Button buttonPrintAll;
           private System.Windows.Forms.Panel panelBarcodeUtility;
           private System.Windows.Forms.CheckBox checkBoxAutoSequ;
           private System.Windows.Forms.TextBox textBoxAutoSequence;
           private System.Windows.Forms.TextBox textBoxBarcodePrefix;
           private System.Windows.Forms.Label BarcodePrefix;

           /// <summary>
           /// Layout values in WinForms integer pixel units; all start at 0 until assigned, so
           /// arithmetic with them before then works on zeros.
           /// </summary>
           private int m_iGridReposition;
           private int m_iGridItemRightX;
           private int m_iGridItemLeftX;
           private int m_iGridItemY;
           private int m_iListViewImgWidth;
           private int m_iListViewImgHeight;

           private int m_iGridItemOriginalX;
           private int m_iGridItemOriginalW;
           private int m_iGridItemOriginalH;

           private int m_iGridGategoryOriginalX;
           private int m_iGridGategoryOriginalW;
        private Button buttonUpdateBarcodeData1;
        private Label label48;
        private Label labelGrandTotalWithTip;
        private CheckBox checkBoxOrderNumOnReceipt;
        private ContextMenu contextMenuOrderMgrPrintAll;
        private MenuItem menuItemOrderMgrPrintAll;
        private MenuItem menuItemUserManual;
        private MenuItem menuItemRequestLicence;
        private Button buttonFrequentOrder;
        private Button buttonSetFrequentOrder;
        private Label labelFrequentOrderID;
           private System.Windows.Forms.Label labelLastOrderID;
           private int m_iGridGategoryOriginalH;

           private System.Windows.Forms.TabPage tabPageMenuCategory;
           private System.Windows.Forms.TabPage tabPageMenuItem;
           private System.Windows.Forms.Panel panelCategory;
           private System.Windows.Forms.Label label40;
           private ImageList imageListCategory;
           private ListView listViewCategory;
           public ImageList imageListItem;
           private Label label50;
           private ListView listViewItem;

           private ListView listViewOrder;
           private ImageList imageListOrder;

           private Label labelOrderListTotal;
           private Label labelLastOrder;
           private System.Windows.Forms.ComboBox comboBox2ndPrintFontSize;
           private Label label51;
           private RadioButton radioButtonSerial;
           private RadioButton radioButtonParallel;
           private Label label52;
           private Button buttonAddFromListView;
           private Button buttonSubtractFromListView;
           private Button buttonSendFromListView;
           private Button buttonResetFromListView;
           private CheckBox checkBoxAddCustinfo;
           private Button buttonCommentFromListView;
           private Panel panelOrderMgr2;
           private Label label54;
           private Panel panelOrderMgr1;
           private Label label55;
           private Button buttonReloadOldOrder;
           private Label labelOrderListRow;
           private TabPage tabPageLogin;
           private Label label56;
           private Button buttonLogin;
           private Button buttonUpdateOrder;
           private Button buttonPrintOldOrderReceipt;
           private CheckBox checkBoxPrintSendingOrder;
           private RadioButton radioButtonPrintAsianLangOnly;
           private RadioButton radioButtonPrintEnglish;
           private RadioButton radioButtonPrintAsianAndShortName;
           private TextBox textBoxRegularReceiptPrinter;
           private Label label28;
           /// <summary>
           /// Holds a tab index comparable with the TAB_ values above; its default of 0 equals
           /// TAB_LOGIN.
           /// </summary>
           private int m_iCurrentTabID;

        private Button buttonPrintReceiptFromListView;
        private TabPage tabPageCallID;
        private RichTextBox rtfTerminal;
        private Label labelCallName;
        private Label labelCallerName;
        private Label LabelCallPhone;
        private Label labelCallerPhone;
        private string m_strLastOrderPhoneNum;
        private string m_strBuffer;
        private string m_strCallPhoneNumber;
        private DataGrid dataGridCallID;
        private string m_strCallName;
        private int m_iEnableCallerID;
        private NJFLib.Controls.CollapsibleSplitter collapsibleSplitterOrderView;
        private Label lblItemSorting;
        private RadioButton radioButtonItemSortByName;
        private RadioButton radioButtonItemSortByNum;

        /// <summary>
        /// Wrapper for the MSComm ActiveX serial control; ActiveX controls need the form's thread
        /// to be a single-threaded apartment. A second wrapper, axMSComm1, is declared further down
        /// as a separate object with its own port state.
        /// </summary>
        private AxMSCommLib.AxMSComm com;
        private RadioButton radioButtonUSB;
        private GroupBox InterfaceGrp;

        private int m_iItemSortOption;
        public int m_iRunMode;
        public int m_iFreeLicenceType;
        private ContextMenu contextMenuListViewCategory;
        private ContextMenu contextMenuListViewItem;
        private ContextMenu contextMenuListViewOrder;
        private Label LabelOrderType;
        private RadioButton radioOrderDelivery;
        private RadioButton radioOrderPickup;
        private RadioButton radioOrderTakeout;
        private RadioButton radioOrderDinning;
        public int m_iDisplayLanguageOption;
        /// <summary>
        /// Defaults set here: login mode 1, category load level 2 and not logged in; the other
        /// fields around them start at 0, false or null.
        /// </summary>
        private int m_iLoginMode = 1;
        private int m_iCategoryLoadLev = 2;
        private bool m_bLogin = false;
        private bool m_bAlwaysShowLoginScreen;
        private int m_iIdleTimeShowLogin;

        public int m_PreSetOrderType;
        public string m_PreSetTable;
        private int m_iUserSecurityLevel;
        public string m_strLoginUser;
        public string m_ServerID;
        private string m_strPasscode = string.Empty;
        private string m_strLoginOrderType;
        /// <summary>
        /// A DateTime field starts at DateTime.MinValue, so the first elapsed time computed as
        /// DateTime.Now minus this value is very large and exceeds any timeout in
        /// m_iPhoneSearchTimeOut; m_PhoneSearchLastNum starts as null.
        /// </summary>
        private DateTime m_PhoneSearchLastTiming;
        private string m_PhoneSearchLastNum;
        private int m_iPhoneSearchTimeOut;
        private Button buttonDailyStatistic;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxReceiptPrintFontSize;
        private System.Windows.Forms.RadioButton radioButtonReceiptPrinterII;

        private MenuItem menuItem2;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private MenuItem menuItem_View_Font_Category;
        private MenuItem menuItemView_Font_Item;
        private MenuItem menuItemView_Font_Order;
        private RadioButton radioButtonLanguageEnglish;
        private RadioButton radioButtonLanguageForeign;
        private RadioButton radioButtonLanguageBoth;
        private GroupBox groupBox8;
        private GroupBox GroupBoxLogin;
        private ListView listViewOrderFor;
        public ImageList imageListLoginOrderFor;
        private ImageList imageListLoginUser;
        private GroupBox groupBoxLoginOrderType;
        private ListView listViewLoginUser;
        private Button LoginBbuttonReset;
        /// <summary>
        /// Ten digit buttons, 0 to 9, plus a reset button; they are declared in descending order
        /// here, but field order has no effect on layout or tab order.
        /// </summary>
        private Button LoginButton0;
        private Button LoginButton9;
        private Button LoginButton8;
        private Button LoginButton7;
        private Button LoginButton6;
        private Button LoginButton5;
        private Button LoginButton4;
        private Button LoginButton3;
        private Button LoginButton2;
        private Button LoginButton1;
        private RadioButton radioButtonLoginType2;
        private RadioButton radioButtonLoginType1;

        private string m_strTempOrderFor = string.Empty;

        private RadioButton radioButtonCategory1;
        private RadioButton radioButtonCategory2;

        private PictureBox pictureBoxPhone;
        private PictureBox pictureBox2;

        private TabPage tabPageSplitOrder;
        private ListView listViewSplitSubOrder;
        private ListView listViewSplitOrder;
        private Button buttonSplitOrder;
        private Label label58;
        private Label label60;
        private Label labelSplitSubtotalValue;
        private Label labelSplitTaxValue;
        private Label labelSplitTotalValue;
        private Button buttonAddSplitOrder;
        private Button buttonRemoveSplitOrder;
        private GroupBox groupBox13;
        private GroupBox groupBoxSplitByItem;
        private GroupBox groupBoxSplitByAmount;
        private Button buttonOrderSplitByCash;
        private Button buttonOrderSplitByCredit;
        private Button buttonOrderSplitByCheck;
        private Button buttonOrderSplitByOther;
        private TextBox textBoxSplitAmontCash;
        private TextBox textBoxSplitAmontCredit;
        private TextBox textBoxSplitAmontCheck;
        private TextBox textBoxSplitAmontOther;
        private Button buttonOrderSplitByAmount;
        private Label labelSplitAmountCash;
        private Label label57;
        private Label label59;
        private Label label61;
        private Label label53;
        private GroupBox groupBoxTip;
        private Button buttonSplitAmount;
        private Label labelOriginalTotal;
        private Label label62;
        private Label labelLoginUser;

        private Label label63;
        private TextBox textBoxCreditCard;
        private Label labelMemberID;
        private TabPage tabPageOrderTouch;
        private Panel OrderTouchPanel1;
        private Panel OrderTouchPanel2;
        private TabPage tabPageOrder;
        private TabPage tabPageCustomer;
        private TabPage tabPageOrderMgr;
        private TabPage tabPageSetting;
        private TabPage tabPageBarcode;
        private Panel OrderTouchPanel3;
        private Button buttonResetFromOrderTouch;
        private Button buttonSendOrderFromOrderTouch;
        private Button buttonReceiptFromOrderTouch;
        private Button buttonRemoveFromOrderTouch;

        public System.Data.DataTable tblServerOrderListGrid;
        /// <summary>
        /// The only layout value in this block with a non-zero initializer, 450; public, so other
        /// forms can read or change it.
        /// </summary>
        public int m_TreeViewSmallWindowHeight = 450;

        /// <summary>
        /// Touch layout sizes and counts start at 0; a per-row count computed as a panel width
        /// divided by a button width of 0 would throw DivideByZeroException in integer arithmetic,
        /// so these need values before they are used as divisors.
        /// </summary>
        public int m_iTouchButtonW;
        public int m_iTouchButtonH;
        public int m_iTouchItemButtonW;
        public int m_iTouchItemButtonH;
        public int m_iTouchItemButtonNum;
        public int m_iTouchCategoryButtonW;
        public int m_iTouchCategoryButtonH;
        public int m_iTouchCategoryButtonNum;
        public int m_iLoadCategoryByGroup;
        public System.Collections.ArrayList m_GroupList;
        private ListView listView2;

        private AxMSComm axMSComm1;
        
        public int m_iListViewGridHeight;
        public int m_iOrderTouchListPercent;
        public int m_iOrderTouchListCol1;
        public int m_iOrderTouchListCol2;
        public int m_iOrderTouchListCol3;
        public int m_iOrderTouchListCol4;
        private ComboBox comboBoxOrderFor;
        public int m_iOrderTouchListCol5;

        private TextBox textBoxAmountOff;
        private Label label38;
        private MenuItem Statistics;
        /// <summary>
        /// Many switches here are ints rather than bools (m_iAutoResetAfterSend, m_iShowSettingTab
        /// and others), so a stored value of 2 counts as on for a test of != 0 but off for a test
        /// of == 1.
        /// </summary>
        public bool m_bLatestOrderOnTop;
        public int m_iModifyClosedOrder;
        public int m_iAutoResetAfterSend;
        public int m_iAutoAddDeliveryFee;
        public int m_iOnlineAlwaysAddDeliveryFee;
        public int m_iDeliveryFeeCategoryId;
        public int m_iDeliveryFeeItemID;
        public int m_iColorPrintOption;
        public int m_iPrintReceiptSendOrderTogether;
        public int m_iSaleByWeightCategryID;
        public int m_iShowElectronicScale;
        /// <summary>
        /// Kept as strings, unlike the integer VendorId and ProductId constants, so they must be
        /// parsed before comparing with numeric device IDs; if they hold hexadecimal text,
        /// int.Parse needs NumberStyles.HexNumber, since plain int.Parse rejects letters such as A.
        /// </summary>
        public string m_ElectronicScaleVendorId;
        public string m_ElectronicScaleProductId;
        public int m_iFamilyMealCategoryId;
        public int m_iShowSettingTab;

        public int m_iNoLoginSecurityLevel;
        public int m_iStatisticSecurity;
        public int m_iUseBarcodeScanner;
        public string m_NoLoginSecurityPIN;

        /* Initial Delay ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~*/
        private DateTime LastClick = DateTime.Now.AddSeconds(-1);
        private Button buttonPhoneNumber;

        private TabPage tabPageOrderOnline;

        private Panel panel1;
        private DataGrid dataGridOnlineOrderList;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// its handler can update controls directly, and a Tick is delayed while that thread is
        /// busy.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private bool bFireDblClickEvt = false;

        private TextBox textBoxOnlineOrder;
        public PictureBox pic_onLineOrderConfig;
        private ToolTip ToolTipTest;

        /// <summary>
        /// With no access modifier this bool is private like the fields around it; the client ID,
        /// password and server start as empty strings and the port at 0.
        /// </summary>
        bool m_bEnableOnlineOrder = false;
        public string m_strOnlineOrderClientID = string.Empty;
        private string m_strOnlineOrderClientPWD = string.Empty;
        private string m_strOnlineServer = string.Empty;
        private int m_iOnlineServerPort;

        private string m_strLookupFolder = string.Empty;
        private string m_strMobileLookupFolder = string.Empty;
        private string m_strPrevOnlineOrderFileName = string.Empty;
        private Button buttonOnlineReset;
        private string m_strProcessedFolder = string.Empty;

        private int m_iOnlineOrderConsole = 0;
        private string m_OnlineOrderRingBellFile = string.Empty;
        private int m_iOnlineOrderRingBellPlayMode = 0;
        private int m_iOnlineOrderRingBellPlayTime = 0;
        private int m_iOnlineOrderRingBellTimeout = 0;

        private TextBox textBoxPostalCode;

        private GroupBox groupBoxOnlineStatus;
        private CheckBox checkBoxColorPrint;
        private Button buttonOrderManagerSearch;
        private Button buttonOrderManagerViewMore;

        public int m_iOriginalOrderMgrPanel1Height;
        public int m_iOriginalDataGridOrderListHeight;
        public int m_iOriginalOrderDetailGridWidth;
        public int m_iOriginalOrderDetailGroupWidth;

        private CheckBox checkBoxAppFullScreen;
        private GroupBox groupBox14;
        private Button buttonAppExit;
        private CheckBox checkBoxPrintReceiptSendOrderTogether;

        public PictureBox pictureBoxRingBell;
        private Button buttonMoreSetting;

        private Label label65;
        private CheckBox checkBoxPromptionOn;
        private Button buttonCashier;

        private ComboBox comboBoxZipCodeAddress;
        private Button buttonPreLoadAddress;
        private ComboBox comboBoxPreLoadZipCode;
        private ComboBox comboBoxPreLoadCity;
        private Button buttonPreloadZipCode;
        private Button buttonPreLoadCity;
        private Button buttonShutDown;

        public int m_iAppFullScreenMode;
        public int m_iUseMarkedItemButton;
        public int m_iUserMode;

        private Label labelTouchListTax;
        private Label labelTouchListTotal;
        private Button buttonGoogleMap;
        private GroupBox groupBox15;
        private Button buttonModifyTicket;
        private TabPage tabPageScale;
        private GroupBox groupBox3;
        private GroupBox groupBox16;
        private Label label9;
        private TextBox textBoxWeight;
        private Label labelWeight;
        private Label labelScaleStatus;
        private TextBox textBoxSaleByWeightTotal;
        private Label label11;
        private Panel panelSaleItemByWeight;
        private Button buttonWeightOrderPay;
        /// <summary>
        /// Static Thread references, one of each for the whole process: storing a new thread
        /// replaces the reference without stopping the old one, and a thread started without
        /// IsBackground = true keeps the process alive after the form closes.
        /// </summary>
        public int m_iShowOrderTab;
        public static Thread Cursor_Watch_Thread;
        public static Thread Scale_Weight_Thread;
        private Button buttonResetScale;
        private RadioButton radioButtonKetchenPrinter2;
        private RadioButton radioButtonKetchenPrinter1;
        private Label label49;
        private Button buttonDisplayOrder;
        private Button buttonOrderSplitPrintReceipt;
        private Label labelOriginalSplitOrderID;
        private Button buttonPrintRemain;
        private Button buttonCashDrawer;
        private Button buttonSetup;
        private Button buttonOrderSplitByMixed;
        private TextBox textBoxSplitByAmountEqual;
        private Label label64;
        private TextBox textBoxSplitByAmountDividedBy;
        private TextBox textBoxSplitByAmountTotal;
        private Button buttonOrderSplitByAmountEqually;
        private RadioButton radioButtonWindowDriver;
        private Panel panelSaleByWeightList;

        private Button buttonRemoteViewer;
        private Button buttonRunRemoteViewer;
        private Button buttonMSmap;
        private string m_RemoteViewerPath;
        private string ms_MapPath;
        private DataGridView dataGridView1;

        // Credit card business logic parameters
        public string m_CreditCardProvider;
        public string m_CCMid;
        public string m_CCEndPoint;
        public string m_CCUserName;
        public string m_CCPassword;
        public int m_CreditCardTipAdjustMode;
        public float m_CreditCardAuthorizeRate;
        public bool m_CreditCardInTestMode;

        // Third party credit card processor
        public bool m_b3rdPartyCreditProcessor;
        public bool m_bAddGratuityOnReceipt;
        public bool m_bSignatureOnReceipt;
        public bool m_bAutoPrintOutCoupon;
        public string m_ccURL;
        public string m_ccLoginID;
        private Button buttonRunCreditCardProcessor;
        private Label labelRemainTotalValue;

        public string m_ccTransKey;

        private Button buttonPayNow;
        private Button buttonPrintCoupon;
        private Button buttonCardReader;
        private Button buttonCustomerReset;
        private Button buttonUpdatePoint;

        private RadioButton radioButtonProcessed;
        private RadioButton radioButtonUnProcessed;
        private Button buttonDeleteProcessed;
        private Button buttonMakeNewOrder;
        private Button buttonOnlineOrderSwitch;
        private CheckBox checkBoxItemMarkedButton;

        private int m_iComputerType = 0;

		public String TABLE_LAYOUT_FILE_PATH;
        /// <summary>
        /// Automatic charge item IDs: one each for guest, drink, kid and adult, then numbered sets
        /// 1 to 7 for lunch kid, lunch adult, dinner kid and dinner adult, 28 numbered fields in
        /// all; as int fields they all start at 0.
        /// </summary>
        public Boolean bAutoGuestCharge;
        public int iAutoGuestChargeItemId;

        public int iAutoDrinkChargeItemId;

        public int iAutoKidChargeItemId;
        public int iAutoAdultChargeItemId;
        /// <summary>
        /// If compared with DateTime.Hour, which runs 0 to 23, a setting of 17 makes every time
        /// from 17:00 onward count as at or after it.
        /// </summary>
        public int DinnerStartHour;

        public int iLunchAutoKidChargeItemId1;
        public int iLunchAutoKidChargeItemId2;
        public int iLunchAutoKidChargeItemId3;
        public int iLunchAutoKidChargeItemId4;
        public int iLunchAutoKidChargeItemId5;
        public int iLunchAutoKidChargeItemId6;
        public int iLunchAutoKidChargeItemId7;

        public int iLunchAutoAdultChargeItemId1;
        public int iLunchAutoAdultChargeItemId2;
        public int iLunchAutoAdultChargeItemId3;
        public int iLunchAutoAdultChargeItemId4;
        public int iLunchAutoAdultChargeItemId5;
        public int iLunchAutoAdultChargeItemId6;
        public int iLunchAutoAdultChargeItemId7;

        public int iDinnerAutoKidChargeItemId1;
        public int iDinnerAutoKidChargeItemId2;
        public int iDinnerAutoKidChargeItemId3;
        public int iDinnerAutoKidChargeItemId4;
        public int iDinnerAutoKidChargeItemId5;
        public int iDinnerAutoKidChargeItemId6;
        public int iDinnerAutoKidChargeItemId7;

        public int iDinnerAutoAdultChargeItemId1;
        public int iDinnerAutoAdultChargeItemId2;
        public int iDinnerAutoAdultChargeItemId3;
        public int iDinnerAutoAdultChargeItemId4;
        public int iDinnerAutoAdultChargeItemId5;
        public int iDinnerAutoAdultChargeItemId6;
        public int iDinnerAutoAdultChargeItemId7;

        public bool m_HideDiningTableDefult;

        private Button buttonOrderDetailsViewMore;
        private CheckBox checkBoxOnlineOrderAutoProcess;
        private Label LabelOnlineTodaySale;
        private Label labelOnlineOrderTodayTotal;

        private Button buttonCloseEzOrder;
        private CheckBox checkBoxShowOrderForList;
        private Button buttonDeliveryRoute;
        private TabPage tabPageTable;
        private Panel panelTable;
        public int m_iBuildTableLayout;
        /// <summary>
        /// A Bitmap holds GDI+ resources; replacing it without calling Dispose leaves the old one
        /// alive until finalization.
        /// </summary>
        private Bitmap bitmap;
        private System.Collections.ArrayList m_tableList;
        private Panel panelGroup;
        private RadioButton radioButton1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButtonNetwork;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblStatus;
        private GroupBox groupBoxOrderMgrButtons;
        private Label labelScaleMessage;
        private Label labelTableSummary;
        private Button buttonImportExcel;
        private ComboBox comboBoxItemCode;
        private Button buttonTranslate;
        /// <summary>
        /// One Random kept as a field: on .NET Framework new Random() seeds from the tick count, so
        /// several created within the same few milliseconds give identical sequences, while reusing
        /// one instance does not. Random is not thread-safe, so this instance should be used from
        /// one thread.
        /// </summary>
        private Random r;
        private Button buttonFind;
        private Button buttonLanguageSwitch;
        private Panel panelOperationButton;
        private Button buttonAddMore;
        private Panel OrderTouchPanel4;
        private Panel OrderTouchPanel5;
        private Button buttonAddNone;
        private Button buttonAddLess;
        private Button buttonAddDollar;
        private TextBox textBoxAddressAutoComplete;

        #region Group List by Category Button

        /// <summary>
        /// Both strings start as null, and null == text is false for any non-null button text, so a
        /// first comparison with a button's Text always finds them different.
        /// </summary>
        private string _prevClickGroupButtonText;
        private string _curentGroupButtonText;

        #endregion

        #region auto complete city - zip code

        /// <summary>
        /// The street number starts as null and the flag as false, so anything gated on
        /// _bFireAddressChangeEvent stays inactive until the flag is set to true.
        /// </summary>
        private string _streetNumber;
        private bool _bFireAddressChangeEvent;

        #endregion

        /// <summary>
        /// Per the Win32 contract the caller fills the structure's size member before the call, or
        /// the call fails; the time it reports is in the same millisecond tick units as
        /// Environment.TickCount, so idle time is the difference of the two.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Returns the calling thread's last Win32 error code, which reflects only the most recent
        /// API call that set one, so it has to be read right after the failing call.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern uint GetLastError();

        /// <summary>
        /// Synthesizes mouse input from the MOUSEEVENTF flags declared near the top; without an
        /// absolute flag, dx and dy are relative movements, and cButtons only matters for wheel or
        /// X-button events, so 0 suits plain clicks. The Win32 function returns nothing, matching
        /// the void return here.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, uint dwExtraInfo);

    };
}
