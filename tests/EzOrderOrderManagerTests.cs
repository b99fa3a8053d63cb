/*
 * Drives the order manager tab of a logged-in main form through its jobs and reports, using four
 * fixed orders plus their lines, and checks results three ways: the grids and labels on screen,
 * the order database queried through TestData.Sql, and the text files the program writes into
 * TestData.AppDir. Most tests start with OpenDay, which logs in, inserts the orders and shows
 * 3/14/2026. Dialogs raised by a click go through Answer, which types queued entries into number
 * pads and closes the rest while collecting their text. Receipt printing is pointed at a Star USB
 * printer whose output lands in USBPRN_PDF.out, so that file shows whether and what a job printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    /// <summary>The order manager tab's jobs on a day with several orders, and the reports.</summary>
    public class EzOrderOrderManagerTests
    {
        /// <summary>
        /// The day every OpenDay test shows; orders 101 to 103 fall on it and order 104 falls one
        /// second after it ends.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 14);

        /// <summary>
        /// Three orders on 3/14/2026 (two by Server, one by Manager) and one the next day; totals
        /// are the lines' sums (the tax rate of the empty sign-in is 0).
        /// </summary>
        private static void AddOrders()
        {
            // Each line sums to its order total: 101 is 2×4.50 + 10.95 = 19.95, 102 is 2×11.50 =
            // 23, 103 is 3.25 + 4.50 = 7.75 and 104 is 10.95. For the day that gives 50.70 in all,
            // with tips 2 + 3 + 0 = 5; the Server user's share is 27.70 with a 2 tip. Orders 101
            // and 104 are paid with OrderStatus 4, which the closed-order test treats as closed;
            // 102 and 103 are open and unpaid.
            TestData.Sql(TestData.OrderDB,
                "INSERT INTO Orders (OrderID, ServerID, ServiceTable, OrderDateTime, OrderType, PayBy, Comment, OrderTotal, OrderTip, Paid, OrderStatus) VALUES " +
                "(101, 'Server', 'Table 1', '2026-03-14 11:30:00', 3, 2, 'window seat', 19.95, 2, 1, 4)," +
                "(102, 'Manager', 'Delivery:555-0101', '2026-03-14 12:10:00', 0, 0, '', 23, 3, 0, 1)," +
                "(103, 'Server', 'Takeout:Ann', '2026-03-14 23:59:59', 2, 4, '', 7.75, 0, 0, 1)," +
                "(104, 'Server', 'Table 2', '2026-03-15 00:00:00', 3, 2, '', 10.95, 1, 1, 4);" +
                "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) VALUES " +
                "(101, 1, 'Sopa,Soup of the Day', 4.5, 2, 1, 1), (101, 3, 'Pollo,Chicken with Rice', 10.95, 1, 2, 1)," +
                "(102, 4, 'Fideos,Beef Noodles', 11.5, 2, 2, 1)," +
                "(103, 2, 'Rollo,Spring Roll', 3.25, 1, 1, 1), (103, 1, 'Sopa,Soup of the Day', 4.5, 1, 1, 1)," +
                "(104, 3, 'Pollo,Chicken with Rice', 10.95, 1, 2, 1);");
        }

        /// <summary>Logs in, adds the orders, opens the order manager tab and picks the day.</summary>
        private static FormMainTab OpenDay(string strUser, string strCode)
        {
            // The order of steps is login, then the rows, then the tab, so the list is built from
            // the database only after the orders are in it.
            FormMainTab main = EzOrderStartTests.OpenLicensed();
            EzOrderStartTests.Login(main, strUser, strCode);
            AddOrders();
            ShowDay(main);
            return main;
        }

        private static void ShowDay(FormMainTab main)
        {
            // The date is set after the tab is shown, and DoEvents lets the form react to the
            // change before any assertion reads the list.
            EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
            Ui.Get<DateTimePicker>(main, "dateTimePickerOrderDate").Value = Day;
            Application.DoEvents();
        }

        private static string TabShown(FormMainTab main)
        {
            // The tab text is trimmed before it is compared, so padding around a caption such as
            // "Order Manager" does not matter.
            return Ui.Get<TabControl>(main, "tabControl1").SelectedTab.Text.Trim();
        }

        /// <summary>
        /// Runs a click; each number pad that opens meanwhile gets the next entry and OK, every
        /// other dialog is closed. Returns what the closed dialogs said.
        /// </summary>
        private static List<string> Answer(Action action, params string[] astrEntries)
        {
            return Answer(action, null, astrEntries);
        }

        /// <summary>As Answer; a form for which onForm returns true is left to onForm.</summary>
        private static List<string> Answer(Action action, Func<Form, bool> onForm, params string[] astrEntries)
        {
            // Entries are used in the order the pads open. If more pads open than entries were
            // given, Dequeue throws InvalidOperationException, so callers must pass exactly as
            // many entries as pads they expect.
            Queue<string> entries = new Queue<string>(astrEntries);
            List<string> said = new List<string>();
            Ui.CloseDialogs(action, form =>
            {
                // When onForm claims a form, false is returned here so the form is neither closed
                // by this helper nor counted among the dialogs that spoke.
                if (onForm != null && onForm(form))
                    return false;
                FormNumPad pad = form as FormNumPad;
                if (pad != null)
                {
                    // Only a pad still waiting for input takes an entry; a pad seen again after
                    // its OK has set DialogResult is skipped, so it cannot use up a second entry.
                    if (pad.DialogResult == DialogResult.None)
                    {
                        Ui.Get<TextBox>(pad, "textBoxEntry").Text = entries.Dequeue();
                        Ui.Get<Button>(pad, "ButtonOK").PerformClick();
                    }
                    return false;
                }
                // Modal forms and message boxes are closed and their text recorded; modeless
                // non-message windows such as reports stay open for the test to inspect.
                bool bClose = form.Modal || form is FormMessageBox;
                if (bClose)
                    said.Add(Ui.MessageBoxText(form) ?? Ui.Describe(form));
                return bClose;
            });
            return said;
        }

        private static string[] Column(DataTable table, string strColumn)
        {
            // Each cell goes through ToString, so IDs and amounts come back as text, for example
            // "103", ready to compare with string arrays.
            return table.Rows.Cast<DataRow>().Select(r => r[strColumn].ToString()).ToArray();
        }

        private static string ReadOut(string strFile)
        {
            // Report files are read from the folder the program writes them to, so a test can only
            // pass on a file this run produced when any older copy was deleted first.
            return File.ReadAllText(Path.Combine(TestData.AppDir, strFile));
        }

        /// <summary>
        /// Makes the receipt printer a Star USB printer (as the settings tab does), whose stand-in
        /// keeps what it prints in a file; returns that file, emptied.
        /// </summary>
        private static string StarPrinter(FormMainTab main)
        {
            // Private fields are set directly: printer type 1 with interface type 2 is the Star
            // USB setting this helper stands for.
            Ui.Set(main, "m_iPrinterType", 1);
            Ui.Set(main, "m_iInterfaceType", 2);
            string strPrinted = Path.Combine(TestData.AppDir, "USBPRN_PDF.out");
            // The file is deleted rather than emptied, so File.Exists tells whether a later click
            // printed anything at all.
            File.Delete(strPrinted);
            return strPrinted;
        }

        /// <summary>The day runs from 0:00:00 through 23:59:59: order 103 is in, 104 is not.</summary>
        [Fact]
        public void ServerSeesOwnOrdersOfTheDayAndOpensOneWithItsLines()
        {
            using (FormMainTab main = OpenDay("Server", "1111"))
            {
                DataTable orders = Ui.Get<DataTable>(main, "tblOrderListGrid");
                // Server sees only his own orders, newest first: 103 at 23:59:59, then 101. Order
                // 102 belongs to Manager and 104 belongs to the next day.
                Assert.Equal(new[] { "103", "101" }, Column(orders, "ID"));
                // 19.95 + 7.75 = 27.70, and the tips are 2 + 0.
                Assert.Equal("$27.70", Ui.Get<Label>(main, "labelGrandTotalValue").Text);
                Assert.Equal("$2.00", Ui.Get<Label>(main, "labelGrandTipValue").Text);
                Control page = Ui.Get<TabControl>(main, "tabControl1").SelectedTab, buttons = Ui.Get<GroupBox>(main, "groupBoxOrderMgrButtons");
                // The button group's screen rectangle is mapped into the tab page's client
                // coordinates and must lie wholly inside it, so none of the buttons is clipped off
                // the page.
                Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(buttons.RectangleToScreen(buttons.ClientRectangle))), "button column off the tab page");
                DataGrid list = Ui.Get<DataGrid>(main, "dataGridOrderList");
                int iListHeight = list.Height;
                // The "+" button enlarges the list by hiding the lower detail panel; "-" must
                // restore the exact earlier height and set the button's caption back to "+".
                Ui.Press(main, "+");
                Assert.False(Ui.Get<Panel>(main, "panelOrderMgr2").Visible);
                Assert.True(list.Height > iListHeight, "order list not expanded");
                Ui.Press(main, "-");
                Assert.True(Ui.Get<Panel>(main, "panelOrderMgr2").Visible);
                Assert.Equal(iListHeight, list.Height);
                Assert.Equal("+", Ui.Get<Button>(main, "buttonOrderManagerViewMore").Text);

                // Row 1 of the list (103, 101) is order 101.
                list.CurrentCell = new DataGridCell(1, 0);
                Ui.Click(main, "dataGridOrderList_Click");

                Assert.Equal("101", Ui.Get<Label>(main, "labelOrderID").Text);
                Assert.Equal("Table 1", Ui.Get<ComboBox>(main, "comboBoxOldOrderFor").Text);
                Assert.Equal("window seat", Ui.Get<TextBox>(main, "textBoxOrderComment").Text);
                // The detail lines are sorted before comparing, because the test does not depend
                // on the grid's line order.
                Assert.Equal(new[] { "Pollo,Chicken with Rice", "Sopa,Soup of the Day" }, Column(Ui.Get<DataTable>(main, "tblOrderDetailGrid"), "Item").OrderBy(s => s).ToArray());
                Assert.Equal("$19.95", Ui.Get<Label>(main, "labelOldOrderTotal").Text);
            }
        }

        [Fact]
        public void ReprintsKitchenTicketAndDuplicateReceiptOfAnOrder()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                // Old copies are removed so the assertions below can only read files written by
                // these clicks.
                File.Delete(Path.Combine(TestData.AppDir, "OldOrder.txt"));
                File.Delete(Path.Combine(TestData.AppDir, "OldReceipt.txt"));

                // The number pad asks for the order number; 102 totals 23 plus a 3 tip, hence
                // $26.00.
                Answer(() => Ui.Click(main, "buttonPrintOldOrder_Click"), "102");
                Assert.Equal("$26.00", Ui.Get<Label>(main, "labelGrandTotalWithTip").Text);
                string strTicket = ReadOut("OldOrder.txt");
                Assert.StartsWith("DUPLICATE RECORD", strTicket);
                Assert.Contains("2--Fideos", strTicket);

                Answer(() => Ui.Click(main, "buttonPrintOldOrderReceipt_Click"), "102");
                string strReceipt = ReadOut("OldReceipt.txt");
                Assert.StartsWith("DUPLICATE RECORD", strReceipt);
                // The receipt line reads quantity, unit price and the item name without the part
                // before the comma.
                Assert.Contains("2--\t11.5--\tBeef Noodles", strReceipt);
                Assert.Contains("Grand Total: $26.00", strReceipt);
            }
        }

        /// <summary>
        /// Each rebuild of today's list makes the shown order the current row, whose tip and paid
        /// state Update Order saves.
        /// </summary>
        [Fact]
        public void ShownOrderIsTheCurrentRowAfterTheListIsRebuilt()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                EzOrderStartTests.Login(main, "Manager", "1234");
                AddOrders();
                // The tab is opened without picking a date, so the orders are moved onto today's
                // date for the list it shows to hold them.
                TestData.Sql(TestData.OrderDB, "UPDATE Orders SET OrderDateTime=replace(OrderDateTime, '2026-03-14', '" + DateTime.Today.ToString("yyyy-MM-dd") + "');");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");

                Answer(() => Ui.Click(main, "buttonPrintOldOrder_Click"), "101");
                // Leaving the tab and coming back rebuilds the list; order 101 must still be shown
                // and be the current row, with 19.95 + 2 tip = $21.95.
                EzOrderStartTests.ToTab(main, "TAB_ORDER_TOUCH");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Assert.Equal("101", Ui.Get<Label>(main, "labelOrderID").Text);
                Assert.Equal("$21.95", Ui.Get<Label>(main, "labelGrandTotalWithTip").Text);
                Ui.Click(main, "buttonUpdateOldOrder_Click");
                // The tip is stored as a real, so SQLite returns "2.0"; it keeps the 2 that was
                // saved before, not a tip from some other row.
                Assert.Equal("2.0", TestData.Sql(TestData.OrderDB, "SELECT OrderTip FROM Orders WHERE OrderID=101;"));

                // A refused number leaves the first order shown, and Update Order saves it as it was.
                Answer(() => Ui.Click(main, "buttonPrintOldOrder_Click"), "99");
                // With 99 refused, the shown order falls back to the first row, 103, the newest of
                // the day.
                Assert.Equal("103", Ui.Get<Label>(main, "labelOrderID").Text);
                Ui.Click(main, "buttonUpdateOldOrder_Click");
                // A second Update Order in a row must leave the row unchanged: still unpaid, pay
                // type 4 and no tip, as AddOrders stored it.
                Ui.Click(main, "buttonUpdateOldOrder_Click");
                Assert.Equal("0|4|0.0", TestData.Sql(TestData.OrderDB, "SELECT Paid, PayBy, OrderTip FROM Orders WHERE OrderID=103;"));
            }
        }

        [Fact]
        public void OrderNumberNotInTheListIsRefused()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                // The refusal must come back within ten seconds, so the code that checks the
                // number must not hang on an order it cannot find.
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                var said = Answer(() => Ui.Click(main, "buttonPrintOldOrder_Click"), "99");
                // The one message box must be the refusal; any further dialog would appear in said
                // and fail the comparison.
                Assert.Equal(new[] { "Invalid Order Number, Please Check It In Order Manager." }, said);
                Assert.True(watch.Elapsed.TotalSeconds < 10);
            }
        }

        [Fact]
        public void PrintAllPrintsEachSelectedOrderInRunModeThree()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                string strPrinted = StarPrinter(main);
                DataGrid grid = Ui.Get<DataGrid>(main, "dataGridOrderList");
                // In Manager's list (103, 102, 101), rows 0 and 2 select orders 103 and 101 and
                // leave 102 out.
                grid.Select(0);
                grid.Select(2);

                // In the default run mode Print All shows no dialog and prints nothing, so the
                // output file is not created.
                Assert.Empty(Answer(() => Ui.Click(main, "menuItemOrderMgrPrintAll_Click")));
                Assert.False(File.Exists(strPrinted));

                Ui.Set(main, "m_iRunMode", 3);
                // In run mode 3 the same selection prints both orders: Spring Roll comes from 103
                // and Chicken with Rice from 101, but Beef Noodles from the unselected 102 is
                // absent.
                Assert.Empty(Answer(() => Ui.Click(main, "menuItemOrderMgrPrintAll_Click")));
                string strOut = File.ReadAllText(strPrinted);
                Assert.Contains("Spring Roll", strOut);
                Assert.Contains("Chicken with Rice", strOut);
                Assert.DoesNotContain("Beef Noodles", strOut);
            }
        }

        [Fact]
        public void EditsPaidPayTypeTipDiscountCommentAndOrderForOfAnOldOrder()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                DataGrid grid = Ui.Get<DataGrid>(main, "dataGridOrderList");
                grid.CurrentCell = new DataGridCell(0, 0);
                Ui.Click(main, "dataGridOrderList_Click");
                Assert.Equal("103", Ui.Get<Label>(main, "labelOrderID").Text);

                // Column 1 of the list is Paid, column 2 is the pay type and column 7 is the tip,
                // as the handlers below are fired on those cells.
                grid[0, 1] = true; // Paid
                grid.CurrentCell = new DataGridCell(0, 2);
                // The double-click handlers are called directly with the grid as sender, and each
                // one opens a number pad that Answer fills in.
                Answer(() => Ui.Call(main, "PayTypeTextBoxDoubleClickHandler", grid, EventArgs.Empty), "2");
                grid.CurrentCell = new DataGridCell(0, 7);
                Answer(() => Ui.Call(main, "TipTextBoxDoubleClickHandler2", grid, EventArgs.Empty), "1.5");
                Ui.Get<ComboBox>(main, "comboBoxDiscount").SelectedItem = "20";
                Ui.Get<TextBox>(main, "textBoxAmountOff").Text = "0.2";
                Ui.Get<TextBox>(main, "textBoxOrderComment").Text = "extra sauce";
                Ui.Get<ComboBox>(main, "comboBoxOldOrderFor").Text = "Takeout:Bob";
                // A 20 percent discount and then 0.20 off: 7.75 × 0.8 = 6.20, less 0.20 = $6.00.
                // Adding the 1.50 tip gives $7.50.
                Assert.Equal("$6.00", Ui.Get<Label>(main, "labelTotalWithDiscount").Text);
                Assert.Equal("$7.50", Ui.Get<Label>(main, "labelGrandTotalWithTip").Text);

                Ui.Click(main, "buttonUpdateOldOrder_Click");

                // OrderTotal keeps the undiscounted 7.75, while the discount and the amount off
                // are stored in their own columns. Marking the order paid also set OrderStatus to
                // 4.
                Assert.Equal("1|4|2|1.5|20.0|0.2|extra sauce|Takeout:Bob|7.75", TestData.Sql(TestData.OrderDB,
                    "SELECT Paid, OrderStatus, PayBy, OrderTip, Discount, AmountOff, Comment, ServiceTable, OrderTotal FROM Orders WHERE OrderID=103;"));
                // The day's total now counts 103 at its discounted 6.00: 19.95 + 23 + 6.00 =
                // 48.95. The tips are 2 + 3 + 1.5 = 6.50.
                Assert.Equal("$48.95", Ui.Get<Label>(main, "labelGrandTotalValue").Text);
                Assert.Equal("$6.50", Ui.Get<Label>(main, "labelGrandTipValue").Text);
                // Pay type entry 2 is shown as Cash, the same name order 101's PayBy 2 gets in the
                // reports.
                Assert.Equal("Cash", Column(Ui.Get<DataTable>(main, "tblOrderListGrid"), "PayType")[0]);
            }
        }

        [Fact]
        public void VoidedItemLeavesTheOrderTotal()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                string[] listed = null;
                // The void dialog is handled by onForm, so Answer neither closes it nor records
                // its text; the number pad before it gets order 101.
                Answer(() => Ui.Click(main, "buttonVoidItem_Click"), form =>
                {
                    FormVoidItem dlg = form as FormVoidItem;
                    if (dlg == null)
                        return false;
                    if (dlg.DialogResult == DialogResult.None)
                    {
                        CheckedListBox items = Ui.Get<CheckedListBox>(dlg, "checkedListBoxItem");
                        listed = items.Items.Cast<string>().ToArray();
                        // Ticks the soup line (2 × 4.50 = 9) and leaves the chicken line as it is.
                        items.SetItemChecked(Array.FindIndex(listed, s => s.Contains("Soup")), true);
                        Ui.Get<Button>(dlg, "buttonOK").PerformClick();
                    }
                    return true;
                }, "101");

                Assert.Equal(2, listed.Length);
                Assert.Equal("2.0", TestData.Sql(TestData.OrderDB, "SELECT OrderTip FROM Orders WHERE OrderID=101;"));
                // Ordered by ItemID, the voided soup line ends with Status 3 and the chicken line
                // with 2.
                Assert.Equal("3|2", TestData.Sql(TestData.OrderDB, "SELECT group_concat(Status, '|') FROM (SELECT Status FROM OrderDetails WHERE OrderID=101 ORDER BY ItemID);"));
                // 19.95 − 9 = 10.95, and the day's total drops by the same amount: 50.70 − 9 =
                // 41.70.
                Assert.Equal("10.95", TestData.Sql(TestData.OrderDB, "SELECT OrderTotal FROM Orders WHERE OrderID=101;"));
                Assert.Equal("$10.95", Ui.Get<Label>(main, "labelOldOrderTotal").Text);
                Assert.Equal("$41.70", Ui.Get<Label>(main, "labelGrandTotalValue").Text);
                // The voided order stays the current row: its tip is shown and kept by Update Order.
                Assert.Equal("$12.95", Ui.Get<Label>(main, "labelGrandTotalWithTip").Text);
                Ui.Click(main, "buttonUpdateOldOrder_Click");
                Assert.Equal("2.0", TestData.Sql(TestData.OrderDB, "SELECT OrderTip FROM Orders WHERE OrderID=101;"));
            }
        }

        [Fact]
        public void ModifyReloadsAnOpenOrderIntoTheTouchScreenAndSavesTheChange()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                Answer(() => Ui.Click(main, "buttonModifyTicket_Click"), "103");
                Assert.Equal("Order Touch", TabShown(main));
                // The second control of this panel is the touch screen's order list; the test
                // reads it by position.
                ListView touchList = (ListView)Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[1];
                // The touch list shows each item's name after the comma. The third row is blank,
                // so only the order's two lines are filled in.
                Assert.Equal(new[] { "Spring Roll", "Soup of the Day", "" }, touchList.Items.Cast<ListViewItem>().Take(3).Select(i => i.SubItems[1].Text).ToArray());

                touchList.Items[0].Selected = true;
                // Selects Spring Roll and adds 3 more, so its quantity becomes 1 + 3 = 4.
                Answer(() => Ui.Call(main, "HandleAddFromTouchList", null, EventArgs.Empty), "3");
                Ui.Call(main, "HandleModifyOrderFromTouchList", null, EventArgs.Empty);

                // Ordered by ItemID: soup (1) keeps 1 and Spring Roll (2) has 4, so the total is 4
                // × 3.25 + 4.50 = 17.50.
                Assert.Equal("1.0|4.0", TestData.Sql(TestData.OrderDB, "SELECT group_concat(Quantity, '|') FROM (SELECT Quantity FROM OrderDetails WHERE OrderID=103 ORDER BY ItemID);"));
                Assert.Equal("17.5", TestData.Sql(TestData.OrderDB, "SELECT OrderTotal FROM Orders WHERE OrderID=103;"));
                Assert.Equal("Order Manager", TabShown(main));
            }
        }

        [Fact]
        public void ClosedOrderReloadsForModifyingOnlyWhenModifyClosedOrderIsOne()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                var said = Answer(() => Ui.Click(main, "buttonReloadOldOrder_Click"), "101");
                // Order 101 has OrderStatus 4; reload and modify both refuse it with their own
                // message, and the tab does not change.
                Assert.Equal(new[] { "Order #101 is already closed." }, said);
                said = Answer(() => Ui.Click(main, "buttonModifyTicket_Click"), "101");
                Assert.Equal(new[] { "Can't load order:#101 for modifying because this order is already closed." }, said);
                Assert.Equal("Order Manager", TabShown(main));
            }
            // The setting is written after the first form is disposed; a new form is then shown
            // and logged in. AddOrders is not run again because the orders are still in the
            // database.
            TestData.SetIni("Modify Closed Order", "1");
            using (FormMainTab main = new FormMainTab())
            {
                main.Show();
                Application.DoEvents();
                EzOrderStartTests.Login(main, "Manager", "1234");
                ShowDay(main);
                Answer(() => Ui.Click(main, "buttonModifyTicket_Click"), "101");
                Assert.Equal("Order Touch", TabShown(main));
                // The reloaded order list holds one entry for each of 101's two lines.
                Assert.Equal(2, FormMainTab.alOrder.Count);
            }
        }

        [Fact]
        public void DailyReportWritesTheThreeReportsShowsAndPrintsThem()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                string strPrinted = StarPrinter(main);

                Ui.Click(main, "buttonDailyStatistic_Click");

                string strReport1 = ReadOut("Report1.txt");
                Assert.Contains("Total:$50.70", strReport1);
                // The Server section lists 103 and 101, newest first, as "#id--total--tip", and
                // ends with the count and 27.70.
                Assert.Contains("Server:Server\r\n-----------------------\r\n#103--$7.75--$0.00\r\n#101--$19.95--$2.00\r\nNumber of Order:  2\r\nTotal:  $27.70\r\n", strReport1);
                Assert.Contains("Cash\r\n-----------------------\r\n#101--$19.95--$2.00\r\nNumber of Order:  1", strReport1);
                Assert.Contains("Delivery\r\n-----------------------\r\n#102--$23.00--$3.00", strReport1);
                // The all-orders report names each order's pay type: PayBy 4 is Unknown, 0 is
                // Credit and 2 is Cash.
                Assert.Contains("#103--$7.75--$0.00--Unknown\r\n#102--$23.00--$3.00--Credit\r\n#101--$19.95--$2.00--Cash", ReadOut("Report2.txt"));
                Assert.Contains("Pay Type:Credit Card\r\n-----------------------\r\nTotal: $23.00", ReadOut("Report3.txt"));

                // Single also checks that exactly one report window is open, so a report left over
                // from another click would fail here.
                FormReport report = Application.OpenForms.OfType<FormReport>().Single();
                TabControl tabs = Ui.Get<TabControl>(report, "tabControlReport");
                Assert.Equal(new[] { "Daily Statistics", "Daily report for all orders", "Daily Summary" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                // Prints the third tab, Daily Summary; no dialog may appear while it prints.
                tabs.SelectedIndex = 2;
                Assert.Empty(Answer(() => Ui.Click(report, "buttonPrint_Click")));
                Assert.Contains("Daily Summary", File.ReadAllText(strPrinted));
                report.Close();
            }
        }

        [Fact]
        public void ReportGroupsAndUnpaidListAreReadWhileAnotherCallHoldsTheConnectionFlag()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                // An unpaid order stamped with the current time, apart from the 3/14 orders, so
                // the unpaid list built below has a row to find.
                TestData.Sql(TestData.OrderDB, "INSERT INTO Orders (OrderID, ServerID, ServiceTable, OrderDateTime, OrderTotal, Paid) VALUES (201, 'Server', 'Table 1', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', 10, 0);");
                FormQuickUpdate quick = new FormQuickUpdate();
                quick.m_ptMainTab = main;
                quick.vBuildServerOrderListTblStyle();
                int iGroups = main.m_GroupList.Count;
                // The split by amounts holds the flag while its cashier is open.
                FormMainTab.m_bOneDBConnOpened = true;
                try
                {
                    // With the flag held, the unpaid list is still read, and it holds one order.
                    Assert.Equal(1, (int)Ui.Call(main, "iBuildServerOrderListFromDB"));
                    Ui.Call(main, "vQueryGroupListFromDB");
                    // Querying again appends the groups once more, which shows the read ran even
                    // though the flag was set.
                    Assert.Equal(2 * iGroups, main.m_GroupList.Count);
                    Ui.Click(main, "buttonDailyStatistic_Click");
                }
                finally
                {
                    FormMainTab.m_bOneDBConnOpened = false;
                    quick.Dispose();
                }
                // The daily report is still written with the day's full 50.70, despite the flag
                // having been set while it was asked for.
                Assert.Contains("Total:$50.70", ReadOut("Report1.txt"));
                Application.OpenForms.OfType<FormReport>().Single().Close();
            }
        }

        [Fact]
        public void MenuStatisticsByCategoryItemAndTotalArePrinted()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                string strPrinted = StarPrinter(main);
                Ui.Click(main, "Statistics_Click");
                FormReportStatistic stat = Application.OpenForms.OfType<FormReportStatistic>().Single();
                Ui.Get<DateTimePicker>(stat, "dateTimePickerStartDate").Value = Day;
                Ui.Get<DateTimePicker>(stat, "dateTimePickerEndDate").Value = Day;

                // Category 1 is Entrees: chicken in 101 (10.95) plus noodles in 102 (23) gives
                // 33.95. The chicken in 104 falls outside the date range.
                Ui.Get<ListBox>(stat, "listBoxCategory").SetSelected(1, true);
                Ui.Click(stat, "button1_Click");
                Assert.Contains("Total sales for [Entrees] =$33.95", ReadOut("CategorySale.txt"));
                File.Delete(strPrinted);
                Assert.Empty(Answer(() => Ui.Click(stat, "buttonPrint_Click")));
                Assert.Contains("Category Sales Statistic", File.ReadAllText(strPrinted));

                // The second radio button pair switches to item sales; button2 fills the item list
                // from the selected category 0.
                Ui.Get<RadioButton>(stat, "radioButton3").Checked = true;
                Ui.Get<ListBox>(stat, "listBoxCategory").SetSelected(1, false);
                Ui.Get<ListBox>(stat, "listBoxCategory").SetSelected(0, true);
                Ui.Click(stat, "button2_Click");
                CheckedListBox items = Ui.Get<CheckedListBox>(stat, "checkedListBoxItem");
                items.SetItemChecked(items.Items.IndexOf("Sopa,Soup of the Day"), true);
                Ui.Click(stat, "button1_Click");
                // Soup of the Day sold 2 in 101 and 1 in 103: 3 × 4.50 = 13.50.
                Assert.Contains("Total sales for [Soup of the Day] =$13.50", ReadOut("ItemSale.txt"));
                File.Delete(strPrinted);
                Assert.Empty(Answer(() => Ui.Click(stat, "buttonPrint_Click")));
                Assert.Contains("Item Sales Statistic", File.ReadAllText(strPrinted));

                Ui.Get<RadioButton>(stat, "radioButton2").Checked = true;
                Ui.Click(stat, "button1_Click");
                string strTotal = ReadOut("TotalSale.txt");
                // Totals by pay type over the day: 102 on credit, 101 in cash and 103 under Other.
                Assert.Contains("Credit Card= $23.00 \r\nCheck= $0.00\r\nCash= $19.95 \r\nOther= $7.75", strTotal);
                Assert.Contains("Total (without off/discount)= $50.70", strTotal);
                stat.Close();
            }
        }

        [Fact]
        public void OrderViewShowsTheOrderAsAReport()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                Answer(() => Ui.Click(main, "buttonDisplayOrder_Click"), "102");
                Assert.Contains("2--\t11.5--\tBeef Noodles", ReadOut("OrderRpt.txt"));
                FormReport report = Application.OpenForms.OfType<FormReport>().Single();
                TabControl tabs = Ui.Get<TabControl>(report, "tabControlReport");
                // The order view is a report with a single tab whose first control holds the
                // order's text.
                Assert.Contains("Beef Noodles", Assert.Single(tabs.TabPages.Cast<TabPage>()).Controls[0].Text);
                // Showing an order enables Void Item.
                Assert.True(Ui.Get<Button>(main, "buttonVoidItem").Enabled);
                report.Close();
            }
        }

        [Fact]
        public void DeliveryRouteListsTheUnpaidDeliveryOrdersCustomerAddresses()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                AddOrders();
                // Customer 7 is the customer of open delivery order 102; customer 8 owns 105,
                // which is unpaid, and 106, which is paid and must not appear in the route.
                TestData.Sql(TestData.CustomerDB,
                    "INSERT INTO Customers (ID, FirstName, Phone, Address, City, ZipCode) VALUES (7, 'Ann', '555-0101', '12 Oak Street', 'Anytown', '12345'), (8, 'Bob', '555-0102', '3 Elm Road', 'Anytown', '12346');");
                TestData.Sql(TestData.OrderDB,
                    "UPDATE Orders SET CustomerID='7' WHERE OrderID=102;" +
                    "INSERT INTO Orders (OrderID, CustomerID, ServerID, ServiceTable, OrderDateTime, OrderType, OrderTotal, Paid) VALUES " +
                    "(105, '8', 'Manager', 'Delivery:555-0102', '2026-03-14 13:00:00', 0, 11.5, 0), (106, '8', 'Manager', 'Delivery:555-0102', '2026-03-14 14:00:00', 0, 11.5, 1);");
                EzOrderStartTests.Login(main, "Manager", "1234");
                ShowDay(main);

                string[] stops = null;
                // The route window is closed once its stops have been read; every other form is
                // left alone.
                Ui.CloseDialogs(() => Ui.Click(main, "buttonDeliveryRoute_Click"), form =>
                {
                    if (!(form is FormDeliveryRoute))
                        return false;
                    stops = Ui.Get<ListBox>(form, "listBoxStop").Items.Cast<string>().ToArray();
                    return true;
                });
                // Only unpaid deliveries are routed, each by its customer's address, after an
                // empty start line. Takeout 103 and paid 106 are absent.
                Assert.Equal(new[] { "Start: ", "1. #105: 3 Elm Road Anytown 12346", "2. #102: 12 Oak Street Anytown 12345" }, stops);
            }
        }

        [Fact]
        public void LogoutListsTheServersUnpaidOrdersOfTodayAndMarksTickedOnesPaid()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                TestData.Sql(TestData.OrderDB,
                    "INSERT INTO Orders (OrderID, ServerID, ServiceTable, OrderDateTime, OrderTotal, Paid) VALUES " +
                    "(201, 'Server', 'Table 1', '" + strNow + "', 10, 0), (202, 'Server', 'Table 2', '" + strNow + "', 12, 0)," +
                    "(203, 'Server', 'Table 3', '" + strNow + "', 14, 1), (204, 'Manager', 'Table 4', '" + strNow + "', 16, 0)," +
                    "(205, 'Server', 'Table 5', '2026-03-14 12:00:00', 18, 0);");
                EzOrderStartTests.Login(main, "Server", "1111");
                // Back on the first tab, where the login button is; clicking it while already
                // logged in logs the server out.
                Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 0;

                string[] listed = null;
                EzOrderStartTests.EnterLogin(main, "Server", "1111");
                Ui.CloseDialogs(() => Ui.Click(main, "buttonLogin_Click"), form =>
                {
                    if (!(form is FormQuickUpdate))
                        return false;
                    if (listed == null)
                    {
                        DataTable table = main.tblServerOrderListGrid;
                        listed = Column(table, "ID");
                        // Row 1 is order 201, because the list is 202 then 201. Ticking it and
                        // pressing Update must mark only that order paid.
                        table.Rows[1]["Paid"] = true;
                        Ui.Get<Button>(form, "buttonUpdate").PerformClick();
                    }
                    return false;
                });

                // Listed are Server's orders of today that are still unpaid: 203 is paid, 204 is
                // Manager's and 205 is from another day.
                Assert.Equal(new[] { "202", "201" }, listed);
                // Only 201 changed to paid; 202 stays unpaid although it was listed.
                Assert.Equal("201:1|202:0|203:1|204:0|205:0", TestData.Sql(TestData.OrderDB, "SELECT group_concat(OrderID || ':' || Paid, '|') FROM (SELECT OrderID, Paid FROM Orders ORDER BY OrderID);"));
                Assert.False(Ui.Get<bool>(main, "m_bLogin"));
            }
        }

        [Fact]
        public void CategoryStatisticsReportsADatabaseErrorAndGoesOnWithTheNextCategory()
        {
            using (FormMainTab main = OpenDay("Manager", "1234"))
            {
                Ui.Click(main, "Statistics_Click");
                FormReportStatistic stat = Application.OpenForms.OfType<FormReportStatistic>().Single();
                Ui.Get<DateTimePicker>(stat, "dateTimePickerStartDate").Value = Day;
                Ui.Get<DateTimePicker>(stat, "dateTimePickerEndDate").Value = Day;
                Ui.Get<ListBox>(stat, "listBoxCategory").SetSelected(0, true);
                Ui.Get<ListBox>(stat, "listBoxCategory").SetSelected(1, true);
                // Renaming the table makes every category query fail, while the form stays open.
                TestData.Sql(TestData.OrderDB, "ALTER TABLE OrderDetails RENAME TO OrderLines;");

                var said = Answer(() => Ui.Click(stat, "button1_Click"));
                // Each of the two selected categories reports its own error, and the loop goes on
                // to the next one instead of stopping.
                Assert.Equal(2, said.Count(s => s.StartsWith("Database error: ")));
                // A category whose query failed is still written to the file, with $0.00.
                Assert.Contains("Total sales for [Entrees] =$0.00", ReadOut("CategorySale.txt"));
                stat.Close();
            }
        }

        [Fact]
        public void RestrictedWindowOpensTheOrderManagerTabBeforeAndAfterLogin()
        {
            // Starts from fresh data, so the only orders are these two, stamped at the first and
            // last second of today.
            TestData.Reset();
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            TestData.Sql(TestData.OrderDB,
                "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, OrderTip, Paid) VALUES " +
                "('Server', 'Table 1', '" + strToday + " 00:00:00', 10, 1, 0), ('Manager', 'Table 2', '" + strToday + " 23:59:59', 12, 2, 1);");
            // License type 0 gives the restricted window the test name refers to.
            Form1.m_iLicenseType = 0;
            using (FormMainTab main = new FormMainTab())
            {
                main.Show();
                Application.DoEvents();
                TabControl tabs = Ui.Get<TabControl>(main, "tabControl1");
                tabs.SelectedIndex = Ui.Get<int>(main, "TAB_ORDER_MGR");
                Application.DoEvents();
                Assert.Equal("Order Manager", TabShown(main));
                // Before anyone logs in, the tab opens but lists no orders.
                Assert.Empty(Ui.Get<DataTable>(main, "tblOrderListGrid").Rows);

                tabs.SelectedIndex = 0;
                EzOrderStartTests.Login(main, "Manager", "1234");
                tabs.SelectedIndex = Ui.Get<int>(main, "TAB_ORDER_MGR");
                Application.DoEvents();
                Assert.Equal(2, Ui.Get<DataTable>(main, "tblOrderListGrid").Rows.Count);
                // After login both of today's orders are listed: 10 + 12 = $22.00, tips excluded.
                Assert.Equal("$22.00", Ui.Get<Label>(main, "labelGrandTotalValue").Text);
            }
        }
    }
}
