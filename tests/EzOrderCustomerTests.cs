/*
 * Drives the main order window through its customer and caller-ID features. Each test calls the
 * window's private handlers by name, fills its controls and answers the modal dialogs those
 * handlers open, then checks control texts, the grids' backing tables, database rows and the files
 * written to the app folder. Each test opens a fresh licensed window through EzOrderStartTests and
 * usually logs in as the manager and switches tab first; customers and orders are seeded straight
 * into the databases with the SQL helpers below. Loyalty tests set the static login phone before
 * the window opens and clear it in finally, because that static outlives the window. Caller-ID
 * tests write the modem's input file, reopen the port and delete the call files afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Customer and Caller-ID tabs: finding, adding and loading customers, the caller-ID
    /// modem's calls, and the loyalty buttons.
    /// </summary>
    public class EzOrderCustomerTests
    {
        // A company phone of the loyalty list: the sign-in's account brings it (as the cloud
        // sign-in would); without it the member, card reader, coupon and point buttons stay off.
        private const string LOYALTY_PHONE = "5550100001";

        /// <summary>
        /// Inserts one customer with the phone stored as both UserName and Phone and a fixed city
        /// and zip, and returns the new row ID as the text TestData.Sql gives back for
        /// last_insert_rowid. Arguments are pasted into the SQL text, so they must hold no single
        /// quote. strLastOrder defaults to the bare word NULL, which lands unquoted and so stores
        /// SQL NULL; an order ID passed as text lands unquoted as a number.
        /// </summary>
        private static string AddCustomer(string strPhone, string strName, string strAddress, string strMemberID = "", float fCycle = 0, float fHistory = 0, string strLastOrder = "NULL")
        {
            return TestData.Sql(TestData.CustomerDB, string.Format(
                "INSERT INTO Customers (UserName, Phone, FirstName, Address, AptBldgNum, City, ZipCode, Email, Comment, MemberID, CreditCard, CycleOrderTotal, HistoryOrderTotal, LastTimeOrderID) " +
                "VALUES ('{0}', '{0}', '{1}', '{2}', '', 'Anytown', '12345', '', '', '{3}', '', {4}, {5}, {6}); SELECT last_insert_rowid();",
                strPhone, strName, strAddress, strMemberID, fCycle, fHistory, strLastOrder));
        }

        /// <summary>The licensed window, logged in as the manager, on the Customer tab.</summary>
        private static FormMainTab OpenCustomerTab(FormMainTab main)
        {
            EzOrderStartTests.Login(main, "Manager", "1234");
            Ui.Get<CheckBox>(main, "checkBoxAutoComboxAdress").Checked = false;
            EzOrderStartTests.ToTab(main, "TAB_CUSTOMER");
            return main;
        }

        /// <summary>A ready function for Ui.CloseDialogs that acts on the dialogs only.</summary>
        private static Func<Form, bool> Dialog(Func<Form, bool> ready)
        {
            // Form.Modal is true only for forms shown with ShowDialog, so the wrapped ready
            // function is asked only about modal dialogs and never about the main window.
            return form => form.Modal && ready(form);
        }

        /// <summary>Types into a dialog's text box and presses one of its buttons.</summary>
        private static bool Answer(Form form, string strBox, string strText, string strButton)
        {
            // A null box name presses the button without typing anything.
            if (strBox != null)
                Ui.Get<Control>(form, strBox).Text = strText;
            return Ui.Press(form, strButton);
        }

        private static DataTable CustList(FormMainTab main)
        {
            // The test reads the backing table rather than the DataGrid, so assertions can use
            // named columns such as Phone and Name.
            return Ui.Get<DataTable>(main, "tCustListGrid");
        }

        private static string Text(FormMainTab main, string strControl)
        {
            return Ui.Get<Control>(main, strControl).Text;
        }

        private static void Search(FormMainTab main, string strKey, int iOption)
        {
            // The option index follows the comboBoxMatch list: 0 Phone No, 1 Name, 2 Address, 3
            // Order Totals, 4 Member ID. The option is set before the key is typed and the search
            // handler runs.
            Ui.Get<ComboBox>(main, "comboBoxMatch").SelectedIndex = iOption;
            Ui.Get<ComboBox>(main, "comboBoxSearch").Text = strKey;
            Ui.Click(main, "ButtonSearch_Click");
        }

        private static void LoadRow(FormMainTab main, int iRow)
        {
            // Setting the current cell only moves the selection; the click handler is called next
            // to load the customer in that row.
            Ui.Get<DataGrid>(main, "dataGridCustList").CurrentCell = new DataGridCell(iRow, 0);
            Ui.Click(main, "dataGridCustList_Click");
        }

        private static FormMainTab OpenWithLoyalty()
        {
            // This is set before the window opens, because the loyalty buttons depend on it; every
            // caller clears it again in finally.
            Form1.m_clientLoginInfo.PhoneNumber = LOYALTY_PHONE;
            return EzOrderStartTests.OpenLicensed();
        }

        [Fact]
        public void PhoneSearchListsTheMatchesAndAClickLoadsOne()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                AddCustomer("5550101111", "Ann", "1 Main Street");
                string strBob = AddCustomer("5550102222", "Bob", "2 Oak Avenue");
                AddCustomer("2125550000", "Cy", "3 Park Road");

                // The keypad gets 555010, so the list holds the two numbers containing it and
                // leaves out 2125550000. The match box also switches to Phone No.
                Ui.CloseDialogs(() => Ui.Click(main, "buttonPhoneNumber_Click"), Dialog(form => Answer(form, "textBoxEntry", "555010", "OK")));

                Assert.Equal("Phone No", Text(main, "comboBoxMatch"));
                Assert.Equal(new[] { "5550101111", "5550102222" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Phone"]));
                // Row 1 is Bob, the second match in grid order; loading him puts the row ID that
                // AddCustomer returned into the ID label.
                LoadRow(main, 1);
                Assert.Equal(strBob, Text(main, "labelIDvalue"));
                Assert.Equal("Bob", Text(main, "textBoxName"));
                Assert.Equal("2 Oak Avenue", Text(main, "textBoxAddress1"));
                Assert.Equal("Anytown", Text(main, "textBoxCity"));
            }
        }

        [Fact]
        public void SearchOptionsMatchNameAddressOrderTotalAndMemberIdAndAScannedCardFindsItsMember()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                // The history totals 50, 300 and 120 separate the customers under the Order Totals
                // option. Bob's ID 00000000021 contains Joanne's 0000000002, yet the Member ID
                // search returns only Joanne, so that option matches the whole ID.
                AddCustomer("5550101111", "Ann", "1 Main Street", "0000000001", 0, 50);
                AddCustomer("5550102222", "Joanne", "2 Oak Avenue", "0000000002", 0, 300);
                AddCustomer("5550103333", "Bob", "3 Oak Avenue", "00000000021", 0, 120);
                Assert.Equal(new[] { "Phone No", "Name", "Address", "Order Totals", "Member ID" }, Ui.Get<ComboBox>(main, "comboBoxMatch").Items.Cast<string>());

                // A double click on the search box edits its own text on the keypad.
                Ui.Get<ComboBox>(main, "comboBoxSearch").Text = "jo";
                string strShown = null;
                // The handler gets a null event argument. The keypad opens on the box's current
                // text, jo, and the answer ann replaces it.
                Ui.CloseDialogs(() => Ui.Call(main, "comboBoxSearch_MouseDoubleClick", main, null), Dialog(form =>
                {
                    strShown = Ui.Get<TextBox>(form, "textBoxEntry").Text;
                    return Answer(form, "textBoxEntry", "ann", "OK");
                }));
                Assert.Equal("jo", strShown);
                // On the Name option, ann finds both Ann and Joanne, so the name search matches
                // anywhere in the name and ignores case.
                Ui.Get<ComboBox>(main, "comboBoxMatch").SelectedIndex = 1;
                Ui.Click(main, "ButtonSearch_Click");
                Assert.Equal(new[] { "Ann", "Joanne" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                // On the Address option, oak finds 2 Oak Avenue and 3 Oak Avenue, again ignoring
                // case.
                Search(main, "oak", 2);
                Assert.Equal(new[] { "Joanne", "Bob" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                // On the Order Totals option, 100 lists Joanne (history 300) and Bob (120) but not
                // Ann (50).
                Search(main, "100", 3);
                Assert.Equal(new[] { "Joanne", "Bob" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                Search(main, "0000000002", 4);
                Assert.Equal(new[] { "Joanne" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                // A name no one has empties the table instead of keeping the previous results.
                Search(main, "Nobody", 1);
                Assert.Equal(0, CustList(main).Rows.Count);

                // The scanner types "+##########+" into the search box.
                ComboBox search = Ui.Get<ComboBox>(main, "comboBoxSearch");
                // Keys.Add is the plus that ends the scanned text. The handler switches to Member
                // ID and finds Ann by 0000000001 with the plus signs removed.
                search.Text = "+0000000001+";
                Ui.Call(main, "comboBoxSearch_KeyUp", search, new KeyEventArgs(Keys.Add));
                Assert.Equal("Member ID", Text(main, "comboBoxMatch"));
                Assert.Equal(new[] { "Ann" }, CustList(main).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
            }
        }

        [Fact]
        public void CustomerIsAddedUpdatedAndDeleted()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                Ui.Get<TextBox>(main, "textBoxPhoneNo").Text = "5550103333";
                Ui.Get<TextBox>(main, "textBoxName").Text = "Dan";
                Ui.Get<TextBox>(main, "textBoxAddress1").Text = "3 Park Road";
                Ui.Get<TextBox>(main, "textBoxAddress2").Text = "Apt 4";
                Ui.Get<TextBox>(main, "textBoxCity").Text = "Anytown";
                Ui.Get<TextBox>(main, "textBoxPostalCode").Text = "12345";
                Ui.Get<TextBox>(main, "textBoxEmail").Text = "dan@example.com";
                Ui.Get<TextBox>(main, "textBoxComment").Text = "Ring twice";
                // An empty credit card still lets the add go through without any message.
                Ui.Get<TextBox>(main, "textBoxCreditCard").Text = "";
                // said collects the message texts shown while the click runs; an empty list means
                // nothing warned.
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonAdd_Click"));

                Assert.Empty(said);
                string strID = TestData.Sql(TestData.CustomerDB, "SELECT ID FROM Customers WHERE Phone='5550103333';");
                // TestData.Sql returns a row as its columns joined by |. The phone is stored as
                // UserName and each box goes into its own column.
                Assert.Equal("5550103333|Dan|3 Park Road|Apt 4|Anytown|12345|dan@example.com|Ring twice",
                    TestData.Sql(TestData.CustomerDB, "SELECT UserName, FirstName, Address, AptBldgNum, City, ZipCode, Email, Comment FROM Customers WHERE ID=" + strID + ";"));
                Assert.Equal(strID, Text(main, "labelIDvalue"));
                // After the add, the list shows only the new customer, and the ID label holds its
                // row ID.
                Assert.Equal(1, CustList(main).Rows.Count);

                Ui.Get<TextBox>(main, "textBoxName").Text = "Daniel";
                // Update changes the database row and the list row in place and keeps the same ID.
                Ui.Click(main, "buttonUpdate_Click");
                Assert.Equal("Daniel", TestData.Sql(TestData.CustomerDB, "SELECT FirstName FROM Customers WHERE ID=" + strID + ";"));
                Assert.Equal("Daniel", CustList(main).Rows[0]["Name"]);

                // Delete asks for confirmation. Yes removes the row, empties the list and clears
                // the ID label and phone box.
                said = Ui.CloseDialogs(() => Ui.Click(main, "buttonDelete_Click"), Dialog(form => Ui.Press(form, "Yes")));
                Assert.Equal("0", TestData.Sql(TestData.CustomerDB, "SELECT COUNT(*) FROM Customers;"));
                Assert.Equal(0, CustList(main).Rows.Count);
                Assert.Equal("", Text(main, "labelIDvalue"));
                Assert.Equal("", Text(main, "textBoxPhoneNo"));
            }
        }

        [Fact]
        public void PhoneAlreadyInTheDatabaseIsNotAddedTwice()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                AddCustomer("5550101111", "Ann", "1 Main Street");
                Ui.Get<TextBox>(main, "textBoxPhoneNo").Text = "5550101111";
                Ui.Get<TextBox>(main, "textBoxName").Text = "Another Ann";

                // The duplicate check is by phone, not by name: one warning naming the phone
                // appears and the count stays at 1.
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonAdd_Click"));

                Assert.Equal(new[] { "Customer with phone #5550101111 is already in database." }, said);
                Assert.Equal("1", TestData.Sql(TestData.CustomerDB, "SELECT COUNT(*) FROM Customers;"));
            }
        }

        [Fact]
        public void AddressDialogTakesAStreetWithItsZipAndACityFromTheListsThenAddsTheCaller()
        {
            // The street row must exist before the window loads, since the auto-complete source is
            // filled at that point.
            TestData.Reset();
            TestData.Sql(TestData.AddressDB, "INSERT INTO Street (Street, ZipCode) VALUES ('Elm Court', '54321');");
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.ShowLicensed()))
            {
                Assert.Contains("Elm Court", Ui.Get<TextBox>(main, "textBoxAddressAutoComplete").AutoCompleteCustomSource.Cast<string>());
                Ui.Get<TextBox>(main, "textBoxPhoneNo").Text = "5550104444";
                Ui.Get<TextBox>(main, "textBoxName").Text = "Eve";

                // The callback meets two modal forms in turn. In FormAddress, choosing Elm Court
                // shows Anytown in the city box and 7 is typed as the house number; after that
                // comes the Yes/No question that adds the caller.
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonPreLoadAddress_Click"), Dialog(form =>
                {
                    if (form is FormAddress)
                    {
                        ComboBox street = Ui.Get<ComboBox>(form, "comboBoxStreet");
                        street.SelectedIndex = street.Items.IndexOf("Elm Court");
                        Assert.Equal("Anytown", Ui.Get<ComboBox>(form, "comboBoxCity").Text);
                        return Answer(form, "textBoxNum", "7", "OK");
                    }
                    return Ui.Press(form, "Yes");
                }));

                // The number goes in front of the street, giving 7 Elm Court, and the zip 54321
                // comes from the Street row rather than from a typed box.
                Assert.Equal("Add this customer[5550104444] into database?", said.Last());
                Assert.Equal("7 Elm Court", Text(main, "textBoxAddress1"));
                Assert.Equal("Anytown", Text(main, "textBoxCity"));
                Assert.Equal("54321", Text(main, "textBoxPostalCode"));
                Assert.Equal("Eve|7 Elm Court|Anytown|54321", TestData.Sql(TestData.CustomerDB, "SELECT FirstName, Address, City, ZipCode FROM Customers WHERE Phone='5550104444';"));
            }
        }

        [Fact]
        public void SwipedCardFillsNameAndAddress()
        {
            // The card reader handler reads the swipe from this file in the app folder, so the
            // file is written before the click and deleted in finally.
            string strCard = Path.Combine(TestData.AppDir, "hid-5450-4.dat");
            try
            {
                using (FormMainTab main = OpenCustomerTab(OpenWithLoyalty()))
                {
                    // Fields are ended by ^ and the name is split by $. The form shows DOE JOHN
                    // and drops the first two characters after %, leaving the city ANYTOWN.
                    File.WriteAllText(strCard, "%NYANYTOWN^DOE$JOHN^12 OAK AVENUE^?");
                    Ui.CloseDialogs(() => Ui.Click(main, "buttonCardReader_Click"), Dialog(form => Ui.Press(form, "OK")));

                    Assert.Equal("DOE JOHN", Text(main, "textBoxName"));
                    Assert.Equal("12 OAK AVENUE", Text(main, "textBoxAddress1"));
                    Assert.Equal("ANYTOWN", Text(main, "textBoxCity"));
                }
            }
            finally
            {
                File.Delete(strCard);
                // The static login phone is cleared even when an assert fails, so later tests
                // start without loyalty.
                Form1.m_clientLoginInfo.PhoneNumber = null;
            }
        }

        /// <summary>
        /// The window with caller ID on; the modem's next data is strCall (the stand-in delivers
        /// COM3.txt when the port opens).
        /// </summary>
        private static FormMainTab OpenWithCall(string strCall, Action<FormMainTab> before)
        {
            // Caller ID is on at port 3, which is why the files are named COM3.txt and COM3.out.
            TestData.Reset("Enable Call ID", "1", "Call ID Device Port", "3");
            DeleteCallFiles();
            // The call list is static and outlives each window, so it is emptied before each
            // caller-ID test.
            FormMainTab.vClearCallIDdataList();
            FormMainTab main = EzOrderStartTests.ShowLicensed();
            // before runs after the window is shown but ahead of the call, so the login and seeded
            // customers are in place when the modem data is handled.
            before(main);
            // The port is reopened after the file is written, so the opening picks up this call
            // and not an older file.
            File.WriteAllText(Path.Combine(TestData.AppDir, "COM3.txt"), strCall);
            AxMSCommLib.AxMSComm modem = Ui.Get<AxMSCommLib.AxMSComm>(main, "axMSComm1");
            modem.PortOpen = false;
            modem.PortOpen = true;
            // Pumps the message loop until the modem buffer drains or 10 seconds pass, then once
            // more so the last data event is handled; without this the asserts would run before
            // the call is parsed.
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (modem.InBufferCount > 0 && DateTime.Now < dtEnd)
                Application.DoEvents();
            Application.DoEvents();
            return main;
        }

        private static void DeleteCallFiles()
        {
            // COM3.out gets what the app sent to the modem and CallIDLog.txt what it logged.
            // Deleting them keeps one test's text out of the next test's Contains checks, and
            // File.Delete ignores files that are missing.
            foreach (string strFile in new[] { "COM3.txt", "COM3.out", "CallIDLog.txt" })
                File.Delete(Path.Combine(TestData.AppDir, strFile));
        }

        private static string Call(string strPhone, string strName)
        {
            // The NMBR and NAME lines carry the caller and TIME 1130 becomes the call time; RING
            // lines surround the block.
            return "\r\nRING\r\n\r\nDATE = 0314\r\nTIME = 1130\r\nNMBR = " + strPhone + "\r\nNAME = " + strName + "\r\n\r\nRING\r\n";
        }

        [Fact]
        public void CallFromAKnownNumberLoadsTheCustomerSwitchesTabAndLogsTheCall()
        {
            string strID = null;
            try
            {
                using (FormMainTab main = OpenWithCall(Call("5550105555", "FAY EXAMPLE"), m =>
                {
                    EzOrderStartTests.Login(m, "Manager", "1234");
                    strID = AddCustomer("5550105555", "Fay", "5 Main Street");
                }))
                {
                    // A known caller switches to the Customer tab, loads that customer and notes
                    // the call as Old Customer.
                    Assert.Equal(FormMainTab.TAB_CUSTOMER, Ui.Get<TabControl>(main, "tabControl1").SelectedIndex);
                    Assert.Equal(strID, Text(main, "labelIDvalue"));
                    Assert.Equal("Fay", Text(main, "textBoxName"));
                    Assert.Equal("5550105555", Text(main, "labelCallerPhone"));
                    Assert.Equal("FAY EXAMPLE", Text(main, "labelCallerName"));
                    CallID call = (CallID)Ui.Get<ArrayList>(typeof(FormMainTab), "alCallID").Cast<object>().Last();
                    Assert.Equal("Old Customer", call.strGetNote());
                    Assert.Equal("5550105555", Ui.Get<DataTable>(main, "tblCallIDGrid").Rows.Cast<DataRow>().Last()["PhoneNum"]);
                    Assert.Contains("NMBR = 5550105555", File.ReadAllText(Path.Combine(TestData.AppDir, "CallIDLog.txt")));
                    // ATZ in COM3.out shows the app reset the modem when the port opened.
                    Assert.Contains("ATZ", File.ReadAllText(Path.Combine(TestData.AppDir, "COM3.out")));
                    Assert.Equal("5550105555", Text(main, "comboBoxSearch"));
                    // The caller's number is put into the search box and saved under the
                    // Last10Phone setting.
                    Assert.Equal("5550105555", TestData.Ini("Last10Phone"));
                }
            }
            finally
            {
                DeleteCallFiles();
            }
        }

        [Fact]
        public void CallFromAnUnknownNumberIsParsedListedAndKeptAmongTheRecentPhones()
        {
            try
            {
                using (FormMainTab main = OpenWithCall(Call("2125550199", "o'brien pat"), m =>
                {
                    // Two recent phones are stored before login so the test can see the new caller
                    // placed ahead of them.
                    TestData.SetIni("Last10Phone", "5550101111,5550102222");
                    EzOrderStartTests.Login(m, "Manager", "1234");
                }))
                {
                    // An unknown caller switches to the Caller ID tab and loads no customer, and
                    // its note stays empty.
                    Assert.Equal(Ui.Get<int>(main, "TAB_CALL_ID"), Ui.Get<TabControl>(main, "tabControl1").SelectedIndex);
                    Assert.Equal("", Text(main, "labelIDvalue"));
                    CallID call = (CallID)Ui.Get<ArrayList>(typeof(FormMainTab), "alCallID").Cast<object>().Last();
                    Assert.Equal("", call.strGetNote());
                    Assert.Equal("2125550199", call.strGetPhoneNum());
                    // The name is upper-cased and the apostrophe is kept.
                    Assert.Equal("O'BRIEN PAT", call.strGetName());
                    Assert.StartsWith("1130", call.strGetTime());
                    // The new number is at index 0, ahead of the two phones stored earlier.
                    Assert.Equal("2125550199", Ui.Get<ArrayList>(main, "m_alLastPhoneList")[0]);
                }
            }
            finally
            {
                DeleteCallFiles();
            }
        }

        [Fact]
        public void NewOrderIsStartedForTheLoadedCustomer()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                string strID = AddCustomer("5550106666", "Gus", "6 Main Street");
                Search(main, "5550106666", 0);
                LoadRow(main, 0);

                // Yes on the single confirmation opens the Order tab with the loaded customer as
                // current and its phone in the order-for box.
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonMakeNewOrder_Click"), Dialog(form => Ui.Press(form, "Yes")));

                Assert.StartsWith("Make new order for this customer?", said.Single());
                Assert.Equal(Ui.Get<int>(main, "TAB_ORDER"), Ui.Get<TabControl>(main, "tabControl1").SelectedIndex);
                CustomerOrderInfo customer = Ui.Get<CustomerOrderInfo>(main, "m_currentCustomer");
                Assert.Equal(strID, customer.GetDbID());
                Assert.Equal("6 Main Street", customer.GetAddress1());
                Assert.Equal("5550106666", Text(main, "comboBoxOrderFor"));
            }
        }

        /// <summary>
        /// Inserts an order at the current time and one detail line per item, copying name, price
        /// and category from the Items table. An item ID missing from Items adds no line, because
        /// the SELECT finds no row. Returns the new order ID as text.
        /// </summary>
        private static string AddOrder(string strCustomerID, float fTotal, params int[] iItems)
        {
            string strOrder = TestData.Sql(TestData.OrderDB, string.Format(
                "INSERT INTO Orders (CustomerID, ServerID, ServiceTable, OrderDateTime, OrderTotal) VALUES ('{0}', 'Manager', '', '{1:yyyy-MM-dd HH:mm:ss}', {2}); SELECT last_insert_rowid();",
                strCustomerID, DateTime.Now, fTotal));
            foreach (int iItem in iItems)
                TestData.Sql(TestData.OrderDB, "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) " +
                    "SELECT " + strOrder + ", ItemID, ItemName, UnitPrice, 1, CategoryID, 1 FROM Items WHERE ItemID=" + iItem + ";");
            return strOrder;
        }

        [Fact]
        public void LastOrderOfTheCustomerIsOrderedAgain()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                // The order is made first, under customer ID 1, so that its ID can be stored as
                // the new customer's LastTimeOrderID.
                string strOrder = AddOrder("1", 15.45f, 1, 3);
                string strID = AddCustomer("5550107777", "Hal", "7 Main Street", "", 0, 0, strOrder);
                Search(main, "5550107777", 0);
                LoadRow(main, 0);
                Assert.Equal(strOrder, Text(main, "labelLastOrderID"));

                // Repeat copies the two items, 1 and 3, into alOrder, opens the Order tab for Hal
                // and leaves the button disabled.
                Ui.Click(main, "buttonFrequentOrder_Click");

                Assert.Equal(2, FormMainTab.alOrder.Count);
                Assert.Equal(Ui.Get<int>(main, "TAB_ORDER"), Ui.Get<TabControl>(main, "tabControl1").SelectedIndex);
                Assert.Equal(strID, Ui.Get<CustomerOrderInfo>(main, "m_currentCustomer").GetDbID());
                Assert.False(Ui.Get<Button>(main, "buttonFrequentOrder").Enabled);
            }
        }

        [Fact]
        public void OrderOfTheManagerIsMarkedAsTheCustomersOrderToRepeat()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                string strID = AddCustomer("5550108888", "Ida", "8 Main Street");
                string strOld = AddOrder(strID, 4.5f, 1);
                string strOrder = AddOrder(strID, 11.5f, 4);
                // LastTimeOrderID points at the older order, so the label showing the newer one
                // after marking shows that FrequentOrderID is preferred.
                TestData.Sql(TestData.CustomerDB, "UPDATE Customers SET LastTimeOrderID=" + strOld + ";");
                Search(main, "5550108888", 0);
                LoadRow(main, 0);

                TabControl tabs = Ui.Get<TabControl>(main, "tabControl1");
                // DoEvents lets the tab change run before the order list is read.
                tabs.SelectedIndex = Ui.Get<int>(main, "TAB_ORDER_MGR");
                Application.DoEvents();
                DataGrid orders = Ui.Get<DataGrid>(main, "dataGridOrderList");
                DataTable list = Ui.Get<DataTable>(main, "tblOrderListGrid");
                // Column 5 of the order list holds the order ID; the row is looked up by that ID
                // rather than assumed.
                int iRow = list.Rows.IndexOf(list.Rows.Cast<DataRow>().First(r => r[5].ToString() == strOrder));
                orders.CurrentCell = new DataGridCell(iRow, 0);
                Ui.Click(main, "dataGridOrderList_Click");
                Ui.CloseDialogs(() => Ui.Click(main, "buttonSetFrequentOrder_Click"), Dialog(form => Ui.Press(form, "Yes")));

                Assert.Equal(strOrder, TestData.Sql(TestData.CustomerDB, "SELECT FrequentOrderID FROM Customers WHERE ID=" + strID + ";"));
                Assert.Equal(strOrder, Text(main, "labelLastOrderID"));
                // Loaded again, the marked order comes before the last one sent.
                tabs.SelectedIndex = FormMainTab.TAB_CUSTOMER;
                Search(main, "5550108888", 0);
                LoadRow(main, 0);
                Assert.Equal(strOrder, Text(main, "labelLastOrderID"));
            }
        }

        [Fact]
        public void CycleTotalGrowsUntilThePromotionAmountThenStartsAgain()
        {
            using (FormMainTab main = OpenCustomerTab(EzOrderStartTests.OpenLicensed()))
            {
                // The customer starts at cycle 60 and history 500.
                string strID = AddCustomer("5550109999", "Jo", "9 Main Street", "", 60, 500);
                Search(main, "5550109999", 0);
                LoadRow(main, 0);
                Assert.Equal("60.00", Text(main, "labelCycleOrderTotal"));

                // Adding 25 gives cycle 60+25=85 and history 500+25=525. That is still under the
                // promotion amount, so no question is asked.
                Ui.Get<TextBox>(main, "textBoxCycleOrder").Text = "25";
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonAddCycleOrder_Click"));
                Assert.Empty(said);
                Assert.Equal("85.00", Text(main, "labelCycleOrderTotal"));
                Assert.Equal("525.00", Text(main, "labelHistoryOrderTotal"));

                // Past the promotion amount (100) the cashier is asked to start a new cycle.
                Ui.Get<TextBox>(main, "textBoxCycleOrder").Text = "20";
                // Another 20 would make 105. After Yes the cycle restarts at 0.00, history still
                // grows to 545, and the entry box resets to 0.00.
                said = Ui.CloseDialogs(() => Ui.Click(main, "buttonAddCycleOrder_Click"), Dialog(form => Ui.Press(form, "Yes")));
                Assert.Equal("0.00", Text(main, "labelCycleOrderTotal"));
                Assert.Equal("545.00", Text(main, "labelHistoryOrderTotal"));
                Assert.Equal("0.00", Text(main, "textBoxCycleOrder"));

                // The cycle is changed behind the form, and Reset still zeroes it while keeping
                // the history. SQLite returns the REAL values as the text 0.0 and 545.0.
                TestData.Sql(TestData.CustomerDB, "UPDATE Customers SET CycleOrderTotal=40 WHERE ID=" + strID + ";");
                Ui.Click(main, "buttonResetCycleOrder_Click");
                Assert.Equal("0.0|545.0", TestData.Sql(TestData.CustomerDB, "SELECT CycleOrderTotal, HistoryOrderTotal FROM Customers WHERE ID=" + strID + ";"));
            }
        }

        [Fact]
        public void PointsOfAnUnpaidOrderAreAddedOnceAndTheOrderIsClosed()
        {
            try
            {
                using (FormMainTab main = OpenCustomerTab(OpenWithLoyalty()))
                {
                    // Kim starts at 10 and 10, and an order of 32.5 is added for her.
                    string strID = AddCustomer("5550100101", "Kim", "10 Main Street", "", 10, 10);
                    string strOrder = AddOrder(strID, 32.5f, 3);
                    Search(main, "5550100101", 0);
                    LoadRow(main, 0);
                    Assert.True(Ui.Get<Button>(main, "buttonUpdatePoint").Enabled);

                    // Entering the order number adds its total to both sums, 10+32.5=42.5, and
                    // sets OrderStatus to 4 and Paid to 1.
                    Ui.CloseDialogs(() => Ui.Click(main, "buttonUpdatePoint_Click"), Dialog(form => Answer(form, "textBoxEntry", strOrder, "OK")));
                    Assert.Equal("42.50", Text(main, "labelCycleOrderTotal"));
                    Assert.Equal("42.5|42.5", TestData.Sql(TestData.CustomerDB, "SELECT CycleOrderTotal, HistoryOrderTotal FROM Customers WHERE ID=" + strID + ";"));
                    Assert.Equal("4|1", TestData.Sql(TestData.OrderDB, "SELECT OrderStatus, Paid FROM Orders WHERE OrderID=" + strOrder + ";"));

                    // The second try reaches the keypad again, and any other dialog is accepted.
                    // The last message refuses the closed order, and the totals stay at 42.50.
                    var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonUpdatePoint_Click"), Dialog(form => form is FormNumPad ? Answer(form, "textBoxEntry", strOrder, "OK") : true));
                    Assert.Equal("Update Failed: This order is paid and closed.", said.Last());
                    Assert.Equal("42.50", Text(main, "labelCycleOrderTotal"));
                }
            }
            finally
            {
                Form1.m_clientLoginInfo.PhoneNumber = null;
            }
        }

        [Fact]
        public void TemporaryCardGivesTheNextMemberIdToTheNewCustomerItsScanFinds()
        {
            try
            {
                using (FormMainTab main = OpenCustomerTab(OpenWithLoyalty()))
                {
                    // The existing member ID 0000000007 makes the next free ID 0000000008.
                    AddCustomer("5550101111", "Ann", "1 Main Street", "0000000007");
                    string strCard = null;
                    Ui.CloseDialogs(() => Ui.Click(main, "buttonCreateMemberID_Click"), Dialog(form =>
                    {
                        // The temporary card dialog shows that ID between plus signs, as a scan
                        // would type it, and takes the new phone; other dialogs are accepted.
                        if (form is FormTempVIPCard)
                        {
                            strCard = Ui.Get<Label>(form, "labelCard").Text;
                            return Answer(form, "textBoxPhone", "5550100202", "OK");
                        }
                        return true;
                    }));
                    Assert.Equal("+0000000008+", strCard);
                    Assert.Equal("5550100202", Text(main, "textBoxPhoneNo"));
                    Ui.Get<TextBox>(main, "textBoxName").Text = "Lee";
                    // The add stores the ID shown on the card with the new customer, and the scan
                    // then finds that customer.
                    Ui.Click(main, "buttonAdd_Click");
                    Assert.Equal("Lee|0000000008", TestData.Sql(TestData.CustomerDB, "SELECT FirstName, MemberID FROM Customers WHERE Phone='5550100202';"));

                    ComboBox search = Ui.Get<ComboBox>(main, "comboBoxSearch");
                    search.Text = "+0000000008+";
                    Ui.Call(main, "comboBoxSearch_KeyUp", search, new KeyEventArgs(Keys.Add));
                    LoadRow(main, 0);
                    Assert.Equal("Lee", Text(main, "textBoxName"));
                    Assert.Equal("0000000008", Text(main, "textBoxMemberID"));
                }
            }
            finally
            {
                Form1.m_clientLoginInfo.PhoneNumber = null;
            }
        }

        [Fact]
        public void MemberIdsFollowTheHighestNumberGivenInTenDigits()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                // Reflection writes the method's by-reference argument back into args, so the new
                // ID is read from args[0] after the call.
                object[] args = { "" };
                Assert.True((bool)Ui.Call(main, "bGetNextMemberShipID", args));
                // With no members, the first ID is 1 padded to ten digits.
                Assert.Equal("0000000001", args[0]);

                // Stored IDs 9 and 12 plus a non-numeric TEMP. The highest number, 12, plus one
                // gives 0000000013, so TEMP is skipped and the stored width does not matter.
                AddCustomer("5550101111", "Ann", "", "0000000009");
                AddCustomer("5550102222", "Bob", "", "12");
                AddCustomer("5550103333", "Cy", "", "TEMP");
                Assert.True((bool)Ui.Call(main, "bGetNextMemberShipID", args));
                Assert.Equal("0000000013", args[0]);
            }
        }

        [Fact]
        public void CouponForAFullCycleAndRewardForAnOrderAreWrittenForThePrinter()
        {
            // Both files are deleted first so the asserts read only what this test writes.
            string strCoupon = Path.Combine(TestData.AppDir, "coupon.txt");
            string strReward = Path.Combine(TestData.AppDir, "Reward.txt");
            File.Delete(strCoupon);
            File.Delete(strReward);
            try
            {
                using (FormMainTab main = OpenCustomerTab(OpenWithLoyalty()))
                {
                    // A cycle of 130 turns the coupon button on.
                    string strID = AddCustomer("5550100303", "Max", "3 Main Street", "0000000003", 130, 400);
                    Search(main, "5550100303", 0);
                    LoadRow(main, 0);
                    Assert.True(Ui.Get<Button>(main, "buttonPrintCoupon").Enabled);

                    // Printing writes coupon.txt with the coupon row ID and $10.00 and takes 100
                    // off the cycle: 130-100=30.00. With 30 left, the button turns off again.
                    Ui.CloseDialogs(() => Ui.Click(main, "buttonPrintCoupon_Click"));

                    string strCouponID = TestData.Sql(TestData.CustomerDB, "SELECT ID FROM Coupon WHERE MembershipID='0000000003' AND UserName='5550100303';");
                    string strText = File.ReadAllText(strCoupon);
                    Assert.Contains("Coupon #:" + strCouponID, strText);
                    Assert.Contains("==COUPON==\r\n$10.00\r\n==COUPON==", strText);
                    Assert.Equal("30.00", Text(main, "labelCycleOrderTotal"));
                    Assert.False(Ui.Get<Button>(main, "buttonPrintCoupon").Enabled);

                    string strOrder = AddOrder(strID, 20f, 1);
                    // The reward asks for the order number on the keypad, and other dialogs are
                    // accepted. Reward.txt gets the ID of the coupon row tied to that order and
                    // $5.00 Off.
                    Ui.CloseDialogs(() => Ui.Click(main, "buttonPrintReward_Click"), Dialog(form => form is FormNumPad ? Answer(form, "textBoxEntry", strOrder, "OK") : true));

                    string strRewardID = TestData.Sql(TestData.CustomerDB, "SELECT ID FROM Coupon WHERE OrderNum='" + strOrder + "';");
                    strText = File.ReadAllText(strReward);
                    Assert.Contains("No:" + strRewardID, strText);
                    Assert.Contains("===Customer REWARD===\r\n$5.00 Off\r\n", strText);
                }
            }
            finally
            {
                Form1.m_clientLoginInfo.PhoneNumber = null;
            }
        }
    }
}
