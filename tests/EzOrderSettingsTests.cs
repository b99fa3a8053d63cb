/*
 * Drives the main window's settings and login tabs through xUnit tests. Each test prepares ini
 * values and databases through TestData, opens the window with Start or StartOnSettingTab, and
 * runs handlers by name through Ui. It then checks message box texts, control values, ini entries
 * and database rows. Answer wraps each action so that the dialogs it opens get answered, with a
 * PIN typed into FormNumPad where one is asked, and returns the message texts for comparison.
 * Tests that start ZendeTo.exe or EzOrderTool.exe find them with Running and end them through Stop
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EzOrder;
using OfficeOpenXml;
using Xunit;

namespace Tests
{
    /// <summary>The settings tab's and the login tab's tools: settings, databases, menus, printing, programs.</summary>
    public class EzOrderSettingsTests
    {
        /// <summary>
        /// The PIN these tests store encrypted under "No Login Security PIN" and then type into the
        /// PIN pad; tests that type "1111" instead expect "Invalid PIN Number".
        /// </summary>
        private const string PIN = "4321";

        /// <summary>The window behind the licence check on the settings and databases as they are now.</summary>
        private static FormMainTab Start()
        {
            // Reuses EzOrderStartTests.ShowLicensed, so each test here starts the window the same
            // way those tests do.
            return EzOrderStartTests.ShowLicensed();
        }

        /// <summary>
        /// Opens the window, logs in as Manager with 1234 and only then selects TAB_SETTING; the
        /// caller owns and disposes the returned window.
        /// </summary>
        private static FormMainTab StartOnSettingTab()
        {
            FormMainTab main = Start();
            EzOrderStartTests.Login(main, "Manager", "1234");
            EzOrderStartTests.ToTab(main, "TAB_SETTING");
            return main;
        }

        /// <summary>
        /// Shorthand for Ui.Get on the main window: looks up a control of type T by its field name.
        /// </summary>
        private static T Ctl<T>(FormMainTab main, string strName) where T : Control
        {
            return Ui.Get<T>(main, strName);
        }

        private static string Today
        {
            // Year, month and day joined by hyphens without zero padding, so month 3 and day 4 end
            // in "-3-4", not "-03-04"; backup and menu file names below are built from this text.
            get { return DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day; }
        }

        /// <summary>
        /// Runs action and answers what it opens: the PIN pad gets strPin typed and OK, each message
        /// box is closed or gets strButton clicked, any other form goes once to other (true closes
        /// it). Returns the message boxes' texts.
        /// </summary>
        private static List<string> Answer(Action action, string strPin = null, string strButton = null, Func<Form, bool> other = null)
        {
            // Texts of the message boxes, in the order they were answered.
            List<string> said = new List<string>();
            // A form seen before gets false at once, so each form is answered only once however
            // often it is offered.
            HashSet<Form> answered = new HashSet<Form>();
            // The callback's result tells Ui.CloseDialogs whether to close the form itself; false
            // means it was handled here or is left alone.
            Ui.CloseDialogs(action, form =>
            {
                if (!answered.Add(form))
                    return false;
                // A null text marks a form that is not a message box.
                string strText = Ui.MessageBoxText(form);
                if (strText != null)
                {
                    said.Add(strText);
                    // With no button name the box is simply closed. With one, the named button
                    // answers it, and false keeps CloseDialogs from closing it a second time.
                    if (strButton == null)
                        return true;
                    Ui.Press(form, strButton);
                    return false;
                }
                // The PIN pad gets each character pressed as its own button, then OK; a null PIN
                // presses only OK.
                if (form is FormNumPad)
                {
                    foreach (char c in strPin ?? "")
                        Ui.Press(form, c.ToString());
                    Ui.Press(form, "OK");
                    return false;
                }
                // Any other form, such as FormCreateDB or an open-file dialog, goes to the
                // caller's other; without it the answer is false.
                return other != null && other(form);
            });
            return said;
        }

        /// <summary>The database a reset or a new menu starts from, made from the schema as the build makes it.</summary>
        private static void MakeTemplate(string strFile, params string[] parts)
        {
            // The folder is created first, because templates under Database may have none yet. Any
            // old file is deleted so the schema is not applied on top of an earlier template.
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            File.Delete(strFile);
            // The SQL files are read from TestData.DataDir and joined in the given order, so a
            // seed file listed after the schema inserts into tables that already exist.
            TestData.Sql(strFile, string.Concat(parts.Select(p => File.ReadAllText(Path.Combine(TestData.DataDir, p)))));
        }

        /// <summary>The process running a program of the test folder (under Mono its name is the runtime's).</summary>
        private static Process Running(string strExe)
        {
            // The full path must appear as one whole argument of the command line, so only a copy
            // started from the test folder counts.
            string strPath = Path.Combine(TestData.AppDir, strExe);
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // The cmdline file holds the arguments separated by NUL characters. Reading it
                    // throws for processes that have ended or cannot be read, and those are
                    // skipped.
                    if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Contains(strPath))
                        return p;
                }
                catch (Exception)
                {
                }
            }
            // Null when no listed process has the path.
            return null;
        }

        /// <summary>
        /// Ends ZendeTo, and EzOrderTool through the window's own check, and waits until both are
        /// gone (a process that has ended but is still listed breaks the next process scan).
        /// </summary>
        private static void Stop(FormMainTab main)
        {
            // Both processes are looked up before either is ended, so the wait below knows which
            // ids to watch.
            Process[] started = { Running("ZendeTo.exe"), Running("EzOrderTool.exe") };
            if (started[0] != null)
                started[0].Kill();
            // Called with true, the window's own check ends EzOrderTool; the tests below call it
            // with false just to ask whether it runs.
            Ui.Call(main, "bIsCalbeNixRunning", true);
            // A process counts as gone once its /proc folder is absent; one that was never found
            // (null) needs no wait.
            WaitFor(() => started.All(p => p == null || !Directory.Exists("/proc/" + p.Id)));
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Polls every 100 ms up to 300 times, about 30 seconds, and then asks done() once
            // more, so a condition met at the very end still returns true.
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void SettingsSavedAreShownAgainAtTheNextStart()
        {
            TestData.Reset();
            // The temporary-licence flag is static, so it is set for this test only and cleared in
            // finally to keep it from reaching later tests.
            Form1.m_bDemoHasTemplicence = true;
            try
            {
                using (FormMainTab main = StartOnSettingTab())
                {
                    Assert.Equal("Example Restaurant", Ctl<TextBox>(main, "textBoxCompanyName").Text);
                    // The promotion amount box stays disabled until its checkbox is on; the checks
                    // below show that checking it enables the box.
                    Assert.False(Ctl<TextBox>(main, "textBoxPromptionAmt").Enabled);
                    Ctl<TextBox>(main, "textBoxCompanyName").Text = "Harbor Grill";
                    Ctl<TextBox>(main, "textBoxTaxRate").Text = "8.25";
                    Ctl<CheckBox>(main, "checkBoxPromptionOn").Checked = true;
                    Assert.True(Ctl<TextBox>(main, "textBoxPromptionAmt").Enabled);
                    Ctl<TextBox>(main, "textBoxPromptionAmt").Text = "150";
                    Ctl<RadioButton>(main, "radioButtonReceiptPrinter").Checked = true;
                    Ctl<RadioButton>(main, "radioButtonKetchenPrinter2").Checked = true;
                    Ctl<TextBox>(main, "textBoxBarcodePrinter").Text = "Kitchen";
                    Ctl<CheckBox>(main, "checkBoxOrderNumOnReceipt").Checked = true;
                    Ctl<RadioButton>(main, "radioButtonItemSortByName").Checked = true;
                    Ctl<TextBox>(main, "textBoxOrderFor").Text = "Patio 1,Patio 2";

                    // OK saves the settings and reports that a restart is needed. The window is
                    // then disposed and a second one started to read back what was saved.
                    Assert.Equal(new[] { "Setting updated, please restart application." }, Answer(() => Ui.Click(main, "buttonOK_Click")));
                }
                // The rate is typed as a percent and stored as a fraction: 8.25 becomes 0.0825,
                // and the next start shows 8.25 again.
                Assert.Equal("0.0825", TestData.Ini("TaxRate"));

                using (FormMainTab again = StartOnSettingTab())
                {
                    Assert.Equal("Harbor Grill", Ctl<TextBox>(again, "textBoxCompanyName").Text);
                    Assert.Equal("8.25", Ctl<TextBox>(again, "textBoxTaxRate").Text);
                    Assert.True(Ctl<CheckBox>(again, "checkBoxPromptionOn").Checked);
                    Assert.Equal("150", Ctl<TextBox>(again, "textBoxPromptionAmt").Text);
                    Assert.True(Ctl<RadioButton>(again, "radioButtonReceiptPrinter").Checked);
                    Assert.True(Ctl<RadioButton>(again, "radioButtonKetchenPrinter2").Checked);
                    Assert.Equal("Kitchen", Ctl<TextBox>(again, "textBoxBarcodePrinter").Text);
                    Assert.True(Ctl<CheckBox>(again, "checkBoxOrderNumOnReceipt").Checked);
                    Assert.True(Ctl<RadioButton>(again, "radioButtonItemSortByName").Checked);
                    Assert.Equal("Patio 1,Patio 2", Ctl<TextBox>(again, "textBoxOrderFor").Text);
                }
            }
            finally
            {
                Form1.m_bDemoHasTemplicence = false;
            }
        }

        [Fact]
        public void TaxRateThatIsNoNumberSavesNothing()
        {
            TestData.Reset();
            using (FormMainTab main = StartOnSettingTab())
            {
                Ctl<TextBox>(main, "textBoxCompanyName").Text = "Harbor Grill";
                Ctl<TextBox>(main, "textBoxTaxRate").Text = "eight";

                // A rate that does not parse stops the save with a message quoting the typed text.
                Assert.Equal(new[] { "Please enter a number: eight" }, Answer(() => Ui.Click(main, "buttonOK_Click")));
            }
            // Neither the rate nor the company name typed before it reaches the ini: 0.08 and the
            // seeded name remain, so nothing of the form is saved.
            Assert.Equal("0.08", TestData.Ini("TaxRate"));
            Assert.Equal("Example Restaurant", TestData.Ini("CompanyName", "CompanyInfo"));
        }

        [Fact]
        public void UpdateWithoutALicenceKeepsTheCompanyDetailsOfTheSettings()
        {
            TestData.Reset();
            using (FormMainTab main = StartOnSettingTab())
            {
                // Pressing OK without changing anything, and without the temporary licence, still
                // reports an update.
                Assert.Equal(new[] { "Setting updated, please restart application." }, Answer(() => Ui.Click(main, "buttonOK_Click")));
            }
            // Each CompanyInfo key is read back in the same order as the expected values, all
            // still as seeded.
            Assert.Equal(new[] { "Example Restaurant", "100 Main Street", "Anytown", "NY", "12345", "212-555-0142" },
                new[] { "CompanyName", "Address", "City", "State", "ZipCode", "PhoneNumber" }.Select(k => TestData.Ini(k, "CompanyInfo")).ToArray());
        }

        [Fact]
        public void BackupCopiesBothDatabasesIntoTheirFolderWithTodaysDate()
        {
            TestData.Reset();
            // The databases are copied into the folder from TestData.NewFolder and the ini points
            // at the copies, so the backups land beside them.
            string strFolder = TestData.NewFolder(Path.Combine(TestData.AppDir, "SettingsDB"));
            File.Copy(TestData.OrderDB, Path.Combine(strFolder, "OrderDB.mdb"));
            File.Copy(TestData.CustomerDB, Path.Combine(strFolder, "CustomerDB.mdb"));
            TestData.SetIni("OrderDatabase", Path.Combine(strFolder, "OrderDB.mdb"));
            TestData.SetIni("CustomerDatabase", Path.Combine(strFolder, "CustomerDB.mdb"));
            // The backup asks for the no-login PIN, stored encrypted with CW_Encrypt.
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            using (FormMainTab main = StartOnSettingTab())
            {
                List<string> said = Answer(() => Ui.Click(main, "buttonBackUpDb_Click"), PIN);

                Assert.Equal(new[] { "Please check database with today date in database folder." }, said);
            }
            // Backups are named Customer-<Today>.mdb and Order-<Today>.mdb in the databases'
            // folder; the counts, 2 employees and 4 items, show that the copies hold the data.
            Assert.Equal("2", TestData.Sql(Path.Combine(strFolder, "Customer-" + Today + ".mdb"), "SELECT COUNT(*) FROM Employees;"));
            Assert.Equal("4", TestData.Sql(Path.Combine(strFolder, "Order-" + Today + ".mdb"), "SELECT COUNT(*) FROM Items;"));
        }

        [Fact]
        public void BackupHoldsTheEditJustMadeWhileAnotherProgramHasTheDatabaseOpen()
        {
            TestData.Reset();
            string strFolder = TestData.NewFolder(Path.Combine(TestData.AppDir, "SettingsDB"));
            string strOrderDB = Path.Combine(strFolder, "OrderDB.mdb");
            File.Copy(TestData.OrderDB, strOrderDB);
            File.Copy(TestData.CustomerDB, Path.Combine(strFolder, "CustomerDB.mdb"));
            // One order is inserted before the window starts, giving the paid update below a row
            // to change and sqlite3 a count of 1.
            TestData.Sql(strOrderDB, "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderType, OrderTotal) VALUES ('Manager', 'Table 2', '2026-03-14 12:00:00', 3, 21.6);");
            TestData.SetIni("OrderDatabase", strOrderDB);
            TestData.SetIni("CustomerDatabase", Path.Combine(strFolder, "CustomerDB.mdb"));
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            using (FormMainTab main = StartOnSettingTab())
            {
                // sqlite3 keeps the database open meanwhile, as EzOrderTool may.
                ProcessStartInfo psi = new ProcessStartInfo("sqlite3", "\"" + strOrderDB + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = true;
                psi.RedirectStandardOutput = true;
                using (Process other = Process.Start(psi))
                {
                    other.StandardInput.WriteLine("SELECT COUNT(*) FROM Orders;");
                    // Reading this answer waits until sqlite3 has opened the file, so the database
                    // is held open before the edit and the backup.
                    Assert.Equal("1", other.StandardOutput.ReadLine());
                    // The order is changed through the window while sqlite3 holds the file; the
                    // copy checked at the end must show the change.
                    Ui.Call(main, "bSetOrderStatusPaidEx", 1, "1", 2, 0f, 0f, "");

                    Assert.Equal(new[] { "Please check database with today date in database folder." }, Answer(() => Ui.Click(main, "buttonBackUpDb_Click"), PIN));
                    // Closing its input ends sqlite3, and waiting for the exit makes it release
                    // the file before the backup is read.
                    other.StandardInput.Close();
                    other.WaitForExit();
                }
            }
            // The copy holds the single order with status 4 and paid 1.
            Assert.Equal("4|1", TestData.Sql(Path.Combine(strFolder, "Order-" + Today + ".mdb"), "SELECT OrderStatus, Paid FROM Orders;"));
        }

        [Fact]
        public void BackupRefusesAWrongPin()
        {
            TestData.Reset();
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            // Any backup left from an earlier test on the same day is removed, so the final check
            // that no file exists shows nothing was written.
            File.Delete(Path.Combine(TestData.AppDir, "Order-" + Today + ".mdb"));
            using (FormMainTab main = StartOnSettingTab())
            {
                Assert.Equal(new[] { "Invalid PIN Number" }, Answer(() => Ui.Click(main, "buttonBackUpDb_Click"), "1111"));
            }
            Assert.False(File.Exists(Path.Combine(TestData.AppDir, "Order-" + Today + ".mdb")));
        }

        [Fact]
        public void ResetAsksThePinAndPutsTheDefaultDatabasesInPlaceAfterABackup()
        {
            TestData.Reset();
            // Templates the reset copies from: an empty order schema, and a customer schema with
            // its seed rows, which give 2 employees.
            MakeTemplate(Path.Combine(TestData.AppDir, "OrderDB_default.mdb"), "OrderDB.sql");
            MakeTemplate(Path.Combine(TestData.AppDir, "CustomerDB_default.mdb"), "CustomerDB.sql", "CustomerDB.seed.sql");
            // A third employee marks the live customer database, so the counts show which copy
            // ends up where.
            TestData.Sql(TestData.CustomerDB, "INSERT INTO Employees (UserName, PassCode, FirstName, LastName, SecurityLevel, Status) VALUES ('Extra', '2222', 'Eve', 'Example', 0, 1);");
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            File.Delete(Path.Combine(TestData.AppDir, "Customer-" + Today + ".mdb"));
            using (FormMainTab main = StartOnSettingTab())
            {
                // A wrong PIN changes nothing: the live database still has 3 employees.
                Assert.Equal(new[] { "Invalid PIN Number" }, Answer(() => Ui.Click(main, "buttonResetDb_Click"), "1111"));
                Assert.Equal("3", TestData.Sql(TestData.CustomerDB, "SELECT COUNT(*) FROM Employees;"));

                // With the right PIN, the confirmation is answered Yes; it is the only message
                // shown.
                List<string> said = Answer(() => Ui.Click(main, "buttonResetDb_Click"), PIN, "Yes");

                Assert.Equal(new[] { "Reset database will lose all records, are you sure to reset it?" }, said);
            }
            // Afterwards the order database has no items and the customer database has the 2
            // seeded employees, while the backup made first keeps all 3.
            Assert.Equal("0", TestData.Sql(TestData.OrderDB, "SELECT COUNT(*) FROM Items;"));
            Assert.Equal("2", TestData.Sql(TestData.CustomerDB, "SELECT COUNT(*) FROM Employees;"));
            Assert.Equal("3", TestData.Sql(Path.Combine(TestData.AppDir, "Customer-" + Today + ".mdb"), "SELECT COUNT(*) FROM Employees;"));
        }

        [Fact]
        public void CreateMenuFromListsMakesTodaysDatabaseForTheNextStart()
        {
            TestData.Reset();
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            // The menu builder starts from the template in the Database folder under the program
            // folder.
            MakeTemplate(Path.Combine(TestData.AppDir, "Database", "OrderDB_default.mdb"), "OrderDB.sql");
            using (FormMainTab main = StartOnSettingTab())
            {
                List<string> said = Answer(() => Ui.Click(main, "buttonImportExcel_Click"), PIN, null, form =>
                {
                    if (form is FormCreateDB)
                    {
                        // Each list takes one entry per CRLF-separated line.
                        form.Controls.Find("textBoxGroups", true)[0].Text = "Lunch";
                        form.Controls.Find("textBoxCategories", true)[0].Text = "Soups\r\nSalads";
                        // Each item line holds name, short name, price and category number
                        // separated by tabs; the second line carries one field more.
                        form.Controls.Find("textBoxItems", true)[0].Text = "Tomato Soup\tTomato\t4.5\t1\r\nGreen Salad\tGreen\t6\t2\t0";
                        ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                    }
                    // The callback never asks CloseDialogs to close a form; FormCreateDB closes
                    // through its own OK.
                    return false;
                });

                Assert.Equal(new[] { "Create new database succeed, plese restart application." }, said);
            }
            // The new database is named after Today in the program folder, and the ini points the
            // next start at it.
            string strNew = Path.Combine(TestData.AppDir, Today + ".mdb");
            Assert.Equal(strNew, TestData.Ini("OrderDatabase"));
            Assert.Equal("Lunch", TestData.Sql(strNew, "SELECT GroupName FROM Groups;"));
            // Category numbers follow the order of the lines, Soups 1 and Salads 2, both in the
            // single group Lunch.
            Assert.Equal("1|Soups|Lunch\n2|Salads|Lunch", TestData.Sql(strNew, "SELECT CategoryID, CategoryName, GroupName FROM Categories ORDER BY CategoryID;"));
            // Items refer to those category numbers. A price typed as 6 comes back from sqlite3 as
            // 6.0 because UnitPrice holds a real value.
            Assert.Equal("Tomato Soup|Tomato|1|4.5\nGreen Salad|Green|2|6.0", TestData.Sql(strNew, "SELECT ItemName, ShortName, CategoryID, UnitPrice FROM Items ORDER BY ItemID;"));
        }

        [Fact]
        public void MenuListItemWithoutPriceKeepsTheDialogOpen()
        {
            // The dialog is built on its own, with no main window.
            using (FormCreateDB form = new FormCreateDB())
            {
                form.Show();
                form.Controls.Find("textBoxCategories", true)[0].Text = "Soups";
                // The text "cheap" in the price field makes the line invalid.
                form.Controls.Find("textBoxItems", true)[0].Text = "Tomato Soup\tTomato\tcheap\t1";

                List<string> said = Answer(() => Ui.Click(form, "buttonOK_Click"));

                // The message quotes the whole offending line, tabs included.
                Assert.Equal(new[] { "An item needs name, short name, price and category number: Tomato Soup\tTomato\tcheap\t1" }, said);
                // DialogResult stays None, so the dialog does not close and the typed lists
                // remain.
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void CreateMenuFromExcelWorkbookMakesADatabaseNamedAfterIt()
        {
            TestData.Reset();
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            MakeTemplate(Path.Combine(TestData.AppDir, "Database", "OrderDB_default.mdb"), "OrderDB.sql");
            string strWorkbook = Path.Combine(TestData.AppDir, "DinnerMenu.xlsx");
            File.Delete(strWorkbook);
            // EPPlus writes a workbook with the sheets Group, Category and Item, each with a
            // header row and one data row.
            using (ExcelPackage package = new ExcelPackage(new FileInfo(strWorkbook)))
            {
                ExcelWorksheet groups = package.Workbook.Worksheets.Add("Group");
                groups.Cells["A1:B2"].LoadFromArrays(new[] { new object[] { "Name", "Description" }, new object[] { "Dinner", "Dinner menu" } });
                ExcelWorksheet categories = package.Workbook.Worksheets.Add("Category");
                categories.Cells["A1:D2"].LoadFromArrays(new[] { new object[] { "Name", "Short", "Group", "Description" }, new object[] { "Pastas", "", "Dinner", "" } });
                ExcelWorksheet items = package.Workbook.Worksheets.Add("Item");
                // Item columns run from Code to Side; the category 1 matches the number the single
                // category gets, as the result checks.
                items.Cells["A1:K2"].LoadFromArrays(new[]
                {
                    new object[] { "Code", "Name", "Short", "Foreign", "Description", "Price", "Cost", "Category", "Spicy", "Image", "Side" },
                    new object[] { "201", "Lasagna", "Lasagna", "Lasana", "Baked", 12.5, 5, 1, 0, "", 0 }
                });
                package.Save();
            }
            using (FormMainTab main = StartOnSettingTab())
            {
                List<string> said = Answer(() => Ui.Click(main, "buttonImportExcel_Click"), PIN, null, form =>
                {
                    if (form is FormCreateDB)
                    {
                        ((RadioButton)form.Controls.Find("radioButtonExcel", true)[0]).Checked = true;
                        ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                    }
                    else if (form.Modal)
                    {
                        // The file-name box is taken as the combo box closest in height to the
                        // "File name:" label; the workbook path is typed there and Open is
                        // pressed.
                        Label label = form.Controls.OfType<Label>().First(l => l.Text == "File name:");
                        form.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = strWorkbook;
                        form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                    return false;
                });

                Assert.Equal(new[] { "Import succeed, plese restart application." }, said);
            }
            // The new database takes the workbook's name with .mdb, in the same folder.
            string strNew = Path.Combine(TestData.AppDir, "DinnerMenu.mdb");
            Assert.Equal(strNew, TestData.Ini("OrderDatabase"));
            Assert.Equal("Pastas|Dinner", TestData.Sql(strNew, "SELECT CategoryName, GroupName FROM Categories;"));
            // ItemName comes back as the foreign and the plain name joined by a comma, and the
            // item code 201 is kept.
            Assert.Equal("Lasana,Lasagna|1|12.5|201", TestData.Sql(strNew, "SELECT ItemName, CategoryID, UnitPrice, ItemCode FROM Items;"));
        }

        [Fact]
        public void TranslateShowsTheLoginAndCustomerTabsInTheWorkbooksLanguage()
        {
            TestData.Reset();
            // Translation is switched on in the ini before the window starts.
            TestData.SetIni("Enable Translator", "1");
            using (FormMainTab main = Start())
            {
                Ui.Click(main, "buttonTranslate_Click");

                // Only the first three tab names are compared: the login and customer tabs are
                // translated, and Order Touch is left as it is.
                Assert.Equal(new[] { "Entrar", "Cliente", "Order Touch" }, EzOrderStartTests.TabNames(main).Take(3));
                Assert.Equal("Configurar", Ctl<Button>(main, "buttonSetup").Text);
                Assert.Equal("A domicilio", Ctl<RadioButton>(main, "radioButtonLoginType1").Text);
                Assert.Equal("Buscar", Ctl<Button>(main, "ButtonSearch").Text);
                // The login button's caption says whether it logs in or out: its row is switched off.
                Assert.Equal("Login", Ctl<Button>(main, "buttonLogin").Text);
                // Login still works after the translation.
                EzOrderStartTests.Login(main, "Manager", "1234");
                Assert.True(Ui.Get<bool>(main, "m_bLogin"));
            }
        }

        [Fact]
        public void BarcodeSheetMarksIssuedCouponsAndPrintsToThePdfPrinter()
        {
            TestData.Reset();
            // Coupons 9 and 10 exist already, so of the ten sequence numbers from 1 only 1 to 8
            // are free, and the last two boxes show "Not Available".
            TestData.Sql(TestData.CustomerDB, "INSERT INTO Coupon (ID, MembershipID, Used, Amount) VALUES (9, '', 0, 5), (10, '', 0, 5);");
            string strPdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Counts the PDFs, with a missing folder counting 0, so the count before printing
            // works even before any PDF has been written.
            Func<int> pdfs = () => Directory.Exists(strPdfFolder) ? Directory.GetFiles(strPdfFolder, "*.pdf").Length : 0;
            using (FormMainTab main = Start())
            {
                // Setting Checked does not raise Click, so the click handler is run afterwards by
                // hand.
                Ctl<CheckBox>(main, "checkBoxAutoSequ").Checked = true;
                Ui.Click(main, "checkBoxAutoSequ_Click");
                Ui.Click(main, "buttonBarcodeRefresh_Click");
                // The codes are the sequence numbers padded to ten digits.
                string[] codes = Enumerable.Range(1, 10).Select(i => Ctl<TextBox>(main, "textBoxBarcodeData" + i).Text).ToArray();
                Assert.Equal(new[] { "0000000001", "0000000002", "0000000003", "0000000004", "0000000005", "0000000006", "0000000007", "0000000008", "Not Available", "Not Available" }, codes);
                int iBefore = pdfs();

                // Printing shows no message box.
                Assert.Empty(Answer(() => Ui.Click(main, "buttonPrintAll_Click")));

                // The sequence moves to 11, one past the ten numbers on the sheet.
                Assert.Equal("11", TestData.Ini("LastBarcodeSequence"));
                // The PDF appears once the print job finishes, so it is waited for.
                Assert.True(WaitFor(() => pdfs() > iBefore), "no PDF from the printer PDF in " + strPdfFolder);
            }
        }

        [Fact]
        public void HelperAndMoreSettingStartZendeToAndEzOrderTool()
        {
            TestData.Reset();
            using (FormMainTab main = StartOnSettingTab())
            {
                try
                {
                    Ui.Click(main, "buttonHelper_Click");
                    Ui.Click(main, "buttonMoreSetting_Click");

                    Assert.True(WaitFor(() => Running("ZendeTo.exe") != null));
                    Assert.True(WaitFor(() => Running("EzOrderTool.exe") != null));
                    // Asked with false, the check reports EzOrderTool as running.
                    Assert.True((bool)Ui.Call(main, "bIsCalbeNixRunning", false));
                    // The mobile upload is refused with a message while EzOrderTool runs.
                    Assert.Equal(new[] { "EzOrderTool is running already." }, Answer(() => Ui.Click(main, "buttonUploadForMobileService_Click")));
                }
                finally
                {
                    // Both programs are ended even when an assertion fails, so no copy stays
                    // running into the next test.
                    Stop(main);
                }
                // After Stop the same question answers false.
                Assert.False((bool)Ui.Call(main, "bIsCalbeNixRunning", false));
            }
        }

        [Fact]
        public void SetupStartsEzOrderToolForALoggedInManagerWithoutPin()
        {
            TestData.Reset();
            using (FormMainTab main = Start())
            {
                EzOrderStartTests.Login(main, "Manager", "1234");
                try
                {
                    // For a logged-in Manager, Setup opens no PIN pad and no message before
                    // starting the tool.
                    Assert.Empty(Answer(() => Ui.Click(main, "buttonSetup_Click")));
                    Assert.True(WaitFor(() => Running("EzOrderTool.exe") != null));
                }
                finally
                {
                    Stop(main);
                }
            }
        }

        [Fact]
        public void RemoteViewerWithoutPathSaysSo()
        {
            TestData.Reset();
            using (FormMainTab main = StartOnSettingTab())
            {
                // After the reset no Remote Viewer Path is set, and the button says so instead of
                // starting anything.
                Assert.Equal(new[] { "No remote viewer is set up (Remote Viewer Path)." }, Answer(() => Ui.Click(main, "buttonRemoteViewer_Click")));
            }
        }

        [Fact]
        public void MobileServiceLinkSaysWhenTheServiceIsNotRunning()
        {
            TestData.Reset();
            using (FormMainTab main = Start())
            {
                // The link handler is called directly, with the window as sender and an event for
                // no link.
                Ui.Call(main, "labelIP_LinkClicked", main, new LinkLabelLinkClickedEventArgs(null));

                // The status replaces the label's own text.
                Assert.Equal("Mobile service is not running.", Ctl<LinkLabel>(main, "labelIP").Text);
            }
        }

        /// <summary>No-login mode at full screen, where the settings tab's Exit is the way out.</summary>
        private static FormMainTab StartNoLoginFullScreen()
        {
            TestData.Reset();
            // These four ini values set up the mode the Exit tests need; the PIN is stored
            // encrypted, as in the backup tests.
            TestData.SetIni("Login Mode", "0");
            TestData.SetIni("No Login Security Level", "1");
            TestData.SetIni("Application Full Screen", "1");
            TestData.SetIni("No Login Security PIN", CW_Encrypt.Encrypt(PIN));
            FormMainTab main = Start();
            // Login is clicked with no name or passcode typed.
            Ui.Click(main, "buttonLogin_Click");
            EzOrderStartTests.ToTab(main, "TAB_SETTING");
            return main;
        }

        [Fact]
        public void ExitWithThePinClosesTheProgram()
        {
            using (FormMainTab main = StartNoLoginFullScreen())
            {
                // In this mode Exit is visible on the settings tab.
                Assert.True(Ctl<Button>(main, "buttonAppExit").Visible);

                Assert.Empty(Answer(() => Ui.Click(main, "buttonAppExit_Click"), PIN));

                // Either a disposed or a hidden window counts as closed.
                Assert.True(main.IsDisposed || !main.Visible);
            }
        }

        [Fact]
        public void ExitWithAWrongPinKeepsTheProgram()
        {
            using (FormMainTab main = StartNoLoginFullScreen())
            {
                // A wrong PIN gives the message and the window stays visible.
                Assert.Equal(new[] { "Invalid PIN Number" }, Answer(() => Ui.Click(main, "buttonAppExit_Click"), "1111"));

                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void MenuModeIsChosenOnTheSettingTab()
        {
            TestData.Reset();
            TestData.SetIni("Enable Menu Mode", "1");
            using (FormMainTab main = StartOnSettingTab())
            {
                // Index 1 turns menu mode on and index 0 turns it off again, as the window's
                // _bMenuMode field shows.
                Ctl<ComboBox>(main, "comboBoxRunMode").SelectedIndex = 1;
                Assert.True(Ui.Get<bool>(main, "_bMenuMode"));

                Ctl<ComboBox>(main, "comboBoxRunMode").SelectedIndex = 0;
                Assert.False(Ui.Get<bool>(main, "_bMenuMode"));
            }
        }

        [Fact]
        public void MenuModeNeedsTheSetting()
        {
            TestData.Reset();
            TestData.SetIni("Enable Menu Mode", "0");
            using (FormMainTab main = StartOnSettingTab())
            {
                // The selection is made inside Answer, so the message raised by the change is
                // caught.
                List<string> said = Answer(() => Ctl<ComboBox>(main, "comboBoxRunMode").SelectedIndex = 1);

                Assert.Equal(new[] { "Menu mode is not enabled in the settings." }, said);
                // The selection is set back to index 0 and menu mode stays off.
                Assert.Equal(0, Ctl<ComboBox>(main, "comboBoxRunMode").SelectedIndex);
                Assert.False(Ui.Get<bool>(main, "_bMenuMode"));
            }
        }

        [Fact]
        public void IdleTimeLogsOutToTheLoginScreen()
        {
            TestData.Reset();
            TestData.SetIni("Always Show Login Screen On Idle Time", "1");
            TestData.SetIni("Idle Time Before Show Login Screen", "1");
            using (FormMainTab main = Start())
            {
                // With idle logout on, the timer runs from the start, before anyone logs in.
                Assert.True(Ui.Get<System.Windows.Forms.Timer>(main, "timer1").Enabled);
                EzOrderStartTests.Login(main, "Manager", "1234");
                // The test waits 1200 ms after the login and then calls the timer's tick directly
                // rather than waiting for it.
                Thread.Sleep(1200);

                Ui.Click(main, "timer1_Tick");

                // The tick brings back tab 0, logs the user out, and sets the button caption to
                // Login.
                Assert.Equal(0, Ui.Get<TabControl>(main, "tabControl1").SelectedIndex);
                Assert.False(Ui.Get<bool>(main, "m_bLogin"));
                Assert.Equal("Login", Ctl<Button>(main, "buttonLogin").Text);
            }
        }

        [Fact]
        public void IdleTimeKeepsTheScreenWhenTheSettingIsOff()
        {
            TestData.Reset();
            TestData.SetIni("Always Show Login Screen On Idle Time", "0");
            TestData.SetIni("Idle Time Before Show Login Screen", "1");
            using (FormMainTab main = Start())
            {
                EzOrderStartTests.Login(main, "Manager", "1234");
                Thread.Sleep(1200);

                Ui.Click(main, "timer1_Tick");

                // With the setting off, the same wait and tick leave the order tab selected and
                // the user logged in.
                Assert.Equal("Order Touch", Ui.Get<TabControl>(main, "tabControl1").SelectedTab.Text.Trim());
                Assert.True(Ui.Get<bool>(main, "m_bLogin"));
            }
        }
    }
}
