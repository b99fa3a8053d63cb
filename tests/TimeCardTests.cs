/*
 * Drives the TimeCard program through its windows against a fresh customer database, checking list
 * rows, the total-hours label, button states and stored rows. Every test starts with
 * TestData.Reset, and some insert TimeCard rows directly through sqlite3. All but the last test
 * log in through Form1 and work on the modal time card inside a callback. Rows are read as
 * pipe-joined sub-items: number, clock in, clock out, then hours-minutes or the approval state,
 * then the note. The last test starts EzOrder's main form instead and finds the TimeCard child
 * process by scanning /proc.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TimeCard;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TimeCard.exe as a user runs it: the login window (Form1) opens the time card (FormTimeCard)
    /// as a modal dialog; each job runs on the open time card. Seed employees: Manager 1234
    /// (EmployeeId 1, admin) and Server 1111 (EmployeeId 2, plain user).
    /// </summary>
    public class TimeCardTests
    {
        /// <summary>
        /// Types the name and pass code into a shown Form1 and clicks Login. While the time card is
        /// open, job runs on it and the card is closed. Gives back Form1's status line.
        /// </summary>
        private static string Login(string strUser, string strCode, Action<FormTimeCard> job)
        {
            // A new login window is made for each call and is disposed only after the time card
            // has closed.
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Get<TextBox>(form, "textBoxUserName").Text = strUser;
                Ui.Get<TextBox>(form, "textBoxPassCode").Text = strCode;
                // When the modal FormTimeCard appears, WorkDialogs runs the job on it and closes
                // it, so the login click can return. If the login is refused, no card appears and
                // the job never runs.
                Ui.WorkDialogs(() => Ui.Click(form, "buttonLogin_Click"), f => f is FormTimeCard, card =>
                {
                    job((FormTimeCard)card);
                    card.Close();
                });
                // The status is read after the card has closed, so it shows what the login left
                // there.
                return Ui.Get<Label>(form, "labelStatus").Text;
            }
        }

        /// <summary>The list's rows, sub-items joined by "|".</summary>
        private static string[] Rows(FormTimeCard card)
        {
            // A row reads like "1|9:00 AM|10:30 AM|1-30|": number, clock in, clock out,
            // hours-minutes, and an empty note.
            return Ui.Get<ListView>(card, "listView1").Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)))
                .ToArray();
        }

        private static void Pick(FormTimeCard card, DateTime day)
        {
            // The tests rely on setting Value alone to reload the list for the chosen day.
            Ui.Get<DateTimePicker>(card, "dateTimePicker1").Value = day;
        }

        private static void DoubleClickRow(FormTimeCard card, int iRow)
        {
            // The double-click handler works on the selected item, so the row is selected first.
            Ui.Get<ListView>(card, "listView1").Items[iRow].Selected = true;
            Ui.Click(card, "listView1_DoubleClick");
        }

        private static string Sql(string strSql)
        {
            return TestData.Sql(TestData.CustomerDB, strSql);
        }

        private static void AddSlot(int iEmployeeId, string strIn, string strOut, int iDeprecated)
        {
            // Times are stored as 'yyyy-MM-dd HH:mm:ss' text; IsDeprecated 1 makes the slot show
            // as "Un-Approved." and keeps it out of the total.
            Sql("INSERT INTO TimeCard (EmployeeId, ClockIn, ClockOut, IsDeprecated) VALUES (" + iEmployeeId + ", '" + strIn + "', '" + strOut + "', " + iDeprecated + ");");
        }

        [Fact]
        public void LoginOpensTheTimeCardOfTheEmployee()
        {
            TestData.Reset();
            bool bOpened = false;
            string strStatus = Login("Manager", "1234", card =>
            {
                bOpened = true;
                Assert.Equal(1, card.m_F1.m_EmployeeId);
                Assert.True(card.m_F1.m_bAdminLogin);
                Assert.Equal("User Name:Manager", Ui.Get<Label>(card, "labelTitle").Text);
                // The update button is shown to the admin; the plain-user test expects it hidden.
                Assert.True(Ui.Get<Button>(card, "button2").Visible);
                Assert.Empty(Rows(card));
            });
            Assert.True(bOpened);
            // A successful login leaves the status line empty.
            Assert.Equal("", strStatus);
        }

        [Fact]
        public void WrongPassCodeIsRefusedOnTheWindow()
        {
            TestData.Reset();
            bool bOpened = false;
            string strStatus = Login("Manager", "9999", card => bOpened = true);
            Assert.False(bOpened);
            Assert.Equal("Wrong user name or pass code.", strStatus);
        }

        [Fact]
        public void EmptyUserNameIsRefusedOnTheWindow()
        {
            TestData.Reset();
            bool bOpened = false;
            string strStatus = Login("", "1234", card => bOpened = true);
            Assert.False(bOpened);
            Assert.Equal("Please enter your user name.", strStatus);
        }

        [Fact]
        public void PlainUserGetsNoEditButtons()
        {
            TestData.Reset();
            Login("Server", "1111", card =>
            {
                Assert.False(card.m_F1.m_bAdminLogin);
                Assert.True(Ui.Get<Button>(card, "button1").Visible);
                Assert.False(Ui.Get<Button>(card, "button2").Visible);
                Assert.False(Ui.Get<Button>(card, "button4").Visible);
                Assert.False(Ui.Get<Button>(card, "button5").Visible);
            });
        }

        [Fact]
        public void PunchInThenPunchOutClosesTheOpenSlot()
        {
            TestData.Reset();
            Login("Server", "1111", card =>
            {
                // The first punch opens a slot dated today whose ClockOut is still NULL.
                Ui.Click(card, "button1_Click");
                Assert.Single(Rows(card));
                Assert.Equal("1", Sql("SELECT count(*) FROM TimeCard WHERE EmployeeId=2 AND ClockOut IS NULL AND ClockIn >= '" + DateTime.Today.ToString("yyyy-MM-dd") + "';"));

                // The second punch closes that same slot instead of adding one: there is still one
                // row, and its clock-out column is filled.
                Ui.Click(card, "button1_Click");
                string[] rows = Rows(card);
                Assert.Single(rows);
                Assert.NotEqual("", rows[0].Split('|')[2]);
                Assert.Equal("1", Sql("SELECT count(*) FROM TimeCard WHERE EmployeeId=2 AND ClockOut >= ClockIn;"));
                // Punching in and out within seconds totals 0.00 hours.
                Assert.Equal("0.00", Ui.Get<Label>(card, "labelTotalHourValue").Text);
            });
        }

        [Fact]
        public void PickingAnotherDayShowsItsSlotsAndStopsAPlainUsersPunch()
        {
            TestData.Reset();
            DateTime yesterday = DateTime.Today.AddDays(-1);
            // A 1.5-hour slot is put on yesterday.
            AddSlot(2, yesterday.ToString("yyyy-MM-dd") + " 09:00:00", yesterday.ToString("yyyy-MM-dd") + " 10:30:00", 0);
            Login("Server", "1111", card =>
            {
                // The card opens on today, so yesterday's slot is not listed until that day is
                // picked.
                Assert.Empty(Rows(card));
                Pick(card, yesterday);
                // "1-30" is 1 hour 30 minutes, which the label shows as 1.50 hours.
                Assert.Equal(new[] { "1|9:00 AM|10:30 AM|1-30|" }, Rows(card));
                Assert.Equal("1.50", Ui.Get<Label>(card, "labelTotalHourValue").Text);
                // A plain user cannot punch on a day other than today.
                Assert.False(Ui.Get<Button>(card, "button1").Enabled);
            });
        }

        [Fact]
        public void MonthlyDetailsShowsTheFirstAndTheLastDayOfTheMonth()
        {
            TestData.Reset();
            // The January 31 and March 1 slots bracket February and must be left out; February 1
            // and 28 test both ends of the month, since 2026 is not a leap year.
            AddSlot(1, "2026-01-31 09:00:00", "2026-01-31 10:00:00", 0);
            AddSlot(1, "2026-02-01 08:00:00", "2026-02-01 12:00:00", 0);
            AddSlot(1, "2026-02-28 20:00:00", "2026-02-28 22:00:00", 0);
            AddSlot(1, "2026-03-01 09:00:00", "2026-03-01 10:00:00", 0);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 14));
                // In the monthly view the first column shows 2 and 3, the rows' Ids, and times
                // appear as full dates.
                Ui.Click(card, "button3_Click");
                Assert.Equal(new[] { "2|2/1/2026 8:00:00 AM|2/1/2026 12:00:00 PM|4-0|", "3|2/28/2026 8:00:00 PM|2/28/2026 10:00:00 PM|2-0|" }, Rows(card));
                // The two February slots, 4 h and 2 h, give 6.00.
                Assert.Equal("6.00", Ui.Get<Label>(card, "labelTotalHourValue").Text);
                // The monthly view turns off punch and update until a single day is picked again.
                Assert.False(Ui.Get<Button>(card, "button1").Enabled);
                Assert.False(Ui.Get<Button>(card, "button2").Enabled);

                // Another day brings the punch and edit buttons back.
                Pick(card, new DateTime(2026, 2, 28));
                Assert.True(Ui.Get<Button>(card, "button1").Enabled);
                Assert.True(Ui.Get<Button>(card, "button2").Enabled);
            });
        }

        [Fact]
        public void PickedDayIsLoadedUnderADayFirstRegionalFormat()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-GB reads dates day first, so 10/02/2026 means 10 February. The picked day must
            // still find its 3-hour slot under that format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Login("Manager", "1234", card =>
                {
                    Pick(card, new DateTime(2026, 2, 10));
                    Assert.Single(Rows(card));
                    Assert.Equal("3.00", Ui.Get<Label>(card, "labelTotalHourValue").Text);
                });
            }
            finally
            {
                // The original culture is restored so later tests keep their date format.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PunchAndUpdateThatTheDatabaseRefusesAreShownOnTheStatusLine()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            // Both triggers make every insert and update on TimeCard fail with "disk full", so the
            // punch path and the update path each meet a database error.
            Sql("CREATE TRIGGER RefuseInsert BEFORE INSERT ON TimeCard BEGIN SELECT RAISE(ABORT, 'disk full'); END;" +
                "CREATE TRIGGER RefuseUpdate BEFORE UPDATE ON TimeCard BEGIN SELECT RAISE(ABORT, 'disk full'); END;");
            Login("Manager", "1234", card =>
            {
                Ui.Click(card, "button1_Click");
                Assert.Contains("disk full", Ui.Get<Label>(card, "labelStatus").Text);
                // The refused punch adds no row to today's list.
                Assert.Empty(Rows(card));

                Pick(card, new DateTime(2026, 2, 10));
                DoubleClickRow(card, 0);
                // The clock-in is kept and the clock-out is moved to 5:30 PM.
                Ui.Get<TextBox>(card, "textBoxClockOut").Text = "2/10/2026 5:30:00 PM";
                Ui.Click(card, "button2_Click");
                Assert.Contains("disk full", Ui.Get<Label>(card, "labelStatus").Text);
            });
        }

        [Fact]
        public void UpdateWritesThePickedRowsTimes()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 10));
                DoubleClickRow(card, 0);
                // A double-click fills the boxes with the row's full date and time.
                Assert.Equal("2/10/2026 9:00:00 AM", Ui.Get<TextBox>(card, "textBoxClockIn").Text);
                Ui.Get<TextBox>(card, "textBoxClockOut").Text = "2/10/2026 5:30:00 PM";
                Ui.Click(card, "button2_Click");
                // 9:00 AM to 5:30 PM is 8-30, or 8.50 hours.
                Assert.Equal(new[] { "1|9:00 AM|5:30 PM|8-30|" }, Rows(card));
                Assert.Equal("8.50", Ui.Get<Label>(card, "labelTotalHourValue").Text);
            });
            // The update is stored back in the yyyy-MM-dd HH:mm:ss form.
            Assert.Equal("2026-02-10 09:00:00|2026-02-10 17:30:00", Sql("SELECT ClockIn, ClockOut FROM TimeCard;"));
        }

        [Fact]
        public void UpdateRefusesAnInvalidTime()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 10));
                DoubleClickRow(card, 0);
                // "25:99" does not read as a time; the status names the clock-in box, and the row
                // stays unchanged in the database.
                Ui.Get<TextBox>(card, "textBoxClockIn").Text = "25:99";
                Ui.Click(card, "button2_Click");
                Assert.Equal("Invalid Clock In Value", Ui.Get<Label>(card, "labelStatus").Text);
            });
            Assert.Equal("2026-02-10 09:00:00|2026-02-10 12:00:00", Sql("SELECT ClockIn, ClockOut FROM TimeCard;"));
        }

        [Fact]
        public void AddNewInsertsASlotFromTheBoxes()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 10));
                DoubleClickRow(card, 0);
                // Times in 24-hour form are accepted: 13:00 to 15:15 is 2-15, and with the 3-hour
                // slot the total is 5.25.
                Ui.Get<TextBox>(card, "textBoxClockIn").Text = "2/10/2026 13:00";
                Ui.Get<TextBox>(card, "textBoxClockOut").Text = "2/10/2026 15:15";
                Ui.Click(card, "button4_Click");
                Assert.Equal(new[] { "1|9:00 AM|12:00 PM|3-0|", "2|1:00 PM|3:15 PM|2-15|" }, Rows(card));
                Assert.Equal("5.25", Ui.Get<Label>(card, "labelTotalHourValue").Text);
                // Month-name dates are accepted as well.
                Ui.Get<TextBox>(card, "textBoxClockIn").Text = "Feb 10, 2026 4:00 PM";
                Ui.Get<TextBox>(card, "textBoxClockOut").Text = "Feb 10, 2026 5:00 PM";
                Ui.Click(card, "button4_Click");
                Assert.Equal(new[] { "1|9:00 AM|12:00 PM|3-0|", "2|1:00 PM|3:15 PM|2-15|", "3|4:00 PM|5:00 PM|1-0|" }, Rows(card));
            });
            // sqlite3 prints one line per row with "|" between columns.
            Assert.Equal("2026-02-10 13:00:00|2026-02-10 15:15:00\n2026-02-10 16:00:00|2026-02-10 17:00:00", Sql("SELECT ClockIn, ClockOut FROM TimeCard WHERE Id>1;"));
        }

        [Fact]
        public void ApproveUnApproveTogglesTheRowAndKeepsTheNote()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 12:00:00", 0);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 10));
                DoubleClickRow(card, 0);
                Ui.Get<TextBox>(card, "textBoxNote").Text = "Left early";
                // The first click marks the slot unapproved (IsDeprecated 1), shows "Un-Approved."
                // in the hours column and saves the note.
                Ui.Click(card, "button5_Click");
                Assert.Equal(new[] { "1|9:00 AM|12:00 PM|Un-Approved.|Left early" }, Rows(card));
                Assert.Equal("1|Left early", Sql("SELECT IsDeprecated, Notes FROM TimeCard;"));

                // The second click approves it again: the hours show "3-0" and the note is kept.
                Ui.Click(card, "button5_Click");
                Assert.Equal(new[] { "1|9:00 AM|12:00 PM|3-0|Left early" }, Rows(card));
            });
            Assert.Equal("0", Sql("SELECT IsDeprecated FROM TimeCard;"));
        }

        [Fact]
        public void TotalHoursCountsApprovedSlotsOnly()
        {
            TestData.Reset();
            AddSlot(1, "2026-02-10 09:00:00", "2026-02-10 10:30:00", 0);
            AddSlot(1, "2026-02-10 11:00:00", "2026-02-10 11:45:00", 0);
            // The third slot is unapproved, so its 6 hours are left out: 1.5 + 0.75 = 2.25.
            AddSlot(1, "2026-02-10 12:00:00", "2026-02-10 18:00:00", 1);
            Login("Manager", "1234", card =>
            {
                Pick(card, new DateTime(2026, 2, 10));
                Assert.Equal("3|12:00 PM|6:00 PM|Un-Approved.|", Rows(card)[2]);
                Assert.Equal("2.25", Ui.Get<Label>(card, "labelTotalHourValue").Text);
            });
        }

        [Fact]
        public void EzOrderTimeCardButtonStartsTimeCardFromItsFolder()
        {
            TestData.Reset();
            string strExe = Path.Combine(TestData.AppDir, "TimeCard.exe");
            EzOrder.FormMainTab formMain = new EzOrder.FormMainTab();
            // The handler starts TimeCard.exe; the form is disposed right away, and the child is
            // expected to keep running.
            Ui.Click(formMain, "buttonRunTimeCard_Click");
            formMain.Dispose();

            Process child = null;
            // Polls up to 50 times at 100 ms, about five seconds, for the child to appear.
            for (int i = 0; i < 50 && child == null; i++)
            {
                Thread.Sleep(100);
                child = ChildRunning(strExe);
            }
            Assert.NotNull(child);
            // The child is killed so it does not outlive the test.
            child.Kill();
            child.WaitForExit();
        }

        /// <summary>This process's child whose command line runs strExe, or null.</summary>
        private static Process ChildRunning(string strExe)
        {
            int iSelf = Process.GetCurrentProcess().Id;
            // Reads Linux's /proc, where every numeric folder is a running process.
            foreach (string strDir in Directory.GetDirectories("/proc"))
            {
                int iPid;
                if (!int.TryParse(Path.GetFileName(strDir), out iPid))
                    continue;
                // A process can exit between the listing and the reads; the IOException is caught
                // and that entry is skipped.
                try
                {
                    string strStat = File.ReadAllText(strDir + "/stat");
                    // The command name in stat is in parentheses and may contain spaces, so fields
                    // are read after the last ")". Field 0 is the state and field 1 the parent id:
                    // "123 (mono) S 456 ..." gives "456".
                    int iParent = int.Parse(strStat.Substring(strStat.LastIndexOf(')') + 2).Split(' ')[1]);
                    // cmdline holds the arguments separated by NUL bytes, and one of them must
                    // equal the full path of the exe.
                    if (iParent == iSelf && File.ReadAllText(strDir + "/cmdline").Split('\0').Contains(strExe))
                        return Process.GetProcessById(iPid);
                }
                catch (IOException)
                {
                }
            }
            // Returns null when no child of this process runs the exe.
            return null;
        }
    }
}
