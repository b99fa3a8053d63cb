namespace CalbeNix
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the settings window: the twelve tab pages, each a plain grid of captions and boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLogin = new System.Windows.Forms.TabPage();
            this.tabPagePrinting = new System.Windows.Forms.TabPage();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tabPageCallerID = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabPageOrderTouch = new System.Windows.Forms.TabPage();
            this.tabPageDeliveryFee = new System.Windows.Forms.TabPage();
            this.tabPageOnlineOrder = new System.Windows.Forms.TabPage();
            this.checkBoxLogin = new System.Windows.Forms.CheckBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxMultipleInstance = new System.Windows.Forms.CheckBox();
            this.textBoxEmptyLineCount = new System.Windows.Forms.TextBox();
            this.labelFeedingLineCount = new System.Windows.Forms.Label();
            this.checkBoxPrintOrderOnReset = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintCommentOnReceipt = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoResetAfterSendOrder = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCallerIDPort = new System.Windows.Forms.TextBox();
            this.checkBoxEnableCallerID = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxOrderListCol1Width = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonHeightCategory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonWidthCategory = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxOrderListRowHeight = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxOrderListCol5Width = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxOrderListCol4Width = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxOrderListCol3Width = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxOrderListCol2Width = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxDeliveryFeeItemID = new System.Windows.Forms.TextBox();
            this.checkBoxAutoAddDeliveryFee = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderRingBellPlayMode = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderRingBellFile = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderProcessedFolder = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderLookupFolder = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderClientID = new System.Windows.Forms.TextBox();
            this.labelOnLineOrderDebugMode = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderDebugMode = new System.Windows.Forms.TextBox();
            this.checkBoxEnableOnlineOrder = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderServer = new System.Windows.Forms.TextBox();
            this.buttonBrowseProcessedFolder = new System.Windows.Forms.Button();
            this.buttonBrowseLookupFolder = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderRingBellTimeout = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderRingBellDuration = new System.Windows.Forms.TextBox();
            this.buttonBrowseRingBellFile = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxOnlineOrderClientPWD = new System.Windows.Forms.TextBox();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.textBoxEmailFrom = new System.Windows.Forms.TextBox();
            this.btnSendEmail = new System.Windows.Forms.Button();
            this.textBoxEmailMsg = new System.Windows.Forms.TextBox();
            this.textBoxEmailSubject = new System.Windows.Forms.TextBox();
            this.textBoxEmailTo = new System.Windows.Forms.TextBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxAttachment = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.btnSearchEmail = new System.Windows.Forms.Button();
            this.btnSendEmailAll = new System.Windows.Forms.Button();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.btnExportEmail = new System.Windows.Forms.Button();
            this.listEmails = new System.Windows.Forms.ListView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabPageZipCode = new System.Windows.Forms.TabPage();
            this.textBoxPreloadAddressFile = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonBrowseAddressfile = new System.Windows.Forms.Button();
            this.buttonBrowseZipcodeAddress = new System.Windows.Forms.Button();
            this.textBoxZipCodeAddressDB = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBoxLoadZipCode = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxZipAddressMsg = new System.Windows.Forms.TextBox();
            this.radioButtonPrintTriple = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintDouble = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintSingle = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBoxUseSNBCPrinter = new System.Windows.Forms.CheckBox();
            this.SNBCPrinter = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxComPortSetting = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxOrderListWidthPercent = new System.Windows.Forms.TextBox();
            this.checkBoxOrderPrintingFormatType = new System.Windows.Forms.CheckBox();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.textBoxSaleByWeightCategoryID = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.checkBoxShowElectronicScale = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableGoogleMap = new System.Windows.Forms.CheckBox();
            this.checkBoxShowOrderScreen = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxSectionList = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.checkBoxUseSectionList = new System.Windows.Forms.CheckBox();
            this.textBoxPreLoadCityList = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxPreLoadZipCodeList = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.textBoxNoLoginSecurityLevel = new System.Windows.Forms.TextBox();
            this.checkBoxUseBarcodeScanner = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCashDrawerButton = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.textBoxNoLoginSecurityPIN = new System.Windows.Forms.TextBox();
            this.checkBoxShowSettingScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintForeignOnReceipt = new System.Windows.Forms.CheckBox();
            this.checkBoxFullScreenMode = new System.Windows.Forms.CheckBox();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.textBoxMsgLoadingOrderDB = new System.Windows.Forms.TextBox();
            this.buttonBrowseOrderDBFile = new System.Windows.Forms.Button();
            this.textBoxOrderDBFile = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.buttonLoadToOrderDB = new System.Windows.Forms.Button();
            this.buttonBrowseItemTextFile = new System.Windows.Forms.Button();
            this.textBoxItemTextFile = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.textBoxCallIDDeviceType = new System.Windows.Forms.TextBox();
            this.textBoxMSMapPath = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.textBoxRemoteViewerPath = new System.Windows.Forms.TextBox();
            this.buttonBrowseMSMap = new System.Windows.Forms.Button();
            this.buttonBrowseRemoteViewer = new System.Windows.Forms.Button();
            this.buttonExportItemTextFile = new System.Windows.Forms.Button();
            this.checkBoxIsSqlServerDB = new System.Windows.Forms.CheckBox();
            this.radioButtonItems = new System.Windows.Forms.RadioButton();
            this.radioButtonCategories = new System.Windows.Forms.RadioButton();
            this.lblTable = new System.Windows.Forms.Label();
            this.buttonBrowseImportDBFile = new System.Windows.Forms.Button();
            this.textBoxOrderImportDBFile = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.buttonLoadToCustDB = new System.Windows.Forms.Button();
            this.buttonEditCategory = new System.Windows.Forms.Button();
            this.buttonEditItem = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.buttonBrowseMobileLookupFolder = new System.Windows.Forms.Button();
            this.label66 = new System.Windows.Forms.Label();
            this.textBoxMobileOrderLookupFolder = new System.Windows.Forms.TextBox();
            this.buttonEditGroup = new System.Windows.Forms.Button();
            this.checkBoxAutoPrintOutCoupon = new System.Windows.Forms.CheckBox();
            this.textBoxAutoBackupUSBDrive = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox1CouponThreshold = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.textBoxCouponCashBackPercent = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.checkBoxUseNewCommentFormat = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayLatestOnTop = new System.Windows.Forms.CheckBox();
            this.checkBoxAddTipOnReceipt = new System.Windows.Forms.CheckBox();
            this.label72 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonHeight = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonWidth = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonHeightItem = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBoxTouchButtonWidthItem = new System.Windows.Forms.TextBox();
            this.buttonEditIngrident = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.textBoxCommentScrrenButtonFontSize = new System.Windows.Forms.TextBox();
            this.checkBoxPrintOutCreditCardNumber = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.textBoxOnlineDeliveryMinium = new System.Windows.Forms.TextBox();
            this.textBoxOnlineOrderMinium = new System.Windows.Forms.TextBox();
            this.tabPageMobile = new System.Windows.Forms.TabPage();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonUploadToCloudServer = new System.Windows.Forms.Button();
            this.label79 = new System.Windows.Forms.Label();
            this.textBoxWebSiteURL = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.textBoxMobilePIN = new System.Windows.Forms.TextBox();
            this.checkBoxMobileSupport = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBoxSecondKitchenPrinterIP = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.textBoxWebBrowserType = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.checkBoxStatisticsSecurity = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoGuestCharge = new System.Windows.Forms.CheckBox();
            this.label82 = new System.Windows.Forms.Label();
            this.textBoxAutoGuestChargeItemId = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBoxOrderForDineInLabel = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.textBoxOrderForOnlineDeliveryLabel = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBoxOrderForOnlineToGoLabel = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBoxOrderForDeliveryLabel = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.textBoxOrderForToGoLabel = new System.Windows.Forms.TextBox();
            this.checkBoxPrintOutCreditCardNum = new System.Windows.Forms.CheckBox();
            this.checkBoxOnlineOrderThirdCopy = new System.Windows.Forms.CheckBox();
            this.buttonExportCustomerData = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxCategoryButtonNumberInColumn = new System.Windows.Forms.TextBox();
            this.checkBoxLoadCategoryByGroup = new System.Windows.Forms.CheckBox();
            this.textBoxSideOrderList = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.textBoxIngridentList = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.buttonUploadForMobileDevice = new System.Windows.Forms.Button();
            this.checkBoxOnlineAlwaysAddDeliveryFee = new System.Windows.Forms.CheckBox();
            this.buttonControlExcel = new System.Windows.Forms.Button();
            this.checkBoxPrintSignatureOnReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonImportExcel2OrderDB = new System.Windows.Forms.Button();
            this.buttonExportDB2Excel = new System.Windows.Forms.Button();
            this.checkBoxDisplayEncryedCreditCardNumber = new System.Windows.Forms.CheckBox();
            this.buttonRollbackCloud = new System.Windows.Forms.Button();
            this.buttonBackupCloud = new System.Windows.Forms.Button();
            this.checkBoxMobileOrderThirdCopy = new System.Windows.Forms.CheckBox();
            this.checkBoxOnlyPrintForeignLanguageForKitchen = new System.Windows.Forms.CheckBox();
            this.checkBoxReceiptUseLargeFont = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintForeignAnotherLine = new System.Windows.Forms.CheckBox();
            this.textBoxCommentScreenButtonPanelHeight = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.textBoxItemButtonNumberInColumn = new System.Windows.Forms.TextBox();
            this.checkBoxIdleTimeAlwaysShowLogin = new System.Windows.Forms.CheckBox();
            this.textBoxIdleTime = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.textBoxOtherPayType = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.buttonBackupNow = new System.Windows.Forms.Button();
            this.textBoxOrderNoteList = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.checkBoxEnableMenuMode = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPageLogin.SuspendLayout();
            this.tabPagePrinting.SuspendLayout();
            this.tabPageCallerID.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.tabPageOrderTouch.SuspendLayout();
            this.tabPageDeliveryFee.SuspendLayout();
            this.tabPageOnlineOrder.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.tabPageZipCode.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.tabPageMobile.SuspendLayout();
            this.SNBCPrinter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageLogin);
            this.tabControl1.Controls.Add(this.tabPagePrinting);
            this.tabControl1.Controls.Add(this.tabPageCallerID);
            this.tabControl1.Controls.Add(this.tabPageSystem);
            this.tabControl1.Controls.Add(this.tabPageOrderTouch);
            this.tabControl1.Controls.Add(this.tabPageDeliveryFee);
            this.tabControl1.Controls.Add(this.tabPageOnlineOrder);
            this.tabControl1.Controls.Add(this.tabPageEmail);
            this.tabControl1.Controls.Add(this.tabPageZipCode);
            this.tabControl1.Controls.Add(this.tabPageOther);
            this.tabControl1.Controls.Add(this.tabPageDatabase);
            this.tabControl1.Controls.Add(this.tabPageMobile);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 580);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageLogin
            // 
            this.tabPageLogin.Controls.Add(this.checkBoxLogin);
            this.tabPageLogin.Controls.Add(this.checkBoxIdleTimeAlwaysShowLogin);
            this.tabPageLogin.Controls.Add(this.label94);
            this.tabPageLogin.Controls.Add(this.textBoxIdleTime);
            this.tabPageLogin.Controls.Add(this.label52);
            this.tabPageLogin.Controls.Add(this.textBoxNoLoginSecurityLevel);
            this.tabPageLogin.Controls.Add(this.label53);
            this.tabPageLogin.Controls.Add(this.label54);
            this.tabPageLogin.Controls.Add(this.textBoxNoLoginSecurityPIN);
            this.tabPageLogin.Controls.Add(this.label55);
            this.tabPageLogin.Controls.Add(this.checkBoxStatisticsSecurity);
            this.tabPageLogin.Location = new System.Drawing.Point(4, 22);
            this.tabPageLogin.Name = "tabPageLogin";
            this.tabPageLogin.Size = new System.Drawing.Size(952, 554);
            this.tabPageLogin.TabIndex = 0;
            this.tabPageLogin.Text = "Login";
            this.tabPageLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLogin.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogin
            // 
            this.checkBoxLogin.Location = new System.Drawing.Point(8, 10);
            this.checkBoxLogin.Name = "checkBoxLogin";
            this.checkBoxLogin.Size = new System.Drawing.Size(460, 24);
            this.checkBoxLogin.TabIndex = 0;
            this.checkBoxLogin.Text = "Login Mode";
            // 
            // checkBoxIdleTimeAlwaysShowLogin
            // 
            this.checkBoxIdleTimeAlwaysShowLogin.Location = new System.Drawing.Point(8, 38);
            this.checkBoxIdleTimeAlwaysShowLogin.Name = "checkBoxIdleTimeAlwaysShowLogin";
            this.checkBoxIdleTimeAlwaysShowLogin.Size = new System.Drawing.Size(460, 24);
            this.checkBoxIdleTimeAlwaysShowLogin.TabIndex = 1;
            this.checkBoxIdleTimeAlwaysShowLogin.Text = "Always Show Login Screen On Idle Time";
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(8, 70);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(220, 18);
            this.label94.Text = "Idle Time Before Show Login Screen";
            // 
            // textBoxIdleTime
            // 
            this.textBoxIdleTime.Location = new System.Drawing.Point(232, 66);
            this.textBoxIdleTime.Name = "textBoxIdleTime";
            this.textBoxIdleTime.Size = new System.Drawing.Size(205, 20);
            this.textBoxIdleTime.TabIndex = 2;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 98);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(220, 18);
            this.label52.Text = "No Login Security Level";
            // 
            // textBoxNoLoginSecurityLevel
            // 
            this.textBoxNoLoginSecurityLevel.Location = new System.Drawing.Point(232, 94);
            this.textBoxNoLoginSecurityLevel.Name = "textBoxNoLoginSecurityLevel";
            this.textBoxNoLoginSecurityLevel.Size = new System.Drawing.Size(205, 20);
            this.textBoxNoLoginSecurityLevel.TabIndex = 3;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 126);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(460, 18);
            this.label53.Text = "(a number)";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 154);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(220, 18);
            this.label54.Text = "No Login Security PIN";
            // 
            // textBoxNoLoginSecurityPIN
            // 
            this.textBoxNoLoginSecurityPIN.Location = new System.Drawing.Point(232, 150);
            this.textBoxNoLoginSecurityPIN.Name = "textBoxNoLoginSecurityPIN";
            this.textBoxNoLoginSecurityPIN.PasswordChar = '*';
            this.textBoxNoLoginSecurityPIN.Size = new System.Drawing.Size(205, 20);
            this.textBoxNoLoginSecurityPIN.TabIndex = 4;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 182);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(460, 18);
            this.label55.Text = "(stored encrypted)";
            // 
            // checkBoxStatisticsSecurity
            // 
            this.checkBoxStatisticsSecurity.Location = new System.Drawing.Point(8, 206);
            this.checkBoxStatisticsSecurity.Name = "checkBoxStatisticsSecurity";
            this.checkBoxStatisticsSecurity.Size = new System.Drawing.Size(460, 24);
            this.checkBoxStatisticsSecurity.TabIndex = 5;
            this.checkBoxStatisticsSecurity.Text = "Statistics Security";
            // 
            // tabPagePrinting
            // 
            this.tabPagePrinting.Controls.Add(this.label42);
            this.tabPagePrinting.Controls.Add(this.radioButtonPrintSingle);
            this.tabPagePrinting.Controls.Add(this.radioButtonPrintDouble);
            this.tabPagePrinting.Controls.Add(this.radioButtonPrintTriple);
            this.tabPagePrinting.Controls.Add(this.labelFeedingLineCount);
            this.tabPagePrinting.Controls.Add(this.textBoxEmptyLineCount);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintCommentOnReceipt);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintForeignOnReceipt);
            this.tabPagePrinting.Controls.Add(this.checkBoxOnlyPrintForeignLanguageForKitchen);
            this.tabPagePrinting.Controls.Add(this.checkBoxReceiptUseLargeFont);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintForeignAnotherLine);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintOrderOnReset);
            this.tabPagePrinting.Controls.Add(this.checkBoxOrderPrintingFormatType);
            this.tabPagePrinting.Controls.Add(this.checkBoxAddTipOnReceipt);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintSignatureOnReceipt);
            this.tabPagePrinting.Controls.Add(this.checkBoxPrintOutCreditCardNumber);
            this.tabPagePrinting.Controls.Add(this.checkBoxAutoPrintOutCoupon);
            this.tabPagePrinting.Controls.Add(this.label67);
            this.tabPagePrinting.Controls.Add(this.textBox1CouponThreshold);
            this.tabPagePrinting.Controls.Add(this.label68);
            this.tabPagePrinting.Controls.Add(this.textBoxCouponCashBackPercent);
            this.tabPagePrinting.Controls.Add(this.label75);
            this.tabPagePrinting.Controls.Add(this.textBoxSecondKitchenPrinterIP);
            this.tabPagePrinting.Controls.Add(this.SNBCPrinter);
            this.tabPagePrinting.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrinting.Name = "tabPagePrinting";
            this.tabPagePrinting.Size = new System.Drawing.Size(952, 554);
            this.tabPagePrinting.TabIndex = 1;
            this.tabPagePrinting.Text = "Printing";
            this.tabPagePrinting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrinting.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 14);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(220, 18);
            this.label42.Text = "Printing Copy";
            // 
            // radioButtonPrintSingle
            // 
            this.radioButtonPrintSingle.Location = new System.Drawing.Point(232, 10);
            this.radioButtonPrintSingle.Name = "radioButtonPrintSingle";
            this.radioButtonPrintSingle.Size = new System.Drawing.Size(50, 24);
            this.radioButtonPrintSingle.TabIndex = 0;
            this.radioButtonPrintSingle.Checked = true;
            this.radioButtonPrintSingle.TabStop = true;
            this.radioButtonPrintSingle.Text = "1";
            // 
            // radioButtonPrintDouble
            // 
            this.radioButtonPrintDouble.Location = new System.Drawing.Point(286, 10);
            this.radioButtonPrintDouble.Name = "radioButtonPrintDouble";
            this.radioButtonPrintDouble.Size = new System.Drawing.Size(50, 24);
            this.radioButtonPrintDouble.TabIndex = 1;
            this.radioButtonPrintDouble.TabStop = true;
            this.radioButtonPrintDouble.Text = "2";
            // 
            // radioButtonPrintTriple
            // 
            this.radioButtonPrintTriple.Location = new System.Drawing.Point(340, 10);
            this.radioButtonPrintTriple.Name = "radioButtonPrintTriple";
            this.radioButtonPrintTriple.Size = new System.Drawing.Size(50, 24);
            this.radioButtonPrintTriple.TabIndex = 2;
            this.radioButtonPrintTriple.TabStop = true;
            this.radioButtonPrintTriple.Text = "3";
            // 
            // labelFeedingLineCount
            // 
            this.labelFeedingLineCount.Location = new System.Drawing.Point(8, 42);
            this.labelFeedingLineCount.Name = "labelFeedingLineCount";
            this.labelFeedingLineCount.Size = new System.Drawing.Size(220, 18);
            this.labelFeedingLineCount.Text = "Empty Line Count After Print";
            // 
            // textBoxEmptyLineCount
            // 
            this.textBoxEmptyLineCount.Location = new System.Drawing.Point(232, 38);
            this.textBoxEmptyLineCount.Name = "textBoxEmptyLineCount";
            this.textBoxEmptyLineCount.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmptyLineCount.TabIndex = 3;
            // 
            // checkBoxPrintCommentOnReceipt
            // 
            this.checkBoxPrintCommentOnReceipt.Location = new System.Drawing.Point(8, 66);
            this.checkBoxPrintCommentOnReceipt.Name = "checkBoxPrintCommentOnReceipt";
            this.checkBoxPrintCommentOnReceipt.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintCommentOnReceipt.TabIndex = 4;
            this.checkBoxPrintCommentOnReceipt.Text = "Print Comment On Receipt";
            // 
            // checkBoxPrintForeignOnReceipt
            // 
            this.checkBoxPrintForeignOnReceipt.Location = new System.Drawing.Point(8, 94);
            this.checkBoxPrintForeignOnReceipt.Name = "checkBoxPrintForeignOnReceipt";
            this.checkBoxPrintForeignOnReceipt.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintForeignOnReceipt.TabIndex = 5;
            this.checkBoxPrintForeignOnReceipt.Text = "Print Foreign On Receipt";
            // 
            // checkBoxOnlyPrintForeignLanguageForKitchen
            // 
            this.checkBoxOnlyPrintForeignLanguageForKitchen.Location = new System.Drawing.Point(8, 122);
            this.checkBoxOnlyPrintForeignLanguageForKitchen.Name = "checkBoxOnlyPrintForeignLanguageForKitchen";
            this.checkBoxOnlyPrintForeignLanguageForKitchen.Size = new System.Drawing.Size(460, 24);
            this.checkBoxOnlyPrintForeignLanguageForKitchen.TabIndex = 6;
            this.checkBoxOnlyPrintForeignLanguageForKitchen.Text = "Only Print Foreign Language For Kitchen";
            // 
            // checkBoxReceiptUseLargeFont
            // 
            this.checkBoxReceiptUseLargeFont.Location = new System.Drawing.Point(8, 150);
            this.checkBoxReceiptUseLargeFont.Name = "checkBoxReceiptUseLargeFont";
            this.checkBoxReceiptUseLargeFont.Size = new System.Drawing.Size(460, 24);
            this.checkBoxReceiptUseLargeFont.TabIndex = 7;
            this.checkBoxReceiptUseLargeFont.Text = "Receipt Use Large Font";
            // 
            // checkBoxPrintForeignAnotherLine
            // 
            this.checkBoxPrintForeignAnotherLine.Location = new System.Drawing.Point(8, 178);
            this.checkBoxPrintForeignAnotherLine.Name = "checkBoxPrintForeignAnotherLine";
            this.checkBoxPrintForeignAnotherLine.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintForeignAnotherLine.TabIndex = 8;
            this.checkBoxPrintForeignAnotherLine.Text = "Print Foreign Another Line";
            // 
            // checkBoxPrintOrderOnReset
            // 
            this.checkBoxPrintOrderOnReset.Location = new System.Drawing.Point(8, 206);
            this.checkBoxPrintOrderOnReset.Name = "checkBoxPrintOrderOnReset";
            this.checkBoxPrintOrderOnReset.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintOrderOnReset.TabIndex = 9;
            this.checkBoxPrintOrderOnReset.Text = "Print Order On Reset";
            // 
            // checkBoxOrderPrintingFormatType
            // 
            this.checkBoxOrderPrintingFormatType.Location = new System.Drawing.Point(8, 234);
            this.checkBoxOrderPrintingFormatType.Name = "checkBoxOrderPrintingFormatType";
            this.checkBoxOrderPrintingFormatType.Size = new System.Drawing.Size(460, 24);
            this.checkBoxOrderPrintingFormatType.TabIndex = 10;
            this.checkBoxOrderPrintingFormatType.Text = "Order Printing Format Type";
            // 
            // checkBoxAddTipOnReceipt
            // 
            this.checkBoxAddTipOnReceipt.Location = new System.Drawing.Point(8, 262);
            this.checkBoxAddTipOnReceipt.Name = "checkBoxAddTipOnReceipt";
            this.checkBoxAddTipOnReceipt.Size = new System.Drawing.Size(460, 24);
            this.checkBoxAddTipOnReceipt.TabIndex = 11;
            this.checkBoxAddTipOnReceipt.Text = "Add Gratuity On Receipt";
            // 
            // checkBoxPrintSignatureOnReceipt
            // 
            this.checkBoxPrintSignatureOnReceipt.Location = new System.Drawing.Point(8, 290);
            this.checkBoxPrintSignatureOnReceipt.Name = "checkBoxPrintSignatureOnReceipt";
            this.checkBoxPrintSignatureOnReceipt.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintSignatureOnReceipt.TabIndex = 12;
            this.checkBoxPrintSignatureOnReceipt.Text = "Print Signature On Receipt";
            // 
            // checkBoxPrintOutCreditCardNumber
            // 
            this.checkBoxPrintOutCreditCardNumber.Location = new System.Drawing.Point(8, 318);
            this.checkBoxPrintOutCreditCardNumber.Name = "checkBoxPrintOutCreditCardNumber";
            this.checkBoxPrintOutCreditCardNumber.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintOutCreditCardNumber.TabIndex = 13;
            this.checkBoxPrintOutCreditCardNumber.Text = "Print Out Credit Card Number";
            // 
            // checkBoxAutoPrintOutCoupon
            // 
            this.checkBoxAutoPrintOutCoupon.Location = new System.Drawing.Point(486, 10);
            this.checkBoxAutoPrintOutCoupon.Name = "checkBoxAutoPrintOutCoupon";
            this.checkBoxAutoPrintOutCoupon.Size = new System.Drawing.Size(460, 24);
            this.checkBoxAutoPrintOutCoupon.TabIndex = 14;
            this.checkBoxAutoPrintOutCoupon.Text = "Auto Print Out Coupon";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(486, 42);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(220, 18);
            this.label67.Text = "Coupon Total Threshold";
            // 
            // textBox1CouponThreshold
            // 
            this.textBox1CouponThreshold.Location = new System.Drawing.Point(710, 38);
            this.textBox1CouponThreshold.Name = "textBox1CouponThreshold";
            this.textBox1CouponThreshold.Size = new System.Drawing.Size(205, 20);
            this.textBox1CouponThreshold.TabIndex = 15;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(486, 70);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(220, 18);
            this.label68.Text = "Coupon CashBack Percent";
            // 
            // textBoxCouponCashBackPercent
            // 
            this.textBoxCouponCashBackPercent.Location = new System.Drawing.Point(710, 66);
            this.textBoxCouponCashBackPercent.Name = "textBoxCouponCashBackPercent";
            this.textBoxCouponCashBackPercent.Size = new System.Drawing.Size(205, 20);
            this.textBoxCouponCashBackPercent.TabIndex = 16;
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(486, 98);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(220, 18);
            this.label75.Text = "Second Kitchen Printer";
            // 
            // textBoxSecondKitchenPrinterIP
            // 
            this.textBoxSecondKitchenPrinterIP.Location = new System.Drawing.Point(710, 94);
            this.textBoxSecondKitchenPrinterIP.Name = "textBoxSecondKitchenPrinterIP";
            this.textBoxSecondKitchenPrinterIP.Size = new System.Drawing.Size(205, 20);
            this.textBoxSecondKitchenPrinterIP.TabIndex = 17;
            // 
            // SNBCPrinter
            // 
            this.SNBCPrinter.Controls.Add(this.checkBoxUseSNBCPrinter);
            this.SNBCPrinter.Controls.Add(this.label43);
            this.SNBCPrinter.Controls.Add(this.textBoxComPortSetting);
            this.SNBCPrinter.Location = new System.Drawing.Point(486, 122);
            this.SNBCPrinter.Name = "SNBCPrinter";
            this.SNBCPrinter.Size = new System.Drawing.Size(460, 90);
            this.SNBCPrinter.TabIndex = 18;
            this.SNBCPrinter.TabStop = false;
            this.SNBCPrinter.Text = "SNBC Printer";
            // 
            // checkBoxUseSNBCPrinter
            // 
            this.checkBoxUseSNBCPrinter.Location = new System.Drawing.Point(8, 20);
            this.checkBoxUseSNBCPrinter.Name = "checkBoxUseSNBCPrinter";
            this.checkBoxUseSNBCPrinter.Size = new System.Drawing.Size(440, 24);
            this.checkBoxUseSNBCPrinter.TabIndex = 0;
            this.checkBoxUseSNBCPrinter.Text = "Use SNBC (BeiYang) Printer";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 52);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(220, 18);
            this.label43.Text = "Com Port Setting";
            // 
            // textBoxComPortSetting
            // 
            this.textBoxComPortSetting.Location = new System.Drawing.Point(232, 48);
            this.textBoxComPortSetting.Name = "textBoxComPortSetting";
            this.textBoxComPortSetting.Size = new System.Drawing.Size(205, 20);
            this.textBoxComPortSetting.TabIndex = 1;
            // 
            // tabPageCallerID
            // 
            this.tabPageCallerID.Controls.Add(this.checkBoxEnableCallerID);
            this.tabPageCallerID.Controls.Add(this.label1);
            this.tabPageCallerID.Controls.Add(this.textBoxCallerIDPort);
            this.tabPageCallerID.Controls.Add(this.label59);
            this.tabPageCallerID.Controls.Add(this.textBoxCallIDDeviceType);
            this.tabPageCallerID.Location = new System.Drawing.Point(4, 22);
            this.tabPageCallerID.Name = "tabPageCallerID";
            this.tabPageCallerID.Size = new System.Drawing.Size(952, 554);
            this.tabPageCallerID.TabIndex = 2;
            this.tabPageCallerID.Text = "Caller ID";
            this.tabPageCallerID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCallerID.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableCallerID
            // 
            this.checkBoxEnableCallerID.Location = new System.Drawing.Point(8, 10);
            this.checkBoxEnableCallerID.Name = "checkBoxEnableCallerID";
            this.checkBoxEnableCallerID.Size = new System.Drawing.Size(460, 24);
            this.checkBoxEnableCallerID.TabIndex = 0;
            this.checkBoxEnableCallerID.Text = "Enable Call ID";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 18);
            this.label1.Text = "Call ID Device Port";
            // 
            // textBoxCallerIDPort
            // 
            this.textBoxCallerIDPort.Location = new System.Drawing.Point(232, 38);
            this.textBoxCallerIDPort.Name = "textBoxCallerIDPort";
            this.textBoxCallerIDPort.Size = new System.Drawing.Size(205, 20);
            this.textBoxCallerIDPort.TabIndex = 1;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 70);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(220, 18);
            this.label59.Text = "Call ID Device Type";
            // 
            // textBoxCallIDDeviceType
            // 
            this.textBoxCallIDDeviceType.Location = new System.Drawing.Point(232, 66);
            this.textBoxCallIDDeviceType.Name = "textBoxCallIDDeviceType";
            this.textBoxCallIDDeviceType.Size = new System.Drawing.Size(205, 20);
            this.textBoxCallIDDeviceType.TabIndex = 2;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.checkBoxDebug);
            this.tabPageSystem.Controls.Add(this.checkBoxMultipleInstance);
            this.tabPageSystem.Controls.Add(this.checkBoxFullScreenMode);
            this.tabPageSystem.Controls.Add(this.checkBoxShowOrderScreen);
            this.tabPageSystem.Controls.Add(this.checkBoxShowSettingScreen);
            this.tabPageSystem.Controls.Add(this.checkBoxEnableMenuMode);
            this.tabPageSystem.Controls.Add(this.checkBoxShowCashDrawerButton);
            this.tabPageSystem.Controls.Add(this.checkBoxUseBarcodeScanner);
            this.tabPageSystem.Controls.Add(this.checkBoxDisplayLatestOnTop);
            this.tabPageSystem.Controls.Add(this.checkBoxAutoResetAfterSendOrder);
            this.tabPageSystem.Controls.Add(this.checkBoxDisplayEncryedCreditCardNumber);
            this.tabPageSystem.Controls.Add(this.checkBoxEnableGoogleMap);
            this.tabPageSystem.Controls.Add(this.label78);
            this.tabPageSystem.Controls.Add(this.textBoxWebBrowserType);
            this.tabPageSystem.Controls.Add(this.label60);
            this.tabPageSystem.Controls.Add(this.textBoxMSMapPath);
            this.tabPageSystem.Controls.Add(this.buttonBrowseMSMap);
            this.tabPageSystem.Controls.Add(this.label61);
            this.tabPageSystem.Controls.Add(this.textBoxRemoteViewerPath);
            this.tabPageSystem.Controls.Add(this.buttonBrowseRemoteViewer);
            this.tabPageSystem.Controls.Add(this.label93);
            this.tabPageSystem.Controls.Add(this.textBoxOtherPayType);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Size = new System.Drawing.Size(952, 554);
            this.tabPageSystem.TabIndex = 3;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.Location = new System.Drawing.Point(8, 10);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(460, 24);
            this.checkBoxDebug.TabIndex = 0;
            this.checkBoxDebug.Text = "Debug Log";
            // 
            // checkBoxMultipleInstance
            // 
            this.checkBoxMultipleInstance.Location = new System.Drawing.Point(8, 38);
            this.checkBoxMultipleInstance.Name = "checkBoxMultipleInstance";
            this.checkBoxMultipleInstance.Size = new System.Drawing.Size(460, 24);
            this.checkBoxMultipleInstance.TabIndex = 1;
            this.checkBoxMultipleInstance.Text = "Application Multiple Instance";
            // 
            // checkBoxFullScreenMode
            // 
            this.checkBoxFullScreenMode.Location = new System.Drawing.Point(8, 66);
            this.checkBoxFullScreenMode.Name = "checkBoxFullScreenMode";
            this.checkBoxFullScreenMode.Size = new System.Drawing.Size(460, 24);
            this.checkBoxFullScreenMode.TabIndex = 2;
            this.checkBoxFullScreenMode.Text = "Application Full Screen";
            // 
            // checkBoxShowOrderScreen
            // 
            this.checkBoxShowOrderScreen.Location = new System.Drawing.Point(8, 94);
            this.checkBoxShowOrderScreen.Name = "checkBoxShowOrderScreen";
            this.checkBoxShowOrderScreen.Size = new System.Drawing.Size(460, 24);
            this.checkBoxShowOrderScreen.TabIndex = 3;
            this.checkBoxShowOrderScreen.Text = "Show Order Tab";
            // 
            // checkBoxShowSettingScreen
            // 
            this.checkBoxShowSettingScreen.Location = new System.Drawing.Point(8, 122);
            this.checkBoxShowSettingScreen.Name = "checkBoxShowSettingScreen";
            this.checkBoxShowSettingScreen.Size = new System.Drawing.Size(460, 24);
            this.checkBoxShowSettingScreen.TabIndex = 4;
            this.checkBoxShowSettingScreen.Text = "Show Setting Tab";
            // 
            // checkBoxEnableMenuMode
            // 
            this.checkBoxEnableMenuMode.Location = new System.Drawing.Point(8, 150);
            this.checkBoxEnableMenuMode.Name = "checkBoxEnableMenuMode";
            this.checkBoxEnableMenuMode.Size = new System.Drawing.Size(460, 24);
            this.checkBoxEnableMenuMode.TabIndex = 5;
            this.checkBoxEnableMenuMode.Text = "Enable Menu Mode";
            // 
            // checkBoxShowCashDrawerButton
            // 
            this.checkBoxShowCashDrawerButton.Location = new System.Drawing.Point(8, 178);
            this.checkBoxShowCashDrawerButton.Name = "checkBoxShowCashDrawerButton";
            this.checkBoxShowCashDrawerButton.Size = new System.Drawing.Size(460, 24);
            this.checkBoxShowCashDrawerButton.TabIndex = 6;
            this.checkBoxShowCashDrawerButton.Text = "Show Cash Drawer Button";
            // 
            // checkBoxUseBarcodeScanner
            // 
            this.checkBoxUseBarcodeScanner.Location = new System.Drawing.Point(8, 206);
            this.checkBoxUseBarcodeScanner.Name = "checkBoxUseBarcodeScanner";
            this.checkBoxUseBarcodeScanner.Size = new System.Drawing.Size(460, 24);
            this.checkBoxUseBarcodeScanner.TabIndex = 7;
            this.checkBoxUseBarcodeScanner.Text = "Use Barcode Scanner";
            // 
            // checkBoxDisplayLatestOnTop
            // 
            this.checkBoxDisplayLatestOnTop.Location = new System.Drawing.Point(8, 234);
            this.checkBoxDisplayLatestOnTop.Name = "checkBoxDisplayLatestOnTop";
            this.checkBoxDisplayLatestOnTop.Size = new System.Drawing.Size(460, 24);
            this.checkBoxDisplayLatestOnTop.TabIndex = 8;
            this.checkBoxDisplayLatestOnTop.Text = "Latest Order Display On Top";
            // 
            // checkBoxAutoResetAfterSendOrder
            // 
            this.checkBoxAutoResetAfterSendOrder.Location = new System.Drawing.Point(8, 262);
            this.checkBoxAutoResetAfterSendOrder.Name = "checkBoxAutoResetAfterSendOrder";
            this.checkBoxAutoResetAfterSendOrder.Size = new System.Drawing.Size(460, 24);
            this.checkBoxAutoResetAfterSendOrder.TabIndex = 9;
            this.checkBoxAutoResetAfterSendOrder.Text = "Auto Reset After Send Order";
            // 
            // checkBoxDisplayEncryedCreditCardNumber
            // 
            this.checkBoxDisplayEncryedCreditCardNumber.Location = new System.Drawing.Point(8, 290);
            this.checkBoxDisplayEncryedCreditCardNumber.Name = "checkBoxDisplayEncryedCreditCardNumber";
            this.checkBoxDisplayEncryedCreditCardNumber.Size = new System.Drawing.Size(460, 24);
            this.checkBoxDisplayEncryedCreditCardNumber.TabIndex = 10;
            this.checkBoxDisplayEncryedCreditCardNumber.Text = "Encry Credit Card Display";
            // 
            // checkBoxEnableGoogleMap
            // 
            this.checkBoxEnableGoogleMap.Location = new System.Drawing.Point(486, 10);
            this.checkBoxEnableGoogleMap.Name = "checkBoxEnableGoogleMap";
            this.checkBoxEnableGoogleMap.Size = new System.Drawing.Size(460, 24);
            this.checkBoxEnableGoogleMap.TabIndex = 11;
            this.checkBoxEnableGoogleMap.Text = "Google Map Enable";
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(486, 42);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(220, 18);
            this.label78.Text = "Web Browser Type";
            // 
            // textBoxWebBrowserType
            // 
            this.textBoxWebBrowserType.Location = new System.Drawing.Point(710, 38);
            this.textBoxWebBrowserType.Name = "textBoxWebBrowserType";
            this.textBoxWebBrowserType.Size = new System.Drawing.Size(205, 20);
            this.textBoxWebBrowserType.TabIndex = 12;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(486, 70);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(220, 18);
            this.label60.Text = "MS Map Street Path";
            // 
            // textBoxMSMapPath
            // 
            this.textBoxMSMapPath.Location = new System.Drawing.Point(710, 66);
            this.textBoxMSMapPath.Name = "textBoxMSMapPath";
            this.textBoxMSMapPath.Size = new System.Drawing.Size(205, 20);
            this.textBoxMSMapPath.TabIndex = 13;
            // 
            // buttonBrowseMSMap
            // 
            this.buttonBrowseMSMap.Location = new System.Drawing.Point(919, 65);
            this.buttonBrowseMSMap.Name = "buttonBrowseMSMap";
            this.buttonBrowseMSMap.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseMSMap.TabIndex = 14;
            this.buttonBrowseMSMap.Text = "...";
            this.buttonBrowseMSMap.Click += new System.EventHandler(this.buttonBrowseMSMap_Click);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(486, 98);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(220, 18);
            this.label61.Text = "Remote Viewer Path";
            // 
            // textBoxRemoteViewerPath
            // 
            this.textBoxRemoteViewerPath.Location = new System.Drawing.Point(710, 94);
            this.textBoxRemoteViewerPath.Name = "textBoxRemoteViewerPath";
            this.textBoxRemoteViewerPath.Size = new System.Drawing.Size(205, 20);
            this.textBoxRemoteViewerPath.TabIndex = 15;
            // 
            // buttonBrowseRemoteViewer
            // 
            this.buttonBrowseRemoteViewer.Location = new System.Drawing.Point(919, 93);
            this.buttonBrowseRemoteViewer.Name = "buttonBrowseRemoteViewer";
            this.buttonBrowseRemoteViewer.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseRemoteViewer.TabIndex = 16;
            this.buttonBrowseRemoteViewer.Text = "...";
            this.buttonBrowseRemoteViewer.Click += new System.EventHandler(this.buttonBrowseRemoteViewer_Click);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(486, 126);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(220, 18);
            this.label93.Text = "Other Pay Type";
            // 
            // textBoxOtherPayType
            // 
            this.textBoxOtherPayType.Location = new System.Drawing.Point(710, 122);
            this.textBoxOtherPayType.Name = "textBoxOtherPayType";
            this.textBoxOtherPayType.Size = new System.Drawing.Size(205, 20);
            this.textBoxOtherPayType.TabIndex = 17;
            // 
            // tabPageOrderTouch
            // 
            this.tabPageOrderTouch.Controls.Add(this.label19);
            this.tabPageOrderTouch.Controls.Add(this.textBoxCategoryButtonNumberInColumn);
            this.tabPageOrderTouch.Controls.Add(this.label92);
            this.tabPageOrderTouch.Controls.Add(this.textBoxItemButtonNumberInColumn);
            this.tabPageOrderTouch.Controls.Add(this.checkBoxLoadCategoryByGroup);
            this.tabPageOrderTouch.Controls.Add(this.label73);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonWidth);
            this.tabPageOrderTouch.Controls.Add(this.label72);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonHeight);
            this.tabPageOrderTouch.Controls.Add(this.label2);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonWidthCategory);
            this.tabPageOrderTouch.Controls.Add(this.label3);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonHeightCategory);
            this.tabPageOrderTouch.Controls.Add(this.label71);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonWidthItem);
            this.tabPageOrderTouch.Controls.Add(this.label70);
            this.tabPageOrderTouch.Controls.Add(this.textBoxTouchButtonHeightItem);
            this.tabPageOrderTouch.Controls.Add(this.label44);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListWidthPercent);
            this.tabPageOrderTouch.Controls.Add(this.label9);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListRowHeight);
            this.tabPageOrderTouch.Controls.Add(this.label4);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListCol1Width);
            this.tabPageOrderTouch.Controls.Add(this.label5);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListCol2Width);
            this.tabPageOrderTouch.Controls.Add(this.label6);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListCol3Width);
            this.tabPageOrderTouch.Controls.Add(this.label8);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListCol4Width);
            this.tabPageOrderTouch.Controls.Add(this.label7);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderListCol5Width);
            this.tabPageOrderTouch.Controls.Add(this.checkBoxUseNewCommentFormat);
            this.tabPageOrderTouch.Controls.Add(this.label74);
            this.tabPageOrderTouch.Controls.Add(this.textBoxCommentScrrenButtonFontSize);
            this.tabPageOrderTouch.Controls.Add(this.label91);
            this.tabPageOrderTouch.Controls.Add(this.textBoxCommentScreenButtonPanelHeight);
            this.tabPageOrderTouch.Controls.Add(this.label90);
            this.tabPageOrderTouch.Controls.Add(this.label88);
            this.tabPageOrderTouch.Controls.Add(this.textBoxIngridentList);
            this.tabPageOrderTouch.Controls.Add(this.label89);
            this.tabPageOrderTouch.Controls.Add(this.textBoxSideOrderList);
            this.tabPageOrderTouch.Controls.Add(this.label97);
            this.tabPageOrderTouch.Controls.Add(this.textBoxOrderNoteList);
            this.tabPageOrderTouch.Location = new System.Drawing.Point(4, 22);
            this.tabPageOrderTouch.Name = "tabPageOrderTouch";
            this.tabPageOrderTouch.Size = new System.Drawing.Size(952, 554);
            this.tabPageOrderTouch.TabIndex = 4;
            this.tabPageOrderTouch.Text = "Order Touch";
            this.tabPageOrderTouch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOrderTouch.UseVisualStyleBackColor = true;
            this.tabPageOrderTouch.Click += new System.EventHandler(this.tabPageOrderTouch_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(220, 18);
            this.label19.Text = "Category Touch Button Number In Column";
            // 
            // textBoxCategoryButtonNumberInColumn
            // 
            this.textBoxCategoryButtonNumberInColumn.Location = new System.Drawing.Point(232, 10);
            this.textBoxCategoryButtonNumberInColumn.Name = "textBoxCategoryButtonNumberInColumn";
            this.textBoxCategoryButtonNumberInColumn.Size = new System.Drawing.Size(205, 20);
            this.textBoxCategoryButtonNumberInColumn.TabIndex = 0;
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(8, 42);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(220, 18);
            this.label92.Text = "Item Touch Button Number In Column";
            // 
            // textBoxItemButtonNumberInColumn
            // 
            this.textBoxItemButtonNumberInColumn.Location = new System.Drawing.Point(232, 38);
            this.textBoxItemButtonNumberInColumn.Name = "textBoxItemButtonNumberInColumn";
            this.textBoxItemButtonNumberInColumn.Size = new System.Drawing.Size(205, 20);
            this.textBoxItemButtonNumberInColumn.TabIndex = 1;
            // 
            // checkBoxLoadCategoryByGroup
            // 
            this.checkBoxLoadCategoryByGroup.Location = new System.Drawing.Point(8, 66);
            this.checkBoxLoadCategoryByGroup.Name = "checkBoxLoadCategoryByGroup";
            this.checkBoxLoadCategoryByGroup.Size = new System.Drawing.Size(460, 24);
            this.checkBoxLoadCategoryByGroup.TabIndex = 2;
            this.checkBoxLoadCategoryByGroup.Text = "Load Category By Group";
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 98);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(220, 18);
            this.label73.Text = "Touch Button Width";
            // 
            // textBoxTouchButtonWidth
            // 
            this.textBoxTouchButtonWidth.Location = new System.Drawing.Point(232, 94);
            this.textBoxTouchButtonWidth.Name = "textBoxTouchButtonWidth";
            this.textBoxTouchButtonWidth.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonWidth.TabIndex = 3;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(8, 126);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(220, 18);
            this.label72.Text = "Touch Button Height";
            // 
            // textBoxTouchButtonHeight
            // 
            this.textBoxTouchButtonHeight.Location = new System.Drawing.Point(232, 122);
            this.textBoxTouchButtonHeight.Name = "textBoxTouchButtonHeight";
            this.textBoxTouchButtonHeight.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonHeight.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 18);
            this.label2.Text = "Category Touch Button Width";
            // 
            // textBoxTouchButtonWidthCategory
            // 
            this.textBoxTouchButtonWidthCategory.Location = new System.Drawing.Point(232, 150);
            this.textBoxTouchButtonWidthCategory.Name = "textBoxTouchButtonWidthCategory";
            this.textBoxTouchButtonWidthCategory.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonWidthCategory.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 18);
            this.label3.Text = "Category Touch Button Height";
            // 
            // textBoxTouchButtonHeightCategory
            // 
            this.textBoxTouchButtonHeightCategory.Location = new System.Drawing.Point(232, 178);
            this.textBoxTouchButtonHeightCategory.Name = "textBoxTouchButtonHeightCategory";
            this.textBoxTouchButtonHeightCategory.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonHeightCategory.TabIndex = 6;
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(8, 210);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(220, 18);
            this.label71.Text = "Item Touch Button Width";
            // 
            // textBoxTouchButtonWidthItem
            // 
            this.textBoxTouchButtonWidthItem.Location = new System.Drawing.Point(232, 206);
            this.textBoxTouchButtonWidthItem.Name = "textBoxTouchButtonWidthItem";
            this.textBoxTouchButtonWidthItem.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonWidthItem.TabIndex = 7;
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(8, 238);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(220, 18);
            this.label70.Text = "Item Touch Button Height";
            // 
            // textBoxTouchButtonHeightItem
            // 
            this.textBoxTouchButtonHeightItem.Location = new System.Drawing.Point(232, 234);
            this.textBoxTouchButtonHeightItem.Name = "textBoxTouchButtonHeightItem";
            this.textBoxTouchButtonHeightItem.Size = new System.Drawing.Size(205, 20);
            this.textBoxTouchButtonHeightItem.TabIndex = 8;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 266);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(220, 18);
            this.label44.Text = "Touch Order List Width Percent";
            // 
            // textBoxOrderListWidthPercent
            // 
            this.textBoxOrderListWidthPercent.Location = new System.Drawing.Point(232, 262);
            this.textBoxOrderListWidthPercent.Name = "textBoxOrderListWidthPercent";
            this.textBoxOrderListWidthPercent.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListWidthPercent.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 294);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 18);
            this.label9.Text = "List View Grid Height";
            // 
            // textBoxOrderListRowHeight
            // 
            this.textBoxOrderListRowHeight.Location = new System.Drawing.Point(232, 290);
            this.textBoxOrderListRowHeight.Name = "textBoxOrderListRowHeight";
            this.textBoxOrderListRowHeight.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListRowHeight.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(486, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 18);
            this.label4.Text = "Touch Order Column1 Width";
            // 
            // textBoxOrderListCol1Width
            // 
            this.textBoxOrderListCol1Width.Location = new System.Drawing.Point(710, 10);
            this.textBoxOrderListCol1Width.Name = "textBoxOrderListCol1Width";
            this.textBoxOrderListCol1Width.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListCol1Width.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(486, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 18);
            this.label5.Text = "Touch Order Column2 Width";
            // 
            // textBoxOrderListCol2Width
            // 
            this.textBoxOrderListCol2Width.Location = new System.Drawing.Point(710, 38);
            this.textBoxOrderListCol2Width.Name = "textBoxOrderListCol2Width";
            this.textBoxOrderListCol2Width.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListCol2Width.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(486, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(220, 18);
            this.label6.Text = "Touch Order Column3 Width";
            // 
            // textBoxOrderListCol3Width
            // 
            this.textBoxOrderListCol3Width.Location = new System.Drawing.Point(710, 66);
            this.textBoxOrderListCol3Width.Name = "textBoxOrderListCol3Width";
            this.textBoxOrderListCol3Width.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListCol3Width.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(486, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(220, 18);
            this.label8.Text = "Touch Order Column4 Width";
            // 
            // textBoxOrderListCol4Width
            // 
            this.textBoxOrderListCol4Width.Location = new System.Drawing.Point(710, 94);
            this.textBoxOrderListCol4Width.Name = "textBoxOrderListCol4Width";
            this.textBoxOrderListCol4Width.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListCol4Width.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(486, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(220, 18);
            this.label7.Text = "Touch Order Column5 Width";
            // 
            // textBoxOrderListCol5Width
            // 
            this.textBoxOrderListCol5Width.Location = new System.Drawing.Point(710, 122);
            this.textBoxOrderListCol5Width.Name = "textBoxOrderListCol5Width";
            this.textBoxOrderListCol5Width.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderListCol5Width.TabIndex = 15;
            // 
            // checkBoxUseNewCommentFormat
            // 
            this.checkBoxUseNewCommentFormat.Location = new System.Drawing.Point(486, 150);
            this.checkBoxUseNewCommentFormat.Name = "checkBoxUseNewCommentFormat";
            this.checkBoxUseNewCommentFormat.Size = new System.Drawing.Size(460, 24);
            this.checkBoxUseNewCommentFormat.TabIndex = 16;
            this.checkBoxUseNewCommentFormat.Text = "Use New Comment Format";
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(486, 182);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(220, 18);
            this.label74.Text = "Comment Screen Button Font Size";
            // 
            // textBoxCommentScrrenButtonFontSize
            // 
            this.textBoxCommentScrrenButtonFontSize.Location = new System.Drawing.Point(710, 178);
            this.textBoxCommentScrrenButtonFontSize.Name = "textBoxCommentScrrenButtonFontSize";
            this.textBoxCommentScrrenButtonFontSize.Size = new System.Drawing.Size(205, 20);
            this.textBoxCommentScrrenButtonFontSize.TabIndex = 17;
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(486, 210);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(220, 18);
            this.label91.Text = "Comment Screen Button Panel Height";
            // 
            // textBoxCommentScreenButtonPanelHeight
            // 
            this.textBoxCommentScreenButtonPanelHeight.Location = new System.Drawing.Point(710, 206);
            this.textBoxCommentScreenButtonPanelHeight.Name = "textBoxCommentScreenButtonPanelHeight";
            this.textBoxCommentScreenButtonPanelHeight.Size = new System.Drawing.Size(205, 20);
            this.textBoxCommentScreenButtonPanelHeight.TabIndex = 18;
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(486, 238);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(460, 18);
            this.label90.Text = "Lists: comma separated, each entry two names joined by \"-\"";
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(486, 266);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(220, 18);
            this.label88.Text = "More Less None List";
            // 
            // textBoxIngridentList
            // 
            this.textBoxIngridentList.Location = new System.Drawing.Point(710, 262);
            this.textBoxIngridentList.Name = "textBoxIngridentList";
            this.textBoxIngridentList.Size = new System.Drawing.Size(205, 20);
            this.textBoxIngridentList.TabIndex = 19;
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(486, 294);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(220, 18);
            this.label89.Text = "Side Order List";
            // 
            // textBoxSideOrderList
            // 
            this.textBoxSideOrderList.Location = new System.Drawing.Point(710, 290);
            this.textBoxSideOrderList.Name = "textBoxSideOrderList";
            this.textBoxSideOrderList.Size = new System.Drawing.Size(205, 20);
            this.textBoxSideOrderList.TabIndex = 20;
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(486, 322);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(220, 18);
            this.label97.Text = "Order Note List";
            // 
            // textBoxOrderNoteList
            // 
            this.textBoxOrderNoteList.Location = new System.Drawing.Point(710, 318);
            this.textBoxOrderNoteList.Name = "textBoxOrderNoteList";
            this.textBoxOrderNoteList.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderNoteList.TabIndex = 21;
            // 
            // tabPageDeliveryFee
            // 
            this.tabPageDeliveryFee.Controls.Add(this.checkBoxAutoAddDeliveryFee);
            this.tabPageDeliveryFee.Controls.Add(this.checkBoxOnlineAlwaysAddDeliveryFee);
            this.tabPageDeliveryFee.Controls.Add(this.label18);
            this.tabPageDeliveryFee.Controls.Add(this.textBoxDeliveryFeeItemID);
            this.tabPageDeliveryFee.Controls.Add(this.checkBoxAutoGuestCharge);
            this.tabPageDeliveryFee.Controls.Add(this.label82);
            this.tabPageDeliveryFee.Controls.Add(this.textBoxAutoGuestChargeItemId);
            this.tabPageDeliveryFee.Controls.Add(this.label10);
            this.tabPageDeliveryFee.Controls.Add(this.textBox2);
            this.tabPageDeliveryFee.Controls.Add(this.label11);
            this.tabPageDeliveryFee.Controls.Add(this.textBox3);
            this.tabPageDeliveryFee.Controls.Add(this.label12);
            this.tabPageDeliveryFee.Controls.Add(this.textBox4);
            this.tabPageDeliveryFee.Controls.Add(this.label13);
            this.tabPageDeliveryFee.Controls.Add(this.textBox5);
            this.tabPageDeliveryFee.Controls.Add(this.label14);
            this.tabPageDeliveryFee.Controls.Add(this.textBox6);
            this.tabPageDeliveryFee.Controls.Add(this.label15);
            this.tabPageDeliveryFee.Controls.Add(this.textBox7);
            this.tabPageDeliveryFee.Controls.Add(this.label16);
            this.tabPageDeliveryFee.Controls.Add(this.textBox8);
            this.tabPageDeliveryFee.Controls.Add(this.label17);
            this.tabPageDeliveryFee.Controls.Add(this.textBox9);
            this.tabPageDeliveryFee.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeliveryFee.Name = "tabPageDeliveryFee";
            this.tabPageDeliveryFee.Size = new System.Drawing.Size(952, 554);
            this.tabPageDeliveryFee.TabIndex = 5;
            this.tabPageDeliveryFee.Text = "Delivery Fee";
            this.tabPageDeliveryFee.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeliveryFee.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoAddDeliveryFee
            // 
            this.checkBoxAutoAddDeliveryFee.Location = new System.Drawing.Point(8, 10);
            this.checkBoxAutoAddDeliveryFee.Name = "checkBoxAutoAddDeliveryFee";
            this.checkBoxAutoAddDeliveryFee.Size = new System.Drawing.Size(460, 24);
            this.checkBoxAutoAddDeliveryFee.TabIndex = 0;
            this.checkBoxAutoAddDeliveryFee.Text = "Auto Add Delivery Fee";
            // 
            // checkBoxOnlineAlwaysAddDeliveryFee
            // 
            this.checkBoxOnlineAlwaysAddDeliveryFee.Location = new System.Drawing.Point(8, 38);
            this.checkBoxOnlineAlwaysAddDeliveryFee.Name = "checkBoxOnlineAlwaysAddDeliveryFee";
            this.checkBoxOnlineAlwaysAddDeliveryFee.Size = new System.Drawing.Size(460, 24);
            this.checkBoxOnlineAlwaysAddDeliveryFee.TabIndex = 1;
            this.checkBoxOnlineAlwaysAddDeliveryFee.Text = "Online Always Add Delivery Fee";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(220, 18);
            this.label18.Text = "Delivery Fee Item ID";
            // 
            // textBoxDeliveryFeeItemID
            // 
            this.textBoxDeliveryFeeItemID.Location = new System.Drawing.Point(232, 66);
            this.textBoxDeliveryFeeItemID.Name = "textBoxDeliveryFeeItemID";
            this.textBoxDeliveryFeeItemID.Size = new System.Drawing.Size(205, 20);
            this.textBoxDeliveryFeeItemID.TabIndex = 2;
            // 
            // checkBoxAutoGuestCharge
            // 
            this.checkBoxAutoGuestCharge.Location = new System.Drawing.Point(8, 94);
            this.checkBoxAutoGuestCharge.Name = "checkBoxAutoGuestCharge";
            this.checkBoxAutoGuestCharge.Size = new System.Drawing.Size(460, 24);
            this.checkBoxAutoGuestCharge.TabIndex = 3;
            this.checkBoxAutoGuestCharge.Text = "Auto Guest Charge";
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(8, 126);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(220, 18);
            this.label82.Text = "Auto Guest Charge Item Id";
            // 
            // textBoxAutoGuestChargeItemId
            // 
            this.textBoxAutoGuestChargeItemId.Location = new System.Drawing.Point(232, 122);
            this.textBoxAutoGuestChargeItemId.Name = "textBoxAutoGuestChargeItemId";
            this.textBoxAutoGuestChargeItemId.Size = new System.Drawing.Size(205, 20);
            this.textBoxAutoGuestChargeItemId.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(486, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(220, 18);
            this.label10.Text = "Delivery Fee 1";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(710, 10);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(205, 20);
            this.textBox2.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(486, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(220, 18);
            this.label11.Text = "Delivery Fee 2";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(710, 38);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(205, 20);
            this.textBox3.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(486, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(220, 18);
            this.label12.Text = "Delivery Fee 3";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(710, 66);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(205, 20);
            this.textBox4.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(486, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(220, 18);
            this.label13.Text = "Delivery Fee 4";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(710, 94);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(205, 20);
            this.textBox5.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(486, 126);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(220, 18);
            this.label14.Text = "Delivery Fee 5";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(710, 122);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(205, 20);
            this.textBox6.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(486, 154);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(220, 18);
            this.label15.Text = "Delivery Fee 6";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(710, 150);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(205, 20);
            this.textBox7.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(486, 182);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(220, 18);
            this.label16.Text = "Delivery Fee 7";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(710, 178);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(205, 20);
            this.textBox8.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(486, 210);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(220, 18);
            this.label17.Text = "Delivery Fee 8";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(710, 206);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(205, 20);
            this.textBox9.TabIndex = 12;
            // 
            // tabPageOnlineOrder
            // 
            this.tabPageOnlineOrder.Controls.Add(this.checkBoxEnableOnlineOrder);
            this.tabPageOnlineOrder.Controls.Add(this.label21);
            this.tabPageOnlineOrder.Controls.Add(this.labelOnLineOrderDebugMode);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderDebugMode);
            this.tabPageOnlineOrder.Controls.Add(this.label20);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderClientID);
            this.tabPageOnlineOrder.Controls.Add(this.label31);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderClientPWD);
            this.tabPageOnlineOrder.Controls.Add(this.label26);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderServer);
            this.tabPageOnlineOrder.Controls.Add(this.label23);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderLookupFolder);
            this.tabPageOnlineOrder.Controls.Add(this.buttonBrowseLookupFolder);
            this.tabPageOnlineOrder.Controls.Add(this.label22);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderProcessedFolder);
            this.tabPageOnlineOrder.Controls.Add(this.buttonBrowseProcessedFolder);
            this.tabPageOnlineOrder.Controls.Add(this.label66);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxMobileOrderLookupFolder);
            this.tabPageOnlineOrder.Controls.Add(this.buttonBrowseMobileLookupFolder);
            this.tabPageOnlineOrder.Controls.Add(this.label25);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderRingBellFile);
            this.tabPageOnlineOrder.Controls.Add(this.buttonBrowseRingBellFile);
            this.tabPageOnlineOrder.Controls.Add(this.label30);
            this.tabPageOnlineOrder.Controls.Add(this.label24);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderRingBellPlayMode);
            this.tabPageOnlineOrder.Controls.Add(this.label27);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderRingBellDuration);
            this.tabPageOnlineOrder.Controls.Add(this.label28);
            this.tabPageOnlineOrder.Controls.Add(this.label29);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderRingBellTimeout);
            this.tabPageOnlineOrder.Controls.Add(this.label76);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineOrderMinium);
            this.tabPageOnlineOrder.Controls.Add(this.label77);
            this.tabPageOnlineOrder.Controls.Add(this.textBoxOnlineDeliveryMinium);
            this.tabPageOnlineOrder.Controls.Add(this.checkBoxOnlineOrderThirdCopy);
            this.tabPageOnlineOrder.Controls.Add(this.checkBoxMobileOrderThirdCopy);
            this.tabPageOnlineOrder.Controls.Add(this.checkBoxPrintOutCreditCardNum);
            this.tabPageOnlineOrder.Location = new System.Drawing.Point(4, 22);
            this.tabPageOnlineOrder.Name = "tabPageOnlineOrder";
            this.tabPageOnlineOrder.Size = new System.Drawing.Size(952, 554);
            this.tabPageOnlineOrder.TabIndex = 6;
            this.tabPageOnlineOrder.Text = "Online Order";
            this.tabPageOnlineOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOnlineOrder.UseVisualStyleBackColor = true;
            this.tabPageOnlineOrder.Click += new System.EventHandler(this.tabPageOnlineOrder_Click);
            // 
            // checkBoxEnableOnlineOrder
            // 
            this.checkBoxEnableOnlineOrder.Location = new System.Drawing.Point(8, 10);
            this.checkBoxEnableOnlineOrder.Name = "checkBoxEnableOnlineOrder";
            this.checkBoxEnableOnlineOrder.Size = new System.Drawing.Size(460, 24);
            this.checkBoxEnableOnlineOrder.TabIndex = 0;
            this.checkBoxEnableOnlineOrder.Text = "Online Order Enable";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(460, 18);
            this.label21.Text = "(the settings below load only while online ordering is enabled)";
            // 
            // labelOnLineOrderDebugMode
            // 
            this.labelOnLineOrderDebugMode.Location = new System.Drawing.Point(8, 70);
            this.labelOnLineOrderDebugMode.Name = "labelOnLineOrderDebugMode";
            this.labelOnLineOrderDebugMode.Size = new System.Drawing.Size(220, 18);
            this.labelOnLineOrderDebugMode.Text = "Online Order Debug Mode";
            // 
            // textBoxOnlineOrderDebugMode
            // 
            this.textBoxOnlineOrderDebugMode.Location = new System.Drawing.Point(232, 66);
            this.textBoxOnlineOrderDebugMode.Name = "textBoxOnlineOrderDebugMode";
            this.textBoxOnlineOrderDebugMode.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderDebugMode.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 98);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(220, 18);
            this.label20.Text = "Online Order Client ID";
            // 
            // textBoxOnlineOrderClientID
            // 
            this.textBoxOnlineOrderClientID.Location = new System.Drawing.Point(232, 94);
            this.textBoxOnlineOrderClientID.Name = "textBoxOnlineOrderClientID";
            this.textBoxOnlineOrderClientID.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderClientID.TabIndex = 2;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 126);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(220, 18);
            this.label31.Text = "Online Order Client Password";
            // 
            // textBoxOnlineOrderClientPWD
            // 
            this.textBoxOnlineOrderClientPWD.Location = new System.Drawing.Point(232, 122);
            this.textBoxOnlineOrderClientPWD.Name = "textBoxOnlineOrderClientPWD";
            this.textBoxOnlineOrderClientPWD.PasswordChar = '*';
            this.textBoxOnlineOrderClientPWD.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderClientPWD.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 154);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(220, 18);
            this.label26.Text = "Online Order Server";
            // 
            // textBoxOnlineOrderServer
            // 
            this.textBoxOnlineOrderServer.Location = new System.Drawing.Point(232, 150);
            this.textBoxOnlineOrderServer.Name = "textBoxOnlineOrderServer";
            this.textBoxOnlineOrderServer.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderServer.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 182);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(220, 18);
            this.label23.Text = "Online Order Lookup Folder";
            // 
            // textBoxOnlineOrderLookupFolder
            // 
            this.textBoxOnlineOrderLookupFolder.Location = new System.Drawing.Point(232, 178);
            this.textBoxOnlineOrderLookupFolder.Name = "textBoxOnlineOrderLookupFolder";
            this.textBoxOnlineOrderLookupFolder.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderLookupFolder.TabIndex = 5;
            // 
            // buttonBrowseLookupFolder
            // 
            this.buttonBrowseLookupFolder.Location = new System.Drawing.Point(441, 177);
            this.buttonBrowseLookupFolder.Name = "buttonBrowseLookupFolder";
            this.buttonBrowseLookupFolder.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseLookupFolder.TabIndex = 6;
            this.buttonBrowseLookupFolder.Text = "...";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 210);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(220, 18);
            this.label22.Text = "Online Order Processed Folder";
            // 
            // textBoxOnlineOrderProcessedFolder
            // 
            this.textBoxOnlineOrderProcessedFolder.Location = new System.Drawing.Point(232, 206);
            this.textBoxOnlineOrderProcessedFolder.Name = "textBoxOnlineOrderProcessedFolder";
            this.textBoxOnlineOrderProcessedFolder.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderProcessedFolder.TabIndex = 7;
            // 
            // buttonBrowseProcessedFolder
            // 
            this.buttonBrowseProcessedFolder.Location = new System.Drawing.Point(441, 205);
            this.buttonBrowseProcessedFolder.Name = "buttonBrowseProcessedFolder";
            this.buttonBrowseProcessedFolder.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseProcessedFolder.TabIndex = 8;
            this.buttonBrowseProcessedFolder.Text = "...";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 238);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(220, 18);
            this.label66.Text = "Mobile Order Lookup Folder";
            // 
            // textBoxMobileOrderLookupFolder
            // 
            this.textBoxMobileOrderLookupFolder.Location = new System.Drawing.Point(232, 234);
            this.textBoxMobileOrderLookupFolder.Name = "textBoxMobileOrderLookupFolder";
            this.textBoxMobileOrderLookupFolder.Size = new System.Drawing.Size(205, 20);
            this.textBoxMobileOrderLookupFolder.TabIndex = 9;
            // 
            // buttonBrowseMobileLookupFolder
            // 
            this.buttonBrowseMobileLookupFolder.Location = new System.Drawing.Point(441, 233);
            this.buttonBrowseMobileLookupFolder.Name = "buttonBrowseMobileLookupFolder";
            this.buttonBrowseMobileLookupFolder.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseMobileLookupFolder.TabIndex = 10;
            this.buttonBrowseMobileLookupFolder.Text = "...";
            this.buttonBrowseMobileLookupFolder.Click += new System.EventHandler(this.buttonBrowseMobileLookupFolder_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(486, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(220, 18);
            this.label25.Text = "Online Order Ring Bell";
            // 
            // textBoxOnlineOrderRingBellFile
            // 
            this.textBoxOnlineOrderRingBellFile.Location = new System.Drawing.Point(710, 10);
            this.textBoxOnlineOrderRingBellFile.Name = "textBoxOnlineOrderRingBellFile";
            this.textBoxOnlineOrderRingBellFile.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderRingBellFile.TabIndex = 11;
            // 
            // buttonBrowseRingBellFile
            // 
            this.buttonBrowseRingBellFile.Location = new System.Drawing.Point(919, 9);
            this.buttonBrowseRingBellFile.Name = "buttonBrowseRingBellFile";
            this.buttonBrowseRingBellFile.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseRingBellFile.TabIndex = 12;
            this.buttonBrowseRingBellFile.Text = "...";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(486, 42);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(460, 18);
            this.label30.Text = "(a .wav file)";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(486, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(220, 18);
            this.label24.Text = "Online Order Ring Bell Play Mode";
            // 
            // textBoxOnlineOrderRingBellPlayMode
            // 
            this.textBoxOnlineOrderRingBellPlayMode.Location = new System.Drawing.Point(710, 66);
            this.textBoxOnlineOrderRingBellPlayMode.Name = "textBoxOnlineOrderRingBellPlayMode";
            this.textBoxOnlineOrderRingBellPlayMode.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderRingBellPlayMode.TabIndex = 13;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(486, 98);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(220, 18);
            this.label27.Text = "Online Order Ring Bell Play Time";
            // 
            // textBoxOnlineOrderRingBellDuration
            // 
            this.textBoxOnlineOrderRingBellDuration.Location = new System.Drawing.Point(710, 94);
            this.textBoxOnlineOrderRingBellDuration.Name = "textBoxOnlineOrderRingBellDuration";
            this.textBoxOnlineOrderRingBellDuration.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderRingBellDuration.TabIndex = 14;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(486, 126);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(460, 18);
            this.label28.Text = "(milliseconds)";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(486, 154);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(220, 18);
            this.label29.Text = "Online Order Ring Bell Time Out";
            // 
            // textBoxOnlineOrderRingBellTimeout
            // 
            this.textBoxOnlineOrderRingBellTimeout.Location = new System.Drawing.Point(710, 150);
            this.textBoxOnlineOrderRingBellTimeout.Name = "textBoxOnlineOrderRingBellTimeout";
            this.textBoxOnlineOrderRingBellTimeout.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderRingBellTimeout.TabIndex = 15;
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(486, 182);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(220, 18);
            this.label76.Text = "Online Order Minimum Amount";
            // 
            // textBoxOnlineOrderMinium
            // 
            this.textBoxOnlineOrderMinium.Location = new System.Drawing.Point(710, 178);
            this.textBoxOnlineOrderMinium.Name = "textBoxOnlineOrderMinium";
            this.textBoxOnlineOrderMinium.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineOrderMinium.TabIndex = 16;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(486, 210);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(220, 18);
            this.label77.Text = "Online Order Delivery Minimum Amount";
            // 
            // textBoxOnlineDeliveryMinium
            // 
            this.textBoxOnlineDeliveryMinium.Location = new System.Drawing.Point(710, 206);
            this.textBoxOnlineDeliveryMinium.Name = "textBoxOnlineDeliveryMinium";
            this.textBoxOnlineDeliveryMinium.Size = new System.Drawing.Size(205, 20);
            this.textBoxOnlineDeliveryMinium.TabIndex = 17;
            // 
            // checkBoxOnlineOrderThirdCopy
            // 
            this.checkBoxOnlineOrderThirdCopy.Location = new System.Drawing.Point(486, 234);
            this.checkBoxOnlineOrderThirdCopy.Name = "checkBoxOnlineOrderThirdCopy";
            this.checkBoxOnlineOrderThirdCopy.Size = new System.Drawing.Size(460, 24);
            this.checkBoxOnlineOrderThirdCopy.TabIndex = 18;
            this.checkBoxOnlineOrderThirdCopy.Text = "Online Order Third Copy";
            // 
            // checkBoxMobileOrderThirdCopy
            // 
            this.checkBoxMobileOrderThirdCopy.Location = new System.Drawing.Point(486, 262);
            this.checkBoxMobileOrderThirdCopy.Name = "checkBoxMobileOrderThirdCopy";
            this.checkBoxMobileOrderThirdCopy.Size = new System.Drawing.Size(460, 24);
            this.checkBoxMobileOrderThirdCopy.TabIndex = 19;
            this.checkBoxMobileOrderThirdCopy.Text = "Mobile Order Third Copy";
            // 
            // checkBoxPrintOutCreditCardNum
            // 
            this.checkBoxPrintOutCreditCardNum.Location = new System.Drawing.Point(486, 290);
            this.checkBoxPrintOutCreditCardNum.Name = "checkBoxPrintOutCreditCardNum";
            this.checkBoxPrintOutCreditCardNum.Size = new System.Drawing.Size(460, 24);
            this.checkBoxPrintOutCreditCardNum.TabIndex = 20;
            this.checkBoxPrintOutCreditCardNum.Text = "Print Out Credit Card Number";
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.label32);
            this.tabPageEmail.Controls.Add(this.textBoxEmailFrom);
            this.tabPageEmail.Controls.Add(this.label33);
            this.tabPageEmail.Controls.Add(this.textBoxEmailTo);
            this.tabPageEmail.Controls.Add(this.label34);
            this.tabPageEmail.Controls.Add(this.textBoxEmailSubject);
            this.tabPageEmail.Controls.Add(this.label36);
            this.tabPageEmail.Controls.Add(this.textBoxAttachment);
            this.tabPageEmail.Controls.Add(this.buttonBrowse);
            this.tabPageEmail.Controls.Add(this.label35);
            this.tabPageEmail.Controls.Add(this.textBoxEmailMsg);
            this.tabPageEmail.Controls.Add(this.btnSendEmail);
            this.tabPageEmail.Controls.Add(this.label37);
            this.tabPageEmail.Controls.Add(this.textBoxStatus);
            this.tabPageEmail.Controls.Add(this.btnSearchEmail);
            this.tabPageEmail.Controls.Add(this.btnSendEmailAll);
            this.tabPageEmail.Controls.Add(this.btnResetAll);
            this.tabPageEmail.Controls.Add(this.btnExportEmail);
            this.tabPageEmail.Controls.Add(this.listEmails);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Size = new System.Drawing.Size(952, 554);
            this.tabPageEmail.TabIndex = 7;
            this.tabPageEmail.Text = "Email";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 14);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(220, 18);
            this.label32.Text = "From";
            // 
            // textBoxEmailFrom
            // 
            this.textBoxEmailFrom.Location = new System.Drawing.Point(232, 10);
            this.textBoxEmailFrom.Name = "textBoxEmailFrom";
            this.textBoxEmailFrom.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmailFrom.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 42);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(220, 18);
            this.label33.Text = "To";
            // 
            // textBoxEmailTo
            // 
            this.textBoxEmailTo.Location = new System.Drawing.Point(232, 38);
            this.textBoxEmailTo.Name = "textBoxEmailTo";
            this.textBoxEmailTo.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmailTo.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 70);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(220, 18);
            this.label34.Text = "Subject";
            // 
            // textBoxEmailSubject
            // 
            this.textBoxEmailSubject.Location = new System.Drawing.Point(232, 66);
            this.textBoxEmailSubject.Name = "textBoxEmailSubject";
            this.textBoxEmailSubject.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmailSubject.TabIndex = 2;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 98);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(220, 18);
            this.label36.Text = "Attachment";
            // 
            // textBoxAttachment
            // 
            this.textBoxAttachment.Location = new System.Drawing.Point(232, 94);
            this.textBoxAttachment.Name = "textBoxAttachment";
            this.textBoxAttachment.Size = new System.Drawing.Size(205, 20);
            this.textBoxAttachment.TabIndex = 3;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(441, 93);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "...";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 126);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(460, 18);
            this.label35.Text = "Message";
            // 
            // textBoxEmailMsg
            // 
            this.textBoxEmailMsg.Multiline = true;
            this.textBoxEmailMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxEmailMsg.Location = new System.Drawing.Point(8, 150);
            this.textBoxEmailMsg.Name = "textBoxEmailMsg";
            this.textBoxEmailMsg.Size = new System.Drawing.Size(460, 78);
            this.textBoxEmailMsg.TabIndex = 5;
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.Location = new System.Drawing.Point(8, 236);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new System.Drawing.Size(150, 26);
            this.btnSendEmail.TabIndex = 6;
            this.btnSendEmail.Text = "Send";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 272);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(220, 18);
            this.label37.Text = "Status";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(232, 268);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(205, 20);
            this.textBoxStatus.TabIndex = 7;
            // 
            // btnSearchEmail
            // 
            this.btnSearchEmail.Location = new System.Drawing.Point(486, 10);
            this.btnSearchEmail.Name = "btnSearchEmail";
            this.btnSearchEmail.Size = new System.Drawing.Size(110, 26);
            this.btnSearchEmail.TabIndex = 8;
            this.btnSearchEmail.Text = "Search";
            // 
            // btnSendEmailAll
            // 
            this.btnSendEmailAll.Location = new System.Drawing.Point(602, 10);
            this.btnSendEmailAll.Name = "btnSendEmailAll";
            this.btnSendEmailAll.Size = new System.Drawing.Size(110, 26);
            this.btnSendEmailAll.TabIndex = 9;
            this.btnSendEmailAll.Text = "Send All";
            // 
            // btnResetAll
            // 
            this.btnResetAll.Location = new System.Drawing.Point(718, 10);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(110, 26);
            this.btnResetAll.TabIndex = 10;
            this.btnResetAll.Text = "Reset All";
            // 
            // btnExportEmail
            // 
            this.btnExportEmail.Location = new System.Drawing.Point(834, 10);
            this.btnExportEmail.Name = "btnExportEmail";
            this.btnExportEmail.Size = new System.Drawing.Size(110, 26);
            this.btnExportEmail.TabIndex = 11;
            this.btnExportEmail.Text = "Export";
            // 
            // listEmails
            // 
            this.listEmails.Location = new System.Drawing.Point(486, 42);
            this.listEmails.Name = "listEmails";
            this.listEmails.Size = new System.Drawing.Size(460, 336);
            this.listEmails.TabIndex = 12;
            this.listEmails.View = System.Windows.Forms.View.Details;
            this.listEmails.FullRowSelect = true;
            // 
            // tabPageZipCode
            // 
            this.tabPageZipCode.Controls.Add(this.label39);
            this.tabPageZipCode.Controls.Add(this.textBoxZipCodeAddressDB);
            this.tabPageZipCode.Controls.Add(this.buttonBrowseZipcodeAddress);
            this.tabPageZipCode.Controls.Add(this.label38);
            this.tabPageZipCode.Controls.Add(this.textBoxPreloadAddressFile);
            this.tabPageZipCode.Controls.Add(this.buttonBrowseAddressfile);
            this.tabPageZipCode.Controls.Add(this.label41);
            this.tabPageZipCode.Controls.Add(this.textBoxLoadZipCode);
            this.tabPageZipCode.Controls.Add(this.buttonLoad);
            this.tabPageZipCode.Controls.Add(this.buttonLoadToCustDB);
            this.tabPageZipCode.Controls.Add(this.buttonExportCustomerData);
            this.tabPageZipCode.Controls.Add(this.textBoxZipAddressMsg);
            this.tabPageZipCode.Controls.Add(this.label40);
            this.tabPageZipCode.Controls.Add(this.textBox10);
            this.tabPageZipCode.Controls.Add(this.button1);
            this.tabPageZipCode.Controls.Add(this.button2);
            this.tabPageZipCode.Location = new System.Drawing.Point(4, 22);
            this.tabPageZipCode.Name = "tabPageZipCode";
            this.tabPageZipCode.Size = new System.Drawing.Size(952, 554);
            this.tabPageZipCode.TabIndex = 8;
            this.tabPageZipCode.Text = "Zip Code";
            this.tabPageZipCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZipCode.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 14);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(220, 18);
            this.label39.Text = "Address Database";
            // 
            // textBoxZipCodeAddressDB
            // 
            this.textBoxZipCodeAddressDB.Location = new System.Drawing.Point(232, 10);
            this.textBoxZipCodeAddressDB.Name = "textBoxZipCodeAddressDB";
            this.textBoxZipCodeAddressDB.Size = new System.Drawing.Size(205, 20);
            this.textBoxZipCodeAddressDB.TabIndex = 0;
            // 
            // buttonBrowseZipcodeAddress
            // 
            this.buttonBrowseZipcodeAddress.Location = new System.Drawing.Point(441, 9);
            this.buttonBrowseZipcodeAddress.Name = "buttonBrowseZipcodeAddress";
            this.buttonBrowseZipcodeAddress.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseZipcodeAddress.TabIndex = 1;
            this.buttonBrowseZipcodeAddress.Text = "...";
            this.buttonBrowseZipcodeAddress.Click += new System.EventHandler(this.buttonBrowseZipcodeAddress_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 42);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(220, 18);
            this.label38.Text = "Preload Address File";
            // 
            // textBoxPreloadAddressFile
            // 
            this.textBoxPreloadAddressFile.Location = new System.Drawing.Point(232, 38);
            this.textBoxPreloadAddressFile.Name = "textBoxPreloadAddressFile";
            this.textBoxPreloadAddressFile.Size = new System.Drawing.Size(205, 20);
            this.textBoxPreloadAddressFile.TabIndex = 2;
            // 
            // buttonBrowseAddressfile
            // 
            this.buttonBrowseAddressfile.Location = new System.Drawing.Point(441, 37);
            this.buttonBrowseAddressfile.Name = "buttonBrowseAddressfile";
            this.buttonBrowseAddressfile.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseAddressfile.TabIndex = 3;
            this.buttonBrowseAddressfile.Text = "...";
            this.buttonBrowseAddressfile.Click += new System.EventHandler(this.buttonBrowseAddressfile_Click);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 70);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(220, 18);
            this.label41.Text = "Zip Code";
            // 
            // textBoxLoadZipCode
            // 
            this.textBoxLoadZipCode.Location = new System.Drawing.Point(232, 66);
            this.textBoxLoadZipCode.Name = "textBoxLoadZipCode";
            this.textBoxLoadZipCode.Size = new System.Drawing.Size(205, 20);
            this.textBoxLoadZipCode.TabIndex = 4;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(8, 94);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(150, 26);
            this.buttonLoad.TabIndex = 5;
            this.buttonLoad.Text = "Load Streets";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonLoadToCustDB
            // 
            this.buttonLoadToCustDB.Location = new System.Drawing.Point(164, 94);
            this.buttonLoadToCustDB.Name = "buttonLoadToCustDB";
            this.buttonLoadToCustDB.Size = new System.Drawing.Size(150, 26);
            this.buttonLoadToCustDB.TabIndex = 6;
            this.buttonLoadToCustDB.Text = "Load Customers";
            this.buttonLoadToCustDB.Click += new System.EventHandler(this.buttonLoadToCustDB_Click);
            // 
            // buttonExportCustomerData
            // 
            this.buttonExportCustomerData.Location = new System.Drawing.Point(8, 126);
            this.buttonExportCustomerData.Name = "buttonExportCustomerData";
            this.buttonExportCustomerData.Size = new System.Drawing.Size(150, 26);
            this.buttonExportCustomerData.TabIndex = 7;
            this.buttonExportCustomerData.Text = "Load Sample Menu Items";
            this.buttonExportCustomerData.Click += new System.EventHandler(this.buttonExportCustomerData_Click);
            // 
            // textBoxZipAddressMsg
            // 
            this.textBoxZipAddressMsg.ReadOnly = true;
            this.textBoxZipAddressMsg.Location = new System.Drawing.Point(8, 158);
            this.textBoxZipAddressMsg.Name = "textBoxZipAddressMsg";
            this.textBoxZipAddressMsg.Size = new System.Drawing.Size(460, 20);
            this.textBoxZipAddressMsg.TabIndex = 8;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(486, 14);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(220, 18);
            this.label40.Text = "Text 10";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(710, 10);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(205, 20);
            this.textBox10.TabIndex = 9;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(486, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 26);
            this.button1.TabIndex = 10;
            this.button1.Text = "Button 1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(642, 38);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(150, 26);
            this.button2.TabIndex = 11;
            this.button2.Text = "Button 2";
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.checkBoxShowElectronicScale);
            this.tabPageOther.Controls.Add(this.label45);
            this.tabPageOther.Controls.Add(this.textBoxSaleByWeightCategoryID);
            this.tabPageOther.Controls.Add(this.checkBoxUseSectionList);
            this.tabPageOther.Controls.Add(this.label47);
            this.tabPageOther.Controls.Add(this.textBoxSectionList);
            this.tabPageOther.Controls.Add(this.label46);
            this.tabPageOther.Controls.Add(this.label50);
            this.tabPageOther.Controls.Add(this.textBoxPreLoadZipCodeList);
            this.tabPageOther.Controls.Add(this.label49);
            this.tabPageOther.Controls.Add(this.label48);
            this.tabPageOther.Controls.Add(this.textBoxPreLoadCityList);
            this.tabPageOther.Controls.Add(this.label51);
            this.tabPageOther.Controls.Add(this.label83);
            this.tabPageOther.Controls.Add(this.textBoxOrderForDineInLabel);
            this.tabPageOther.Controls.Add(this.label84);
            this.tabPageOther.Controls.Add(this.textBoxOrderForToGoLabel);
            this.tabPageOther.Controls.Add(this.label85);
            this.tabPageOther.Controls.Add(this.textBoxOrderForDeliveryLabel);
            this.tabPageOther.Controls.Add(this.label86);
            this.tabPageOther.Controls.Add(this.textBoxOrderForOnlineToGoLabel);
            this.tabPageOther.Controls.Add(this.label87);
            this.tabPageOther.Controls.Add(this.textBoxOrderForOnlineDeliveryLabel);
            this.tabPageOther.Location = new System.Drawing.Point(4, 22);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Size = new System.Drawing.Size(952, 554);
            this.tabPageOther.TabIndex = 9;
            this.tabPageOther.Text = "Other";
            this.tabPageOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOther.UseVisualStyleBackColor = true;
            this.tabPageOther.Click += new System.EventHandler(this.tabPageOther_Click);
            // 
            // checkBoxShowElectronicScale
            // 
            this.checkBoxShowElectronicScale.Location = new System.Drawing.Point(8, 10);
            this.checkBoxShowElectronicScale.Name = "checkBoxShowElectronicScale";
            this.checkBoxShowElectronicScale.Size = new System.Drawing.Size(460, 24);
            this.checkBoxShowElectronicScale.TabIndex = 0;
            this.checkBoxShowElectronicScale.Text = "Show Electronic Scale";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 42);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(220, 18);
            this.label45.Text = "Sale By Weight Categry ID";
            // 
            // textBoxSaleByWeightCategoryID
            // 
            this.textBoxSaleByWeightCategoryID.Location = new System.Drawing.Point(232, 38);
            this.textBoxSaleByWeightCategoryID.Name = "textBoxSaleByWeightCategoryID";
            this.textBoxSaleByWeightCategoryID.Size = new System.Drawing.Size(205, 20);
            this.textBoxSaleByWeightCategoryID.TabIndex = 1;
            // 
            // checkBoxUseSectionList
            // 
            this.checkBoxUseSectionList.Location = new System.Drawing.Point(8, 66);
            this.checkBoxUseSectionList.Name = "checkBoxUseSectionList";
            this.checkBoxUseSectionList.Size = new System.Drawing.Size(460, 24);
            this.checkBoxUseSectionList.TabIndex = 2;
            this.checkBoxUseSectionList.Text = "Use Section List";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 98);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(220, 18);
            this.label47.Text = "Section List";
            // 
            // textBoxSectionList
            // 
            this.textBoxSectionList.Location = new System.Drawing.Point(232, 94);
            this.textBoxSectionList.Name = "textBoxSectionList";
            this.textBoxSectionList.Size = new System.Drawing.Size(205, 20);
            this.textBoxSectionList.TabIndex = 3;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 126);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(460, 18);
            this.label46.Text = "(comma separated)";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 154);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(220, 18);
            this.label50.Text = "Preload ZipCode List";
            // 
            // textBoxPreLoadZipCodeList
            // 
            this.textBoxPreLoadZipCodeList.Location = new System.Drawing.Point(232, 150);
            this.textBoxPreLoadZipCodeList.Name = "textBoxPreLoadZipCodeList";
            this.textBoxPreLoadZipCodeList.Size = new System.Drawing.Size(205, 20);
            this.textBoxPreLoadZipCodeList.TabIndex = 4;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 182);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(460, 18);
            this.label49.Text = "(comma separated)";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 210);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(220, 18);
            this.label48.Text = "Preload City List";
            // 
            // textBoxPreLoadCityList
            // 
            this.textBoxPreLoadCityList.Location = new System.Drawing.Point(232, 206);
            this.textBoxPreLoadCityList.Name = "textBoxPreLoadCityList";
            this.textBoxPreLoadCityList.Size = new System.Drawing.Size(205, 20);
            this.textBoxPreLoadCityList.TabIndex = 5;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 238);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(460, 18);
            this.label51.Text = "(comma separated)";
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(486, 14);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(220, 18);
            this.label83.Text = "Order For Dine-In Label";
            // 
            // textBoxOrderForDineInLabel
            // 
            this.textBoxOrderForDineInLabel.Location = new System.Drawing.Point(710, 10);
            this.textBoxOrderForDineInLabel.Name = "textBoxOrderForDineInLabel";
            this.textBoxOrderForDineInLabel.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderForDineInLabel.TabIndex = 6;
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(486, 42);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(220, 18);
            this.label84.Text = "Order For To-Go Label";
            // 
            // textBoxOrderForToGoLabel
            // 
            this.textBoxOrderForToGoLabel.Location = new System.Drawing.Point(710, 38);
            this.textBoxOrderForToGoLabel.Name = "textBoxOrderForToGoLabel";
            this.textBoxOrderForToGoLabel.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderForToGoLabel.TabIndex = 7;
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(486, 70);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(220, 18);
            this.label85.Text = "Order For Delivery Label";
            // 
            // textBoxOrderForDeliveryLabel
            // 
            this.textBoxOrderForDeliveryLabel.Location = new System.Drawing.Point(710, 66);
            this.textBoxOrderForDeliveryLabel.Name = "textBoxOrderForDeliveryLabel";
            this.textBoxOrderForDeliveryLabel.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderForDeliveryLabel.TabIndex = 8;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(486, 98);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(220, 18);
            this.label86.Text = "Order For Online-ToGo Label";
            // 
            // textBoxOrderForOnlineToGoLabel
            // 
            this.textBoxOrderForOnlineToGoLabel.Location = new System.Drawing.Point(710, 94);
            this.textBoxOrderForOnlineToGoLabel.Name = "textBoxOrderForOnlineToGoLabel";
            this.textBoxOrderForOnlineToGoLabel.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderForOnlineToGoLabel.TabIndex = 9;
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(486, 126);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(220, 18);
            this.label87.Text = "Order For Online-Delivery Label";
            // 
            // textBoxOrderForOnlineDeliveryLabel
            // 
            this.textBoxOrderForOnlineDeliveryLabel.Location = new System.Drawing.Point(710, 122);
            this.textBoxOrderForOnlineDeliveryLabel.Name = "textBoxOrderForOnlineDeliveryLabel";
            this.textBoxOrderForOnlineDeliveryLabel.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderForOnlineDeliveryLabel.TabIndex = 10;
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.label63);
            this.tabPageDatabase.Controls.Add(this.label56);
            this.tabPageDatabase.Controls.Add(this.textBoxOrderDBFile);
            this.tabPageDatabase.Controls.Add(this.buttonBrowseOrderDBFile);
            this.tabPageDatabase.Controls.Add(this.label62);
            this.tabPageDatabase.Controls.Add(this.textBoxOrderImportDBFile);
            this.tabPageDatabase.Controls.Add(this.buttonBrowseImportDBFile);
            this.tabPageDatabase.Controls.Add(this.label57);
            this.tabPageDatabase.Controls.Add(this.textBoxItemTextFile);
            this.tabPageDatabase.Controls.Add(this.buttonBrowseItemTextFile);
            this.tabPageDatabase.Controls.Add(this.lblTable);
            this.tabPageDatabase.Controls.Add(this.radioButtonCategories);
            this.tabPageDatabase.Controls.Add(this.radioButtonItems);
            this.tabPageDatabase.Controls.Add(this.checkBoxIsSqlServerDB);
            this.tabPageDatabase.Controls.Add(this.buttonExportItemTextFile);
            this.tabPageDatabase.Controls.Add(this.buttonLoadToOrderDB);
            this.tabPageDatabase.Controls.Add(this.label58);
            this.tabPageDatabase.Controls.Add(this.textBoxMsgLoadingOrderDB);
            this.tabPageDatabase.Controls.Add(this.groupBox1);
            this.tabPageDatabase.Controls.Add(this.label64);
            this.tabPageDatabase.Controls.Add(this.buttonEditGroup);
            this.tabPageDatabase.Controls.Add(this.buttonEditCategory);
            this.tabPageDatabase.Controls.Add(this.buttonEditItem);
            this.tabPageDatabase.Controls.Add(this.buttonEditIngrident);
            this.tabPageDatabase.Controls.Add(this.button3);
            this.tabPageDatabase.Controls.Add(this.label65);
            this.tabPageDatabase.Controls.Add(this.label96);
            this.tabPageDatabase.Controls.Add(this.label69);
            this.tabPageDatabase.Controls.Add(this.textBoxAutoBackupUSBDrive);
            this.tabPageDatabase.Controls.Add(this.buttonBackupNow);
            this.tabPageDatabase.Controls.Add(this.label95);
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Size = new System.Drawing.Size(952, 554);
            this.tabPageDatabase.TabIndex = 10;
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            this.tabPageDatabase.Click += new System.EventHandler(this.tabPageDatabase_Click);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 14);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(460, 18);
            this.label63.Text = "Menu as CSV";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(8, 42);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(220, 18);
            this.label56.Text = "Order Database (export)";
            // 
            // textBoxOrderDBFile
            // 
            this.textBoxOrderDBFile.Location = new System.Drawing.Point(232, 38);
            this.textBoxOrderDBFile.Name = "textBoxOrderDBFile";
            this.textBoxOrderDBFile.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderDBFile.TabIndex = 0;
            // 
            // buttonBrowseOrderDBFile
            // 
            this.buttonBrowseOrderDBFile.Location = new System.Drawing.Point(441, 37);
            this.buttonBrowseOrderDBFile.Name = "buttonBrowseOrderDBFile";
            this.buttonBrowseOrderDBFile.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseOrderDBFile.TabIndex = 1;
            this.buttonBrowseOrderDBFile.Text = "...";
            this.buttonBrowseOrderDBFile.Click += new System.EventHandler(this.buttonBrowseOrderDBFile_Click);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 70);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(220, 18);
            this.label62.Text = "Order Database (import)";
            // 
            // textBoxOrderImportDBFile
            // 
            this.textBoxOrderImportDBFile.Location = new System.Drawing.Point(232, 66);
            this.textBoxOrderImportDBFile.Name = "textBoxOrderImportDBFile";
            this.textBoxOrderImportDBFile.Size = new System.Drawing.Size(205, 20);
            this.textBoxOrderImportDBFile.TabIndex = 2;
            // 
            // buttonBrowseImportDBFile
            // 
            this.buttonBrowseImportDBFile.Location = new System.Drawing.Point(441, 65);
            this.buttonBrowseImportDBFile.Name = "buttonBrowseImportDBFile";
            this.buttonBrowseImportDBFile.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseImportDBFile.TabIndex = 3;
            this.buttonBrowseImportDBFile.Text = "...";
            this.buttonBrowseImportDBFile.Click += new System.EventHandler(this.buttonBrowseImportDBFile_Click);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 98);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(220, 18);
            this.label57.Text = "Item Text File";
            // 
            // textBoxItemTextFile
            // 
            this.textBoxItemTextFile.Location = new System.Drawing.Point(232, 94);
            this.textBoxItemTextFile.Name = "textBoxItemTextFile";
            this.textBoxItemTextFile.Size = new System.Drawing.Size(205, 20);
            this.textBoxItemTextFile.TabIndex = 4;
            // 
            // buttonBrowseItemTextFile
            // 
            this.buttonBrowseItemTextFile.Location = new System.Drawing.Point(441, 93);
            this.buttonBrowseItemTextFile.Name = "buttonBrowseItemTextFile";
            this.buttonBrowseItemTextFile.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseItemTextFile.TabIndex = 5;
            this.buttonBrowseItemTextFile.Text = "...";
            this.buttonBrowseItemTextFile.Click += new System.EventHandler(this.buttonBrowseItemTextFile_Click);
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(8, 126);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(220, 18);
            this.lblTable.Text = "Table";
            // 
            // radioButtonCategories
            // 
            this.radioButtonCategories.Location = new System.Drawing.Point(232, 122);
            this.radioButtonCategories.Name = "radioButtonCategories";
            this.radioButtonCategories.Size = new System.Drawing.Size(90, 24);
            this.radioButtonCategories.TabIndex = 6;
            this.radioButtonCategories.Checked = true;
            this.radioButtonCategories.TabStop = true;
            this.radioButtonCategories.Text = "Categories";
            this.radioButtonCategories.Click += new System.EventHandler(this.radioButtonCategories_Click);
            // 
            // radioButtonItems
            // 
            this.radioButtonItems.Location = new System.Drawing.Point(326, 122);
            this.radioButtonItems.Name = "radioButtonItems";
            this.radioButtonItems.Size = new System.Drawing.Size(90, 24);
            this.radioButtonItems.TabIndex = 7;
            this.radioButtonItems.TabStop = true;
            this.radioButtonItems.Text = "Items";
            this.radioButtonItems.Click += new System.EventHandler(this.radioButtonItems_Click);
            // 
            // checkBoxIsSqlServerDB
            // 
            this.checkBoxIsSqlServerDB.Location = new System.Drawing.Point(8, 150);
            this.checkBoxIsSqlServerDB.Name = "checkBoxIsSqlServerDB";
            this.checkBoxIsSqlServerDB.Size = new System.Drawing.Size(460, 24);
            this.checkBoxIsSqlServerDB.TabIndex = 8;
            this.checkBoxIsSqlServerDB.Text = "SQL Server Database";
            // 
            // buttonExportItemTextFile
            // 
            this.buttonExportItemTextFile.Location = new System.Drawing.Point(8, 178);
            this.buttonExportItemTextFile.Name = "buttonExportItemTextFile";
            this.buttonExportItemTextFile.Size = new System.Drawing.Size(150, 26);
            this.buttonExportItemTextFile.TabIndex = 9;
            this.buttonExportItemTextFile.Text = "Export To CSV";
            this.buttonExportItemTextFile.Click += new System.EventHandler(this.buttonExportItemTextFile_Click);
            // 
            // buttonLoadToOrderDB
            // 
            this.buttonLoadToOrderDB.Location = new System.Drawing.Point(164, 178);
            this.buttonLoadToOrderDB.Name = "buttonLoadToOrderDB";
            this.buttonLoadToOrderDB.Size = new System.Drawing.Size(150, 26);
            this.buttonLoadToOrderDB.TabIndex = 10;
            this.buttonLoadToOrderDB.Text = "Load CSV To Database";
            this.buttonLoadToOrderDB.Click += new System.EventHandler(this.buttonLoadToOrderDB_Click);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 214);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(220, 18);
            this.label58.Text = "Message";
            // 
            // textBoxMsgLoadingOrderDB
            // 
            this.textBoxMsgLoadingOrderDB.Location = new System.Drawing.Point(232, 210);
            this.textBoxMsgLoadingOrderDB.Name = "textBoxMsgLoadingOrderDB";
            this.textBoxMsgLoadingOrderDB.Size = new System.Drawing.Size(205, 20);
            this.textBoxMsgLoadingOrderDB.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonExportDB2Excel);
            this.groupBox1.Controls.Add(this.buttonImportExcel2OrderDB);
            this.groupBox1.Controls.Add(this.buttonControlExcel);
            this.groupBox1.Location = new System.Drawing.Point(8, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 90);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Excel";
            // 
            // buttonExportDB2Excel
            // 
            this.buttonExportDB2Excel.Location = new System.Drawing.Point(8, 20);
            this.buttonExportDB2Excel.Name = "buttonExportDB2Excel";
            this.buttonExportDB2Excel.Size = new System.Drawing.Size(150, 26);
            this.buttonExportDB2Excel.TabIndex = 0;
            this.buttonExportDB2Excel.Text = "Export To Excel";
            this.buttonExportDB2Excel.Click += new System.EventHandler(this.buttonExportDB2Excel_Click);
            // 
            // buttonImportExcel2OrderDB
            // 
            this.buttonImportExcel2OrderDB.Location = new System.Drawing.Point(164, 20);
            this.buttonImportExcel2OrderDB.Name = "buttonImportExcel2OrderDB";
            this.buttonImportExcel2OrderDB.Size = new System.Drawing.Size(150, 26);
            this.buttonImportExcel2OrderDB.TabIndex = 1;
            this.buttonImportExcel2OrderDB.Text = "Import From Excel";
            this.buttonImportExcel2OrderDB.Click += new System.EventHandler(this.buttonImportExcel2OrderDB_Click);
            // 
            // buttonControlExcel
            // 
            this.buttonControlExcel.Location = new System.Drawing.Point(8, 52);
            this.buttonControlExcel.Name = "buttonControlExcel";
            this.buttonControlExcel.Size = new System.Drawing.Size(150, 26);
            this.buttonControlExcel.TabIndex = 2;
            this.buttonControlExcel.Text = "Captions From Excel";
            this.buttonControlExcel.Click += new System.EventHandler(this.buttonControlExcel_Click);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(486, 14);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(460, 18);
            this.label64.Text = "Menu editors";
            // 
            // buttonEditGroup
            // 
            this.buttonEditGroup.Location = new System.Drawing.Point(486, 38);
            this.buttonEditGroup.Name = "buttonEditGroup";
            this.buttonEditGroup.Size = new System.Drawing.Size(149, 26);
            this.buttonEditGroup.TabIndex = 13;
            this.buttonEditGroup.Text = "Groups";
            this.buttonEditGroup.Click += new System.EventHandler(this.buttonEditGroup_Click);
            // 
            // buttonEditCategory
            // 
            this.buttonEditCategory.Location = new System.Drawing.Point(641, 38);
            this.buttonEditCategory.Name = "buttonEditCategory";
            this.buttonEditCategory.Size = new System.Drawing.Size(149, 26);
            this.buttonEditCategory.TabIndex = 14;
            this.buttonEditCategory.Text = "Categories";
            this.buttonEditCategory.Click += new System.EventHandler(this.buttonEditCategory_Click);
            // 
            // buttonEditItem
            // 
            this.buttonEditItem.Location = new System.Drawing.Point(796, 38);
            this.buttonEditItem.Name = "buttonEditItem";
            this.buttonEditItem.Size = new System.Drawing.Size(149, 26);
            this.buttonEditItem.TabIndex = 15;
            this.buttonEditItem.Text = "Items";
            this.buttonEditItem.Click += new System.EventHandler(this.buttonEditItem_Click);
            // 
            // buttonEditIngrident
            // 
            this.buttonEditIngrident.Location = new System.Drawing.Point(486, 70);
            this.buttonEditIngrident.Name = "buttonEditIngrident";
            this.buttonEditIngrident.Size = new System.Drawing.Size(150, 26);
            this.buttonEditIngrident.TabIndex = 16;
            this.buttonEditIngrident.Text = "Ingredients";
            this.buttonEditIngrident.Click += new System.EventHandler(this.buttonEditIngrident_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(642, 70);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 26);
            this.button3.TabIndex = 17;
            this.button3.Text = "Side Items";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(486, 106);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(460, 18);
            this.label65.Text = "(they open the OrderDatabase named in EzOrderApp.ini)";
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(486, 134);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(460, 18);
            this.label96.Text = "Backup";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(486, 162);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(220, 18);
            this.label69.Text = "Auto Backup Path";
            // 
            // textBoxAutoBackupUSBDrive
            // 
            this.textBoxAutoBackupUSBDrive.Location = new System.Drawing.Point(710, 158);
            this.textBoxAutoBackupUSBDrive.Name = "textBoxAutoBackupUSBDrive";
            this.textBoxAutoBackupUSBDrive.Size = new System.Drawing.Size(205, 20);
            this.textBoxAutoBackupUSBDrive.TabIndex = 18;
            // 
            // buttonBackupNow
            // 
            this.buttonBackupNow.Location = new System.Drawing.Point(486, 186);
            this.buttonBackupNow.Name = "buttonBackupNow";
            this.buttonBackupNow.Size = new System.Drawing.Size(150, 26);
            this.buttonBackupNow.TabIndex = 19;
            this.buttonBackupNow.Text = "Backup Now";
            this.buttonBackupNow.Click += new System.EventHandler(this.buttonBackupNow_Click);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(486, 222);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(460, 18);
            this.label95.Text = "(the order and customer databases and EzOrderApp.ini)";
            // 
            // tabPageMobile
            // 
            this.tabPageMobile.Controls.Add(this.checkBoxMobileSupport);
            this.tabPageMobile.Controls.Add(this.label80);
            this.tabPageMobile.Controls.Add(this.textBoxMobilePIN);
            this.tabPageMobile.Controls.Add(this.label79);
            this.tabPageMobile.Controls.Add(this.textBoxWebSiteURL);
            this.tabPageMobile.Controls.Add(this.label81);
            this.tabPageMobile.Controls.Add(this.buttonUploadToCloudServer);
            this.tabPageMobile.Controls.Add(this.buttonUploadForMobileDevice);
            this.tabPageMobile.Controls.Add(this.buttonBackupCloud);
            this.tabPageMobile.Controls.Add(this.buttonRollbackCloud);
            this.tabPageMobile.Controls.Add(this.textBoxMessage);
            this.tabPageMobile.Location = new System.Drawing.Point(4, 22);
            this.tabPageMobile.Name = "tabPageMobile";
            this.tabPageMobile.Size = new System.Drawing.Size(952, 554);
            this.tabPageMobile.TabIndex = 11;
            this.tabPageMobile.Text = "Mobile";
            this.tabPageMobile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMobile.UseVisualStyleBackColor = true;
            // 
            // checkBoxMobileSupport
            // 
            this.checkBoxMobileSupport.Location = new System.Drawing.Point(8, 10);
            this.checkBoxMobileSupport.Name = "checkBoxMobileSupport";
            this.checkBoxMobileSupport.Size = new System.Drawing.Size(460, 24);
            this.checkBoxMobileSupport.TabIndex = 0;
            this.checkBoxMobileSupport.Text = "Mobile Support";
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(8, 42);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(220, 18);
            this.label80.Text = "Mobile POS Pin";
            // 
            // textBoxMobilePIN
            // 
            this.textBoxMobilePIN.Location = new System.Drawing.Point(232, 38);
            this.textBoxMobilePIN.Name = "textBoxMobilePIN";
            this.textBoxMobilePIN.PasswordChar = '*';
            this.textBoxMobilePIN.Size = new System.Drawing.Size(205, 20);
            this.textBoxMobilePIN.TabIndex = 1;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(8, 70);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(220, 18);
            this.label79.Text = "Web Site URL";
            // 
            // textBoxWebSiteURL
            // 
            this.textBoxWebSiteURL.Location = new System.Drawing.Point(232, 66);
            this.textBoxWebSiteURL.Name = "textBoxWebSiteURL";
            this.textBoxWebSiteURL.Size = new System.Drawing.Size(205, 20);
            this.textBoxWebSiteURL.TabIndex = 2;
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(8, 98);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(460, 18);
            this.label81.Text = "Menu data for the web site";
            // 
            // buttonUploadToCloudServer
            // 
            this.buttonUploadToCloudServer.Location = new System.Drawing.Point(8, 122);
            this.buttonUploadToCloudServer.Name = "buttonUploadToCloudServer";
            this.buttonUploadToCloudServer.Size = new System.Drawing.Size(150, 26);
            this.buttonUploadToCloudServer.TabIndex = 3;
            this.buttonUploadToCloudServer.Text = "Upload To Cloud Server";
            this.buttonUploadToCloudServer.Click += new System.EventHandler(this.buttonUploadToCloudServer_Click);
            // 
            // buttonUploadForMobileDevice
            // 
            this.buttonUploadForMobileDevice.Location = new System.Drawing.Point(164, 122);
            this.buttonUploadForMobileDevice.Name = "buttonUploadForMobileDevice";
            this.buttonUploadForMobileDevice.Size = new System.Drawing.Size(150, 26);
            this.buttonUploadForMobileDevice.TabIndex = 4;
            this.buttonUploadForMobileDevice.Text = "Upload For Mobile Device";
            this.buttonUploadForMobileDevice.Click += new System.EventHandler(this.buttonUploadForMobileDevice_Click);
            // 
            // buttonBackupCloud
            // 
            this.buttonBackupCloud.Location = new System.Drawing.Point(8, 154);
            this.buttonBackupCloud.Name = "buttonBackupCloud";
            this.buttonBackupCloud.Size = new System.Drawing.Size(150, 26);
            this.buttonBackupCloud.TabIndex = 5;
            this.buttonBackupCloud.Text = "Backup Cloud";
            this.buttonBackupCloud.Click += new System.EventHandler(this.buttonBackupCloud_Click);
            // 
            // buttonRollbackCloud
            // 
            this.buttonRollbackCloud.Location = new System.Drawing.Point(164, 154);
            this.buttonRollbackCloud.Name = "buttonRollbackCloud";
            this.buttonRollbackCloud.Size = new System.Drawing.Size(150, 26);
            this.buttonRollbackCloud.TabIndex = 6;
            this.buttonRollbackCloud.Text = "Rollback Cloud";
            this.buttonRollbackCloud.Click += new System.EventHandler(this.buttonRollbackCloud_Click);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.Location = new System.Drawing.Point(8, 186);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(460, 78);
            this.textBoxMessage.TabIndex = 7;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(762, 596);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 28);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(868, 596);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // folderBrowserDialog1
            // 
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // saveFileDialog1
            // 
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 632);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EzOrder Settings";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.SNBCPrinter.ResumeLayout(false);
            this.SNBCPrinter.PerformLayout();
            this.tabPageMobile.ResumeLayout(false);
            this.tabPageMobile.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageDatabase.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.tabPageZipCode.ResumeLayout(false);
            this.tabPageZipCode.PerformLayout();
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageEmail.PerformLayout();
            this.tabPageOnlineOrder.ResumeLayout(false);
            this.tabPageOnlineOrder.PerformLayout();
            this.tabPageDeliveryFee.ResumeLayout(false);
            this.tabPageDeliveryFee.PerformLayout();
            this.tabPageOrderTouch.ResumeLayout(false);
            this.tabPageOrderTouch.PerformLayout();
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.tabPageCallerID.ResumeLayout(false);
            this.tabPageCallerID.PerformLayout();
            this.tabPagePrinting.ResumeLayout(false);
            this.tabPagePrinting.PerformLayout();
            this.tabPageLogin.ResumeLayout(false);
            this.tabPageLogin.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
