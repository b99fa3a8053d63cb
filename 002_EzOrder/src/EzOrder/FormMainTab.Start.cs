/*
 * Sets up the main tabbed window. The constructor reads the order, customer and address database
 * names from the settings file beside the executable, empties the shared static order lists and
 * creates the per-form collections and helpers. It then builds the controls and records the
 * starting sizes of the order-manager panels, which vRestorePanelOrderMgr2 later uses to undo
 * resizing. On close, the bell is stopped, the folder watcher stops raising events and a log line
 * is written; Dispose then releases the designer components and the watcher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HidLibrary;

namespace EzOrder
{
    partial class FormMainTab
    {
        // Orders being worked on: the current one, the one shown in the order manager, the mobile
        // one and the one reloaded for modification.
        public OrderInfo m_currentOI;
        public OrderInfo m_OldOI;
        public OrderInfo m_currentMobileOI;
        public OrderInfo m_ModifyOrderOI;
        public CustomerOrderInfo m_currentCustomer;
        public CustomerOrderInfo m_currentCustomerMobile;
        public CreditCardInfo m_creditCardInfo;

        /// <summary>
        /// Static, so these lists are shared by every FormMainTab instance; the constructor empties
        /// only alOrder and alOldOrder, and the rest keep their contents.
        /// </summary>
        public static ArrayList alOrder = new ArrayList();
        public static ArrayList alOldOrder = new ArrayList();
        public static ArrayList alCallID = new ArrayList();
        public static ArrayList alItemPrinterSettingList = new ArrayList();
        public static ArrayList m_alPayByList = new ArrayList();
        public ArrayList alOrderMobile = new ArrayList();
        public ArrayList alCancelOrder = new ArrayList();
        public ArrayList alOrderAll = new ArrayList();
        public ArrayList alOrderPayType = new ArrayList();
        public ArrayList alOrderServer = new ArrayList();
        public ArrayList alOrderType = new ArrayList();
        public ArrayList m_al2ndPrintFontSize = new ArrayList();
        public ArrayList m_alAddMoreLessNone = new ArrayList();
        public ArrayList m_alSideOrder = new ArrayList();
        public ArrayList m_alServerList = new ArrayList();
        public List<Item_Code> m_ItemCodeList = new List<Item_Code>();

        private HidDevice _device;
        private bool bWatchCursor = false;
        private const int FOR_MODIFY_ORDER = 3;
        public int TAB_SCALE = 9;
        public int TAB_TABLE = 10;

        // Database files named by EzOrderApp.ini [SystemSetting].
        public string m_OrderDB;
        public string m_CustDB;
        public string m_ZipCodeAddressDB;

        // Printing options read from the settings by FormMainTab_Load.
        public static bool m_bUseItemPrinter = false;
        public static int m_iOnlyPrintForeignForKitchen = 0;
        public static int m_iPrintForeignAnotherLine = 0;
        public static int m_iReceiptUseLargeFont = 0;
        public bool m_bMobileOrderThirdCopy = false;
        public bool m_bOnlineOrderThirdCopy = false;
        public bool m_bPrintCreditCardNumberOut = false;
        public bool m_bUseNewCommentFormat = false;
        public bool m_bEncryCreditCardDisplay = false;
        public int m_iPrintForeignOnReceipt = 0;
        public int m_iPrintingPort = 1;
        public string m_strCOMportSetting = "";
        public int m_iCommentScreenButtonPanelHeight;
        public float m_fCommentScreenFontSize;
        public string m_OrderForDineInLabel = "";
        public string m_OrderForToGoLabel = "";
        public string m_OrderForDevliveyLabel = "";
        public string m_OrderForOnlineDeliveryLabel = "";
        public string m_OrderForOnlineToGoLabel = "";

        // Caller ID
        public string m_strCallTime = "";
        public string m_strPrevCallTime = "";

        // Day shown in the order manager, in the culture's short date form.
        public static string m_strOrderDate = DateTime.Now.ToShortDateString();

        public FormMainTab()
        {
            // Using the running assembly's folder rather than the working directory finds the
            // settings file beside the executable however the program is started; the path is that
            // folder joined directly to INI_FILE_NAME.
            m_AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_OrderDB = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase");
            m_CustDB = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "CustomerDatabase");
            m_ZipCodeAddressDB = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "AddressDatabase");

            // Clearing keeps the same static list objects but drops orders left by an earlier
            // instance, so a new form starts with no current or old orders.
            alOrder.Clear();
            alOldOrder.Clear();
            alOrderTemp = new ArrayList();
            alSplitOrder = new ArrayList();
            alItemPrintingList = new ArrayList();
            alCustList = new ArrayList();
            m_alLastPhoneList = new ArrayList();
            alZipCodeAddressAddr = new ArrayList();
            alZipCodeAddressZip = new ArrayList();
            hstbl = new Hashtable();
            hsIngrident = new Hashtable();
            hsSideItem = new Hashtable();
            hsCategory = new Hashtable();
            m_GroupList = new ArrayList();
            m_tableList = new ArrayList();
            m_printingList = new ArrayList();
            m_printingWaitingList = new ArrayList();
            m_currentPrintingList = new ArrayList();
            tblServerOrderListGrid = new System.Data.DataTable();
            starComm1 = new StarComm();
            BeiYangNetIOWorker = new System.ComponentModel.BackgroundWorker();
            m_watchFolder = new FileSystemWatcher();
            formState = new FormState();
            r = new Random();

            // The size captures below must come after this call, since the panels and grids are
            // created here.
            InitializeComponent();

            // Starting dimensions of the order-manager layout; vRestorePanelOrderMgr2 writes the
            // two width values back, so they must be read before any resizing.
            m_iOriginalOrderMgrPanel1Height = panelOrderMgr1.Height;
            m_iOriginalDataGridOrderListHeight = dataGridOrderList.Height;
            m_iOriginalOrderDetailGridWidth = dataGridOrderDetail.Width;
            m_iOriginalOrderDetailGroupWidth = panelOrderMgr2.Width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_watchFolder.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits a comma-separated settings or database list into its non-empty entries.
        /// </summary>
        public static ArrayList alParseArrayList(string strList)
        {
            // Always returns a list, never null; null or empty input gives an empty list. Example:
            // " a, ,b," splits into " a", " ", "b" and ""; trimming and dropping blanks leaves "a"
            // and "b".
            ArrayList alList = new ArrayList();
            if (string.IsNullOrEmpty(strList))
                return alList;
            foreach (string strItem in strList.Split(','))
            {
                string strEntry = strItem.Trim();
                if (strEntry != "")
                    alList.Add(strEntry);
            }
            return alList;
        }

        private void UpdateLoginStatus(string strStatus)
        {
            labelLoginUser.Text = strStatus;
            // Update repaints the label at once, so the new status shows even if the caller keeps
            // the UI thread busy before returning to the message loop.
            labelLoginUser.Update();
        }

        /// <summary>
        /// Puts the order-detail panel of the order manager back to its first size and shows it.
        /// </summary>
        private void vRestorePanelOrderMgr2()
        {
            // Writing back the widths captured in the constructor undoes any change made while the
            // detail panel was shrunk or hidden.
            panelOrderMgr2.Width = m_iOriginalOrderDetailGroupWidth;
            dataGridOrderDetail.Width = m_iOriginalOrderDetailGridWidth;
            panelOrderMgr2.Visible = true;
        }

        private void FormMainTab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the bell first means no ringing continues after the window is gone.
            vKillRingBellThread();
            // Turning off events stops the watcher calling back into the closing form; the watcher
            // itself is released later in Dispose.
            if (m_watchFolder != null)
                m_watchFolder.EnableRaisingEvents = false;
            Form1.vAddLogRecord("EzOrder closed");
        }

        private void vKillRingBellThread()
        {
            // stop is called only while a ring is in progress; the bell picture is hidden in
            // either case.
            if (RingBellThread.bRinging)
                RingBellThread.stop();
            pictureBoxRingBell.Visible = false;
        }
    }
}
