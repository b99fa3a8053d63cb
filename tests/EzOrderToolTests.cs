using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    public class EzOrderToolTests
    {
        private static readonly Type Program = typeof(CalbeNix.Form1).Assembly.GetType("CalbeNix.Program");

        /// <summary>
        /// Runs start; the sign-in dialog gets the user name and password typed and OK clicked,
        /// message boxes are closed, and close(form) decides which other form to close. Returns the
        /// message boxes' texts.
        /// </summary>
        private static List<string> Answer(Action start, string strUser, string strPassword, Func<Form, bool> close = null)
        {
            List<string> said = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Ui.CloseDialogs(start, form =>
            {
                if (form is CalbeNix.FormClientLogin && answered.Add(form))
                {
                    form.Controls.Find("textBoxUserName", true)[0].Text = strUser;
                    form.Controls.Find("textBoxPassword", true)[0].Text = strPassword;
                    ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                    return false;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    said.Add(Ui.Get<string>(form, "msgbox_text"));
                    return true;
                }
                return close != null && close(form);
            });
            return said;
        }

        /// <summary>The settings window as Program.Main makes it, signed in with the demo login.</summary>
        private static CalbeNix.Form1 Open()
        {
            CalbeNix.Form1 form = new CalbeNix.Form1();
            Answer(() => form.Show(), "demo", "DEMO_PASSWORD");
            Application.DoEvents();
            return form;
        }

        private static T Ctl<T>(Form form, string strName) where T : Control
        {
            return (T)form.Controls.Find(strName, true)[0];
        }

        private static void Click(CalbeNix.Form1 form, string strButton, List<string> said = null)
        {
            Button button = Ctl<Button>(form, strButton);
            TabPage page = button.Parent as TabPage ?? button.Parent.Parent as TabPage;
            if (page != null)
                Ctl<TabControl>(form, "tabControl1").SelectedTab = page;
            List<string> shown = Answer(() => button.PerformClick(), "", "");
            if (said != null)
                said.AddRange(shown);
        }

        private static string Ini(string strSection, string strKey)
        {
            return WIN32Wrapper.GetINIValue(TestData.IniFile, strSection, strKey);
        }

        [Fact]
        public void StartWithRefusedLoginEndsWithItsMessage()
        {
            TestData.Reset();
            List<string> said = Answer(() => Ui.Call(Program, "Main", new object[] { new string[0] }), "owner", "secret");
            Assert.Equal(new[] { "login failed, program can't run." }, said);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CalbeNix.Form1 && !f.IsDisposed);
        }

        [Fact]
        public void StartWithDemoLoginOpensSettingsInDemoMode()
        {
            TestData.Reset();
            bool bDebugModeShown = true;
            string[] tabs = null;
            List<string> said = Answer(() => Ui.Call(Program, "Main", new object[] { new string[0] }), "Demo", "DEMO_PASSWORD", form =>
            {
                if (!(form is CalbeNix.Form1))
                    return false;
                bDebugModeShown = Ctl<Label>(form, "labelOnLineOrderDebugMode").Visible;
                tabs = Ctl<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                return true;
            });
            Assert.Empty(said);
            Assert.False(bDebugModeShown);
            // Online ordering is off in the shipped settings: no e-mail page.
            Assert.Equal(new[] { "Login", "Printing", "Caller ID", "System", "Order Touch", "Delivery Fee", "Online Order", "Zip Code", "Other", "Database", "Mobile" }, tabs);
        }

        [Fact]
        public void SettingsWindowShowsTheIniValues()
        {
            TestData.Reset();
            WIN32Wrapper.WriteINIValue(TestData.IniFile, "SystemSetting", "Online Order Enable", "1");
            WIN32Wrapper.WriteINIValue(TestData.IniFile, "SystemSetting", "Online Order Client Password", CW_Encrypt.Encrypt("pw-123"));
            WIN32Wrapper.WriteINIValue(TestData.IniFile, "SystemSetting", "Printing Copy", "2");
            WIN32Wrapper.WriteINIValue(TestData.IniFile, "SystemSetting", "Side Order List", "Arroz-Rice,Frijoles-Beans");
            using (CalbeNix.Form1 form = Open())
            {
                Assert.True(Ctl<CheckBox>(form, "checkBoxLogin").Checked);
                Assert.Equal("60", Ctl<TextBox>(form, "textBoxIdleTime").Text);
                Assert.True(Ctl<RadioButton>(form, "radioButtonPrintDouble").Checked);
                Assert.Equal("3", Ctl<TextBox>(form, "textBoxEmptyLineCount").Text);
                Assert.Equal("75", Ctl<TextBox>(form, "textBoxTouchButtonWidth").Text);
                Assert.Equal("Arroz-Rice,Frijoles-Beans", Ctl<TextBox>(form, "textBoxSideOrderList").Text);
                Assert.Equal("pw-123", Ctl<TextBox>(form, "textBoxOnlineOrderClientPWD").Text);
                Assert.Equal("0.0.0.0", Ctl<TextBox>(form, "textBoxOnlineOrderServer").Text);
                Assert.Equal(TestData.AddressDB, Ctl<TextBox>(form, "textBoxZipCodeAddressDB").Text);
                Assert.Equal("12345", Ctl<TextBox>(form, "textBoxPreLoadZipCodeList").Text);
                Assert.Equal(12, Ctl<TabControl>(form, "tabControl1").TabCount);
            }
        }

        [Fact]
        public void OkSavesChangedSettingsForTheNextStartAndForEzOrder()
        {
            TestData.Reset();
            CalbeNix.Form1 form = Open();
            Ctl<TextBox>(form, "textBoxIdleTime").Text = "90";
            Ctl<RadioButton>(form, "radioButtonPrintTriple").Checked = true;
            Ctl<TextBox>(form, "textBoxTouchButtonWidth").Text = "88";
            Ctl<CheckBox>(form, "checkBoxEnableGoogleMap").Checked = false;
            Ctl<TextBox>(form, "textBoxNoLoginSecurityPIN").Text = "4321";
            Ctl<TextBox>(form, "textBoxSectionList").Text = "Bar,Patio";
            Click(form, "btn_OK");
            Assert.True(form.IsDisposed);
            Assert.Equal("4321", CW_Encrypt.Decrypt(Ini("SystemSetting", "No Login Security PIN")));

            using (form = Open())
            {
                Assert.Equal("90", Ctl<TextBox>(form, "textBoxIdleTime").Text);
                Assert.True(Ctl<RadioButton>(form, "radioButtonPrintTriple").Checked);
                Assert.Equal("88", Ctl<TextBox>(form, "textBoxTouchButtonWidth").Text);
                Assert.False(Ctl<CheckBox>(form, "checkBoxEnableGoogleMap").Checked);
                Assert.Equal("4321", Ctl<TextBox>(form, "textBoxNoLoginSecurityPIN").Text);
                Assert.Equal("Bar,Patio", Ctl<TextBox>(form, "textBoxSectionList").Text);
            }

            int iLicenseType = EzOrder.Form1.m_iLicenseType;
            EzOrder.Form1.m_iLicenseType = 2;
            try
            {
                using (FormMainTab main = new FormMainTab())
                {
                    Ui.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
                    Assert.Equal(90, Ui.Get<int>(main, "m_iIdleTimeShowLogin"));
                    Assert.Equal(3, Ui.Get<int>(main, "m_iPrintingCopy"));
                    Assert.Equal(88, main.m_iTouchButtonW);
                }
            }
            finally
            {
                EzOrder.Form1.m_iLicenseType = iLicenseType;
            }
        }

        [Fact]
        public void CancelLeavesTheIniAsItWas()
        {
            TestData.Reset();
            byte[] abBefore = File.ReadAllBytes(TestData.IniFile);
            CalbeNix.Form1 form = Open();
            Ctl<TextBox>(form, "textBoxIdleTime").Text = "90";
            Ctl<CheckBox>(form, "checkBoxDebug").Checked = true;
            Click(form, "btn_Cancel");
            Assert.True(form.IsDisposed);
            Assert.Equal(abBefore, File.ReadAllBytes(TestData.IniFile));
        }

        [Fact]
        public void BackupNowCopiesTheDatabasesAndTheIni()
        {
            TestData.Reset();
            string strFolder = Path.Combine(TestData.AppDir, "Backup");
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
            Directory.CreateDirectory(strFolder);
            string strDay = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
            List<string> said = new List<string>();
            using (CalbeNix.Form1 form = Open())
            {
                Ctl<TextBox>(form, "textBoxAutoBackupUSBDrive").Text = strFolder;
                Click(form, "buttonBackupNow", said);
            }
            Assert.Equal(new[] { "Please check database with today date in backup folder." }, said);
            Assert.Equal(File.ReadAllBytes(TestData.OrderDB), File.ReadAllBytes(Path.Combine(strFolder, "Order-" + strDay + ".mdb")));
            Assert.Equal(File.ReadAllBytes(TestData.CustomerDB), File.ReadAllBytes(Path.Combine(strFolder, "Customer-" + strDay + ".mdb")));
            Assert.Equal(File.ReadAllBytes(TestData.IniFile), File.ReadAllBytes(Path.Combine(strFolder, "EzOrderApp.ini")));
        }

        [Fact]
        public void OkLeavesTheOnlineOrderKeysAloneWhileOnlineOrderingIsOff()
        {
            TestData.Reset();
            WIN32Wrapper.WriteINIValue(TestData.IniFile, "SystemSetting", "Online Order Lookup Folder", "/srv/orders");
            CalbeNix.Form1 form = Open();
            Assert.Equal("", Ctl<TextBox>(form, "textBoxOnlineOrderLookupFolder").Text);
            Click(form, "btn_OK");
            Assert.Equal("/srv/orders", Ini("SystemSetting", "Online Order Lookup Folder"));
            Assert.Equal("", Ini("SystemSetting", "Online Order Client Password"));
            Assert.Equal("0", Ini("SystemSetting", "Online Order Enable"));
        }

        [Fact]
        public void OkTakesCreditCardNumberPrintingFromEitherOfItsBoxes()
        {
            TestData.Reset();
            CalbeNix.Form1 form = Open();
            Ctl<CheckBox>(form, "checkBoxPrintOutCreditCardNum").Checked = true;
            Click(form, "btn_OK");
            Assert.Equal("1", Ini("SystemSetting", "Print Out Credit Card Number"));
        }

        [Fact]
        public void LicenceCheckRefusesAKeyFileItCannotRead()
        {
            TestData.Reset();
            string strKeyFile = Path.Combine(TestData.AppDir, "Key.dat");
            File.WriteAllBytes(strKeyFile, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
            try
            {
                using (CalbeNix.Form1 form = Open())
                {
                    Assert.False((bool)Ui.Call(form, "bCheckValidLicense", "2125550142"));
                }
            }
            finally
            {
                File.Delete(strKeyFile);
            }
        }
    }
}
