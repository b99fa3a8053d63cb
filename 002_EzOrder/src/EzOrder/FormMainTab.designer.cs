using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IDAutomation.Windows.Forms.LinearBarCode;

namespace EzOrder
{
	/// <summary>
	/// Summary description for FormMainTab.
	/// </summary>
	public partial class FormMainTab : System.Windows.Forms.Form
	{
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainTab));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLogin = new System.Windows.Forms.TabPage();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.pictureBoxMobileStatus = new System.Windows.Forms.PictureBox();
            this.labelMobileStatus = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.LinkLabel();
            this.buttonRunTimeCard = new System.Windows.Forms.Button();
            this.buttonTranslate = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.buttonCloseEzOrder = new System.Windows.Forms.Button();
            this.buttonOnlineOrderSwitch = new System.Windows.Forms.Button();
            this.buttonRunCreditCardProcessor = new System.Windows.Forms.Button();
            this.buttonRunRemoteViewer = new System.Windows.Forms.Button();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.buttonShutDown = new System.Windows.Forms.Button();
            this.groupBoxLoginOrderType = new System.Windows.Forms.GroupBox();
            this.listViewOrderFor = new System.Windows.Forms.ListView();
            this.contextMenuListViewOrder = new System.Windows.Forms.ContextMenu();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.radioButtonLoginType1 = new System.Windows.Forms.RadioButton();
            this.radioButtonLoginType2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLoginType3 = new System.Windows.Forms.RadioButton();
            this.radioButtonLoginType4 = new System.Windows.Forms.RadioButton();
            this.GroupBoxLogin = new System.Windows.Forms.GroupBox();
            this.labelLoginUser = new System.Windows.Forms.Label();
            this.LoginBbuttonReset = new System.Windows.Forms.Button();
            this.LoginButton0 = new System.Windows.Forms.Button();
            this.LoginButton9 = new System.Windows.Forms.Button();
            this.LoginButton8 = new System.Windows.Forms.Button();
            this.LoginButton7 = new System.Windows.Forms.Button();
            this.LoginButton6 = new System.Windows.Forms.Button();
            this.LoginButton5 = new System.Windows.Forms.Button();
            this.LoginButton4 = new System.Windows.Forms.Button();
            this.LoginButton3 = new System.Windows.Forms.Button();
            this.LoginButton2 = new System.Windows.Forms.Button();
            this.LoginButton1 = new System.Windows.Forms.Button();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButtonLanguageEnglish = new System.Windows.Forms.RadioButton();
            this.radioButtonLanguageBoth = new System.Windows.Forms.RadioButton();
            this.radioButtonLanguageForeign = new System.Windows.Forms.RadioButton();
            this.listViewLoginUser = new System.Windows.Forms.ListView();
            this.label56 = new System.Windows.Forms.Label();
            this.tabPageCustomer = new System.Windows.Forms.TabPage();
            this.panelCustomerViewer = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.buttonPrintReward = new System.Windows.Forms.Button();
            this.buttonMakeNewOrder = new System.Windows.Forms.Button();
            this.buttonUpdatePoint = new System.Windows.Forms.Button();
            this.buttonPrintCoupon = new System.Windows.Forms.Button();
            this.buttonPayNow = new System.Windows.Forms.Button();
            this.labelLastOrder = new System.Windows.Forms.Label();
            this.labelLastOrderID = new System.Windows.Forms.Label();
            this.buttonFrequentOrder = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.labelCycleOrderTotal = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labelHistoryOrderTotal = new System.Windows.Forms.Label();
            this.textBoxCycleOrder = new System.Windows.Forms.TextBox();
            this.buttonResetCycleOrder = new System.Windows.Forms.Button();
            this.buttonAddCycleOrder = new System.Windows.Forms.Button();
            this.labelFrequentOrderID = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPhoneNumber = new System.Windows.Forms.Button();
            this.comboBoxSearch = new System.Windows.Forms.ComboBox();
            this.ButtonSearch = new System.Windows.Forms.Button();
            this.comboBoxMatch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.dataGridCustList = new System.Windows.Forms.DataGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoComboxAdress = new System.Windows.Forms.CheckBox();
            this.textBoxAddressAutoComplete = new System.Windows.Forms.TextBox();
            this.buttonCustomerReset = new System.Windows.Forms.Button();
            this.buttonCardReader = new System.Windows.Forms.Button();
            this.buttonMSmap = new System.Windows.Forms.Button();
            this.buttonGoogleMap = new System.Windows.Forms.Button();
            this.comboBoxPreLoadZipCode = new System.Windows.Forms.ComboBox();
            this.comboBoxPreLoadCity = new System.Windows.Forms.ComboBox();
            this.buttonPreloadZipCode = new System.Windows.Forms.Button();
            this.buttonPreLoadCity = new System.Windows.Forms.Button();
            this.buttonPreLoadAddress = new System.Windows.Forms.Button();
            this.comboBoxZipCodeAddress = new System.Windows.Forms.ComboBox();
            this.textBoxPostalCode = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBoxCreditCard = new System.Windows.Forms.TextBox();
            this.checkBoxAddCustinfo = new System.Windows.Forms.CheckBox();
            this.checkBoxNewID = new System.Windows.Forms.CheckBox();
            this.labelCurrentMemberID = new System.Windows.Forms.Label();
            this.buttonCreateMemberID = new System.Windows.Forms.Button();
            this.labelMemberID = new System.Windows.Forms.Label();
            this.textBoxMemberID = new System.Windows.Forms.TextBox();
            this.labelRow = new System.Windows.Forms.Label();
            this.labelIDvalue = new System.Windows.Forms.Label();
            this.labelID = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxAddress2 = new System.Windows.Forms.TextBox();
            this.textBoxAddress1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.textBoxPhoneNo = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.tabPageOrderTouch = new System.Windows.Forms.TabPage();
            this.OrderTouchPanel5 = new System.Windows.Forms.Panel();
            this.OrderTouchPanel4 = new System.Windows.Forms.Panel();
            this.panelOperationButton = new System.Windows.Forms.Panel();
            this.buttonAddDollar = new System.Windows.Forms.Button();
            this.buttonAddNone = new System.Windows.Forms.Button();
            this.buttonAddLess = new System.Windows.Forms.Button();
            this.buttonAddMore = new System.Windows.Forms.Button();
            this.buttonLanguageSwitch = new System.Windows.Forms.Button();
            this.buttonFind = new System.Windows.Forms.Button();
            this.comboBoxItemCode = new System.Windows.Forms.ComboBox();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.labelTouchListTax = new System.Windows.Forms.Label();
            this.labelTouchListTotal = new System.Windows.Forms.Label();
            this.OrderTouchPanel3 = new System.Windows.Forms.Panel();
            this.listView2 = new System.Windows.Forms.ListView();
            this.buttonResetFromOrderTouch = new System.Windows.Forms.Button();
            this.buttonSendOrderFromOrderTouch = new System.Windows.Forms.Button();
            this.buttonReceiptFromOrderTouch = new System.Windows.Forms.Button();
            this.buttonRemoveFromOrderTouch = new System.Windows.Forms.Button();
            this.OrderTouchPanel2 = new System.Windows.Forms.Panel();
            this.OrderTouchPanel1 = new System.Windows.Forms.Panel();
            this.tabPageOrder = new System.Windows.Forms.TabPage();
            this.panelItemSelection = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBoxPhone = new System.Windows.Forms.PictureBox();
            this.radioOrderDinning = new System.Windows.Forms.RadioButton();
            this.radioOrderTakeout = new System.Windows.Forms.RadioButton();
            this.radioOrderPickup = new System.Windows.Forms.RadioButton();
            this.radioOrderDelivery = new System.Windows.Forms.RadioButton();
            this.LabelOrderType = new System.Windows.Forms.Label();
            this.checkBoxPrintSendingOrder = new System.Windows.Forms.CheckBox();
            this.buttonUpdateOrder = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxOrderFor = new System.Windows.Forms.ComboBox();
            this.buttonPrintReceipt = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonPrintOrder = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.LabelItemID = new System.Windows.Forms.Label();
            this.LabelCategoryID = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.labelTax = new System.Windows.Forms.Label();
            this.labelTaxValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelSubtotalValue = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.dataGridCurrentOrder = new System.Windows.Forms.DataGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxQty = new System.Windows.Forms.ComboBox();
            this.labelItemPrice = new System.Windows.Forms.Label();
            this.labelItemName = new System.Windows.Forms.Label();
            this.dataGridItem = new System.Windows.Forms.DataGrid();
            this.dataGridCategory = new System.Windows.Forms.DataGrid();
            this.buttonAddITem = new System.Windows.Forms.Button();
            this.tabPageOrderMgr = new System.Windows.Forms.TabPage();
            this.panelOrderManage = new System.Windows.Forms.Panel();
            this.groupBoxOrderMgr = new System.Windows.Forms.GroupBox();
            this.panelOrderMgr1 = new System.Windows.Forms.Panel();
            this.groupBoxOrderMgrButtons = new System.Windows.Forms.GroupBox();
            this.buttonSplitAmount = new System.Windows.Forms.Button();
            this.buttonUpdateOldOrder = new System.Windows.Forms.Button();
            this.buttonDisplayOrder = new System.Windows.Forms.Button();
            this.buttonModifyTicket = new System.Windows.Forms.Button();
            this.buttonCashDrawer = new System.Windows.Forms.Button();
            this.buttonCashier = new System.Windows.Forms.Button();
            this.buttonSplitOrder = new System.Windows.Forms.Button();
            this.buttonPrintOldOrder = new System.Windows.Forms.Button();
            this.buttonReloadOldOrder = new System.Windows.Forms.Button();
            this.buttonDailyStatistic = new System.Windows.Forms.Button();
            this.buttonOrderDetailsViewMore = new System.Windows.Forms.Button();
            this.buttonPrintOldOrderReceipt = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonOrderManagerViewMore = new System.Windows.Forms.Button();
            this.labelGrandTipValue = new System.Windows.Forms.Label();
            this.labelGrandTip = new System.Windows.Forms.Label();
            this.buttonOrderManagerSearch = new System.Windows.Forms.Button();
            this.labelGrandTotal = new System.Windows.Forms.Label();
            this.labelGrandTotalValue = new System.Windows.Forms.Label();
            this.dateTimePickerOrderDate = new System.Windows.Forms.DateTimePicker();
            this.dataGridOrderList = new System.Windows.Forms.DataGrid();
            this.contextMenuOrderMgrPrintAll = new System.Windows.Forms.ContextMenu();
            this.menuItemOrderMgrPrintAll = new System.Windows.Forms.MenuItem();
            this.panelOrderMgr2 = new System.Windows.Forms.Panel();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.buttonDeliveryRoute = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.labelOrderListRow = new System.Windows.Forms.Label();
            this.labelGrandTotalWithTip = new System.Windows.Forms.Label();
            this.textBoxAmountOff = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelTotalWithDiscount = new System.Windows.Forms.Label();
            this.labelOrderID = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelOrderDateTime = new System.Windows.Forms.Label();
            this.comboBoxDiscount = new System.Windows.Forms.ComboBox();
            this.checkBoxPaid = new System.Windows.Forms.CheckBox();
            this.labelOldOrderTax = new System.Windows.Forms.Label();
            this.buttonVoidItem = new System.Windows.Forms.Button();
            this.buttonSetFrequentOrder = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxOldOrderFor = new System.Windows.Forms.ComboBox();
            this.labelOldOrderSubtotal = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxOrderComment = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.labelOldOrderTotal = new System.Windows.Forms.Label();
            this.groupBoxTip = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxTip1Digit = new System.Windows.Forms.ComboBox();
            this.comboBoxTip2Digit = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBoxTip3Digit = new System.Windows.Forms.ComboBox();
            this.comboBoxTip4Digit = new System.Windows.Forms.ComboBox();
            this.dataGridOrderDetail = new System.Windows.Forms.DataGrid();
            this.tabPageSplitOrder = new System.Windows.Forms.TabPage();
            this.groupBoxSplitByAmount = new System.Windows.Forms.GroupBox();
            this.buttonOrderSplitByAmountEqually = new System.Windows.Forms.Button();
            this.textBoxSplitByAmountEqual = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBoxSplitByAmountDividedBy = new System.Windows.Forms.TextBox();
            this.textBoxSplitByAmountTotal = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.labelSplitAmountCash = new System.Windows.Forms.Label();
            this.buttonOrderSplitByAmount = new System.Windows.Forms.Button();
            this.textBoxSplitAmontOther = new System.Windows.Forms.TextBox();
            this.textBoxSplitAmontCheck = new System.Windows.Forms.TextBox();
            this.textBoxSplitAmontCredit = new System.Windows.Forms.TextBox();
            this.textBoxSplitAmontCash = new System.Windows.Forms.TextBox();
            this.groupBoxSplitByItem = new System.Windows.Forms.GroupBox();
            this.buttonOrderSplitByMixed = new System.Windows.Forms.Button();
            this.buttonOrderSplitPrintReceipt = new System.Windows.Forms.Button();
            this.buttonOrderSplitByOther = new System.Windows.Forms.Button();
            this.buttonOrderSplitByCheck = new System.Windows.Forms.Button();
            this.buttonOrderSplitByCredit = new System.Windows.Forms.Button();
            this.buttonOrderSplitByCash = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.labelRemainTotalValue = new System.Windows.Forms.Label();
            this.buttonPrintRemain = new System.Windows.Forms.Button();
            this.labelOriginalSplitOrderID = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.labelOriginalTotal = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.buttonAddSplitOrder = new System.Windows.Forms.Button();
            this.buttonRemoveSplitOrder = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.labelSplitTotalValue = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.labelSplitTaxValue = new System.Windows.Forms.Label();
            this.labelSplitSubtotalValue = new System.Windows.Forms.Label();
            this.listViewSplitOrder = new System.Windows.Forms.ListView();
            this.listViewSplitSubOrder = new System.Windows.Forms.ListView();
            this.tabPageCallID = new System.Windows.Forms.TabPage();
            this.dataGridCallID = new System.Windows.Forms.DataGrid();
            this.labelCallerPhone = new System.Windows.Forms.Label();
            this.LabelCallPhone = new System.Windows.Forms.Label();
            this.labelCallerName = new System.Windows.Forms.Label();
            this.labelCallName = new System.Windows.Forms.Label();
            this.rtfTerminal = new System.Windows.Forms.RichTextBox();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.radioButtonKetchenPrinter2 = new System.Windows.Forms.RadioButton();
            this.radioButtonKetchenPrinter1 = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.comboBoxRunMode = new System.Windows.Forms.ComboBox();
            this.buttonHelper = new System.Windows.Forms.Button();
            this.buttonUploadForMobileService = new System.Windows.Forms.Button();
            this.checkBoxAppFullScreen = new System.Windows.Forms.CheckBox();
            this.buttonRemoteViewer = new System.Windows.Forms.Button();
            this.buttonMoreSetting = new System.Windows.Forms.Button();
            this.buttonAppExit = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.checkBoxPrintReceiptSendOrderTogether = new System.Windows.Forms.CheckBox();
            this.checkBoxColorPrint = new System.Windows.Forms.CheckBox();
            this.radioButtonPrintAsianAndShortName = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintEnglish = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintAsianLangOnly = new System.Windows.Forms.RadioButton();
            this.label51 = new System.Windows.Forms.Label();
            this.comboBox2ndPrintFontSize = new System.Windows.Forms.ComboBox();
            this.textBoxBarcodePrinter = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxPromptionOn = new System.Windows.Forms.CheckBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxTaxRate = new System.Windows.Forms.TextBox();
            this.textBoxPromptionAmt = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.labelPromptionAmount = new System.Windows.Forms.Label();
            this.textBoxCompanyWeb = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxCompanyPhone = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxCompanyName = new System.Windows.Forms.TextBox();
            this.textBoxCompanyZipcode = new System.Windows.Forms.TextBox();
            this.textBoxCompanyAddress = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxCompanyState = new System.Windows.Forms.TextBox();
            this.textBoxCompanyCity = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonImportExcel = new System.Windows.Forms.Button();
            this.checkBoxShowOrderForList = new System.Windows.Forms.CheckBox();
            this.checkBoxItemMarkedButton = new System.Windows.Forms.CheckBox();
            this.comboBoxReceiptPrintFontSize = new System.Windows.Forms.ComboBox();
            this.InterfaceGrp = new System.Windows.Forms.GroupBox();
            this.radioButtonNetwork = new System.Windows.Forms.RadioButton();
            this.radioButtonWindowDriver = new System.Windows.Forms.RadioButton();
            this.radioButtonParallel = new System.Windows.Forms.RadioButton();
            this.radioButtonSerial = new System.Windows.Forms.RadioButton();
            this.radioButtonUSB = new System.Windows.Forms.RadioButton();
            this.radioButtonItemSortByNum = new System.Windows.Forms.RadioButton();
            this.radioButtonItemSortByName = new System.Windows.Forms.RadioButton();
            this.lblItemSorting = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxRegularReceiptPrinter = new System.Windows.Forms.TextBox();
            this.checkBoxOrderNumOnReceipt = new System.Windows.Forms.CheckBox();
            this.buttonResetDb = new System.Windows.Forms.Button();
            this.buttonBackUpDb = new System.Windows.Forms.Button();
            this.buttonCustomerDB = new System.Windows.Forms.Button();
            this.textBoxCustomerDBpath = new System.Windows.Forms.TextBox();
            this.buttonOrderDB = new System.Windows.Forms.Button();
            this.textBoxOrderDBpath = new System.Windows.Forms.TextBox();
            this.textBoxServerList = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButtonReceiptPrinterII = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.radioButtonReceiptPrinter = new System.Windows.Forms.RadioButton();
            this.radioButtonRegularPrinter = new System.Windows.Forms.RadioButton();
            this.textBoxOrderFor = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBoxPrintPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageOrderOnline = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabelOnlineTodaySale = new System.Windows.Forms.Label();
            this.labelOnlineOrderTodayTotal = new System.Windows.Forms.Label();
            this.checkBoxOnlineOrderAutoProcess = new System.Windows.Forms.CheckBox();
            this.buttonDeleteProcessed = new System.Windows.Forms.Button();
            this.radioButtonProcessed = new System.Windows.Forms.RadioButton();
            this.radioButtonUnProcessed = new System.Windows.Forms.RadioButton();
            this.groupBoxOnlineStatus = new System.Windows.Forms.GroupBox();
            this.pictureBoxRingBell = new System.Windows.Forms.PictureBox();
            this.textBoxOnlineOrder = new System.Windows.Forms.TextBox();
            this.buttonOnlineReset = new System.Windows.Forms.Button();
            this.pic_onLineOrderConfig = new System.Windows.Forms.PictureBox();
            this.dataGridOnlineOrderList = new System.Windows.Forms.DataGrid();
            this.tabPageScale = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.labelScaleMessage = new System.Windows.Forms.Label();
            this.buttonResetScale = new System.Windows.Forms.Button();
            this.buttonWeightOrderPay = new System.Windows.Forms.Button();
            this.textBoxSaleByWeightTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelSaleItemByWeight = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelSaleByWeightList = new System.Windows.Forms.Panel();
            this.labelScaleStatus = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxWeight = new System.Windows.Forms.TextBox();
            this.labelWeight = new System.Windows.Forms.Label();
            this.tabPageTable = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxTable = new System.Windows.Forms.TextBox();
            this.panelTableSection = new System.Windows.Forms.Panel();
            this.labelTableSummary = new System.Windows.Forms.Label();
            this.panelTable = new System.Windows.Forms.Panel();
            this.pictureBoxTable = new System.Windows.Forms.PictureBox();
            this.tabPageMenuCategory = new System.Windows.Forms.TabPage();
            this.panelCategory = new System.Windows.Forms.Panel();
            this.radioButtonCategory2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCategory1 = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.listViewCategory = new System.Windows.Forms.ListView();
            this.contextMenuListViewCategory = new System.Windows.Forms.ContextMenu();
            this.imageListCategory = new System.Windows.Forms.ImageList(this.components);
            this.tabPageMenuItem = new System.Windows.Forms.TabPage();
            this.collapsibleSplitterOrderView = new NJFLib.Controls.CollapsibleSplitter();
            this.listViewOrder = new System.Windows.Forms.ListView();
            this.buttonPrintReceiptFromListView = new System.Windows.Forms.Button();
            this.buttonCommentFromListView = new System.Windows.Forms.Button();
            this.buttonResetFromListView = new System.Windows.Forms.Button();
            this.buttonSendFromListView = new System.Windows.Forms.Button();
            this.buttonSubtractFromListView = new System.Windows.Forms.Button();
            this.buttonAddFromListView = new System.Windows.Forms.Button();
            this.labelOrderListTotal = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.listViewItem = new System.Windows.Forms.ListView();
            this.contextMenuListViewItem = new System.Windows.Forms.ContextMenu();
            this.tabPageBarcode = new System.Windows.Forms.TabPage();
            this.panelBarcodeUtility = new System.Windows.Forms.Panel();
            this.groupBoxBarcodeData = new System.Windows.Forms.GroupBox();
            this.buttonUpdateBarcodeData1 = new System.Windows.Forms.Button();
            this.BarcodePrefix = new System.Windows.Forms.Label();
            this.textBoxBarcodePrefix = new System.Windows.Forms.TextBox();
            this.textBoxAutoSequence = new System.Windows.Forms.TextBox();
            this.checkBoxAutoSequ = new System.Windows.Forms.CheckBox();
            this.buttonBarcodeRefresh = new System.Windows.Forms.Button();
            this.textBoxBarcodeData10 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData9 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData8 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData7 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData6 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData5 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData4 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData3 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData2 = new System.Windows.Forms.TextBox();
            this.textBoxBarcodeData1 = new System.Windows.Forms.TextBox();
            this.groupBoxBarcode = new System.Windows.Forms.GroupBox();
            this.UtBarcode9 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode10 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode7 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode8 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode5 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode6 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode3 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode4 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode2 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.UtBarcode1 = new IDAutomation.Windows.Forms.LinearBarCode.Barcode();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.buttonPrintAll = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxBarcodeYDist = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBoxBarcodeXDist = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxPrintTop = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxPrintLeft = new System.Windows.Forms.TextBox();
            this.textBoxPrintHeight = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBoxPrintWidth = new System.Windows.Forms.TextBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemUserManual = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem_View_Font_Category = new System.Windows.Forms.MenuItem();
            this.menuItemView_Font_Item = new System.Windows.Forms.MenuItem();
            this.menuItemView_Font_Order = new System.Windows.Forms.MenuItem();
            this.Statistics = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemRequestLicence = new System.Windows.Forms.MenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            this.imageListOrder = new System.Windows.Forms.ImageList(this.components);
            this.imageListLoginOrderFor = new System.Windows.Forms.ImageList(this.components);
            this.imageListLoginUser = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axMSComm1 = new AxMSCommLib.AxMSComm();
            this.tabControl1.SuspendLayout();
            this.tabPageLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMobileStatus)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupBoxLoginOrderType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.GroupBoxLogin.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPageCustomer.SuspendLayout();
            this.panelCustomerViewer.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCustList)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPageOrderTouch.SuspendLayout();
            this.panelOperationButton.SuspendLayout();
            this.OrderTouchPanel3.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.panelItemSelection.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurrentOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCategory)).BeginInit();
            this.tabPageOrderMgr.SuspendLayout();
            this.panelOrderManage.SuspendLayout();
            this.groupBoxOrderMgr.SuspendLayout();
            this.panelOrderMgr1.SuspendLayout();
            this.groupBoxOrderMgrButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOrderList)).BeginInit();
            this.panelOrderMgr2.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBoxTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOrderDetail)).BeginInit();
            this.tabPageSplitOrder.SuspendLayout();
            this.groupBoxSplitByAmount.SuspendLayout();
            this.groupBoxSplitByItem.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPageCallID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCallID)).BeginInit();
            this.tabPageSetting.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.InterfaceGrp.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageOrderOnline.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxOnlineStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRingBell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_onLineOrderConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOnlineOrderList)).BeginInit();
            this.tabPageScale.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageTable.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTable)).BeginInit();
            this.tabPageMenuCategory.SuspendLayout();
            this.panelCategory.SuspendLayout();
            this.tabPageMenuItem.SuspendLayout();
            this.tabPageBarcode.SuspendLayout();
            this.panelBarcodeUtility.SuspendLayout();
            this.groupBoxBarcodeData.SuspendLayout();
            this.groupBoxBarcode.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageLogin);
            this.tabControl1.Controls.Add(this.tabPageCustomer);
            this.tabControl1.Controls.Add(this.tabPageOrderTouch);
            this.tabControl1.Controls.Add(this.tabPageOrder);
            this.tabControl1.Controls.Add(this.tabPageOrderMgr);
            this.tabControl1.Controls.Add(this.tabPageSplitOrder);
            this.tabControl1.Controls.Add(this.tabPageCallID);
            this.tabControl1.Controls.Add(this.tabPageSetting);
            this.tabControl1.Controls.Add(this.tabPageOrderOnline);
            this.tabControl1.Controls.Add(this.tabPageScale);
            this.tabControl1.Controls.Add(this.tabPageTable);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(60, 35);
            this.tabControl1.Location = new System.Drawing.Point(0, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1032, 724);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageLogin
            // 
            this.tabPageLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageLogin.Controls.Add(this.labelCopyright);
            this.tabPageLogin.Controls.Add(this.pictureBoxMobileStatus);
            this.tabPageLogin.Controls.Add(this.labelMobileStatus);
            this.tabPageLogin.Controls.Add(this.labelIP);
            this.tabPageLogin.Controls.Add(this.buttonRunTimeCard);
            this.tabPageLogin.Controls.Add(this.buttonTranslate);
            this.tabPageLogin.Controls.Add(this.statusStrip1);
            this.tabPageLogin.Controls.Add(this.radioButton3);
            this.tabPageLogin.Controls.Add(this.radioButton2);
            this.tabPageLogin.Controls.Add(this.radioButton1);
            this.tabPageLogin.Controls.Add(this.buttonCloseEzOrder);
            this.tabPageLogin.Controls.Add(this.buttonOnlineOrderSwitch);
            this.tabPageLogin.Controls.Add(this.buttonRunCreditCardProcessor);
            this.tabPageLogin.Controls.Add(this.buttonRunRemoteViewer);
            this.tabPageLogin.Controls.Add(this.buttonSetup);
            this.tabPageLogin.Controls.Add(this.buttonShutDown);
            this.tabPageLogin.Controls.Add(this.groupBoxLoginOrderType);
            this.tabPageLogin.Controls.Add(this.GroupBoxLogin);
            this.tabPageLogin.Controls.Add(this.groupBox8);
            this.tabPageLogin.Controls.Add(this.listViewLoginUser);
            this.tabPageLogin.Controls.Add(this.label56);
            this.tabPageLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageLogin.Location = new System.Drawing.Point(4, 39);
            this.tabPageLogin.Name = "tabPageLogin";
            this.tabPageLogin.Size = new System.Drawing.Size(1024, 681);
            this.tabPageLogin.TabIndex = 9;
            this.tabPageLogin.Text = "Login";
            this.tabPageLogin.UseVisualStyleBackColor = true;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F);
            this.labelCopyright.ForeColor = System.Drawing.Color.Blue;
            this.labelCopyright.Location = new System.Drawing.Point(386, 613);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(231, 24);
            this.labelCopyright.TabIndex = 101;
            this.labelCopyright.Text = "Copyright @orderdesk.example, version";
            // 
            // pictureBoxMobileStatus
            // 
            this.pictureBoxMobileStatus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMobileStatus.InitialImage = null;
            this.pictureBoxMobileStatus.Location = new System.Drawing.Point(28, 532);
            this.pictureBoxMobileStatus.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxMobileStatus.Name = "pictureBoxMobileStatus";
            this.pictureBoxMobileStatus.Size = new System.Drawing.Size(45, 22);
            this.pictureBoxMobileStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxMobileStatus.TabIndex = 100;
            this.pictureBoxMobileStatus.TabStop = false;
            // 
            // labelMobileStatus
            // 
            this.labelMobileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMobileStatus.ForeColor = System.Drawing.Color.Blue;
            this.labelMobileStatus.Location = new System.Drawing.Point(496, 533);
            this.labelMobileStatus.Name = "labelMobileStatus";
            this.labelMobileStatus.Size = new System.Drawing.Size(483, 24);
            this.labelMobileStatus.TabIndex = 99;
            this.labelMobileStatus.Text = "Mobile Service Status";
            // 
            // labelIP
            // 
            this.labelIP.ForeColor = System.Drawing.Color.Blue;
            this.labelIP.Location = new System.Drawing.Point(74, 534);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(400, 24);
            this.labelIP.TabIndex = 98;
            this.labelIP.TabStop = true;
            this.labelIP.Text = "Mobile Service IP:";
            this.labelIP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelIP_LinkClicked);
            // 
            // buttonRunTimeCard
            // 
            this.buttonRunTimeCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunTimeCard.Location = new System.Drawing.Point(142, 565);
            this.buttonRunTimeCard.Name = "buttonRunTimeCard";
            this.buttonRunTimeCard.Size = new System.Drawing.Size(111, 44);
            this.buttonRunTimeCard.TabIndex = 97;
            this.buttonRunTimeCard.Text = "Time Card";
            this.buttonRunTimeCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRunTimeCard.UseVisualStyleBackColor = true;
            this.buttonRunTimeCard.Click += new System.EventHandler(this.buttonRunTimeCard_Click);
            // 
            // buttonTranslate
            // 
            this.buttonTranslate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonTranslate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTranslate.Location = new System.Drawing.Point(259, 564);
            this.buttonTranslate.Name = "buttonTranslate";
            this.buttonTranslate.Size = new System.Drawing.Size(107, 46);
            this.buttonTranslate.TabIndex = 85;
            this.buttonTranslate.Text = "Translate";
            this.buttonTranslate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonTranslate.UseVisualStyleBackColor = true;
            this.buttonTranslate.Click += new System.EventHandler(this.buttonTranslate_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 96;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(39, 17);
            this.lblStatus.Text = "Status";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.BackColor = System.Drawing.Color.White;
            this.radioButton3.Checked = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.radioButton3.Location = new System.Drawing.Point(866, 526);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(75, 28);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "None";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.White;
            this.radioButton2.Enabled = false;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.radioButton2.Location = new System.Drawing.Point(698, 526);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(110, 28);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "Clock Out";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.White;
            this.radioButton1.Enabled = false;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.radioButton1.Location = new System.Drawing.Point(522, 528);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 28);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "Clock In";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.Visible = false;
            // 
            // buttonCloseEzOrder
            // 
            this.buttonCloseEzOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCloseEzOrder.Location = new System.Drawing.Point(27, 566);
            this.buttonCloseEzOrder.Name = "buttonCloseEzOrder";
            this.buttonCloseEzOrder.Size = new System.Drawing.Size(111, 44);
            this.buttonCloseEzOrder.TabIndex = 93;
            this.buttonCloseEzOrder.Text = "Close App";
            this.buttonCloseEzOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCloseEzOrder.UseVisualStyleBackColor = true;
            this.buttonCloseEzOrder.Click += new System.EventHandler(this.buttonCloseEzOrder_Click);
            // 
            // buttonOnlineOrderSwitch
            // 
            this.buttonOnlineOrderSwitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOnlineOrderSwitch.Location = new System.Drawing.Point(374, 564);
            this.buttonOnlineOrderSwitch.Name = "buttonOnlineOrderSwitch";
            this.buttonOnlineOrderSwitch.Size = new System.Drawing.Size(111, 44);
            this.buttonOnlineOrderSwitch.TabIndex = 92;
            this.buttonOnlineOrderSwitch.Text = "Online Order";
            this.buttonOnlineOrderSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOnlineOrderSwitch.UseVisualStyleBackColor = true;
            this.buttonOnlineOrderSwitch.Click += new System.EventHandler(this.buttonOnlineOrderSwitch_Click);
            // 
            // buttonRunCreditCardProcessor
            // 
            this.buttonRunCreditCardProcessor.BackColor = System.Drawing.Color.White;
            this.buttonRunCreditCardProcessor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunCreditCardProcessor.Location = new System.Drawing.Point(629, 564);
            this.buttonRunCreditCardProcessor.Name = "buttonRunCreditCardProcessor";
            this.buttonRunCreditCardProcessor.Size = new System.Drawing.Size(119, 44);
            this.buttonRunCreditCardProcessor.TabIndex = 91;
            this.buttonRunCreditCardProcessor.Text = "Credit Card";
            this.buttonRunCreditCardProcessor.UseVisualStyleBackColor = false;
            this.buttonRunCreditCardProcessor.Click += new System.EventHandler(this.buttonRunCreditCardProcessor_click);
            // 
            // buttonRunRemoteViewer
            // 
            this.buttonRunRemoteViewer.Enabled = false;
            this.buttonRunRemoteViewer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunRemoteViewer.Location = new System.Drawing.Point(491, 564);
            this.buttonRunRemoteViewer.Name = "buttonRunRemoteViewer";
            this.buttonRunRemoteViewer.Size = new System.Drawing.Size(135, 44);
            this.buttonRunRemoteViewer.TabIndex = 90;
            this.buttonRunRemoteViewer.Text = "Viewer";
            this.buttonRunRemoteViewer.UseVisualStyleBackColor = true;
            this.buttonRunRemoteViewer.Click += new System.EventHandler(this.buttonRunRemoteViewer_Click);
            // 
            // buttonSetup
            // 
            this.buttonSetup.Enabled = false;
            this.buttonSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSetup.Location = new System.Drawing.Point(750, 563);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(111, 44);
            this.buttonSetup.TabIndex = 89;
            this.buttonSetup.Text = "Set Up";
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
            // 
            // buttonShutDown
            // 
            this.buttonShutDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonShutDown.Location = new System.Drawing.Point(866, 563);
            this.buttonShutDown.Name = "buttonShutDown";
            this.buttonShutDown.Size = new System.Drawing.Size(111, 44);
            this.buttonShutDown.TabIndex = 88;
            this.buttonShutDown.Text = "Shut Down";
            this.buttonShutDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonShutDown.UseVisualStyleBackColor = true;
            this.buttonShutDown.Click += new System.EventHandler(this.buttonShutDown_Click);
            // 
            // groupBoxLoginOrderType
            // 
            this.groupBoxLoginOrderType.BackColor = System.Drawing.Color.White;
            this.groupBoxLoginOrderType.Controls.Add(this.listViewOrderFor);
            this.groupBoxLoginOrderType.Controls.Add(this.pictureBox2);
            this.groupBoxLoginOrderType.Controls.Add(this.radioButtonLoginType1);
            this.groupBoxLoginOrderType.Controls.Add(this.radioButtonLoginType2);
            this.groupBoxLoginOrderType.Controls.Add(this.radioButtonLoginType3);
            this.groupBoxLoginOrderType.Controls.Add(this.radioButtonLoginType4);
            this.groupBoxLoginOrderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLoginOrderType.Location = new System.Drawing.Point(54, 67);
            this.groupBoxLoginOrderType.Name = "groupBoxLoginOrderType";
            this.groupBoxLoginOrderType.Size = new System.Drawing.Size(404, 459);
            this.groupBoxLoginOrderType.TabIndex = 0;
            this.groupBoxLoginOrderType.TabStop = false;
            // 
            // listViewOrderFor
            // 
            this.listViewOrderFor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOrderFor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewOrderFor.ContextMenu = this.contextMenuListViewOrder;
            this.listViewOrderFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewOrderFor.Location = new System.Drawing.Point(76, 15);
            this.listViewOrderFor.MultiSelect = false;
            this.listViewOrderFor.Name = "listViewOrderFor";
            this.listViewOrderFor.Size = new System.Drawing.Size(257, 10);
            this.listViewOrderFor.TabIndex = 48;
            this.listViewOrderFor.UseCompatibleStateImageBehavior = false;
            this.listViewOrderFor.Visible = false;
            this.listViewOrderFor.Click += new System.EventHandler(this.listViewOrderFor_Click);
            this.contextMenuListViewOrder.Popup += new System.EventHandler(contextMenuListViewOrder_Popup);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(392, 437);
            this.pictureBox2.TabIndex = 88;
            this.pictureBox2.TabStop = false;
            // 
            // radioButtonLoginType1
            // 
            this.radioButtonLoginType1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLoginType1.Checked = true;
            this.radioButtonLoginType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoginType1.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonLoginType1.Image")));
            this.radioButtonLoginType1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonLoginType1.Location = new System.Drawing.Point(36, 17);
            this.radioButtonLoginType1.Name = "radioButtonLoginType1";
            this.radioButtonLoginType1.Size = new System.Drawing.Size(337, 109);
            this.radioButtonLoginType1.TabIndex = 0;
            this.radioButtonLoginType1.TabStop = true;
            this.radioButtonLoginType1.Text = "Delivery";
            this.radioButtonLoginType1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLoginType1.Click += new System.EventHandler(this.radioButtonLoginType1_Click);
            // 
            // radioButtonLoginType2
            // 
            this.radioButtonLoginType2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLoginType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoginType2.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonLoginType2.Image")));
            this.radioButtonLoginType2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonLoginType2.Location = new System.Drawing.Point(36, 129);
            this.radioButtonLoginType2.Name = "radioButtonLoginType2";
            this.radioButtonLoginType2.Size = new System.Drawing.Size(337, 110);
            this.radioButtonLoginType2.TabIndex = 1;
            this.radioButtonLoginType2.Text = "Pickup";
            this.radioButtonLoginType2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLoginType2.Click += new System.EventHandler(this.radioButtonLoginType2_Click);
            // 
            // radioButtonLoginType3
            // 
            this.radioButtonLoginType3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLoginType3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoginType3.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonLoginType3.Image")));
            this.radioButtonLoginType3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonLoginType3.Location = new System.Drawing.Point(36, 242);
            this.radioButtonLoginType3.Name = "radioButtonLoginType3";
            this.radioButtonLoginType3.Size = new System.Drawing.Size(337, 106);
            this.radioButtonLoginType3.TabIndex = 2;
            this.radioButtonLoginType3.Text = "Takeout";
            this.radioButtonLoginType3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLoginType3.Click += new System.EventHandler(this.radioButtonLoginType3_Click);
            // 
            // radioButtonLoginType4
            // 
            this.radioButtonLoginType4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLoginType4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoginType4.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonLoginType4.Image")));
            this.radioButtonLoginType4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonLoginType4.Location = new System.Drawing.Point(36, 350);
            this.radioButtonLoginType4.Name = "radioButtonLoginType4";
            this.radioButtonLoginType4.Size = new System.Drawing.Size(337, 103);
            this.radioButtonLoginType4.TabIndex = 3;
            this.radioButtonLoginType4.Text = "Dine In";
            this.radioButtonLoginType4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLoginType4.Click += new System.EventHandler(this.radioButtonLoginType4_Click);
            // 
            // GroupBoxLogin
            // 
            this.GroupBoxLogin.Controls.Add(this.labelLoginUser);
            this.GroupBoxLogin.Controls.Add(this.LoginBbuttonReset);
            this.GroupBoxLogin.Controls.Add(this.LoginButton0);
            this.GroupBoxLogin.Controls.Add(this.LoginButton9);
            this.GroupBoxLogin.Controls.Add(this.LoginButton8);
            this.GroupBoxLogin.Controls.Add(this.LoginButton7);
            this.GroupBoxLogin.Controls.Add(this.LoginButton6);
            this.GroupBoxLogin.Controls.Add(this.LoginButton5);
            this.GroupBoxLogin.Controls.Add(this.LoginButton4);
            this.GroupBoxLogin.Controls.Add(this.LoginButton3);
            this.GroupBoxLogin.Controls.Add(this.LoginButton2);
            this.GroupBoxLogin.Controls.Add(this.LoginButton1);
            this.GroupBoxLogin.Controls.Add(this.buttonLogin);
            this.GroupBoxLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBoxLogin.Location = new System.Drawing.Point(498, 241);
            this.GroupBoxLogin.Name = "GroupBoxLogin";
            this.GroupBoxLogin.Size = new System.Drawing.Size(480, 215);
            this.GroupBoxLogin.TabIndex = 5;
            this.GroupBoxLogin.TabStop = false;
            this.GroupBoxLogin.Text = "Login";

            // 
            // labelLoginUser
            // 
            this.labelLoginUser.Location = new System.Drawing.Point(8, 180);
            this.labelLoginUser.Name = "labelLoginUser";
            this.labelLoginUser.Size = new System.Drawing.Size(448, 24);
            this.labelLoginUser.TabIndex = 11;
            this.labelLoginUser.Text = "User";
            // 
            // LoginBbuttonReset
            // 
            this.LoginBbuttonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginBbuttonReset.ForeColor = System.Drawing.Color.Black;
            this.LoginBbuttonReset.Location = new System.Drawing.Point(232, 128);
            this.LoginBbuttonReset.Name = "LoginBbuttonReset";
            this.LoginBbuttonReset.Size = new System.Drawing.Size(112, 48);
            this.LoginBbuttonReset.TabIndex = 10;
            this.LoginBbuttonReset.Text = "Reset";
            this.LoginBbuttonReset.Click += new System.EventHandler(this.LoginBbuttonReset_Click);
            // 
            // LoginButton0
            // 
            this.LoginButton0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton0.Location = new System.Drawing.Point(120, 128);
            this.LoginButton0.Name = "LoginButton0";
            this.LoginButton0.Size = new System.Drawing.Size(112, 48);
            this.LoginButton0.TabIndex = 9;
            this.LoginButton0.Text = "0";
            this.LoginButton0.Click += new System.EventHandler(this.LoginButton0_Click);
            // 
            // LoginButton9
            // 
            this.LoginButton9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton9.Location = new System.Drawing.Point(8, 128);
            this.LoginButton9.Name = "LoginButton9";
            this.LoginButton9.Size = new System.Drawing.Size(112, 48);
            this.LoginButton9.TabIndex = 8;
            this.LoginButton9.Text = "9";
            this.LoginButton9.Click += new System.EventHandler(this.LoginButton9_Click);
            // 
            // LoginButton8
            // 
            this.LoginButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton8.Location = new System.Drawing.Point(344, 76);
            this.LoginButton8.Name = "LoginButton8";
            this.LoginButton8.Size = new System.Drawing.Size(120, 48);
            this.LoginButton8.TabIndex = 7;
            this.LoginButton8.Text = "8";
            this.LoginButton8.Click += new System.EventHandler(this.LoginButton8_Click);
            // 
            // LoginButton7
            // 
            this.LoginButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton7.Location = new System.Drawing.Point(232, 77);
            this.LoginButton7.Name = "LoginButton7";
            this.LoginButton7.Size = new System.Drawing.Size(112, 48);
            this.LoginButton7.TabIndex = 6;
            this.LoginButton7.Text = "7";
            this.LoginButton7.Click += new System.EventHandler(this.LoginButton7_Click);
            // 
            // LoginButton6
            // 
            this.LoginButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton6.Location = new System.Drawing.Point(120, 77);
            this.LoginButton6.Name = "LoginButton6";
            this.LoginButton6.Size = new System.Drawing.Size(112, 48);
            this.LoginButton6.TabIndex = 5;
            this.LoginButton6.Text = "6";
            this.LoginButton6.Click += new System.EventHandler(this.LoginButton6_Click);
            // 
            // LoginButton5
            // 
            this.LoginButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton5.Location = new System.Drawing.Point(8, 77);
            this.LoginButton5.Name = "LoginButton5";
            this.LoginButton5.Size = new System.Drawing.Size(112, 48);
            this.LoginButton5.TabIndex = 4;
            this.LoginButton5.Text = "5";
            this.LoginButton5.Click += new System.EventHandler(this.LoginButton5_Click);
            // 
            // LoginButton4
            // 
            this.LoginButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton4.Location = new System.Drawing.Point(344, 24);
            this.LoginButton4.Name = "LoginButton4";
            this.LoginButton4.Size = new System.Drawing.Size(120, 48);
            this.LoginButton4.TabIndex = 3;
            this.LoginButton4.Text = "4";
            this.LoginButton4.Click += new System.EventHandler(this.LoginButton4_Click);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }

    }
}
