/*
 * Drives the order-touch screen from adding items through sending, printing and paying, then
 * checks the rows saved in OrderDB, the text files the program writes and the PDFs that cups-pdf
 * produces. Each test resets the data, optionally adds rows or settings before the window loads,
 * and logs in as the manager. It then taps items and answers each dialog a click opens through a
 * callback that returns whether to close that dialog. Printed polls the PDF folders for new files,
 * converts them with pdftotext and keeps those that contain the expected texts. The demo-licence
 * flag is turned on before each test and off after it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sending, saving and printing an order on the order-touch screen: the order-for dialog, the
    /// rows in OrderDB, the text files and the PDFs the CUPS printer PDF writes (tests/cups-setup.sh).
    /// The company details and tax rate (8 %) are the settings file's: the tests set the temporary
    /// demo licence, so that the empty cloud sign-in doesn't replace them.
    /// </summary>
    public class EzOrderSendTests : IDisposable
    {
        public EzOrderSendTests()
        {
            // xUnit builds a fresh instance for every test, so the flag is on throughout each
            // test, and Dispose turns it off again afterwards.
            Form1.m_bDemoHasTemplicence = true;
        }

        public void Dispose()
        {
            Form1.m_bDemoHasTemplicence = false;
        }

        /// <summary>
        /// The licensed window on fresh data with the given [SystemSetting] values and what setup
        /// adds before it loads, logged in as the manager.
        /// </summary>
        private static FormMainTab Open(Action setup = null, params string[] settings)
        {
            // Reset comes first so that setup works on fresh data, and setup runs before the
            // window loads, so its rows and settings are seen at load.
            TestData.Reset(settings);
            if (setup != null)
                setup();
            FormMainTab main = EzOrderStartTests.ShowLicensed();
            EzOrderStartTests.Login(main, "Manager", "1234");
            return main;
        }

        /// <summary>Taps a category button, then an item button of the order-touch screen.</summary>
        private static void AddItem(FormMainTab main, string strCategory, string strItem)
        {
            // The category tap fills the item panel; the item is then matched by the start of its
            // button text.
            Button category = Ui.Get<Panel>(main, "OrderTouchPanel1").Controls.OfType<Button>().First(b => b.Text == strCategory);
            Ui.Call(main, "HandleCategoryItemClick", category, EventArgs.Empty);
            Button item = Ui.Get<Panel>(main, "OrderTouchPanel2").Controls.OfType<Button>().First(b => b.Text.StartsWith(strItem));
            Ui.Call(main, "buttonItemList_Click", item, EventArgs.Empty);
            // Lets queued UI messages run so the list and totals are updated before the next step.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action; the user works each dialog it opens once (Ui.WorkDialogs), closing it where
        /// user returns true. Returns the messages shown.
        /// </summary>
        private static List<string> Work(Action action, Func<Form, bool> user)
        {
            List<string> said = new List<string>();
            // Every form except the main window is passed on. FormMessageBox text is read from
            // m_strMsg, and other message boxes through Ui.MessageBoxText. A form stays open when
            // user returns false, which the users do after pressing a button that closes it.
            Ui.WorkDialogs(action, form => !(form is FormMainTab), form =>
            {
                if (form is FormMessageBox)
                    said.Add(((FormMessageBox)form).m_strMsg);
                else if (Ui.MessageBoxText(form) != null)
                    said.Add(Ui.MessageBoxText(form));
                if (user(form))
                    form.Close();
            });
            return said;
        }

        private static void Choose(FormOrderFor dlg, int iRadio)
        {
            // The radio button is chosen through its MouseDown handler. In these tests 2 saves a
            // pickup (OrderType 1) and 3 a takeout (OrderType 2).
            Ui.Call(dlg, "radioButtonOrderForType" + iRadio + "_MouseDown", dlg, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        }

        private static void ChooseTable(FormOrderFor dlg, string strTable)
        {
            ListView tables = Ui.Get<ListView>(dlg, "listViewOrderFor2");
            // The list's MouseDown comes before the selection and the Click; a MouseDown with no
            // table selected is what the refused dine-in test sends.
            Ui.Call(dlg, "listViewOrderFor2_MouseDown", dlg, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            tables.Items.Cast<ListViewItem>().First(i => i.Text == strTable).Selected = true;
            Ui.Click(dlg, "listViewOrderFor2_Click");
        }

        /// <summary>Answers the phone prompt of a pickup or takeout (null: No) and the print prompt with Yes.</summary>
        private static bool PhoneAndPrint(Form form, string strPhone)
        {
            // Yes saves the typed phone into the service table ("Pickup:" plus the number), while
            // No leaves it empty ("Takeout:"). Pressing either closes the dialog, so Work is told
            // not to close it.
            if (form is FormAddPhoneNumber)
            {
                if (strPhone != null)
                    Ui.Get<TextBox>(form, "textBox1").Text = strPhone;
                Ui.Press(form, strPhone == null ? "No" : "Yes");
                return false;
            }
            // The print prompt is matched by its exact text; any other form is closed by Work.
            if (form is FormMessageBox && ((FormMessageBox)form).m_strMsg == "Dou you want to print out this order?")
            {
                Ui.Press(form, "Yes");
                return false;
            }
            return true;
        }

        private static string Sql(string strSql)
        {
            return TestData.Sql(TestData.OrderDB, strSql);
        }

        private static string FileText(string strName)
        {
            return File.ReadAllText(Path.Combine(TestData.AppDir, strName));
        }

        private static string[] PdfFolders()
        {
            // The user's ~/PDF folder, falling back to /root when HOME is unset, and the anonymous
            // spool folder.
            return new[] { Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
        }

        /// <summary>The PDFs cups-pdf has written so far.</summary>
        internal static string[] Pdfs()
        {
            // Missing folders are skipped, so an empty array means nothing has been printed yet.
            return PdfFolders().Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf")).ToArray();
        }

        private static string Squeeze(string strText)
        {
            // Runs of whitespace become one space, so the column padding of -layout doesn't affect
            // matching.
            return Regex.Replace(strText, @"\s+", " ").Trim();
        }

        /// <summary>
        /// The text (pdftotext, spaces squeezed) of each PDF written since 'before' that holds all
        /// of parts; waits until iCount of them are there, at most 30 seconds.
        /// </summary>
        internal static List<string> Printed(string[] before, int iCount, params string[] parts)
        {
            List<string> found = new List<string>();
            HashSet<string> read = new HashSet<string>(before);
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 300 ms for at most 30 s; each pass reads only PDFs not yet read, oldest
            // write first.
            while (found.Count < iCount && watch.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(300);
                foreach (string strPdf in Pdfs().Where(p => !read.Contains(p)).OrderBy(File.GetLastWriteTimeUtc))
                {
                    ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + strPdf + "\" -");
                    psi.UseShellExecute = false;
                    psi.RedirectStandardOutput = true;
                    psi.RedirectStandardError = true;
                    using (Process p = Process.Start(psi))
                    {
                        string strText = Squeeze(p.StandardOutput.ReadToEnd());
                        p.WaitForExit();
                        // When pdftotext fails, for example on a file still being written, the PDF
                        // stays unread, so the next pass tries it again.
                        if (p.ExitCode != 0)
                            continue;
                        // Once read, a PDF is not checked again in this call, matched or not; a
                        // later call with the same 'before' reads it anew.
                        read.Add(strPdf);
                        // The wanted parts are squeezed as well, so "Order #:  1" as written in a
                        // text file matches here.
                        if (parts.All(s => strText.Contains(Squeeze(s))))
                            found.Add(strText);
                    }
                }
            }
            // Fails after the wait, naming the parts that were looked for.
            Assert.True(found.Count >= iCount, "no PDF printed with: " + string.Join(" | ", parts) + " (is the CUPS printer PDF set up? tests/cups-setup.sh)");
            return found;
        }

        [Fact]
        public void PickupOrderIsSavedAndItsTicketPrintedInTheKitchen()
        {
            using (FormMainTab main = Open())
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Chicken Rice");
                string[] before = Pdfs();
                Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        Choose((FormOrderFor)form, 2);
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    return PhoneAndPrint(form, "2125550100");
                });

                // Soup 4.50 + Chicken Rice 10.95 = 15.45; 8 % tax is 1.236 → 1.24; total 16.69.
                // The pickup is OrderType 1, unpaid with status 1, and has the phone in its
                // service table.
                Assert.Equal("1|Manager|Pickup:2125550100|1|16.69|1.24|0|1", Sql("SELECT OrderID, ServerID, ServiceTable, OrderType, OrderTotal, OrderTax, Paid, OrderStatus FROM Orders;"));
                // ItemName is stored as it is in Items, two names joined by a comma.
                Assert.Equal("1|1|Soup,Soup|4.5|1.0|1\n1|3|Chicken Rice,Chicken Rice|10.95|1.0|1", Sql("SELECT OrderID, ItemID, ItemName, UnitPrice, Quantity, Status FROM OrderDetails ORDER BY ID;"));
                // The first order sent today is saved as the day's first order ID in the settings.
                Assert.Equal("1", TestData.Ini("Today Min Order Id"));
                string strTicket = FileText("Order.txt");
                Assert.Contains("Order For:>>Pickup\r\nPickup:2125550100\r\n\r\nOrder #:  1\r\nGrand Total:$16.69", strTicket);
                // The kitchen ticket prints other names than the ItemName column, one item per
                // line with dashes between.
                Assert.Contains("1--Sopa--\r\n------------------\r\n1--Pollo--", strTicket);
                Printed(before, 1, "Order For:>>Pickup", "Pickup:2125550100", "Order #: 1", "Grand Total:$16.69", "1--Sopa--", "1--Pollo--", "End");
                // After sending, Print Order is disabled until a reset.
                Assert.False(Ui.Get<Button>(main, "buttonPrintOrder").Enabled);
            }
        }

        [Fact]
        public void PrintReceiptSavesTheTakeoutOrderWithItsDiscountAndPrintsIt()
        {
            using (FormMainTab main = Open())
            {
                AddItem(main, "Appetizers", "Spring Roll");
                AddItem(main, "Entrees", "Beef Noodles");
                string[] before = Pdfs();
                Work(() => Ui.Click(main, "buttonReceiptFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        Choose((FormOrderFor)form, 3);
                        Ui.Get<ComboBox>(form, "comboBoxDiscount").Text = "10";
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    return PhoneAndPrint(form, null);
                });

                // Spring Roll 3.25 + Beef Noodles 11.50 = 14.75; 8 % tax is 1.18; the 15.93 total
                // is saved before discount, with the 10 beside it.
                Assert.Equal("1|Takeout:|2|15.93|1.18|10.0|0.0", Sql("SELECT OrderID, ServiceTable, OrderType, OrderTotal, OrderTax, Discount, AmountOff FROM Orders;"));
                Assert.Equal("2", Sql("SELECT COUNT(*) FROM OrderDetails WHERE OrderID=1;"));
                string strReceipt = FileText("Receipt.txt");
                Assert.StartsWith("Example Restaurant\r\n100 Main Street\r\nAnytown 12345\r\nTel:212-555-0142\r\n", strReceipt);
                Assert.Contains("Order For:>>Takeout\r\nTakeout:\r\n", strReceipt);
                Assert.Contains("1--\t3.25--\tSpring Roll\r\n1--\t11.5--\tBeef Noodles\r\n", strReceipt);
                // 10 % of 15.93 is 1.593 → 1.59, and 15.93 − 1.59 = 14.34.
                Assert.Contains("Subtotal: $14.75\r\nTax:      $1.18\r\nDiscount: $1.59\r\n\r\nGrand Total: $14.34\r\n", strReceipt);
                Printed(before, 1, "Example Restaurant", "Order For:>>Takeout", "3.25--", "Spring Roll", "11.5--", "Beef Noodles", "Subtotal: $14.75", "Tax: $1.18", "Discount: $1.59", "Grand Total: $14.34", "Thank you!");
            }
        }

        [Fact]
        public void CashierOfTheOrderForDialogTakesTheDiscountOnce()
        {
            using (FormMainTab main = Open())
            {
                List<string> due = new List<string>();
                // Sends the screen's order as a takeout with a discount picked from the list, then
                // pays at the cashier after typing a new discount there, noting the due amount at
                // each step.
                Action<string, string> pay = (strDiscount, strChanged) => Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        Choose((FormOrderFor)form, 3);
                        Ui.Get<ComboBox>(form, "comboBoxDiscount").SelectedItem = strDiscount;
                        due.Add(Ui.Get<Label>(form, "labelTotalWithDiscount").Text);
                        Ui.Click(form, "buttonCashier_Click");
                        return false;
                    }
                    if (form is FormCashier)
                    {
                        due.Add(Ui.Get<Label>(form, "labelDueValue").Text);
                        // A discount changed here is taken of the total before discount.
                        Ui.Get<TextBox>(form, "textBoxDiscount").Text = strChanged;
                        due.Add(Ui.Get<Label>(form, "labelDueValue").Text);
                        Ui.PressNamed(form, "buttonPay");
                        return false;
                    }
                    return PhoneAndPrint(form, null);
                });
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Chicken Rice");
                pay("15", "20");

                // 16.69 less 15 %, then less 20 %.
                Assert.Equal(new[] { "$14.19", "$14.19", "$13.35" }, due);
                // Only the cashier's 20 is stored, next to the undiscounted 16.69; PayBy 2 is
                // cash.
                Assert.Equal("16.69|20.0|1|2", Sql("SELECT OrderTotal, Discount, Paid, PayBy FROM Orders;"));

                // At 100 % the dialog hands its total before discount: 17.28 less 100 %, then less 50 %.
                due.Clear();
                // Reset clears the screen; the second order is saved as ID 2.
                Ui.Click(main, "buttonResetFromOrderTouch_Click");
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Beef Noodles");
                // Soup 4.50 + Beef Noodles 11.50 = 16.00 × 1.08 = 17.28; half of that is 8.64.
                pay("100", "50");
                Assert.Equal(new[] { "$0.00", "$0.00", "$8.64" }, due);
                Assert.Equal("17.28|50.0|1", Sql("SELECT OrderTotal, Discount, Paid FROM Orders WHERE OrderID=2;"));
            }
        }

        [Fact]
        public void DineInOrderForATableIsSavedAndPrintedInTheKitchen()
        {
            // A table order is printed only with "Print Sending Order" ticked, which this setting does.
            using (FormMainTab main = Open(null, "Print Order On Reset", "1"))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Appetizers", "Spring Roll");
                AddItem(main, "Entrees", "Beef Noodles");
                string[] before = Pdfs();
                var said = Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        ChooseTable((FormOrderFor)form, "Table 2");
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    return true;
                });

                Assert.Empty(said);
                // 4.50 + 3.25 + 11.50 = 19.25; tax 1.54; total 20.79. A table order is OrderType 3
                // and raises neither the phone nor the print prompt, so nothing is said.
                Assert.Equal("1|Table 2|3|20.79|1.54", Sql("SELECT OrderID, ServiceTable, OrderType, OrderTotal, OrderTax FROM Orders;"));
                // One line for each item at its menu price.
                Assert.Equal("1|4.5\n2|3.25\n4|11.5", Sql("SELECT ItemID, UnitPrice FROM OrderDetails ORDER BY ItemID;"));
                Printed(before, 1, "Order For:>>Table 2:", "Order #: 1", "Grand Total:$20.79", "1--Sopa--", "1--Rollo--", "1--Fideos--");
            }
        }

        [Fact]
        public void DineInOrderWithoutATableIsRefused()
        {
            using (FormMainTab main = Open())
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Beef Noodles");
                var said = Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        // Only the table list's MouseDown, with no table selected, then OK; the
                        // dialog refuses with a message and the user cancels it.
                        Ui.Call(form, "listViewOrderFor2_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                        Ui.Click(form, "buttonOK_Click");
                        Ui.Press(form, "Cancel");
                        return false;
                    }
                    // The refusal message is closed; the dialog itself was cancelled by the user.
                    return form is FormMessageBox;
                });

                Assert.Equal(new[] { "Please select your order type." }, said);
                // Nothing is saved, and Print Order stays enabled.
                Assert.Equal("0", Sql("SELECT COUNT(*) FROM Orders;"));
                Assert.True(Ui.Get<Button>(main, "buttonPrintOrder").Enabled);
            }
        }

        [Fact]
        public void DeliveryWithFeeFindsTheCustomerAndAddsTheFeeItem()
        {
            // Item 5 is the fee.
            using (FormMainTab main = Open(() =>
            {
                // Inserted before load, the fee item gets ID 5, which the settings name;
                // NonTaxable 0 makes it taxable.
                Sql("INSERT INTO Items (ItemName, ForeignName, CategoryID, UnitPrice, Status, ShortName, NonTaxable, OrderingNum, ItemCode) VALUES ('Envio,Delivery Fee', 'Envio', 2, 3, 1, 'Delivery Fee', 0, 9, '900');");
                // The customer's phone is also in the Last10Phone setting, the list of recent
                // phones that the phone picture offers.
                TestData.Sql(TestData.CustomerDB, "INSERT INTO Customers (UserName, FirstName, Phone, Address, AptBldgNum, City, ZipCode) VALUES ('Ann', 'Ann', '2125550123', '12 Oak Road', '3B', 'Anytown', '12345');");
            }, "Auto Add Delivery Fee", "1", "Delivery Fee Item ID", "5", "Last10Phone", "2125550199,2125550123"))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Chicken Rice");
                string strFeeTotal = null;
                string[] before = Pdfs();
                Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        // The phone picture opens the recent-phone list, and the customer's number
                        // is picked there; the phone list and address dialogs are answered by the
                        // branches below.
                        Ui.Click(form, "pictureBoxPhoneOrderFor2_Click");
                        Choose((FormOrderFor)form, 4);
                        // Both the MouseDown and MouseClick handlers of type 4 are run, and the
                        // fee total is read after them.
                        Ui.Call(form, "radioButtonOrderForType4_MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                        strFeeTotal = Ui.Get<Label>(form, "labelTotalWithDeliveryFee").Text;
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    if (form is FormPhoneList)
                    {
                        Ui.Get<ListBox>(form, "listBoxPhone").SelectedItem = "2125550123";
                        Ui.Press(form, "OK");
                        return false;
                    }
                    if (form is FormDeliveryAddress)
                    {
                        Ui.Press(form, "OK");
                        return false;
                    }
                    return PhoneAndPrint(form, null);
                });

                // 4.50 + 10.95 + 3.00 fee = 18.45; × 1.08 = 19.926 → 19.93; tax 1.476 → 1.48.
                Assert.Equal("$19.93", strFeeTotal);
                // The order gets the found customer's ID 1 and OrderType 0.
                Assert.Equal("1|1|Delivery:2125550123|0|19.93|1.48", Sql("SELECT OrderID, CustomerID, ServiceTable, OrderType, OrderTotal, OrderTax FROM Orders;"));
                // The fee is saved as an ordinary line of item 5 at 3.00.
                Assert.Equal("Soup,Soup|4.5\nChicken Rice,Chicken Rice|10.95\nEnvio,Delivery Fee|3.0", Sql("SELECT ItemName, UnitPrice FROM OrderDetails ORDER BY ItemID;"));
                Printed(before, 1, "Order For:>>Delivery", "Delivery:2125550123", "Ph :2125550123", "Add1:12 Oak Road", "Grand Total:$19.93", "1--Envio--");
            }
        }

        [Fact]
        public void DeliveryWhoseCustomerSearchFoundIsSavedWithTheCustomer()
        {
            using (FormMainTab main = Open(() => TestData.Sql(TestData.CustomerDB,
                "INSERT INTO Customers (UserName, FirstName, Phone, Address, AptBldgNum, City, ZipCode) VALUES ('Ann', 'Ann', '2125550123', '12 Oak Road', '3B', 'Anytown', '12345');")))
            {
                AddItem(main, "Appetizers", "Soup");
                string strFound = null;
                Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        Choose((FormOrderFor)form, 1);
                        Ui.Get<ComboBox>(form, "comboBoxLast10Phone").Text = "2125550123";
                        Ui.Click(form, "buttonSearch_Click");
                        strFound = Ui.Get<Label>(form, "labelMsg").Text;
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    return PhoneAndPrint(form, null);
                });

                // The search shows the customer's address, apartment, city and zip joined by
                // spaces, and the saved order takes customer 1.
                Assert.Equal("12 Oak Road 3B Anytown 12345", strFound);
                Assert.Equal("1|Delivery:2125550123", Sql("SELECT CustomerID, ServiceTable FROM Orders;"));
                Assert.Contains("Add1:12 Oak Road", FileText("Order.txt"));
            }
        }

        [Fact]
        public void ModifiedOrderIsResentWithOnlyTheNewLineForTheKitchen()
        {
            using (FormMainTab main = Open(null, "Print Order On Reset", "1"))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Chicken Rice");
                Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                {
                    if (form is FormOrderFor)
                    {
                        ChooseTable((FormOrderFor)form, "Table 3");
                        Ui.Click(form, "buttonOK_Click");
                        return false;
                    }
                    return true;
                });
                Ui.Click(main, "buttonResetFromOrderTouch_Click");

                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Work(() => Ui.Click(main, "buttonModifyTicket_Click"), form =>
                {
                    Ui.Get<TextBox>(form, "textBoxEntry").Text = "1";
                    Ui.Press(form, "OK");
                    return false;
                });
                // Loading ticket 1 for modifying turns the third button of the lower panel into
                // Re-Send Order; the test calls that button's handler below.
                Assert.Equal("Re-Send Order", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[2].Text);
                AddItem(main, "Appetizers", "Spring Roll");
                string[] before = Pdfs();
                Ui.Call(main, "HandleModifyOrderFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[2], EventArgs.Empty);

                // All three lines, old and new, end with status 1.
                Assert.Equal("1|1\n2|1\n3|1", Sql("SELECT ItemID, Status FROM OrderDetails WHERE OrderID=1 ORDER BY ItemID;"));
                // 4.50 + 10.95 + 3.25 = 18.70; × 1.08 = 20.196 → 20.20; tax 1.496 → 1.50; round()
                // drops float noise.
                Assert.Equal("20.2|1.5", Sql("SELECT round(OrderTotal, 2), round(OrderTax, 2) FROM Orders WHERE OrderID=1;"));
                string strResend = FileText("Re-SendOrder.txt");
                Assert.Contains("Order For:>>>Table 3-RE-SEND\r\n", strResend);
                // The re-send text ends with only the added line.
                Assert.EndsWith("-------------------------------------\r\n1-Rollo-\r\n\r\n", strResend);
                // Two kitchen PDFs carry the re-send, and neither has the earlier lines. A further
                // PDF, found in a fresh pass over the same files, lists every item by name with
                // the new total.
                List<string> kitchen = Printed(before, 2, "Modify Order", "Table 3-RE-SEND", "1-Rollo-");
                Assert.DoesNotContain(kitchen, t => t.Contains("Sopa") || t.Contains("Pollo"));
                Printed(before, 1, "Modify Order", "Soup of the Day", "Chicken with Rice", "Spring Roll", "Grand Total: $20.20");

                // Closing the ticket afterwards rewrites the lines again, the re-sent one too.
                Work(() => Ui.Call(main, "HandleCloseTicketFromTouchList", main, EventArgs.Empty), form => true);
                Assert.Equal("1|1\n2|1\n3|1", Sql("SELECT ItemID, Status FROM OrderDetails WHERE OrderID=1 ORDER BY ItemID;"));
            }
        }

        /// <summary>Sends the order on the screen as a pickup without a phone, printed.</summary>
        private static void SendPickup(FormMainTab main)
        {
            Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
            {
                if (form is FormOrderFor)
                {
                    Choose((FormOrderFor)form, 2);
                    Ui.Click(form, "buttonOK_Click");
                    return false;
                }
                return PhoneAndPrint(form, null);
            });
        }

        [Fact]
        public void ResetClearsTheSentOrderAndTheNextOneFollowsTheDaysFirstOrder()
        {
            // 20:00 yesterday keeps the two seeded orders before today whatever time the test
            // runs; they take IDs 1 and 2.
            string strYesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 20:00:00";
            using (FormMainTab main = Open(() => Sql(
                "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, Paid) VALUES ('Server', 'Table 1', '" + strYesterday + "', 10, 1);" +
                "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, Paid) VALUES ('Server', 'Table 2', '" + strYesterday + "', 12, 1);")))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Entrees", "Beef Noodles");
                SendPickup(main);
                // Today's first order is 3, the first ID after yesterday's.
                Assert.Equal("3", TestData.Ini("Today Min Order Id"));

                Ui.Click(main, "buttonResetFromOrderTouch_Click");
                // Reset empties the shared order list and the current order, zeroes the total and
                // enables Print Order again.
                Assert.Empty(FormMainTab.alOrder);
                Assert.Null(Ui.Get<OrderInfo>(main, "m_currentOI"));
                Assert.Equal("$0.00", Ui.Get<Label>(main, "labelTouchListTotal").Text);
                Assert.True(Ui.Get<Button>(main, "buttonPrintOrder").Enabled);

                AddItem(main, "Appetizers", "Spring Roll");
                AddItem(main, "Entrees", "Chicken Rice");
                SendPickup(main);
                // Both of today's orders have their two lines; the second gets ID 4 while the
                // day's first ID stays 3.
                Assert.Equal("3|Pickup:|2\n4|Pickup:|2", Sql("SELECT OrderID, ServiceTable, (SELECT COUNT(*) FROM OrderDetails d WHERE d.OrderID = o.OrderID) FROM Orders o WHERE OrderID > 2;"));
                Assert.Equal("3", TestData.Ini("Today Min Order Id"));
                Assert.Contains("Order #:  4\r\n", FileText("Order.txt"));
            }
        }

        /// <summary>
        /// Points the coupon setting at a free port of this machine and starts the replacement
        /// coupon server there on the codes file; returns that process.
        /// </summary>
        private static Process StartCouponServer(string strCodes)
        {
            // Listening on port 0 makes the system pick a free port, which is written to the
            // settings and released for the server to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            TestData.SetIni("Coupon Server", "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            // The server runs under mono with the settings file and the codes file as arguments.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"",
                Path.Combine(TestData.AppDir, "CouponServer.exe"), TestData.IniFile, strCodes));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process server = Process.Start(psi);
            // Its first line says it is listening.
            server.StandardOutput.ReadLine();
            return server;
        }

        [Fact]
        public void CouponClaimedAtTheCouponServerTakesItsAmountOffOnce()
        {
            using (FormMainTab main = Open())
            {
                string strCodes = Path.Combine(TestData.AppDir, "Coupons.test.txt");
                // Each codes line reads code, amount, claimed flag; the flag starts at 0.
                File.WriteAllText(strCodes, "2026000000005,5,0\n");
                Process server = StartCouponServer(strCodes);
                try
                {
                    AddItem(main, "Appetizers", "Soup");
                    AddItem(main, "Entrees", "Beef Noodles");
                    int iCoupon = 0;
                    string strRefused = null;
                    string strAmountOff = null;
                    Work(() => Ui.Click(main, "buttonSendOrderFromOrderTouch_Click"), form =>
                    {
                        if (form is FormOrderFor)
                        {
                            // The coupon button is clicked twice. The first claim succeeds and
                            // fills the amount-off box with 5; the second claim of the same code
                            // is refused, and that dialog is cancelled.
                            Ui.Click(form, "buttonCoupon_Click");
                            Ui.Click(form, "buttonCoupon_Click");
                            strAmountOff = Ui.Get<TextBox>(form, "textBoxAmountOff").Text;
                            Choose((FormOrderFor)form, 3);
                            Ui.Click(form, "buttonOK_Click");
                            return false;
                        }
                        if (form is FormCoupon)
                        {
                            Ui.Get<TextBox>(form, "textBoxCouponCode").Text = "2026000000005";
                            Ui.Call(form, "button1_Click", form, EventArgs.Empty);
                            if (++iCoupon == 2)
                            {
                                strRefused = Ui.Get<Label>(form, "labelMessage").Text;
                                Ui.Press(form, "Cancel");
                            }
                            return false;
                        }
                        return PhoneAndPrint(form, null);
                    });

                    Assert.Equal("Coupon already claimed.", strRefused);
                    Assert.Equal("5", strAmountOff);
                    // The takeout total of 17.28 (16.00 × 1.08) is saved with 5.00 off and no
                    // discount.
                    Assert.Equal("Takeout:|17.28|0.0|5.0", Sql("SELECT ServiceTable, OrderTotal, Discount, AmountOff FROM Orders;"));
                    // The server marks the code as claimed in its file.
                    Assert.Equal("2026000000005,5,1", File.ReadAllLines(strCodes)[0]);
                }
                finally
                {
                    // The server is killed and waited for even when an assert fails.
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        [Fact]
        public void MenuStatisticsReportIsPrintedThroughTheWindowsDriver()
        {
            // Noon today puts the seeded order inside today's statistics.
            string strToday = DateTime.Now.ToString("yyyy-MM-dd") + " 12:00:00";
            using (FormMainTab main = Open(() => Sql(
                "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, Paid) VALUES ('Manager', 'Table 1', '" + strToday + "', 16.69, 1);" +
                "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) VALUES (1, 1, 'Soup', 4.5, 1, 1, 1);" +
                "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) VALUES (1, 3, 'Chicken Rice', 10.95, 2, 2, 1);")))
            {
                Ui.Click(main, "Statistics_Click");
                // The statistics window is not modal, so it is found among the open forms and
                // closed in finally.
                FormReportStatistic report = Application.OpenForms.OfType<FormReportStatistic>().Single();
                try
                {
                    // The first radio button and the first two categories are chosen before the
                    // report is built and printed.
                    Ui.Get<RadioButton>(report, "radioButton1").Checked = true;
                    ListBox categories = Ui.Get<ListBox>(report, "listBoxCategory");
                    categories.SetSelected(0, true);
                    categories.SetSelected(1, true);
                    Ui.Click(report, "button1_Click");
                    string[] before = Pdfs();
                    Ui.Click(report, "buttonPrint_Click");

                    // Sales include tax. Entrees: 2 × 10.95 = 21.90 × 1.08 = 23.652 → 23.65;
                    // Appetizers: 4.50 × 1.08 = 4.86; together 28.51.
                    Assert.Contains("Total sales for [Entrees] =$23.65\r\n", FileText("CategorySale.txt"));
                    Printed(before, 1, "Category Sales Statistic", "Total sales for [Appetizers] =$4.86", "Total sales for [Entrees] =$23.65", "Total category sales=$28.51");
                }
                finally
                {
                    report.Close();
                }
            }
        }

        [Fact]
        public void ItemPrintersEachGetTheirOwnItems()
        {
            using (FormMainTab main = Open(() =>
            {
                // Category 1 items go to item printer 0 and category 2 items to printer 1; both
                // printers are turned on, one copy each, in the ItemPrinterSetting section.
                Sql("UPDATE Items SET ItemPrinterID = '0' WHERE CategoryID = 1; UPDATE Items SET ItemPrinterID = '1' WHERE CategoryID = 2;");
                TestData.SetIni("UseItemPrinter", "1", "ItemPrinterSetting");
                TestData.SetIni("TotalPrinterUsed", "2", "ItemPrinterSetting");
                for (int i = 0; i < 2; i++)
                {
                    TestData.SetIni("Printer[" + i + "]Type", "0", "ItemPrinterSetting");
                    TestData.SetIni("Printer[" + i + "]Name", "PDF", "ItemPrinterSetting");
                    TestData.SetIni("Printer[" + i + "]Format", "0", "ItemPrinterSetting");
                    TestData.SetIni("Printer[" + i + "]Copy", "1", "ItemPrinterSetting");
                    TestData.SetIni("Printer[" + i + "]Turn On", "1", "ItemPrinterSetting");
                }
            }))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Appetizers", "Spring Roll");
                AddItem(main, "Entrees", "Beef Noodles");
                SendPickup(main);

                Assert.Equal("3", Sql("SELECT COUNT(*) FROM OrderDetails WHERE OrderID = 1;"));
                // Each item printer's ticket is written to its own orderN.txt.
                string strKitchen0 = FileText("order0.txt");
                string strKitchen1 = FileText("order1.txt");
                Assert.Contains("Order #:  1\r\n", strKitchen0);
                // Printer 0 gets the two appetizers, Rollo before Sopa, with its own item count;
                // printer 1 gets only the beef.
                Assert.Contains("1--Rollo--\r\n------------------\r\n1--Sopa--\r\n------------------\r\nTotal Items=2", strKitchen0);
                Assert.DoesNotContain("Fideos", strKitchen0);
                Assert.Contains("1--Fideos--\r\n------------------\r\nTotal Items=1", strKitchen1);
            }
        }

        [Fact]
        public void PaidOrderModifiedAndResentStaysPaid()
        {
            string strToday = DateTime.Now.ToString("yyyy-MM-dd") + " 12:00:00";
            // Seeds a paid cash order (PayBy 2, status 4) of one soup; the Modify Closed Order
            // setting lets it be loaded for changes.
            using (FormMainTab main = Open(() => Sql(
                "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderType, PayBy, OrderTotal, OrderTax, Paid, OrderStatus) VALUES ('Manager', 'Table 4', '" + strToday + "', 3, 2, 4.86, 0.36, 1, 4);" +
                "INSERT INTO OrderDetails (OrderID, ItemID, ItemName, UnitPrice, Quantity, CategoryID, Status) VALUES (1, 1, 'Soup', 4.5, 1, 1, 1);"), "Modify Closed Order", "1"))
            {
                EzOrderStartTests.ToTab(main, "TAB_ORDER_MGR");
                Work(() => Ui.Click(main, "buttonModifyTicket_Click"), form =>
                {
                    Ui.Get<TextBox>(form, "textBoxEntry").Text = "1";
                    Ui.Press(form, "OK");
                    return false;
                });
                AddItem(main, "Appetizers", "Spring Roll");
                Ui.Call(main, "HandleModifyOrderFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[2], EventArgs.Empty);

                // After the re-send the order is still paid, with status and pay type unchanged,
                // and it holds both lines.
                Assert.Equal("1|4|2", Sql("SELECT Paid, OrderStatus, PayBy FROM Orders WHERE OrderID = 1;"));
                Assert.Equal("1\n2", Sql("SELECT ItemID FROM OrderDetails WHERE OrderID = 1 ORDER BY ItemID;"));
            }
        }

        [Fact]
        public void ReceiptStarsANonTaxableLineAndTaxesOnlyTheOthers()
        {
            // Item 2, Spring Roll, is made non-taxable before load.
            using (FormMainTab main = Open(() => Sql("UPDATE Items SET NonTaxable = 1 WHERE ItemID = 2;")))
            {
                AddItem(main, "Appetizers", "Soup");
                AddItem(main, "Appetizers", "Spring Roll");
                string strReceipt = (string)Ui.Call(main, "strFormatReceiptString", null, true);
                // The non-taxable line is marked with a leading '*'.
                Assert.Contains("*1--\t3.25--\tSpring Roll\r\n1--\t4.5--\tSoup of the Day\r\n", strReceipt);
                // Only the soup is taxed, 4.50 × 8 % = 0.36; the 3.25 is listed on its own line.
                Assert.Contains("Subtotal: $4.50\r\nTax:      $0.36\r\nNon taxable item:$3.25\r\n", strReceipt);
                // 4.50 + 0.36 + 3.25 = 8.11.
                Assert.Contains("Grand Total: $8.11\r\n", strReceipt);
                Assert.EndsWith("Thank you!\r\n* is a non-taxable item", strReceipt);

                // The mobile receipt names its columns Qty--Name--Price; a non-taxable line follows them.
                main.m_currentMobileOI = new OrderInfo("7", "", "Mobile", "T5", DateTime.Now.ToString(), 3, 4, "", "", "", 8.11f, 0, false, 0.36f, 0, 0, 1);
                // The mobile receipt reads its lines from alOrderMobile, filled here from the
                // touch screen's lines.
                main.alOrderMobile.AddRange(FormMainTab.alOrder);
                string strMobile = (string)Ui.Call(main, "strFormatMobileOrderReceiptString", main.m_currentMobileOI, 0, 1, 0, 1, "", "", 0f, 0f);
                Assert.Contains("Qty--\tName--\tPrice\r\n", strMobile);
                // In the mobile format the star also marks the non-taxable line, which is printed
                // under its kitchen name.
                Assert.Contains("*1-Rollo-3.25\r\n----------------------\r\n1-Sopa-4.5\r\n", strMobile);
                Assert.Contains("Grand Total: $8.11\r\n", strMobile);
            }
        }

        [Fact]
        public void PrintedCommentMasksACardNumberButItsLastFourDigits()
        {
            // Only the last four digits of the 16-digit run stay.
            Assert.Equal("card xxxxxxxxxxxx3456 ok", BeiYangPOS.removeCCNumber("card 1234567890123456 ok"));
        }

        [Fact]
        public void DiscountIsAPercentOfTheTotalAndAmountOffComesOffAfterIt()
        {
            using (FormMainTab main = Open())
            {
                AddItem(main, "Entrees", "Beef Noodles");
                AddItem(main, "Entrees", "Beef Noodles");
                // The dialog is built directly with the main window and a total of 2 × 11.50 =
                // 23.00 × 1.08 = 24.84.
                using (FormOrderFor dlg = new FormOrderFor())
                {
                    dlg.m_ptMainTab = main;
                    dlg.m_OrderTotal = 24.84f;
                    dlg.Show();
                    Ui.Get<ComboBox>(dlg, "comboBoxDiscount").Text = "10";
                    Ui.Get<TextBox>(dlg, "textBoxAmountOff").Text = "2";
                    // 24.84 less 10 % (2.484) = 22.356, less 2.00 = 20.356 → 20.36.
                    Assert.Equal("$20.36", Ui.Get<Label>(dlg, "labelTotalWithDiscount").Text);
                }

                // The current order gets total 24.84, tax 1.84, discount 10 and amount off 2.
                Ui.Set(main, "m_currentOI", new OrderInfo("1", "", "Manager", "Takeout:", DateTime.Now.ToString(), 2, 4, "", "", "", 24.84f, 0, false, 1.84f, 10, 2, 1));
                string strReceipt = (string)Ui.Call(main, "strFormatReceiptString", null, true);
                // The receipt puts discount and amount off on one line, 2.48 + 2.00 = 4.48; the
                // 23.00 subtotal is before tax.
                Assert.Contains("Subtotal: $23.00\r\nTax:      $1.84\r\nDiscount: $4.48\r\n\r\nGrand Total: $20.36\r\n", strReceipt);
            }
        }
    }
}
