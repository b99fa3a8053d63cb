/*
 * Runs EzOrder's order-intake paths end to end: mobile order files dropped into MobileOrder,
 * online order files in OnlineOrder and its Processed folder, the table layout tab, and the
 * parsing in iAddMobileOrder. Each test starts from fresh data and folders through OpenWith or
 * OpenLicensed, then writes XML shaped like the clients' files. It triggers the form's private
 * handlers through Ui and checks files, Orders rows, the LayoutSetting INI keys and controls. The
 * online tests set the static Form1.m_iEnableOnlineOrder before opening and clear it in finally,
 * because a static value outlives the window and would carry into later tests.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    public class EzOrderOnlineTests
    {
        /// <summary>
        /// Processed sits inside OnlineOrder, so deleting OnlineDir also clears the processed
        /// files.
        /// </summary>
        private static readonly string MobileDir = Path.Combine(TestData.AppDir, "MobileOrder");
        private static readonly string OnlineDir = Path.Combine(TestData.AppDir, "OnlineOrder");
        private static readonly string ProcessedDir = Path.Combine(OnlineDir, "Processed");

        /// <summary>An order file as the order clients write it (the form iAddMobileOrder reads).</summary>
        private static string OrderXml(string strUserInfo, string strOrders, params string[] astrItems)
        {
            // Items follow Orders as sibling OrderDetails elements. Values go in unescaped, so
            // test text must not contain < or &.
            return "<?xml version=\"1.0\"?><OrderDataSet><UserInfo>" + strUserInfo + "</UserInfo><Orders>" + strOrders + "</Orders>"
                + string.Concat(astrItems) + "</OrderDataSet>";
        }

        private static string Item(int iItemID, string strName, string strPrice, string strQty, string strComment)
        {
            // Price and quantity are passed as strings so the file carries exactly the text the
            // form parses, such as 4.5 or 2.
            return "<OrderDetails><ItemID>" + iItemID + "</ItemID><ItemName>" + strName + "</ItemName><UnitPrice>" + strPrice
                + "</UnitPrice><Quantity>" + strQty + "</Quantity><Comment>" + strComment + "</Comment></OrderDetails>";
        }

        /// <summary>The licensed main window on fresh data, with these [SystemSetting] values.</summary>
        private static FormMainTab OpenWith(params string[] astrKeyValues)
        {
            // Reset takes key/value pairs for [SystemSetting]. Both order folders are then removed
            // so no file from an earlier test is picked up. The tests write into these folders
            // right after opening, so the window recreates them at start.
            TestData.Reset(astrKeyValues);
            if (Directory.Exists(MobileDir))
                Directory.Delete(MobileDir, true);
            if (Directory.Exists(OnlineDir))
                Directory.Delete(OnlineDir, true);
            return EzOrderStartTests.ShowLicensed();
        }

        private static string Layout(string strKey)
        {
            // Per-table state is kept in [LayoutSetting] as indexed keys such as Total[1], where
            // the index is the table's place in the layout.
            return TestData.Ini(strKey, "LayoutSetting");
        }

        private static void MouseOn(FormMainTab main, string strHandler, object control, int x, int y)
        {
            // Calls the private mouse handler directly with a single left click at the given
            // point. The message pump then lets any work the handler posts finish before the test
            // checks results.
            Ui.Call(main, strHandler, control, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Application.DoEvents();
        }

        [Fact]
        public void MobileOrderDroppedInTheLookupFolderIsStoredPrintedAndRemovedAndATestSendPrintsATestPage()
        {
            // A Mobile Support value of 1 turns on the lookup of the MobileOrder folder.
            FormMainTab main = OpenWith("Mobile Support", "1");
            try
            {
                string strOrder = Path.Combine(MobileDir, "MobileOrder1.xml");
                File.WriteAllText(strOrder, OrderXml("<UserName>Tablet</UserName>",
                    "<CustomerID>Table 2</CustomerID><OrderType>3</OrderType><OrderTotal>15.5</OrderTotal><Adult>2</Adult>",
                    Item(1, "Soup", "4.5", "2", "no onion"), Item(2, "Spring Roll", "3.25", "2", "")));
                // The form deletes an order file once it has handled it, so the file's
                // disappearance signals that storing and printing are done.
                Assert.True(Ui.WaitFor(() => !File.Exists(strOrder)));

                // Sql joins columns with | and rows with newlines. ServerID comes from UserName
                // and ServiceTable from CustomerID.
                Assert.Equal("Tablet|Table 2|3|15.5", TestData.Sql(TestData.OrderDB, "SELECT ServerID, ServiceTable, OrderType, OrderTotal FROM Orders;"));
                // Both items join order 1 and their quantity is stored as 2.0. A non-empty comment
                // gets the And: prefix, while an empty one stays empty.
                Assert.Equal("1|1|2.0|And:no onion\n1|2|2.0|", TestData.Sql(TestData.OrderDB, "SELECT OrderID, ItemID, Quantity, Comment FROM OrderDetails ORDER BY ItemID;"));
                // The receipt is written to MobileOrder.txt. Guest:2+0 is adults plus kids, with
                // the absent Kids counting as 0. The total of 15.5 prints with two decimals as
                // $15.50.
                string strReceipt = File.ReadAllText(Path.Combine(TestData.AppDir, "MobileOrder.txt"));
                Assert.Contains("Order For:>>#Table 2:", strReceipt);
                Assert.Contains("Guest:2+0", strReceipt);
                Assert.Contains("Grand Total: $15.50", strReceipt);

                string strTest = Path.Combine(MobileDir, "MobileTest.xml");
                // A Test-Send-Order command is not an order. It is moved to Processed instead of
                // deleted, prints a test page and updates the mobile status label.
                File.WriteAllText(strTest, "<?xml version=\"1.0\"?><OrderDataSet><Header><Command>Test-Send-Order</Command></Header></OrderDataSet>");
                Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(ProcessedDir, "MobileTest.xml"))));
                Assert.False(File.Exists(strTest));
                Assert.Contains("EzOrderApp Testing Page", File.ReadAllText(Path.Combine(TestData.AppDir, "TestMobileOrder.txt")));
                Assert.Contains("A test order received", Ui.Get<Label>(main, "labelMobileStatus").Text);
                // The count stays at 1, which shows the test command added no Orders row.
                Assert.Equal("1", TestData.Sql(TestData.OrderDB, "SELECT COUNT(*) FROM Orders;"));
            }
            finally
            {
                main.Close();
            }
        }

        /// <summary>A short silent .wav (8 kHz, 8 bit, mono) for the bell.</summary>
        private static void WriteWav(string strFile)
        {
            // 400 samples of 128, the midpoint of unsigned 8-bit PCM, give half a second of
            // silence at 8000 samples per second.
            byte[] abData = Enumerable.Repeat((byte)128, 400).ToArray();
            using (BinaryWriter bw = new BinaryWriter(File.Create(strFile)))
            {
                bw.Write("RIFF".ToCharArray());
                // The RIFF chunk size is 36 header bytes after this field (WAVE 4, fmt header 8
                // plus body 16, data header 8) plus the 400 samples.
                bw.Write(36 + abData.Length);
                bw.Write("WAVEfmt ".ToCharArray());
                // The fmt body is 16 bytes: format 1 (PCM), one channel and 8000 samples per
                // second.
                bw.Write(16);
                bw.Write((short)1);
                bw.Write((short)1);
                bw.Write(8000);
                // The byte rate is 8000, that is 8000 samples × 1 channel × 1 byte. Block align 1
                // and 8 bits per sample follow from the same layout.
                bw.Write(8000);
                bw.Write((short)1);
                bw.Write((short)8);
                bw.Write("data".ToCharArray());
                bw.Write(abData.Length);
                bw.Write(abData);
            }
        }

        /// <summary>Online ordering permitted (the test's own code) and enabled, with a bell to ring.</summary>
        private static FormMainTab OpenOnline()
        {
            string strBell = Path.Combine(TestData.AppDir, "bell.wav");
            WriteWav(strBell);
            // Set before the window opens so online ordering is in effect from startup. Every
            // online test puts it back to 0 in finally.
            Form1.m_iEnableOnlineOrder = 1;
            // The bell setting points at the silent file just written, so ringing can start
            // without a real sound asset.
            return OpenWith("Online Order Enable", "1", "Online Order Ring Bell", strBell, "Online Order Ring Bell Play Time", "5000");
        }

        [Fact]
        public void OnlineOrdersAreListedRingTheBellLoadIntoTheTouchScreenAndProcessedOnesAreDeleted()
        {
            FormMainTab main = null;
            try
            {
                main = OpenOnline();
                // Online1 is a pickup order (OrderType 1) with a pickup time. Online2 is a
                // delivery (OrderType 0) with an address. Online0 starts out already processed.
                File.WriteAllText(Path.Combine(OnlineDir, "Online1.xml"), OrderXml(
                    "<UserName>555-0101</UserName><CustName>Ann</CustName><PickupTime>6:30 PM</PickupTime>",
                    "<OrderType>1</OrderType><OrderTotal>9</OrderTotal><OrderTip>1</OrderTip><DiscountRate>0</DiscountRate>",
                    Item(1, "Soup of the Day", "4.5", "1", ""), Item(3, "Chicken with Rice", "10.95", "1", "mild")));
                File.WriteAllText(Path.Combine(OnlineDir, "Online2.xml"), OrderXml(
                    "<UserName>555-0102</UserName><CustName>Bo</CustName><Address1>1 Elm St</Address1>",
                    "<OrderType>0</OrderType><OrderTotal>11.5</OrderTotal>", Item(4, "Beef Noodles", "11.5", "1", "")));
                File.WriteAllText(Path.Combine(ProcessedDir, "Online0.xml"), OrderXml("<UserName>555-0100</UserName>",
                    "<OrderType>2</OrderType><OrderTotal>3.25</OrderTotal>", Item(2, "Spring Roll", "3.25", "1", "")));
                EzOrderStartTests.Login(main, "Manager", "1234");
                TabControl tabs = Ui.Get<TabControl>(main, "tabControl1");
                tabs.SelectedTab = Ui.Get<TabPage>(main, "tabPageOrderOnline");
                Application.DoEvents();

                // The Unprocessed view fills tblOnlineOrderListGrid from the OnlineOrder folder
                // only, one row per file, here in file-name order.
                Ui.Click(main, "radioButtonUnProcessed_Click");
                DataTable list = Ui.Get<DataTable>(main, "tblOnlineOrderListGrid");
                // Column 5 shows total plus tip, so 9 + 1 gives $10.00. Column 6 turns OrderType 1
                // into Pickup and OrderType 0 into Delivery.
                Assert.Equal(new object[] { "Online1.xml", "555-0101", "6:30 PM", "$10.00", "Pickup" },
                    new[] { 0, 1, 3, 5, 6 }.Select(i => list.Rows[0][i]).ToArray());
                Assert.Equal("Delivery", list.Rows[1][6]);
                // Unprocessed orders show the bell icon and start RingBellThread. Clicking the
                // icon stops the ringing and hides the icon.
                PictureBox bell = Ui.Get<PictureBox>(main, "pictureBoxRingBell");
                Assert.True(bell.Visible);
                Assert.True(RingBellThread.bRinging);
                Ui.Click(main, "pictureBoxRingBell_Click");
                Assert.False(RingBellThread.bRinging);
                Assert.False(bell.Visible);

                DataGrid grid = Ui.Get<DataGrid>(main, "dataGridOnlineOrderList");
                // Cell (0, 1) is row 0, column 1. The click lands two pixels inside it so the
                // grid's hit test selects the first row.
                Rectangle cell = grid.GetCellBounds(0, 1);
                MouseOn(main, "dataGridOnlineOrderList_MouseUp", grid, cell.X + 2, cell.Y + 2);
                // Selecting a row only shows that order's customer details in the text box; the
                // file stays where it is.
                Assert.Contains("Name: Ann", Ui.Get<TextBox>(main, "textBoxOnlineOrder").Text);
                // A double-click loads the selected order into the touch screen. Its items fill
                // the static FormMainTab.alOrder, Pickup is checked, Order Touch opens, and the
                // file moves to Processed.
                Ui.Click(main, "dataGridOnlineOrderList_DoubleClick");
                Assert.Equal(new[] { 1, 3 }, FormMainTab.alOrder.Cast<Order>().Select(o => o.iGetItemID()).OrderBy(i => i).ToArray());
                Assert.True(Ui.Get<RadioButton>(main, "radioOrderPickup").Checked);
                Assert.Equal("Order Touch", tabs.SelectedTab.Text.Trim());
                Assert.False(File.Exists(Path.Combine(OnlineDir, "Online1.xml")));
                Assert.True(File.Exists(Path.Combine(ProcessedDir, "Online1.xml")));

                tabs.SelectedTab = Ui.Get<TabPage>(main, "tabPageOrderOnline");
                // Checked is set first because the handler is invoked directly, which does not
                // change the radio the way a real click would.
                Ui.Get<RadioButton>(main, "radioButtonProcessed").Checked = true;
                Ui.Click(main, "radioButtonProcessed_Click");
                // Processed now holds the pre-seeded Online0 and the just-moved Online1, in name
                // order.
                Assert.Equal(new object[] { "Online0.xml", "Online1.xml" }, list.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                cell = grid.GetCellBounds(0, 1);
                MouseOn(main, "dataGridOnlineOrderList_MouseUp", grid, cell.X + 2, cell.Y + 2);
                // Deleting acts on the row selected by the click above, row 0 (Online0), and
                // removes it both from disk and from the list.
                Ui.Click(main, "buttonDeleteProcessed_Click");
                Assert.False(File.Exists(Path.Combine(ProcessedDir, "Online0.xml")));
                Assert.Equal(new object[] { "Online1.xml" }, list.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
            finally
            {
                Form1.m_iEnableOnlineOrder = 0;
                if (main != null)
                    main.Close();
            }
        }

        [Fact]
        public void TheRefreshTimerListsANewOnlineOrderAndRingsTheBell()
        {
            FormMainTab main = null;
            try
            {
                main = OpenOnline();
                // With online ordering on at startup, the refresh timer is already running.
                Assert.True(Ui.Get<Timer>(main, "timer1").Enabled);
                EzOrderStartTests.Login(main, "Manager", "1234");
                Ui.Get<TabControl>(main, "tabControl1").SelectedTab = Ui.Get<TabPage>(main, "tabPageOrderOnline");
                Application.DoEvents();
                // Unprocessed is the default view, so a tick refreshes that list.
                Assert.True(Ui.Get<RadioButton>(main, "radioButtonUnProcessed").Checked);
                File.WriteAllText(Path.Combine(OnlineDir, "Online3.xml"), OrderXml("<UserName>555-0103</UserName>",
                    "<OrderType>1</OrderType><OrderTotal>4.5</OrderTotal>", Item(1, "Soup of the Day", "4.5", "1", "")));

                // Invoking the tick handler directly avoids waiting for the timer interval. A
                // single tick must both list the new file and start the bell.
                Ui.Click(main, "timer1_Tick");

                Assert.Equal(new object[] { "Online3.xml" }, Ui.Get<DataTable>(main, "tblOnlineOrderListGrid").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                Assert.True(Ui.Get<PictureBox>(main, "pictureBoxRingBell").Visible);
                Assert.True(RingBellThread.bRinging);
                // Clicking the bell stops RingBellThread before the window closes.
                Ui.Click(main, "pictureBoxRingBell_Click");
            }
            finally
            {
                Form1.m_iEnableOnlineOrder = 0;
                if (main != null)
                    main.Close();
            }
        }

        [Fact]
        public void TableLayoutIsDrawnAClickPicksADineInTableItsOpenTotalShowsAndClosingFreesIt()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                EzOrderStartTests.Login(main, "Manager", "1234");
                TabControl tabs = Ui.Get<TabControl>(main, "tabControl1");
                // TAB_TABLE is the form's own index of the table layout tab. Selecting it loads
                // m_tableList and draws the layout bitmap.
                tabs.SelectedIndex = Ui.Get<int>(main, "TAB_TABLE");
                Application.DoEvents();
                Assert.Equal(4, Ui.Get<ArrayList>(main, "m_tableList").Count);
                // Pixel (243, 43) lies inside Table 2's shape. Light green marks a free table and
                // orange an open one.
                Assert.Equal(Color.LightGreen.ToArgb(), Ui.Get<Bitmap>(main, "bitmap").GetPixel(243, 43).ToArgb());

                // A click at (320, 90) on the panel hits Table 2. It presets a dine-in order (type
                // 3) for that table, fills the Order For box and switches to Order Touch.
                MouseOn(main, "panelTable_MouseClick", Ui.Get<Panel>(main, "panelTable"), 320, 90);
                Assert.Equal("Table 2", main.m_PreSetTable);
                Assert.Equal(3, main.m_PreSetOrderType);
                Assert.True(Ui.Get<RadioButton>(main, "radioOrderDinning").Checked);
                Assert.Equal("Table 2", Ui.Get<ComboBox>(main, "comboBoxOrderFor").Text);
                Assert.Equal("Order Touch", tabs.SelectedTab.Text.Trim());

                // The order sent for the table, as the send stores it and then shows it on the layout.
                TestData.Sql(TestData.OrderDB, "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderType, OrderTotal) VALUES ('Manager', 'Table 2', '2026-03-14 12:00:00', 3, 21.6);");
                // The layout keeps Is Free, a dollar-formatted Total and the Order Number for each
                // table. Here 21.6 becomes $21.60 at index 1, which is Table 2.
                Ui.Call(main, "vUpdateTableLayoutPrice", "Table 2", "1", 21.6f);
                Assert.Equal(new[] { "False", "$21.60", "1" }, new[] { Layout("Is Free[1]"), Layout("Total[1]"), Layout("Order Number[1]") });
                // Showing the tab again redraws the bitmap and the summary label from the updated
                // INI state.
                tabs.SelectedIndex = Ui.Get<int>(main, "TAB_TABLE");
                Application.DoEvents();
                Assert.Equal(Color.Orange.ToArgb(), Ui.Get<Bitmap>(main, "bitmap").GetPixel(243, 43).ToArgb());
                Assert.Equal("Tables: 4  Open: 1", Ui.Get<Label>(main, "labelTableSummary").Text);

                // Closing order 1 as paid sets OrderStatus 4 and Paid 1 on its row. It also frees
                // Table 2, putting Total and Order Number back to 0 and drawing the table green
                // again.
                Ui.Call(main, "bSetOrderStatusPaidEx", 1, "1", 2, 0f, 0f, "");
                Assert.Equal("4|1", TestData.Sql(TestData.OrderDB, "SELECT OrderStatus, Paid FROM Orders;"));
                Assert.Equal(new[] { "True", "0", "0" }, new[] { Layout("Is Free[1]"), Layout("Total[1]"), Layout("Order Number[1]") });
                Assert.Equal(Color.LightGreen.ToArgb(), Ui.Get<Bitmap>(main, "bitmap").GetPixel(243, 43).ToArgb());
            }
        }

        /// <summary>Runs iAddMobileOrder on a file; returns its result and the values it hands back.</summary>
        private static object[] ParseOrder(FormMainTab main, string strFile, out int iResult)
        {
            // The slots follow iAddMobileOrder's parameters in order. The ref and out values come
            // back in this same array, which is why it is returned. The defaults here are what a
            // file that yields nothing leaves behind.
            object[] args = { strFile, "", "", 3, 0f, 0f, 0f, "", 0, 0, 0, 0, "", "", "", "", "", "", "", "", "", 0f };
            iResult = (int)Ui.Call(main, "iAddMobileOrder", args);
            return args;
        }

        [Fact]
        public void OrderXmlGivesTheMenuItemsWithCommentsTheTableTotalsAndPayment()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                string strFile = Path.Combine(TestData.AppDir, "ParseOrder.xml");
                // UserName and CustomerID are empty, so the parse fills in System for the user
                // and, for OrderType 2, Takeout for the table.
                File.WriteAllText(strFile, OrderXml("<UserName></UserName>",
                    "<CustomerID></CustomerID><OrderType>2</OrderType><OrderTotal>17.25</OrderTotal><DiscountRate>0.1</DiscountRate>"
                    + "<Adult>3</Adult><Kids>1</Kids><PayBy>1</PayBy><Paid>1</Paid><OrderTip>2.5</OrderTip><Comment>call on arrival</Comment>",
                    Item(3, "anything", "10.95", "1", "mild"), Item(2, "anything", "3.25", "2", "")));
                int iResult;
                object[] got = ParseOrder(main, strFile, out iResult);
                Assert.Equal(1, iResult);
                // The indexes pick the returned user, table, order type, total, discount rate,
                // comment, adults, kids, pay-by, paid and tip.
                Assert.Equal(new object[] { "System", "Takeout", 2, 17.25f, 0.1f, "call on arrival", 3, 1, 1, 1, 2.5f },
                    new[] { 1, 2, 3, 4, 6, 7, 8, 9, 10, 11, 21 }.Select(i => got[i]).ToArray());
                ArrayList items = Ui.Get<ArrayList>(main, "alOrderMobile");
                // Item names come from the menu by ItemID, not from the file's ItemName. The items
                // keep the file's order, 3 then 2.
                Assert.Equal(new[] { "Pollo,Chicken with Rice|1|And:mild", "Rollo,Spring Roll|2|" },
                    items.Cast<Order>().Select(o => o.strGetItemName() + "|" + o.sGetItemQty() + "|" + o.strGetItemComment()).ToArray());

                // A file that isn't an order adds nothing and leaves the values as they were.
                items.Clear();
                File.WriteAllText(strFile, "not xml");
                got = ParseOrder(main, strFile, out iResult);
                // Text that is not XML still gives a result of 1, with no items added and the
                // first slots still at their defaults.
                Assert.Equal(1, iResult);
                Assert.Empty(items);
                Assert.Equal(new object[] { "", "", 3 }, new[] { 1, 2, 3 }.Select(i => got[i]).ToArray());
            }
        }

        [Fact]
        public void OnlineInfoTextNamesTheMobileDeliveryCustomerAndIsEmptyWithoutOne()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                string strFile = Path.Combine(TestData.AppDir, "MobileInfo.xml");
                File.WriteAllText(strFile, OrderXml(
                    "<UserName>Tablet</UserName><CustName>Bo</CustName><UnitName>Suite Co</UnitName><Address1>1 Elm St</Address1>"
                    + "<Address2>Apt 2</Address2><City>Anytown</City><ZipCode>12345</ZipCode><UserRemark>ring twice</UserRemark>"
                    + "<CustPhone>555-0199</CustPhone>",
                    "<CustomerID>555-0199</CustomerID><OrderType>0</OrderType><OrderTotal>11.5</OrderTotal>",
                    Item(4, "Beef Noodles", "11.5", "1", "")));
                int iResult;
                ParseOrder(main, strFile, out iResult);
                // Fields are key=value pairs joined by semicolons. Phone comes from CustPhone,
                // OrderType keeps its number, and UserRemark appears as Comment. Unset fields are
                // empty, except Distance, which is 0.
                string strInfo = "Phone=555-0199;OrderType=0;Name=Bo;UnitName=Suite Co;Address1=1 Elm St;Address2=Apt 2;City=Anytown;"
                    + "ZipCode=12345;Distance=0;CreditCardNum=;ExpirationDate=;PickupTime=;Comment=ring twice";
                // An argument of 1 adds the Mobile-Order: prefix; 0 returns the bare string.
                Assert.Equal("Mobile-Order:" + strInfo, Ui.Call(main, "strGetOnlineInfo", 1));
                Assert.Equal(strInfo, Ui.Call(main, "strGetOnlineInfo", 0));

                // With m_currentCustomerMobile cleared there is no mobile customer, so both forms
                // return an empty string.
                Ui.Set(main, "m_currentCustomerMobile", null);
                Assert.Equal("", Ui.Call(main, "strGetOnlineInfo", 1));
                Assert.Equal("", Ui.Call(main, "strGetOnlineInfo", 0));
            }
        }

        [Fact]
        public void TableStatesFollowTheTableNameTheOrderNumberAndTheDay()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                TestData.SetIni("Label[0]", "T5-Window", "LayoutSetting");
                // #t5 updates table 0, whose label is T5-Window, so the match ignores the # and
                // the case and uses the label part before the dash.
                Ui.Call(main, "vUpdateTableLayoutPrice", "#t5", "7", 12.5f);
                Assert.Equal(new[] { "False", "$12.50", "7", "True" },
                    new[] { Layout("Is Free[0]"), Layout("Total[0]"), Layout("Order Number[0]"), Layout("Has People[0]") });

                // An unknown table and another order's closing leave the table open.
                Ui.Call(main, "vUpdateTableLayoutPrice", "Patio", "8", 3f);
                // Closing works by order number and frees only the table holding that number.
                // Order 8 was never placed, because Patio matches no label.
                Ui.Call(main, "vUpdateTableLayoutClosed", "8");
                // Only table 0 holds an order number; the unknown table wrote nowhere.
                Assert.Equal(new[] { "7", "0", "0", "0" }, Enumerable.Range(0, 4).Select(i => Layout("Order Number[" + i + "]")).ToArray());
                Assert.Equal("False", Layout("Is Free[0]"));
                Ui.Call(main, "vUpdateTableLayoutClosed", "7");
                Assert.Equal(new[] { "True", "0", "0", "False" },
                    new[] { Layout("Is Free[0]"), Layout("Total[0]"), Layout("Order Number[0]"), Layout("Has People[0]") });

                // Tables still open from another day are freed when the layout is shown.
                Ui.Call(main, "vUpdateTableLayoutPrice", "Table 3", "9", 5f);
                // Setting Today Date to yesterday makes the next showing of the layout free every
                // open table and store today's date.
                TestData.SetIni("Today Date", DateTime.Now.AddDays(-1).ToShortDateString(), "LayoutSetting");
                EzOrderStartTests.Login(main, "Manager", "1234");
                EzOrderStartTests.ToTab(main, "TAB_TABLE");
                Assert.Equal(new[] { "True", "0", "0" }, new[] { Layout("Is Free[2]"), Layout("Total[2]"), Layout("Order Number[2]") });
                Assert.Equal(DateTime.Now.ToShortDateString(), Layout("Today Date"));
                // The table names come from the labels, with T5-Window cut to T5 at the dash.
                Assert.Equal(new[] { "T5", "Table 2", "Table 3", "Table 4" },
                    Ui.Get<ArrayList>(main, "m_tableList").Cast<TablePosition>().Select(t => t.TableName).ToArray());
            }
        }
    }
}
