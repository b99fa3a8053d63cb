/*
 * Checks three data rules of EzOrder. Each test seeds rows or INI keys through TestData, opens the
 * licensed main window, and reads back its controls, its private fields or the stored rows. The
 * login-list and idle-time tests reset the data first. The card test works on whatever state
 * OpenLicensed leaves.
 */
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    /// <summary>The database stand-in's rewrite rules and the INI reads, through EzOrder's own code.</summary>
    public class EzOrderDataRulesTests
    {
        [Fact]
        public void LoginListShowsOnlyEmployeesWithStatusYes()
        {
            TestData.Reset();
            // Adds an employee with Status 0 beside the seeded ones, so the list must filter on
            // Status rather than show every Employees row.
            TestData.Sql(TestData.CustomerDB, "INSERT INTO Employees (UserName, PassCode, FirstName, LastName, SecurityLevel, Status) VALUES ('Gone', '2222', 'Gil', 'Example', 0, 0);");
            using (FormMainTab main = EzOrderStartTests.ShowLicensed())
            {
                string[] users = Ui.Get<ListView>(main, "listViewLoginUser").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Two names remain, which means the reset seed holds two active employees and the
                // extra inactive row does not raise the count.
                Assert.Equal(2, users.Length);
                Assert.DoesNotContain(users, u => u.StartsWith("Gone"));
            }
        }

        [Fact]
        public void CapturedCardGetsTheNewRowIdentityAndAnIsoTime()
        {
            using (FormMainTab main = EzOrderStartTests.OpenLicensed())
            {
                int iFirst = 0, iSecond = 0;
                // Each identity comes back through the ref argument.
                Assert.True(main.bAddCreditCardCaptured(7, "4111", "2812", "A B", "T1", 12.5f, 1f, "0", ref iFirst, ""));
                Assert.True(main.bAddCreditCardCaptured(8, "4222", "2812", "C D", "T2", 3f, 0f, "0", ref iSecond, ""));
                // The second insert must get the next identity, which shows the value is read from
                // the new row.
                Assert.Equal(iFirst + 1, iSecond);
                Assert.Equal("8", TestData.Sql(TestData.OrderDB, "SELECT OrderNum FROM CreditCard WHERE ID=" + iSecond + ";"));
                // The stored time must be text in the fixed year-month-day hour:minute:second
                // form, with a four-digit year first.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", TestData.Sql(TestData.OrderDB, "SELECT [Time] FROM CreditCard WHERE ID=" + iSecond + ";"));
            }
        }

        [Fact]
        public void MissingIdleTimeKeyGivesItsDefaultAndAWrittenOneIsRead()
        {
            TestData.Reset();
            // Passing null removes the key, so startup must fall back to the default of 60.
            TestData.SetIni("Idle Time Before Show Login Screen", null);
            using (FormMainTab main = EzOrderStartTests.ShowLicensed())
            {
                Assert.Equal(60, Ui.Get<int>(main, "m_iIdleTimeShowLogin"));
            }
            // A second window is opened so the written value of 15 is read at startup, the same
            // way the missing key was.
            TestData.SetIni("Idle Time Before Show Login Screen", "15");
            using (FormMainTab main = EzOrderStartTests.ShowLicensed())
            {
                Assert.Equal(15, Ui.Get<int>(main, "m_iIdleTimeShowLogin"));
            }
        }
    }
}
