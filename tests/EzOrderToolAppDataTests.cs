/*
 * Exercises the self-order app data window (FormAppData) and the settings window's cloud upload
 * against fresh databases and INI settings. Every test starts with TestData.Reset and then seeds
 * extra rows or INI keys. Most tests then open a window, click a handler and check the message
 * label and the JSON written to disk, read back as GroupResult. Upload tests point "App Data
 * Upload Server" at a just-freed loopback port. That port has either a helper server process
 * started on it or nothing listening, so the failure path needs no network. Some tests call
 * ProductService.GetGroups or form.GetGroupResult directly to check the derived menu and company
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CalbeNix;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EzOrderTool's menu data for the self-order app (argument "1": FormAppData) and its uploads.
    /// </summary>
    public class EzOrderToolAppDataTests
    {
        /// <summary>
        /// Folder that the "Mobile App Data Folder" setting points at in the mobile-data test;
        /// NewFolder recreates it empty before the click.
        /// </summary>
        private static readonly string WebFolder = Path.Combine(TestData.AppDir, "Web");
        /// <summary>
        /// Where the helper upload server stores what it receives; UploadServer deletes it before
        /// each start, so a copy left by an earlier run cannot satisfy the comparison in the upload
        /// test.
        /// </summary>
        private static readonly string UploadFolder = Path.Combine(TestData.AppDir, "Uploads");

        /// <summary>The window of "EzOrderTool.exe 1", shown and loaded.</summary>
        private static FormAppData OpenAppData()
        {
            FormAppData form = new FormAppData();
            form.Show();
            // Lets the messages queued by Show be handled before the caller reads labels or clicks
            // handlers.
            Application.DoEvents();
            return form;
        }

        private static string Message(FormAppData form)
        {
            return Ui.Get<Label>(form, "labelMessage").Text;
        }

        private static void AddCategory(string strName, string strGroup, int iPosition, int iLevel, string strDay, string strStart, string strEnd)
        {
            // The last four values go into the SQL unquoted, so callers pass "NULL" or digits as
            // strings; the name and group are quoted and must not contain an apostrophe.
            TestData.Sql(TestData.OrderDB, string.Format("INSERT INTO Categories (CategoryName, GroupName, PositionID, LoadingLevel, LoadingDay, LoadingTimeStart, LoadingTimeEnd) " +
                "VALUES ('{0}', '{1}', {2}, {3}, {4}, {5}, {6});", strName, strGroup, iPosition, iLevel, strDay, strStart, strEnd));
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose a free loopback port; stopping the listener after reading
            // the port leaves it free for the upload server, or with nothing listening when no
            // server is started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return iPort;
        }

        /// <summary>
        /// Points the upload setting at a free port of this machine and, when bStart, starts the
        /// replacement upload server there (storing into UploadFolder); returns that process.
        /// </summary>
        private static Process UploadServer(bool bStart)
        {
            // The setting is written even when bStart is false, so an upload then goes to a port
            // with no listener and ends in the "no answer from the upload server" message the
            // failure tests expect.
            TestData.SetIni("App Data Upload Server", "http://127.0.0.1:" + FreePort() + "/MyRestaurant");
            if (!bStart)
                return null;
            if (Directory.Exists(UploadFolder))
                Directory.Delete(UploadFolder, true);
            // mono runs UploadServer.exe with the INI file and the storage folder as quoted
            // arguments, so paths with spaces survive.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"",
                Path.Combine(TestData.AppDir, "UploadServer.exe"), TestData.IniFile, UploadFolder));
            psi.UseShellExecute = false;
            // Standard output is redirected so that the ReadLine below blocks until the server
            // reports it is listening; without it, the first upload could reach the port before
            // the server is ready.
            psi.RedirectStandardOutput = true;
            Process server = Process.Start(psi);
            // Its first line says it is listening.
            server.StandardOutput.ReadLine();
            // The caller owns the process and must kill it; the upload test does so in a finally
            // block.
            return server;
        }

        [Fact]
        public void MobileDataWritesTheMenuAndCompanyListsForTheSelfOrderApp()
        {
            TestData.Reset();
            // Item names hold "foreign,English" pairs, and only the part after the comma shows as
            // ItemName. The tea has Status 1 and the coffee Status 0, and both sit in category 3.
            // The asserts below expect category 3 to be the Soft Drinks category added on the next
            // line.
            TestData.Sql(TestData.OrderDB, "INSERT INTO Groups (GroupName, Description) VALUES ('Drinks', 'Drinks');" +
                "INSERT INTO Items (ItemName, CategoryID, UnitPrice, Status, ShortName, OrderingNum, ItemHasSideOrder, SideOrderItemsIDList, ItemCode) " +
                "VALUES ('Te,Iced Tea', 3, 1.75, 1, 'Tea', 1, 1, '1', '301'), ('Cafe,Coffee', 3, 2, 0, 'Coffee', 2, 0, '', '302');");
            // Level 1 with NULL day and times puts the category on the menu at any time;
            // "Bebidas,Soft Drinks" is expected back as CategoryName "Soft Drinks".
            AddCategory("Bebidas,Soft Drinks", "Drinks", 1, 1, "NULL", "NULL", "NULL");
            TestData.SetIni("Online Order Minimum Amount", "15");
            TestData.SetIni("Online Order Delivery Minimum Amount", "25.5");
            // Entries are "English-Foreign" pairs separated by commas: "Salt-Sal" gives Salt in
            // the English list and Sal in the foreign one.
            TestData.SetIni("More Less None List", "Salt-Sal,Egg-Huevo");
            TestData.SetIni("Side Order List", "Arroz-Rice,Frijoles-Beans");
            TestData.SetIni("Order Note List", "Hot-Caliente,To Go-Para Llevar");
            // These two lists live in the CompanyInfo section, not in SystemSetting.
            TestData.SetIni("Preload ZipCode List", "12345,12346", "CompanyInfo");
            TestData.SetIni("Preload City List", "Anytown,Springfield", "CompanyInfo");
            TestData.SetIni("Mobile App Data Folder", WebFolder);
            TestData.NewFolder(WebFolder);

            using (FormAppData form = OpenAppData())
            {
                // Ui.Click takes the handler's method name, not the button's control name.
                Ui.Click(form, "buttonMobileData_Click");
                Assert.Equal("Ready for SelfOrderApp to download", Message(form));
            }
            // The data file must land only in the configured folder, with none written beside the
            // program.
            Assert.False(File.Exists(Path.Combine(TestData.AppDir, "AppData.txt")));
            GroupResult menu = JsonConvert.DeserializeObject<GroupResult>(File.ReadAllText(Path.Combine(WebFolder, "AppData.txt")));

            Assert.True(menu.Success);
            // The seeded Main group comes before the Drinks group added by this test.
            Assert.Equal(new[] { "Main", "Drinks" }, menu.Groups.Select(g => g.GroupName));
            Assert.Equal(new[] { "Appetizers", "Entrees" }, menu.Groups[0].Categories.Select(c => c.CategoryName));
            Category appetizers = menu.Groups[0].Categories.First();
            Assert.Equal(new[] { "Soup of the Day", "Spring Roll" }, appetizers.Products.Select(p => p.ItemName));
            Product soup = appetizers.Products.First();
            Assert.Equal("Sopa", soup.ForeignName);
            Assert.Equal(4.5m, soup.Price);
            Assert.Equal("101", soup.ItemCode);
            Category drinks = menu.Groups[1].Categories.Single();
            Assert.Equal("Soft Drinks", drinks.CategoryName);
            // The coffee is not available: only the tea is offered.
            Product tea = drinks.Products.Single();
            Assert.Equal("Iced Tea", tea.ItemName);
            Assert.True(tea.ItemHasSideOrder);
            Assert.Equal(1.75m, tea.Price);

            // The minimums are read from the INI strings "15" and "25.5" into floats.
            Assert.Equal(15f, menu.CompanyInfo.OrderMinium);
            Assert.Equal(25.5f, menu.CompanyInfo.DeliveryMinium);
            // Each list is one string: a header word and an empty field, then the entries, so
            // "Salt-Sal,Egg-Huevo" becomes "Ingrident,,Salt,Egg".
            Assert.Equal("Ingrident,,Salt,Egg", menu.CompanyInfo.IngridentEnglish);
            Assert.Equal("Ingrident,,Sal,Huevo", menu.CompanyInfo.IngridentForeign);
            // The side order list names the foreign text first.
            Assert.Equal("Side,,Rice,Beans", menu.CompanyInfo.SideOrderEnglish);
            Assert.Equal("Side,,Arroz,Frijoles", menu.CompanyInfo.SideOrderForeign);
            Assert.Equal("Note,,Hot,To Go", menu.CompanyInfo.OrderNoteEnglish);
            Assert.Equal("Note,,Caliente,Para Llevar", menu.CompanyInfo.OrderNoteForeign);
            // The comma-separated INI values become string arrays in Configuration.
            Assert.Equal(new[] { "12345", "12346" }, menu.Configuration.ZipcodeList);
            Assert.Equal(new[] { "Anytown", "Springfield" }, menu.Configuration.CityList);
            Assert.Equal(1, menu.Configuration.CustomerType);
        }

        [Fact]
        public void UploadToCloudDeliversTheMenuFileToTheUploadServer()
        {
            TestData.Reset();
            Process server = UploadServer(true);
            try
            {
                using (FormAppData form = OpenAppData())
                {
                    // Each upload lets its connection go: the host takes two at a time.
                    for (int i = 0; i < 3; i++)
                    {
                        // Each click builds AppData.txt and sends it again, and each must report
                        // success.
                        Ui.Click(form, "buttonUploadToCloud_Click");
                        Assert.Equal("File AppData.txt uploaded.", Message(form));
                    }
                }
            }
            finally
            {
                // Killing the server in finally keeps a failed assert from leaving it running;
                // WaitForExit makes sure it has ended before its stored copy is read.
                server.Kill();
                server.WaitForExit();
            }
            // The file sent is the copy written to the program folder, and the server's stored
            // copy must have the same text.
            string strSent = File.ReadAllText(Path.Combine(TestData.AppDir, "AppData.txt"));
            Assert.Equal(strSent, File.ReadAllText(Path.Combine(UploadFolder, "AppData.txt")));
            // With only the seed data, the menu holds the single group Main.
            Assert.Equal("Main", JsonConvert.DeserializeObject<GroupResult>(strSent).Groups.Single().GroupName);
        }

        [Fact]
        public void UploadWithTheServerDownSaysItFailed()
        {
            TestData.Reset();
            // No server is started, so the returned null is ignored.
            UploadServer(false);
            using (FormAppData form = OpenAppData())
            {
                Ui.Click(form, "buttonUploadToCloud_Click");
                Assert.Equal("Upload failed: no answer from the upload server.", Message(form));
                // A second try writes the file again: the failed one has let it go.
                Ui.Click(form, "buttonUploadToCloud_Click");
                Assert.Equal("Upload failed: no answer from the upload server.", Message(form));
            }
        }

        [Fact]
        public void CloudButtonsOfTheSettingsWindowEndAtTheRefusedSignIn()
        {
            TestData.Reset();
            List<string> said = new List<string>();
            // Open signs in with the demo login. Each cloud button then shows its own sign-in
            // dialog, which Click answers with an empty user name and password.
            using (CalbeNix.Form1 settings = EzOrderToolUi.Open())
            {
                foreach (string strButton in new[] { "buttonUploadToCloudServer", "buttonBackupCloud", "buttonRollbackCloud" })
                    said.AddRange(EzOrderToolUi.Click(settings, strButton));
            }
            // Each of the three buttons shows exactly one message box, and every one reports the
            // refused sign-in.
            Assert.Equal(new[] { "login failed.", "login failed.", "login failed." }, said);
        }

        [Fact]
        public void SettingsWindowsUploadTakesAnEmptyOrderMinimumAsZero()
        {
            TestData.Reset();
            UploadServer(false);
            using (CalbeNix.Form1 settings = EzOrderToolUi.Open())
            {
                // What the cloud buttons run once the sign-in is passed.
                EzOrderToolUi.Ctl<TextBox>(settings, "textBoxOnlineOrderMinium").Text = "";
                // Called directly to get past the sign-in; the upload fails for lack of a server,
                // but AppData.txt has already been written, and the test reads it below.
                settings.TryUploadAppDataToServer(TestData.Ini("App Data Upload Server"));
                Assert.Equal("Upload failed: no answer from the upload server.", EzOrderToolUi.Ctl<TextBox>(settings, "textBoxMessage").Text);
            }
            GroupResult sent = JsonConvert.DeserializeObject<GroupResult>(File.ReadAllText(Path.Combine(TestData.AppDir, "AppData.txt")));
            // The emptied minimum text box is sent as 0 rather than causing an error.
            Assert.Equal(0f, sent.CompanyInfo.OrderMinium);
        }

        [Fact]
        public void CategoriesAreListedOnlyOnTheirWeekdaysAndHours()
        {
            TestData.Reset();
            DateTime now = DateTime.Now;
            // DayOfWeek gives Sunday as 0; this maps days to 1..7 with Monday 1 and Sunday 7,
            // matching the LoadingDay digits. On a Wednesday iToday is 3 and strOtherDays is
            // "124567".
            int iToday = now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek;
            string strOtherDays = string.Concat("1234567".Where(c => c - '0' != iToday));
            // The window runs from the next hour to 23, leaving out the current hour; at 23 it
            // becomes 0 to 22. At 14:xx the window is 15 to 23.
            string strOtherStart = now.Hour < 23 ? (now.Hour + 1).ToString() : "0";
            string strOtherEnd = now.Hour < 23 ? "23" : "22";
            // The seeded categories are removed so that only these six can be listed.
            TestData.Sql(TestData.OrderDB, "DELETE FROM Categories;");
            AddCategory("a,Today", "Main", 1, 1, iToday.ToString(), "NULL", "NULL");
            AddCategory("a,Other Days", "Main", 2, 1, strOtherDays, "NULL", "NULL");
            AddCategory("a,This Hour", "Main", 3, 1, "NULL", now.Hour.ToString(), now.Hour.ToString());
            AddCategory("a,Other Hours", "Main", 4, 1, "NULL", strOtherStart, strOtherEnd);
            // Level 2 with no limits is listed; the level 0 category below is kept off the list.
            AddCategory("a,Any Time", "Main", 5, 2, "NULL", "NULL", "NULL");
            AddCategory("a,Hidden", "Main", 6, 0, "NULL", "NULL", "NULL");

            GroupResult result = new ProductService(TestData.IniFile).GetGroups(0);

            // Only today's, this hour's and the unrestricted categories remain, in PositionID
            // order.
            Assert.Equal(new[] { "Today", "This Hour", "Any Time" }, result.Groups.Single().Categories.Select(c => c.CategoryName));
        }

        [Fact]
        public void SideOrdersComeFromTheSideItemsTableWhenTheIniHasNoList()
        {
            TestData.Reset();
            // The shipped side item is "Rice" at no charge; this one has a price and a foreign name.
            TestData.Sql(TestData.OrderDB, "INSERT INTO SideItems (SideItemName, Price) VALUES ('Frijoles,Beans', 2);");
            using (FormAppData form = OpenAppData())
            {
                CompanyInfo company = form.GetGroupResult().CompanyInfo;
                // A name without a foreign part leaves a blank English entry.
                Assert.Equal("Side,, ,Beans$2.00", company.SideOrderEnglish);
                // A priced side item gets its price appended as "$2.00"; the free shipped item
                // gets no suffix.
                Assert.Equal("Side,,Rice,Frijoles$2.00", company.SideOrderForeign);
            }
        }

        [Fact]
        public void IngredientAndNoteListsTakeOnlyPairedEntriesOfAList()
        {
            TestData.Reset();
            // "Pepper" has no dash and is dropped. "Egg-Huevo-Extra" keeps its first two parts, so
            // the lists hold Salt, Egg and Sal, Huevo.
            TestData.SetIni("More Less None List", "Salt-Sal,Pepper,Egg-Huevo-Extra");
            TestData.SetIni("Order Note List", "Hot-Caliente");
            using (FormAppData form = OpenAppData())
            {
                CompanyInfo company = form.GetGroupResult().CompanyInfo;
                Assert.Equal("Ingrident,,Salt,Egg", company.IngridentEnglish);
                Assert.Equal("Ingrident,,Sal,Huevo", company.IngridentForeign);
                // A single entry is no list: the notes stay empty.
                Assert.Equal("Note,", company.OrderNoteEnglish);
                Assert.Equal("Note,", company.OrderNoteForeign);
            }
        }

        [Fact]
        public void ZipCodeAndCityListsAreLeftOutWhenTheIniHasNone()
        {
            TestData.Reset();
            // With both keys written as null, the service finds no list, and the arrays must then
            // be null rather than empty.
            TestData.SetIni("Preload ZipCode List", null, "CompanyInfo");
            TestData.SetIni("Preload City List", null, "CompanyInfo");
            ConfigurationResult config = new ProductService(TestData.IniFile).GetGroups(0).Configuration;
            Assert.Null(config.ZipcodeList);
            Assert.Null(config.CityList);
        }
    }
}
