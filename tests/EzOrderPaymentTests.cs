/*
 * Drives the order manager's payment paths end to end. Each test opens the licensed main form with
 * extra name/value settings and inserts orders straight into the order database. It then clicks
 * handlers or calls them by name, and works the modal dialogs they raise through Run, which
 * consumes the user actions built by Pad, Cashier and Card one per non-message dialog. Outcomes
 * are checked in the Orders and OrderDetails rows through Payment and Details, in the labels the
 * dialogs showed, and in the receipt printer's output file.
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
    /// <summary>
    /// Paying, splitting and closing orders: the cashier, the card gateway stand-in, the Split
    /// Order and Scale tabs and the cash drawer, logged in as the manager behind the test's own
    /// licence. Orders are made by inserting rows dated now (the order manager lists today's).
    /// </summary>
    public class EzOrderPaymentTests
    {
        // The receipt printer of these tests: a Star printer on USB, whose stand-in writes what it
        // prints to USBPRN_TSP100.out in the test folder.
        private const string STAR_OUT = "USBPRN_TSP100.out";

        /// <summary>
        /// Printer settings come first and the caller's name/value pairs are appended, so a test
        /// can add keys such as Other Pay Type. The Manager login is done here, so every caller
        /// starts on a logged-in main form.
        /// </summary>
        private static FormMainTab OpenWith(params string[] settings)
        {
            // Deleting the printer output before opening means any later read of the file holds
            // only what this test printed; the drawer test's exact match on a single character
            // depends on this.
            File.Delete(Path.Combine(TestData.AppDir, STAR_OUT));
            string[] printer = { "PrinterType", "1", "PrintPortInterface", "2", "PrinterName", "TSP100" };
            FormMainTab main = EzOrderStartTests.OpenLicensed(printer.Concat(settings).ToArray());
            EzOrderStartTests.Login(main, "Manager", "1234");
            return main;
        }

        /// <summary>An unpaid order of today with lines "itemID:qty" of the seed menu; its ID.</summary>
        private static int AddOrder(float fTotal, params string[] lines)
        {
            // Invariant culture keeps the total's decimal point a dot whatever the machine locale,
            // so 20.5f is written as 20.5 in the SQL.
            string strSql = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO Orders (CustomerID, ServerID, ServiceTable, OrderDateTime, OrderType, OrderTotal) VALUES ('', 'Manager', 'T1', '{0:yyyy-MM-dd HH:mm:ss}', 3, {1});", DateTime.Now, fTotal);
            foreach (string line in lines)
            {
                string[] parts = line.Split(':');
                // Each line copies name, unit price and category from the Items row, so callers
                // give only the ID and quantity. The quantity is pasted as written, so 4:1.5
                // stores 1.5 units. The nested MAX(OrderID) ties the line to the order inserted
                // earlier in the same batch.
                strSql += "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) SELECT (SELECT MAX(OrderID) FROM Orders), "
                    + "ItemID, ItemName, UnitPrice, " + parts[1] + ", CategoryID, 1 FROM Items WHERE ItemID=" + parts[0] + ";";
            }
            // The whole batch runs in one call, and its last statement returns the new order's ID
            // as text.
            return int.Parse(Sql(strSql + "SELECT MAX(OrderID) FROM Orders;"));
        }

        private static string Sql(string strSql)
        {
            return TestData.Sql(TestData.OrderDB, strSql);
        }

        /// <summary>Paid, PayBy, OrderStatus, Discount, AmountOff of an order, '|'-separated.</summary>
        private static string Payment(int iOrderID)
        {
            return Sql("SELECT Paid, PayBy, OrderStatus, Discount, AmountOff FROM Orders WHERE OrderID=" + iOrderID + ";");
        }

        /// <summary>
        /// Runs action; the user works each dialog once (users are taken in order, one a dialog;
        /// message boxes are closed and their texts returned), as Ui.WorkDialogs.
        /// </summary>
        private static List<string> Run(Action action, params Action<Form>[] users)
        {
            // Users are consumed front to back, one per dialog that is not a message box.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(users);
            List<string> said = new List<string>();
            // Only modal forms are handled. Each message box's text is recorded and the box is
            // closed, so a test can assert on the messages as a list in the order they appeared.
            Ui.WorkDialogs(action, form => form.Modal, form =>
            {
                string strText = Ui.MessageBoxText(form);
                if (strText != null)
                {
                    said.Add(strText);
                    form.Close();
                }
                else if (queue.Count > 0)
                    queue.Dequeue()(form);
                else
                    form.Close();
            });
            // A user left in the queue means an expected dialog never appeared, and the test fails
            // here instead of passing silently.
            Assert.Empty(queue);
            return said;
        }

        /// <summary>Types the order number on the number pad and presses OK.</summary>
        private static Action<Form> Pad(object entry)
        {
            return form =>
            {
                Assert.IsType<FormNumPad>(form);
                // The entry is typed as text, so an order ID or any other value works.
                Ui.Get<TextBox>(form, "textBoxEntry").Text = entry.ToString();
                Ui.PressNamed(form, "ButtonOK");
            };
        }

        /// <summary>Picks the pay type, tenders cash (if any), notes what the cashier shows, pays.</summary>
        private static Action<Form> Cashier(string strPayType, string strTendered, List<string> shown = null)
        {
            return form =>
            {
                Assert.IsType<FormCashier>(form);
                // Null leaves the pay type combo or the tender box as the cashier opened it.
                if (strPayType != null)
                    Ui.Get<ComboBox>(form, "comboBoxPayType").Text = strPayType;
                if (strTendered != null)
                    Ui.Get<TextBox>(form, "textBoxTendered").Text = strTendered;
                if (shown != null)
                {
                    // The values are read before paying, in this order: total, pay type, amount
                    // due, change. Tests index the list by these positions, so shown[3] is the
                    // change.
                    foreach (string strLabel in new[] { "labelTotalValue", "comboBoxPayType", "labelDueValue", "labelChangeValue" })
                        shown.Add(Ui.Get<Control>(form, strLabel).Text);
                }
                Ui.PressNamed(form, "buttonPay");
            };
        }

        [Fact]
        public void PayByCashCheckOrAnotherPayTypeAndCloseATicketFromTheTouchScreen()
        {
            using (FormMainTab main = OpenWith("Other Pay Type", "Gift Card,Voucher", "Use Barcode Scanner", "1"))
            {
                int iCash = AddOrder(20.5f, "3:1", "1:2");
                int iCheck = AddOrder(11.5f, "4:1");
                int iGift = AddOrder(3.25f, "2:1");
                int iTicket = AddOrder(4.5f, "1:1");
                // The cash order gets a 10% discount and 1.00 off. The ticket is turned into a
                // takeout order of type 2 before the tab is opened.
                Sql("UPDATE Orders SET Discount=10, AmountOff=1 WHERE OrderID=" + iCash + ";"
                    + "UPDATE Orders SET ServiceTable='Takeout:Ann', OrderType=2 WHERE OrderID=" + iTicket + ";");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");

                // Cash from the order manager's Cashier button: 20.50 less 10% less 1.00 = 17.45.
                List<string> shown = new List<string>();
                Run(() => Ui.Click(main, "buttonCashier_Click"), Pad(iCash), Cashier(null, "20", shown));
                // Due is 20.50 less 2.05 (10%) less 1.00 = 17.45, while the total label keeps the
                // undiscounted 20.50. Change is 20.00 tendered less 17.45 = 2.55.
                Assert.Equal(new[] { "$20.50", "Cash", "$17.45", "$2.55" }, shown);
                // Paid 1, PayBy 2 for cash and status 4; the discount and amount off stay on the
                // row.
                Assert.Equal("1|2|4|10.0|1.0", Payment(iCash));

                // Check, by the ticket number scanned after a click on an order's cell, which
                // starts the watch that keeps the scanner's keys out of the grid.
                DataGrid grid = Ui.Get<DataGrid>(main, "dataGridOrderList");
                // The click point is taken inside column 1 of row 0, offset 2 pixels so it lands
                // in the cell.
                System.Drawing.Rectangle cell = grid.GetCellBounds(0, 1);
                Ui.Call(main, "dataGridOrderList_MouseUp", grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
                Assert.True(Ui.Get<bool>(main, "bWatchCursor"));
                Run(() =>
                {
                    // The scanner's input is replayed as key presses: '#', the digits of the ID,
                    // then Enter.
                    foreach (char c in "#" + iCheck + "\r")
                        Ui.Call(main, "FormMainTab_KeyPress", main, new KeyPressEventArgs(c));
                }, Cashier("Check", null));
                // The watch ends once the ticket has been read.
                Assert.False(Ui.Get<bool>(main, "bWatchCursor"));
                // PayBy 1 is what choosing Check records.
                Assert.Equal("1|1|4|0.0|0.0", Payment(iCheck));

                // The settings' first other pay type.
                Run(() => Ui.Click(main, "buttonCashier_Click"), Pad(iGift), Cashier("Gift Card", null));
                // Other pay types are numbered from 30, so Gift Card, the first one in the
                // setting, is 30.
                Assert.Equal("1|30|4|0.0|0.0", Payment(iGift));
                // The order list table shows the pay type by name, not by its code.
                DataRow[] rows = Ui.Get<DataTable>(main, "tblOrderListGrid").Select("ID='" + iGift + "'");
                Assert.Equal("Gift Card", rows[0]["PayType"]);

                // Reloaded on the touch screen, the ticket is closed: receipt printed, then paid.
                Run(() => Ui.Click(main, "buttonReloadOldOrder_Click"), Pad(iTicket));
                Run(() => Ui.Call(main, "HandleCloseTicketFromTouchList", main, EventArgs.Empty), Cashier("Cash", null));
                Assert.Equal("1|2|4|0.0|0.0", Payment(iTicket));
                // The order's single line, item 1, keeps status 1 after closing.
                Assert.Equal("1|1", Sql("SELECT ItemID, Status FROM OrderDetails WHERE OrderID=" + iTicket + ";"));
                // The receipt printed on closing lands in the printer output file.
                Assert.Contains("Close Ticket", File.ReadAllText(Path.Combine(TestData.AppDir, STAR_OUT)));
            }
        }

        /// <summary>
        /// Types the order (noting the amount shown) and the card into the card dialog, charges,
        /// then closes it.
        /// </summary>
        private static Action<Form> Card(int iOrderID, string strCardNum, List<string> shown)
        {
            return form =>
            {
                Assert.IsType<FormCreditCardCaptue>(form);
                Ui.Get<TextBox>(form, "textBoxOrderNum").Text = iOrderID.ToString();
                // The amount is read after the order number is typed, so it is that order's due
                // amount.
                shown.Add(Ui.Get<Label>(form, "labelAmountValue").Text);
                Ui.Get<TextBox>(form, "textBoxCardNum").Text = strCardNum;
                Ui.Get<TextBox>(form, "textBoxExpire").Text = "1230";
                Ui.PressNamed(form, "buttonCharge");
                // Closing the dialog after the charge lets the handler go on once the dialog
                // returns.
                form.Close();
            };
        }

        [Fact]
        public void PayByCardIsDeclinedByTheGatewayStandInAndTheOrderStaysUnpaid()
        {
            using (CardGateway gateway = new CardGateway())
            using (FormMainTab main = OpenWith("Credit Card Processor URL", gateway.Url, "Credit Card Processor Login ID", "shop1", "Credit Card Processor Transaction Key", "key1"))
            {
                int iOrder = AddOrder(11.5f, "4:1");
                // Due becomes 11.50 less 1.50 = 10.00, the amount the card dialog shows and the
                // request carries.
                Sql("UPDATE Orders SET AmountOff=1.5 WHERE OrderID=" + iOrder + ";");

                List<string> shown = new List<string>();
                Form card = null;
                // The lambda keeps the dialog in card while working it, so the action can check
                // after the click that the handler disposed it.
                List<string> said = Run(() =>
                {
                    Ui.Click(main, "buttonRunCreditCardProcessor_click");
                    Assert.True(card.IsDisposed);
                }, form => Card(iOrder, "4111111111111111", shown)(card = form));
                Assert.Equal(new[] { "$10.00" }, shown);
                // The decline comes back as one message box with the gateway's reason appended.
                Assert.Equal(new[] { "Card declined, order #" + iOrder + " is not paid: This transaction has been declined." }, said);
                Assert.Contains("x_login=shop1", gateway.LastRequest);
                Assert.Contains("x_amount=10.00", gateway.LastRequest);

                // The settings' other gateway, through its own stand-in.
                Ui.Set(main, "m_CreditCardProvider", "CardConnect");
                said = Run(() => Ui.Click(main, "buttonRunCreditCardProcessor_click"), Card(iOrder, "4111111111111111", shown));
                Assert.Equal(new[] { "Card declined, order #" + iOrder + " is not paid: Declined" }, said);

                // Both declines leave the order unpaid and open: Paid 0, PayBy 4, status 1, amount
                // off still 1.5. No card row is stored.
                Assert.Equal("0|4|1|0.0|1.5", Payment(iOrder));
                Assert.Equal("0", Sql("SELECT COUNT(*) FROM CreditCard;"));
            }
        }

        private static string[] SplitLines(FormMainTab main, string strList)
        {
            // Item texts of a split list, in display order.
            return Ui.Get<ListView>(main, strList).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>Selects the line of the lower list and moves it up with the Add button.</summary>
        private static void Move(FormMainTab main, string strLine)
        {
            ListView list = Ui.Get<ListView>(main, "listViewSplitOrder");
            // First picks the first matching line, so when there are two 1xSoup lines only one
            // unit moves.
            list.Items.Cast<ListViewItem>().First(i => i.Text == strLine).Selected = true;
            Ui.Click(main, "buttonAddSplitOrder_Click");
        }

        private static string Details(int iOrderID)
        {
            // Each line is given as ItemID x Quantity in insertion order and joined by spaces,
            // e.g. 4x0.5.
            return Sql("SELECT ItemID || 'x' || Quantity FROM OrderDetails WHERE OrderID=" + iOrderID + " ORDER BY ID;").Replace("\n", " ");
        }

        [Fact]
        public void SplitByItemsPaysPrintsTheSplitPartAndAdjustsTheRemainingOrder()
        {
            using (FormMainTab main = OpenWith())
            {
                // The total of 37.20 is two soups at 4.50, 1.5 beef noodles at 11.50 (17.25) and
                // one chicken rice, which accounts for the remaining 10.95.
                int iOrder = AddOrder(37.2f, "1:2", "3:1", "4:1.5");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Run(() => Ui.Click(main, "buttonSplitOrder_Click"), Pad(iOrder));
                // Quantities are broken into units: 2 soups become two 1x lines, and 1.5 beef
                // noodles becomes a 1x line and a 0.5x line.
                Assert.Equal(new[] { "1xBeef Noodles", "0.5xBeef Noodles", "1xChicken Rice", "1xSoup", "1xSoup" }, SplitLines(main, "listViewSplitOrder"));

                // A unit moved up and back, then one paid by cash.
                Move(main, "1xChicken Rice");
                // The chicken rice is the only line in the upper list, so index 0 selects it for
                // moving back.
                Ui.Get<ListView>(main, "listViewSplitSubOrder").Items[0].Selected = true;
                Ui.Click(main, "buttonRemoveSplitOrder_Click");
                Move(main, "1xSoup");
                Assert.Equal(new[] { "1xSoup" }, SplitLines(main, "listViewSplitSubOrder"));
                Assert.Equal("$4.50", Ui.Get<Label>(main, "labelSplitTotalValue").Text);
                // Remaining is 37.20 − 4.50 = 32.70.
                Assert.Equal("$32.70", Ui.Get<Label>(main, "labelRemainTotalValue").Text);
                List<string> shown = new List<string>();
                Run(() => Ui.Click(main, "buttonOrderSplitByCash_Click"), Cashier(null, "5", shown));
                // 5.00 tendered on 4.50 due gives 0.50 change.
                Assert.Equal(new[] { "$4.50", "Cash", "$4.50", "$0.50" }, shown);
                // Each split part is saved as a new order, so the parts' IDs follow the original's
                // one after another.
                int iCashPart = iOrder + 1;
                Assert.Equal("1|2|4|0.0|0.0", Payment(iCashPart));
                Assert.Equal("1x1.0", Details(iCashPart));
                // The original's lines are rewritten per unit without the moved soup. Its total
                // and comment change, but it stays unpaid.
                Assert.Equal("4x1.0 4x0.5 1x1.0 3x1.0", Details(iOrder));
                Assert.Equal("32.7|Split Order|0", Sql("SELECT OrderTotal, Comment, Paid FROM Orders WHERE OrderID=" + iOrder + ";"));

                // Mixed: the amounts come from the split-amount dialog; the cashier has Splitted.
                Move(main, "1xChicken Rice");
                // 5.00 cash plus 5.95 card equals the chicken rice's 10.95.
                Run(() => Ui.Click(main, "buttonOrderSplitByMixed_Click"), form =>
                {
                    Assert.IsType<FormSplitAmount>(form);
                    Ui.Get<TextBox>(form, "textBoxCash").Text = "5";
                    Ui.Get<TextBox>(form, "textBoxCredit").Text = "5.95";
                    Ui.PressNamed(form, "buttonOK");
                }, Cashier(null, null, shown));
                // Index 5 is the second cashier's pay type, because the first cashier added four
                // entries.
                Assert.Equal("Splitted", shown[5]);
                int iMixedPart = iOrder + 2;
                // PayBy 5 marks a split payment, and the split columns hold the dialog's amounts.
                Assert.Equal("1|5|4|0.0|0.0", Payment(iMixedPart));
                Assert.Equal("5.0|5.95|0.0|0.0", Sql("SELECT SplitCash, SplitCredit, SplitCheck, SplitOther FROM Orders WHERE OrderID=" + iMixedPart + ";"));

                // Printed: the part is saved unpaid and its receipt goes to the printer.
                Move(main, "0.5xBeef Noodles");
                // No dialog is expected, so Run gets no user.
                Run(() => Ui.Click(main, "buttonOrderSplitPrintReceipt_Click"));
                int iPrintedPart = iOrder + 3;
                Assert.Equal("0|4|1|0.0|0.0", Payment(iPrintedPart));
                Assert.Equal("4x0.5", Details(iPrintedPart));
                string strPrinted = File.ReadAllText(Path.Combine(TestData.AppDir, STAR_OUT));
                Assert.Contains("Splitted Order from:" + iOrder, strPrinted);
                // The receipt line reads quantity, unit price and name.
                Assert.Contains("0.5-- 11.5-- Beef Noodles", strPrinted);
                // The subtotal is 0.5 × 11.50 = 5.75.
                Assert.Contains("Subtotal: $5.75", strPrinted);
                // After three parts, the original keeps one beef noodles and one soup.
                Assert.Equal("4x1.0 1x1.0", Details(iOrder));
            }
        }

        [Fact]
        public void SplitByAmountsPaysTheWholeOrderAndTheCalculatorSharesATotal()
        {
            // Display language 1 shows a name with no comma whole.
            TestData.Reset("Display Language Option", "1");
            Sql("UPDATE Items SET ItemName='Beef Noodles' WHERE ItemID=4;");
            // The form is opened with the settings just reset instead of through OpenWith, so no
            // printer settings are added and the login is done by hand.
            using (FormMainTab main = EzOrderStartTests.ShowLicensed())
            {
                EzOrderStartTests.Login(main, "Manager", "1234");
                int iOrder = AddOrder(23f, "4:2");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Run(() => Ui.Click(main, "buttonSplitAmount_Click"), Pad(iOrder));
                // Two 11.50 units make the 23.00 total.
                Assert.Equal(new[] { "1xBeef Noodles", "1xBeef Noodles" }, SplitLines(main, "listViewSplitOrder"));
                // 10 cash plus 13 card, with check and other left blank, equals 23.00.
                Ui.Get<TextBox>(main, "textBoxSplitAmontCash").Text = "10";
                Ui.Get<TextBox>(main, "textBoxSplitAmontCheck").Text = "";
                Ui.Get<TextBox>(main, "textBoxSplitAmontCredit").Text = "13";
                Ui.Get<TextBox>(main, "textBoxSplitAmontOther").Text = "";
                Run(() => Ui.Click(main, "buttonOrderSplitByAmount_Click"), Cashier(null, null));
                Assert.Equal("1|5|4|0.0|0.0", Payment(iOrder));
                Assert.Equal("10.0|13.0|0.0|0.0|Amount Splitted", Sql("SELECT SplitCash, SplitCredit, SplitCheck, SplitOther, Comment FROM Orders WHERE OrderID=" + iOrder + ";"));

                Ui.Get<TextBox>(main, "textBoxSplitByAmountTotal").Text = "23";
                Ui.Get<TextBox>(main, "textBoxSplitByAmountDividedBy").Text = "4";
                Ui.Click(main, "buttonOrderSplitByAmountEqually_Click");
                // 23 divided by 4 gives 5.75, written into the equal-share box.
                Assert.Equal("$5.75", Ui.Get<TextBox>(main, "textBoxSplitByAmountEqual").Text);
            }
        }

        [Fact]
        public void ScaleWeighsAnItemThroughTheHidStandInAndTheOrderIsPaid()
        {
            // A scale with vendor 0x0922 and product 0x8003 reporting a stable 20.0 oz.
            string strScale = Path.Combine(TestData.AppDir, "hid-2338-32771.dat");
            // The file name carries the vendor and product IDs in decimal (0x0922 = 2338, 0x8003 =
            // 32771), matching the scale settings below. The finally block deletes the file again.
            File.WriteAllBytes(strScale, new byte[] { 4, 11, 0xFF, 200, 0 });
            try
            {
                using (FormMainTab main = OpenWith("Show Electronic Scale", "1", "Sale By Weight Categry ID", "2",
                    "Electronic Scale Vendor Id", "0x0922", "Electronic Scale Product Id", "0x8003"))
                {
                    EzOrderStartTests.ToTab(main, "TAB_SCALE");
                    Assert.Equal("Scale connected.", Ui.Get<Label>(main, "labelScaleStatus").Text);
                    // The scale's 20.0 oz shows as 1.25, i.e. 20 / 16.
                    Assert.Equal("1.25", Ui.Get<TextBox>(main, "textBoxWeight").Text);

                    // The item button is found by its Tag, which holds the item ID as text.
                    Button beef = Ui.Get<Panel>(main, "panelSaleItemByWeight").Controls.OfType<Button>().First(b => (string)b.Tag == "4");
                    Ui.Call(main, "vHandleSaleItemByWeightClick", beef, EventArgs.Empty);
                    // 1.25 × 11.50 = 14.375, shown rounded to 14.38.
                    Assert.Equal("$14.38", Ui.Get<TextBox>(main, "textBoxSaleByWeightTotal").Text);

                    List<string> shown = new List<string>();
                    Run(() => Ui.Click(main, "buttonWeightOrderPay_Click"), Cashier(null, "20", shown));
                    // The change is 20.00 − 14.38 = 5.62.
                    Assert.Equal("$5.62", shown[3]);
                    // The pay handler creates the scale order, so its ID is the latest in the
                    // table.
                    int iOrder = int.Parse(Sql("SELECT MAX(OrderID) FROM Orders;"));
                    Assert.Equal("1|2|4|0.0|0.0", Payment(iOrder));
                    Assert.Equal("4x1.25", Details(iOrder));
                }
            }
            finally
            {
                File.Delete(strScale);
            }
        }

        [Fact]
        public void CashDrawerOpensThroughTheReceiptPrinterOfTheSettings()
        {
            using (FormMainTab main = OpenWith())
            {
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Assert.Empty(Run(() => Ui.Click(main, "buttonCashDrawer_Click")));
                // The output was deleted at open, so this single character is everything the
                // drawer command sent to the printer.
                Assert.Equal("\u0007", File.ReadAllText(Path.Combine(TestData.AppDir, STAR_OUT)));
            }
        }

        [Fact]
        public void PayTypeNamesMapToPayByCodesBothWaysAndAnEditedOrderKeepsItsOtherPayType()
        {
            using (FormMainTab main = OpenWith("Other Pay Type", "Gift Card,Voucher,Coupon"))
            {
                // Built-in names match without regard to case. An other pay type name is unknown
                // to this static lookup and yields −1.
                Assert.Equal(new[] { 0, 2, 5, -1 }, new[] { "Credit Card", "cash", "Splitted", "Voucher" }.Select(FormMainTab.iGetPayByIndex));
                // Other pay types map to 30 plus their index in the setting and match without
                // regard to case; an unlisted name falls back to 3.
                Assert.Equal(new[] { 30, 31, 32, 3 }, new[] { "Gift Card", "voucher", "Coupon", "Bitcoin" }.Select(main.iGetOtherPaymentValue));
                // In the reverse direction, 3 reads as Other, and so does 39, a code past the
                // three listed names.
                Assert.Equal(new[] { "Gift Card", "Voucher", "Coupon", "Other", "Other" }, new[] { "30", "31", "32", "3", "39" }.Select(main.csGetOtherPayType));

                int iOrder = AddOrder(4.5f, "1:1");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Run(() => Ui.Click(main, "buttonCashier_Click"), Pad(iOrder), Cashier("Coupon", null));
                Assert.Equal("1|32|4|0.0|0.0", Payment(iOrder));
                // Updating the paid order raises no message and keeps PayBy 32.
                Assert.Empty(Run(() => Ui.Click(main, "buttonUpdateOldOrder_Click")));
                Assert.Equal("1|32|4|0.0|0.0", Payment(iOrder));
            }
        }

        [Fact]
        public void SplitAmountsMustAddUpToTheTotal()
        {
            using (FormMainTab main = OpenWith())
            {
                // The lambda passes the array elements by ref, so each call works on its own fresh
                // array.
                Func<float, float[], bool> valid = (fTotal, parts) =>
                    main.bValidateSplittedInfo(fTotal, ref parts[0], ref parts[1], ref parts[2], ref parts[3], false);
                Assert.True(valid(10f, new[] { 4f, 3f, 2f, 1f }));
                // 3.333 + 3.333 + 3.334 = 10.000 is accepted despite float rounding.
                Assert.True(valid(10f, new[] { 3.333f, 3.333f, 3.334f, 0f }));
                // Sums of 10.01 and 9.99 are both rejected, so a cent over or under fails.
                Assert.False(valid(10f, new[] { 5f, 5f, 0.01f, 0f }));
                Assert.False(valid(10f, new[] { 5f, 4.99f, 0f, 0f }));
                // A zero total fails even when all parts are zero.
                Assert.False(valid(0f, new[] { 0f, 0f, 0f, 0f }));

                // The dialog says what is wrong and stays until the amounts add up.
                int iOrder = AddOrder(23f, "4:2");
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Run(() => Ui.Click(main, "buttonSplitAmount_Click"), Pad(iOrder));
                // The first OK, with 20 cash on 23.00, raises the message and leaves the dialog
                // open with 3.00 remaining. Adding 3 as other makes the amounts add up, and the
                // second user then cancels the cashier.
                List<string> said = Run(() => Ui.Click(main, "buttonOrderSplitByAmount_Click"), form =>
                {
                    Ui.Get<TextBox>(form, "textBoxCash").Text = "20";
                    Ui.PressNamed(form, "buttonOK");
                    Assert.Equal("$3.00", Ui.Get<Label>(form, "labelRemainValue").Text);
                    Ui.Get<TextBox>(form, "textBoxOther").Text = "3";
                    Ui.PressNamed(form, "buttonOK");
                }, form => Ui.PressNamed(form, "buttonCancel"));
                Assert.Equal(new[] { "Amount splitted can't less than total amount." }, said);
                // Cancelling the cashier leaves the order unpaid and open, yet PayBy 5 and the
                // split amounts are already stored.
                Assert.Equal("0|5|1|20.0|3.0", Sql("SELECT Paid, PayBy, OrderStatus, SplitCash, SplitOther FROM Orders WHERE OrderID=" + iOrder + ";"));
            }
        }

        [Fact]
        public void AnOrderIsPaidOnceOnlyWhenTheCashierPaysWithEnoughCash()
        {
            using (FormMainTab main = OpenWith())
            {
                int iOrder = AddOrder(10f, "3:1");
                // A customer is set so the test can check that paying does not replace it.
                Sql("UPDATE Orders SET CustomerID='3' WHERE OrderID=" + iOrder + ";");
                // On the paid order, −1 reports it as already paid, while −2 raises nothing.
                Action<int> cashier = iPayBy => Ui.Call(main, "vHandleCashierClick", iOrder, iPayBy);

                // Cancel leaves the order as it was.
                Assert.Empty(Run(() => cashier(-1), form => Ui.PressNamed(form, "buttonCancel")));
                Assert.Equal("0|4|1|0.0|0.0", Payment(iOrder));

                // 9.99 on 10.00 due is refused with a message, and the dialog stays open for the
                // second try at exactly 10.
                List<string> said = Run(() => cashier(-1), form =>
                {
                    Ui.Get<TextBox>(form, "textBoxTendered").Text = "9.99";
                    Ui.PressNamed(form, "buttonPay");
                    Ui.Get<TextBox>(form, "textBoxTendered").Text = "10";
                    Ui.PressNamed(form, "buttonPay");
                });
                Assert.Equal(new[] { "Cash tendered is less than the amount due." }, said);
                Assert.Equal("1|2|4|0.0|0.0", Payment(iOrder));
                Assert.Equal("3", Sql("SELECT CustomerID FROM Orders WHERE OrderID=" + iOrder + ";"));

                Assert.Equal(new[] { "Order #" + iOrder + " is already paid and closed." }, Run(() => cashier(-1)));
                Assert.Empty(Run(() => cashier(-2)));
                // An unknown ticket is reported with its number.
                Assert.Equal(new[] { "Invalid ticket number:999" }, Run(() => Ui.Call(main, "vHandleCashierClick", 999, -1)));

                // Pay Now of a loaded customer makes the order theirs.
                int iOther = AddOrder(4.5f, "1:1");
                object paid = null;
                // Ui.Call returns the handler's result, captured in paid; the last argument, 7,
                // becomes the order's customer.
                Run(() => paid = Ui.Call(main, "bHandleCashierClickEx", iOther, -1, 5, "7"), Cashier("Check", null));
                Assert.True((bool)paid);
                Assert.Equal("1|1|7", Sql("SELECT Paid, PayBy, CustomerID FROM Orders WHERE OrderID=" + iOther + ";"));
            }
        }
    }
}
