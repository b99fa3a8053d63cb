/*
 * Drives the order application through its real windows to check start-up without a licence key,
 * the exception dialog, pass code login and the order manager's totals. The start-up tests run the
 * program's entry point and react to each window it opens in the callback given to
 * Ui.CloseDialogs. The other tests set Form1.m_iLicenseType themselves, show FormMainTab directly
 * and work its controls by name. Each test first resets the stored data with TestData.Reset, so
 * its results depend on no earlier test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    public class EzOrderStartTests
    {
        /// <summary>
        /// Reads the trimmed caption of every page of tabControl1, in page order, so that tests can
        /// compare which tabs a licence level shows.
        /// </summary>
        internal static string[] TabNames(FormMainTab main)
        {
            return Ui.Get<TabControl>(main, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text.Trim()).ToArray();
        }

        [Fact]
        public void StartWithoutKeyShowsOfflineResultThenRestrictedWindow()
        {
            TestData.Reset();
            string[] tabs = null;
            string strOffline = null, strDownload = null;
            // The callback sees each window that opens, and a true result closes it; false leaves
            // the window open, so the callback is called again.
            Ui.CloseDialogs(() => Ui.Call(typeof(Form1), "Main", new object[] { new string[0] }), form =>
            {
                if (form is FormEzOrder)
                {
                    // While the key download is still in progress, the window is left open so that
                    // a later call sees the result.
                    if (Ui.Get<Label>(form, "labelMessage").Text == "Downloading License Key, please wait...")
                        return false;
                    // Once the refused download has been recorded, the next call closes the
                    // window, which lets start-up go on to the main window.
                    if (strDownload != null)
                        return true;
                    // Download Purchased License Key, refused offline.
                    strOffline = Ui.Describe(form);
                    Ui.PressNamed(form, "button1");
                    strDownload = Ui.Get<Label>(form, "labelMessage").Text;
                    return false;
                }
                if (form is FormMainTab)
                {
                    tabs = TabNames((FormMainTab)form);
                    return true;
                }
                return false;
            });
            Assert.Contains("Not able to download demo key.", strOffline);
            Assert.Equal("Failed to download.", strDownload);
            // With no key obtained, the licence type stays 0, which gives the short list of tabs
            // checked below.
            Assert.Equal(0, Form1.m_iLicenseType);
            Assert.Equal(new[] { "Login", "Order Manager", "Setting", "Online Order" }, tabs);
        }
    
        /// <summary>A test's own licence: the main window behind the check, shown and loaded.</summary>
        internal static FormMainTab OpenLicensed(params string[] settings)
        {
            // Resets the data with the given settings before the main window reads them.
            TestData.Reset(settings);
            return ShowLicensed();
        }

        [Fact]
        public void AnExceptionInAnEventHandlerShowsTheExceptionDialogAndIgnoreGoesOn()
        {
            TestData.Reset();
            Form main = null;
            bool bRunning = false;
            string strShown = null;
            Ui.CloseDialogs(() => Ui.Call(typeof(Form1), "Main", new object[] { new string[0] }), form =>
            {
                if (form is ThreadExceptionDialog)
                {
                    strShown = Ui.Describe(form);
                    return Ui.Press(form, "Ignore");
                }
                if (form is FormMainTab && main == null)
                {
                    // A handler that throws inside the message loop: the double click of the empty
                    // item grid, run when the page shown is painted.
                    main = form;
                    Control page = Ui.Get<TabControl>(form, "tabControl1").SelectedTab;
                    PaintEventHandler paint = null;
                    paint = (s, e) =>
                    {
                        // The handler unhooks itself first, so only the first paint calls the grid
                        // handler, and later repaints do not raise the dialog again.
                        page.Paint -= paint;
                        Ui.Call(form, "dataGridItem_DoubleClick", form, EventArgs.Empty);
                    };
                    page.Paint += paint;
                    page.Invalidate();
                }
                // Still running after Ignore: closed here.
                bRunning = form == main && strShown != null;
                return form is FormEzOrder || bRunning;
            });
            Assert.Contains("Index was out of range", strShown);
            Assert.True(bRunning);
        }

        /// <summary>The main window behind the check on the data as it is.</summary>
        internal static FormMainTab ShowLicensed()
        {
            // Sets the licence type before the window is built, so the window opens with the full
            // set of tabs rather than the restricted one.
            Form1.m_iLicenseType = 2;
            FormMainTab main = new FormMainTab();
            main.Show();
            // Processes the pending messages from Show, so loading is done before the caller
            // touches any controls.
            Application.DoEvents();
            return main;
        }

        /// <summary>Opens the tab that a FormMainTab constant (e.g. TAB_ORDER_MGR) names.</summary>
        internal static void ToTab(FormMainTab main, string strTab)
        {
            // The named constant is read from the window and used as the page index.
            Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = Ui.Get<int>(main, strTab);
            Application.DoEvents();
        }

        /// <summary>Picks the employee of the login list and types the pass code on the keypad.</summary>
        internal static void EnterLogin(FormMainTab main, string strUser, string strCode)
        {
            ListView users = Ui.Get<ListView>(main, "listViewLoginUser");
            // Selects the first entry whose text starts with the given name; First throws if no
            // entry matches.
            users.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(strUser)).Selected = true;
            Ui.Click(main, "listViewLoginUser_Click");
            // Each digit is typed through its own keypad handler, for example the code "1111"
            // makes four calls to LoginButton1_Click.
            foreach (char digit in strCode)
                Ui.Click(main, "LoginButton" + digit + "_Click");
        }

        internal static void Login(FormMainTab main, string strUser, string strCode)
        {
            EnterLogin(main, strUser, strCode);
            // Pressing the same button while logged in logs the user out, as the last step of the
            // login test shows.
            Ui.Click(main, "buttonLogin_Click");
        }

        [Fact]
        public void LicensedWindowLogsInWithPassCodeRefusesWrongOneAndLogsOut()
        {
            using (FormMainTab main = OpenLicensed())
            {
                Assert.Equal(new[] { "Login", "Customer", "Order Touch", "Order", "Order Manager", "Split Order", "Caller ID", "Setting", "Table" }, TabNames(main));

                EnterLogin(main, "Server", "1112");
                var said = Ui.CloseDialogs(() => Ui.Click(main, "buttonLogin_Click"));
                Assert.Equal(new[] { "Invalid passcode." }, said);
                Assert.False(Ui.Get<bool>(main, "m_bLogin"));

                // Clears the digits from the refused attempt before the right code is typed.
                Ui.Set(main, "m_strPasscode", "");
                Login(main, "Server", "1111");
                Assert.True(Ui.Get<bool>(main, "m_bLogin"));
                Assert.Equal("Logout", Ui.Get<Button>(main, "buttonLogin").Text);
                Assert.Equal("Order Touch", Ui.Get<TabControl>(main, "tabControl1").SelectedTab.Text.Trim());

                // Goes back to the Login page, where pressing the button now logs out.
                Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 0;
                Login(main, "Server", "1111");
                Assert.False(Ui.Get<bool>(main, "m_bLogin"));
                Assert.Equal("Login", Ui.Get<Button>(main, "buttonLogin").Text);
            }
        }

        [Fact]
        public void OrderManagerListsTheOrdersOfTheChosenDayWithTotals()
        {
            using (FormMainTab main = OpenLicensed())
            {
                // Two orders fall on the chosen day, and the third is at midnight of the next day,
                // so it must be left out.
                TestData.Sql(TestData.OrderDB,
                    "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, OrderTip, Paid) VALUES ('Server', 'T1', '2026-03-14 11:30:00', 20.5, 2, 1);" +
                    "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, OrderTip, Paid) VALUES ('Manager', 'T2', '2026-03-14 23:10:00', 10, 1, 0);" +
                    "INSERT INTO Orders (ServerID, ServiceTable, OrderDateTime, OrderTotal, OrderTip, Paid) VALUES ('Server', 'T3', '2026-03-15 00:00:00', 99, 9, 1);");
                Login(main, "Manager", "1234");
                ToTab(main, "TAB_ORDER_MGR");
                Ui.Get<DateTimePicker>(main, "dateTimePickerOrderDate").Value = new DateTime(2026, 3, 14);
                Application.DoEvents();

                System.Data.DataTable orders = Ui.Get<System.Data.DataTable>(main, "tblOrderListGrid");
                Assert.Equal(2, orders.Rows.Count);
                // The grand total adds the two orders of the day, 20.5 + 10 = $30.50, and their
                // tips give 2 + 1 = $3.00.
                Assert.Equal("$30.50", Ui.Get<Label>(main, "labelGrandTotalValue").Text);
                Assert.Equal("$3.00", Ui.Get<Label>(main, "labelGrandTipValue").Text);
            }
        }
    }
}
