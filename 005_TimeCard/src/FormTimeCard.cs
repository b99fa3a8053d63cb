/*
 * Shows one employee's time slots for a day or a month, read through OleDb, and lets the user
 * punch in or out or, as admin, edit, add and toggle approval of slots. Every read and write opens
 * its own connection, gated and then reset by the shared static flag. Each write is followed by a
 * reload: vBuildTimeCard calls bBuildEmployeeTimeCardFromDB, which refills _time_slots, and then
 * rebuilds the ListView from it in the same order. Because rows and list entries line up by index,
 * a double-click can load the matching slot into the edit boxes, and the edit buttons then act on
 * labelTimeSlotId.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TimeCard
{
    public partial class FormTimeCard : Form
    {
        /// <summary>
        /// Owning form, read for the employee id, connection string, login name and admin flag; it
        /// must be set before Load runs, since Load dereferences it.
        /// </summary>
        public Form1 m_F1;
        /// <summary>
        /// Shared by every instance. Each database method opens a connection only while this is
        /// false, sets it true, and sets it back to false once its work ends.
        /// </summary>
        public static bool m_bOneDBConnOpened = false;

        /// <summary>
        /// One TimeCard row plus the duration computed from it; ClockIn and ClockOut keep the
        /// stored text as read, and an open slot has an empty ClockOut.
        /// </summary>
        public class TimeSlot
        {
            public TimeSlot(Int32 id, String i, String o, Int32 h, Int32 m, Double tm, String note, bool invalid)
            {
                Id = id;
                ClockIn = i;
                ClockOut = o;
                Hours = h;
                Minutes = m;
                TotalMinutes = tm;
                Note = note;
                Invalid = invalid;
            }

            public Int32 Id { get; set; }
            public String ClockIn { get; set; }
            public String ClockOut { get; set; }
            public Int32 Hours { get; set; }
            public Int32 Minutes { get; set; }
            public Double TotalMinutes { get; set; }
            public String Note { get; set; }
            public bool Invalid { get; set; }
        }

        /// <summary>
        /// Holds the rows of the last load, in ClockIn order, so index i is the i-th ListView row.
        /// </summary>
        public ArrayList _time_slots = new ArrayList();
        

        public FormTimeCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Punch: clocks out of the last slot if it is still open, otherwise starts a new slot
        /// stamped with the current time, then reloads the day shown in the picker.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            bool bIncomplitedSlot = false;
            int nTimeSloteTableId = 0;
            String startDate;
            String endDate;

            // With no slots, or when the last slot has both times, a new slot is needed; otherwise
            // the last slot's Id is kept so its clock-out can be filled in.
            if (_time_slots.Count == 0)
            {
                bIncomplitedSlot = true;
            }
            else
            {
                TimeSlot ts = (TimeSlot)_time_slots[_time_slots.Count - 1];
                if (!string.IsNullOrEmpty(ts.ClockIn) && !string.IsNullOrEmpty(ts.ClockOut))
                {
                    bIncomplitedSlot = true;
                }
                else
                    nTimeSloteTableId = ts.Id;
            }
            String dtNow = "";
            
            if (bIncomplitedSlot)
            {
                // Add new record
                DateTime d = DateTime.Now;
                // Stored as current-culture text, the same form the readers later hand to
                // DateTime.Parse.
                dtNow = DateTime.Now.ToString();
                // Add new Timeslot

                vCreateNewTimeSlot(m_F1.m_EmployeeId, dtNow, "");
  
            }
            else
            {
                vUpdateNewTimeSlot(m_F1.m_EmployeeId, nTimeSloteTableId, "", DateTime.Now.ToString(),true);
            }

            // refresh UI
            startDate = (DateTime.Parse(dateTimePicker1.Text)).ToShortDateString();
            // The day range is end-exclusive, so a picked 3/14 loads ClockIn values from 3/14 up
            // to, but not including, 3/15.
            endDate = (DateTime.Parse(dateTimePicker1.Text)).AddDays(1).ToShortDateString();
            vBuildTimeCard(startDate, endDate,true);

        }

        /// <summary>
        /// Inserts one TimeCard row for the employee; with an empty EndTime only ClockIn is
        /// written, leaving the slot open.
        /// </summary>
        void vCreateNewTimeSlot(Int32 EmployeeId, String StartTime, String EndTime)
        {
            String Data = "";
            // The SQL shape depends on EndTime, and the parameters added below must match its
            // placeholders in number and order.
            if (!string.IsNullOrEmpty(EndTime))
            {
                Data = "INSERT INTO  TimeCard (EmployeeId,ClockIn, ClockOut) values (" +
                                    EmployeeId + ", ?, ?)";
            }
            else
            {
                Data = "INSERT INTO  TimeCard (EmployeeId,ClockIn) values (" +
                                    EmployeeId + ", ?)";
            }

            OleDbConnection conn = null;
            
            OleDbCommand CommandText = null;
            // The connection and command are created only while no connection is flagged as open.
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_F1.m_connStrEmployeeDB);

                CommandText = new OleDbCommand(Data, conn);
            }

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                    m_bOneDBConnOpened = true;
                }

                OleDbCommand exees = new OleDbCommand(Data, conn);
                // OleDb binds ? placeholders by position, not by name, so ClockIn has to be added
                // before ClockOut; a null StartTime becomes an empty string.
                exees.Parameters.AddWithValue("@ClockIn", StartTime ?? "");
                if (!string.IsNullOrEmpty(EndTime))
                {
                    exees.Parameters.AddWithValue("@ClockOut", EndTime);
                }
                exees.ExecuteNonQuery();
                if (m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }

            catch (OleDbException exception)
            {
                String errorMessage = exception.Message;
                labelStatus.Text = errorMessage;
                conn.Close();
            }

            // Resets the shared flag so the next database call opens its own connection again.
            if (m_bOneDBConnOpened)
            {
                conn.Close();
                m_bOneDBConnOpened = false;
            }
        }

        /// <summary>
        /// Updates slot timeSlotId; with updateClockOutOnly only ClockOut is written, otherwise
        /// both ClockIn and ClockOut are replaced.
        /// </summary>
        void vUpdateNewTimeSlot(Int32 EmployeeId,Int32 timeSlotId, String clockIn, String clockOut,bool updateClockOutOnly)
        {
            String Data = "";
            DateTime d = DateTime.Now;
            String old_clockIn  = DateTime.Now.ToString();
            if (updateClockOutOnly)
            {
                Data = "UPDATE TimeCard SET ClockOut=? WHERE Id=" + timeSlotId;
            }
            else
            {
                Data = "UPDATE TimeCard SET ClockIn=?, ClockOut=? WHERE Id=" + timeSlotId;
            }

            OleDbConnection conn = null;
            
            OleDbCommand CommandText = null;
            if (!m_bOneDBConnOpened)
            {
                 conn = new OleDbConnection(m_F1.m_connStrEmployeeDB);

                CommandText = new OleDbCommand(Data, conn);
            }

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                    m_bOneDBConnOpened = true;
                }

                OleDbCommand exees = new OleDbCommand(Data, conn);
                // ClockIn is bound only in the two-placeholder form and must come first to match
                // the positional order.
                if (!updateClockOutOnly)
                {
                    exees.Parameters.AddWithValue("@ClockIn", clockIn ?? "");
                }
                exees.Parameters.AddWithValue("@ClockOut", clockOut ?? "");
                exees.ExecuteNonQuery();
                if (m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }

            catch (OleDbException exception)
            {
                String errorMessage = exception.Message;
                labelStatus.Text = errorMessage;
                conn.Close();
            }

            if (m_bOneDBConnOpened)
            {
                conn.Close();
                m_bOneDBConnOpened = false;
            }

        }

        /// <summary>
        /// Writes a note and the IsDeprecated flag of one slot; a true bValid marks the slot
        /// un-approved when it is read back.
        /// </summary>
        void vInvalidTimeSlot(Int32 timeSlotId, String note, bool bValid)
        {
            String Data = "";

            // bValid.ToString() places the literal True or False in the SQL; the note goes through
            // the single positional parameter.
            Data = "UPDATE TimeCard SET Notes=?, IsDeprecated=" + bValid.ToString() 
                +" WHERE Id=" + timeSlotId;
            OleDbConnection conn = null;

            OleDbCommand CommandText = null;
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_F1.m_connStrEmployeeDB);

                CommandText = new OleDbCommand(Data, conn);
            }

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                    m_bOneDBConnOpened = true;
                }

                OleDbCommand exees = new OleDbCommand(Data, conn);
                exees.Parameters.AddWithValue("@Notes", note ?? "");
                exees.ExecuteNonQuery();
                if (m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }

            catch (OleDbException exception)
            {
                String errorMessage = exception.Message;
                labelStatus.Text = errorMessage;
                conn.Close();
            }

            if (m_bOneDBConnOpened)
            {
                conn.Close();
                m_bOneDBConnOpened = false;
            }

        }

        /// <summary>
        /// Titles the form with the login name, shows today's slots with times only, and sets which
        /// buttons are visible.
        /// </summary>
        private void FormTimeCard_Load(object sender, EventArgs e)
        {
            labelTitle.Text = "User Name:" + m_F1.m_LoginUser;

            String startDate = DateTime.Now.Year.ToString();
            String sDate = String.Format("{0}/{1}/{2}", DateTime.Now.Month,DateTime.Now.Day,startDate.Substring(2));

            vBuildTimeCard(DateTime.Now.ToShortDateString(), DateTime.Now.AddDays(1).ToShortDateString(),true);

            ShowAdminButton(true);
            // For the login name "Admin" the punch button is hidden and ShowAdminButton(false)
            // hides the edit buttons as well.
            if (m_F1.m_LoginUser == "Admin")
            {
                button1.Visible = false;
                ShowAdminButton(false);
            }

        }

        /// <summary>
        /// The edit, add and approve buttons are shown only when the owner reports an admin login
        /// and b is true; otherwise they are hidden.
        /// </summary>
        private void ShowAdminButton(bool b)
        {
            if (m_F1.m_bAdminLogin)
            {
                button2.Visible = b;
                button4.Visible = b;
                button5.Visible = b;
            }
            else
            {
                button2.Visible = false;
                button4.Visible = false;
                button5.Visible = false;
            }
        }

        /// <summary>
        /// Enables or disables the punch button and the three admin buttons together; the month
        /// view disables them, and picking a date enables them again.
        /// </summary>
        private void EnableButtons(bool b)
        {
            button1.Enabled = b;
            button2.Enabled = b;
            button4.Enabled = b;
            button5.Enabled = b;
        }

        /// <summary>
        /// Reloads the single day shown in the picker, times only; called after each admin edit.
        /// </summary>
        private void vRefreshTimeCard()
        {
            String curDate = dateTimePicker1.Text;
            DateTime dt = DateTime.Parse(curDate);
            String startDate = dt.ToShortDateString();
            String endDate = dt.AddDays(1).ToShortDateString();

            vBuildTimeCard(startDate, endDate,true);
        }

        /// <summary>
        /// Loads slots for ClockIn in [date, endDate) and fills the list; bTimeOnly trims each
        /// stamp to its time, which fits a one-day view.
        /// </summary>
        private void vBuildTimeCard(String date, String endDate, bool bTimeOnly)
        {
            if (bBuildEmployeeTimeCardFromDB(m_F1.m_EmployeeId, date, endDate))
            {
                // show Time Slots
                int nIndex = 1;
                listView1.BeginUpdate();
                listView1.Items.Clear();
                Double totalHour = 0.0;
                Double totalMinutes = 0.0;
                // Items are added in _time_slots order without sorting, which keeps the row index
                // and slot index equal for listView1_DoubleClick.
                foreach (TimeSlot ts in _time_slots)
                {
                    ListViewItem Item = new ListViewItem(ts.Id.ToString());
                    String sClockIn = ts.ClockIn;
                    String sclockOut = ts.ClockOut;
                    // Empty stamps are skipped so an open slot's blank clock-out does not reach
                    // DateTime.Parse.
                    if (bTimeOnly)
                    {
                        if (!string.IsNullOrEmpty(sClockIn))
                            sClockIn = DateTime.Parse(sClockIn).ToShortTimeString();
                        if (!string.IsNullOrEmpty(sclockOut))
                            sclockOut = DateTime.Parse(sclockOut).ToShortTimeString();
                    }
                    Item.SubItems.Add(sClockIn);
                    Item.SubItems.Add(sclockOut);
                    // Un-approved slots show a marker instead of a duration and are left out of
                    // the total.
                    if (ts.Invalid == false)
                    {
                        Item.SubItems.Add(ts.Hours.ToString() + "-" + ts.Minutes.ToString());
                        totalMinutes += ts.TotalMinutes;
                    }
                    else
                    {
                        Item.SubItems.Add("Un-Approved.");
                    }
                    Item.SubItems.Add(ts.Note);
                    listView1.Items.Add(Item);
                    nIndex++;
                }
                // Example: slots of 510 and 45 minutes give 555 / 60, shown as 9.25.
                totalHour = ((Double)totalMinutes) / 60;
                labelTotalHourValue.Text = String.Format("{0:0.00}", totalHour);
                listView1.EndUpdate();
                listView1.Refresh();
            }
            else
            {
                // Reached when the query found no rows or failed; the list and the total are
                // blanked.
                labelTotalHourValue.Text = "";
                listView1.BeginUpdate();
                listView1.Items.Clear();
                listView1.EndUpdate();
                listView1.Refresh();
            }
        }

        /// <summary>
        /// Clears and refills _time_slots with the employee's slots whose ClockIn falls in
        /// [startDate, endDate), ordered by ClockIn; returns true only when at least one row was
        /// read.
        /// </summary>
        private bool bBuildEmployeeTimeCardFromDB(Int32 EmployeeID, String startDate, String endDate)
        {
            bool bRet = false;
            _time_slots.Clear();

            Int32 nCount = 0;

            // Access date literals are month-first, whatever the regional format of the dates given.
            String getTodayTimeCard = @"SELECT Id, ClockIn, ClockOut, Notes, IsDeprecated FROM TimeCard WHERE EmployeeId=" + EmployeeID
                + " and  ClockIn >= #" + DateTime.Parse(startDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
                + "# and ClockIn < #" + DateTime.Parse(endDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# order by ClockIn";
            OleDbCommand CreateCmdObj = null;
            OleDbConnection conn = null;
            if (!m_bOneDBConnOpened)
            {
                conn = new OleDbConnection(m_F1.m_connStrEmployeeDB);

                CreateCmdObj = new OleDbCommand(getTodayTimeCard, conn);
            }


            String ret = "";

            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                    m_bOneDBConnOpened = true;
                }

                OleDbDataReader reader = CreateCmdObj.ExecuteReader();
                while (reader.Read())
                {
                    String clockIn = "";
                    String clockOut = "";
                    String note = "";
                    Int32 nHours = 0;
                    Int32 nMinutes = 0;
                    bool invalid = false;
                    Double TotalMinutes = 0.0;
                    Int32 Id = 0;

                    // Fields are taken by position, so the cases have to follow the column order
                    // of the SELECT.
                    for (Int32 i = 0; i < reader.FieldCount; i++)
                    {
                        String colName = reader.GetName(i);
                        String value = reader.GetValue(i).ToString();
                        ret = value;
                        switch (i)
                        {
                            case 0:
                                Id = Convert.ToInt32(value);
                                break;
                            case 1:
                                clockIn = value;
                                break;
                            case 2:
                                clockOut = value;
                                break;
                            case 3:
                                note = value;
                                break;
                            case 4:
                                // Compared case-insensitively, so both True and Yes renderings of
                                // the flag mark the slot as un-approved.
                                if ((value.ToLower() == "true") || (value.ToLower() == "yes"))
                                    invalid = true;
                            break;
                            default:
                                break;
                        }

                    }
                    // An open slot keeps 0 hours, 0 minutes and 0 total minutes.
                    if (!String.IsNullOrEmpty(clockOut))
                    {
                        DateTime clockOut_dt = DateTime.Parse(clockOut);

                        DateTime DateTimeClockIn = DateTime.Parse(clockIn);

                        TimeSpan ts = clockOut_dt.Subtract(DateTimeClockIn);
                        // Hours and Minutes are the components of the span, not totals, so 9:00 to
                        // 17:30 gives 8 and 30 with TotalMinutes 510; a span over a day loses its
                        // days in Hours but not in TotalMinutes.
                        nHours = ts.Hours; nMinutes = ts.Minutes;
                        TotalMinutes = ts.TotalMinutes;
                    }
                    TimeSlot tcs = new TimeSlot(Id,clockIn, clockOut, nHours, nMinutes, TotalMinutes, note, invalid);
                    _time_slots.Add(tcs);

                    nCount++;
                }
                reader.Close();
                if (m_bOneDBConnOpened)
                {
                    conn.Close();
                }
            }

            catch (OleDbException exception)
            {
                String errorMessage = exception.Message;
                conn.Close();
                m_bOneDBConnOpened = false;
                return false;
            }
            if (m_bOneDBConnOpened)
            {
                conn.Close();
                m_bOneDBConnOpened = false;
            }

            // No rows also gives false, the same result as a failure.
            if (_time_slots.Count > 0)
                bRet = true;

            return bRet;
        }

        /// <summary>
        /// Reloads the picked day, with the buttons the month view turned off back on. Non-admins
        /// may punch only when the picker shows today.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            String curDate = dateTimePicker1.Text;
            String startDate, endDate;
            DateTime dt = DateTime.Parse(curDate);
            startDate = dt.ToShortDateString();
            dt = DateTime.Parse(curDate);
            dt = dt.AddDays(1);
            endDate = dt.ToShortDateString();;

            vBuildTimeCard(startDate, endDate, true);
            EnableButtons(true);

            if (!m_F1.m_bAdminLogin)
            {
                // Year, month and day are compared one at a time, so the time of day plays no
                // part; any other date leaves punching disabled.
                if (DateTime.Now.Year == DateTime.Parse(curDate).Year)
                {
                    if (DateTime.Now.Month == DateTime.Parse(curDate).Month)
                    {
                        if (DateTime.Now.Day == DateTime.Parse(curDate).Day)
                        {
                            button1.Enabled = true;
                            return;
                        }
                    }
                }
                button1.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the selected slot's id, stamps and note into the edit fields; the admin buttons
        /// then act on that id.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                Int32 nIndex = listView1.SelectedItems[0].Index;
                // The row index is used directly as the _time_slots index, which holds because the
                // list was built from that collection in order.
                TimeSlot ts = (TimeSlot)_time_slots[nIndex];
                labelTimeSlotId.Text = ts.Id.ToString();
                textBoxClockIn.Text = ts.ClockIn;
                textBoxClockOut.Text = ts.ClockOut;
                textBoxNote.Text = ts.Note;
            }
        }

        /// <summary>
        /// For any March date, 3/1 and 4/1 are passed as start and end; the end is excluded, so 3/31
        /// is the last day shown. The month view turns off the punch and edit buttons.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DateTime dtCurrentDate = DateTime.Parse(dateTimePicker1.Text);
            DateTime startOfMonth = new DateTime(dtCurrentDate.Year, dtCurrentDate.Month, 1);
            DateTime endOfMonth = new DateTime(dtCurrentDate.Year, dtCurrentDate.Month, 1).AddMonths(1);
            String sStartDate = startOfMonth.ToShortDateString();
            String sEndDate = endOfMonth.ToShortDateString();
            vBuildTimeCard(sStartDate, sEndDate, false);

            EnableButtons(false);
        }

        /// <summary>
        /// Replaces both stamps of the loaded slot once both boxes parse as dates; nothing is
        /// written if no row was loaded, and the day is reloaded either way.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // update selected time slot
            String TimeSlotId = labelTimeSlotId.Text;
            labelStatus.Text = "";
            bool bDataGood = true;
            if (!String.IsNullOrEmpty(TimeSlotId))
            {
                DateTime r;
                if (!DateTime.TryParse(textBoxClockIn.Text, out r))
                {
                    bDataGood = false;
                    labelStatus.Text = "Invalid Clock In Value";
                }
                // Both boxes are checked; when both are bad the clock-out message is the one left
                // showing.
                if (!DateTime.TryParse(textBoxClockOut.Text, out r))
                {
                    bDataGood = false;
                    labelStatus.Text = "Invalid Clock Out Value";
                }

                if (bDataGood)
                {
                    vUpdateNewTimeSlot(m_F1.m_EmployeeId, Int32.Parse(TimeSlotId),
                        textBoxClockIn.Text, textBoxClockOut.Text,false); 
                }

            }
            vRefreshTimeCard();
        }

        /// <summary>
        /// Inserts a new slot with both stamps from the edit boxes, after the same date checks as
        /// the update.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // create new slot
            String TimeSlotId = labelTimeSlotId.Text;
            labelStatus.Text = "";
            bool bDataGood = true;
            // Proceeds only after a row has been loaded by double-click, though the new slot gets
            // its own Id from the insert.
            if (!String.IsNullOrEmpty(TimeSlotId))
            {
                DateTime r;
                if (!DateTime.TryParse(textBoxClockIn.Text, out r))
                {
                    bDataGood = false;
                    labelStatus.Text = "Invalid Clock In Value";
                }
                if (!DateTime.TryParse(textBoxClockOut.Text, out r))
                {
                    bDataGood = false;
                    labelStatus.Text = "Invalid Clock Out Value";
                }

                if (bDataGood)
                {
                    Int32 id = Int32.Parse(TimeSlotId);
                    vCreateNewTimeSlot(m_F1.m_EmployeeId,
                        textBoxClockIn.Text, textBoxClockOut.Text);
                }
            }
            vRefreshTimeCard();

        }

        /// <summary>
        /// Flips the approval of the loaded slot and saves the note with it.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // toggle approval of selected time slot
            String TimeSlotId = labelTimeSlotId.Text;
            labelStatus.Text = "";
            if (!String.IsNullOrEmpty(TimeSlotId))
            {
                Int32 nId = Int32.Parse(TimeSlotId);
                bool b = false;
                foreach (TimeSlot ts in _time_slots)
                {
                    if (nId == ts.Id)
                    {
                        // An approved slot (Invalid false) gets true, which un-approves it, and
                        // the reverse; an id missing from _time_slots leaves false, which approves
                        // it.
                        b = !ts.Invalid;
                        break;
                    }
                }
                String noteMemo = textBoxNote.Text;
                // An empty note is replaced by a single space before it is written.
                if (String.IsNullOrEmpty(noteMemo))
                {
                    noteMemo = " ";
                }

                vInvalidTimeSlot(nId,noteMemo, b); 

            }
            vRefreshTimeCard();
        }

    }
}
