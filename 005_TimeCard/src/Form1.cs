using System;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EzOrder;

namespace TimeCard
{
    /// <summary>
    /// The main window: an employee logs in with user name and pass code, then the time card
    /// opens for that employee. The employees live in EzOrder's customer database.
    /// </summary>
    public partial class Form1 : Form
    {
        private const string INI_FILE_NAME = "\\EzOrderApp.ini";

        public int m_EmployeeId = 0;
        public string m_connStrEmployeeDB = "";
        public string m_LoginUser = "";
        public bool m_bAdminLogin = false;

        public Form1()
        {
            InitializeComponent();

            string strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string strCustDB = WIN32Wrapper.GetINIValue(strAppPath + INI_FILE_NAME, "SystemSetting", "CustomerDatabase");
            m_connStrEmployeeDB = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DB_PASSWORD>;Data Source=" + strCustDB;
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            labelStatus.Text = "";
            if (String.IsNullOrEmpty(textBoxUserName.Text))
            {
                labelStatus.Text = "Please enter your user name.";
                return;
            }
            if (!bLoginEmployee(textBoxUserName.Text, textBoxPassCode.Text))
            {
                if (labelStatus.Text == "")
                    labelStatus.Text = "Wrong user name or pass code.";
                return;
            }
            textBoxPassCode.Text = "";

            FormTimeCard form = new FormTimeCard();
            form.m_F1 = this;
            form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// Finds the active employee with this user name and pass code and keeps the login in the
        /// m_ fields FormTimeCard reads. SecurityLevel 0 is a plain user; any other is an admin.
        /// </summary>
        private bool bLoginEmployee(string strUserName, string strPassCode)
        {
            bool bFound = false;
            OleDbConnection conn = new OleDbConnection(m_connStrEmployeeDB);
            OleDbCommand cmd = new OleDbCommand("SELECT EmployeeId, SecurityLevel FROM Employees WHERE UserName=? AND PassCode=? AND Status=Yes", conn);
            cmd.Parameters.AddWithValue("@UserName", strUserName);
            cmd.Parameters.AddWithValue("@PassCode", strPassCode);
            try
            {
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    m_EmployeeId = Convert.ToInt32(reader.GetValue(0));
                    m_bAdminLogin = Convert.ToInt32(reader.GetValue(1)) != 0;
                    m_LoginUser = strUserName;
                    bFound = true;
                }
                reader.Close();
            }
            catch (OleDbException exception)
            {
                labelStatus.Text = exception.Message;
            }
            conn.Close();
            return bFound;
        }
    }
}
