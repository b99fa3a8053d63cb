/*
 * Drives the CalbeNix settings program and its window, then checks what the window shows, what
 * lands in the INI file, and that EzOrder's main tab reads the saved values back. Every test calls
 * TestData.Reset first. The helpers Answer, Ctl, Open and Click come in through the static import
 * of EzOrderToolUi. Tests that change process-wide state, such as EzOrder.Form1.m_iLicenseType or
 * an extra Key.dat in the app folder, put it back in a finally block so later tests start from the
 * same point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;
using static Tests.EzOrderToolUi;

namespace Tests
{
    public class EzOrderToolTests
    {
        /// <summary>
        /// Program's type is looked up by name in the assembly that holds CalbeNix.Form1, so Main
        /// can be reached without referring to that type at compile time.
        /// </summary>
        private static readonly Type Program = typeof(CalbeNix.Form1).Assembly.GetType("CalbeNix.Program");

        [Fact]
        public void StartWithRefusedLoginEndsWithItsMessage()
        {
            TestData.Reset();
            // Main gets an empty argument array, and the two strings answer the login prompt as
            // user name and password. said is then checked against the messages the program
            // showed.
            List<string> said = Answer(() => Ui.Call(Program, "Main", new object[] { new string[0] }), "owner", "secret");
            Assert.Equal(new[] { "login failed, program can't run." }, said);
            // After a refused login no undisposed Form1 may remain open, which shows Main stopped
            // before the settings window.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CalbeNix.Form1 && !f.IsDisposed);
        }

        [Fact]
        public void StartWithDemoLoginOpensSettingsInDemoMode()
        {
            TestData.Reset();
            // This starts as true, so the assertion below can only pass if the callback ran and
            // read a hidden label. tabs likewise stays null unless the callback ran.
            bool bDebugModeShown = true;
            string[] tabs = null;
            List<string> said = Answer(() => Ui.Call(Program, "Main", new object[] { new string[0] }), "Demo", "DEMO_PASSWORD", close: form =>
            {
                // The callback gives true only for Form1, after reading its label and tab titles;
                // any other window gets false.
                if (!(form is CalbeNix.Form1))
                    return false;
                bDebugModeShown = Ctl<Label>(form, "labelOnLineOrderDebugMode").Visible;
                tabs = Ctl<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                return true;
            });
            // The demo login must go through without showing any message.
            Assert.Empty(said);
            Assert.False(bDebugModeShown);
            // Online ordering is off in the shipped settings: no e-mail page.
            Assert.Equal(new[] { "Login", "Printing", "Caller ID", "System", "Order Touch", "Delivery Fee", "Online Order", "Zip Code", "Other", "Database", "Mobile" }, tabs);
        }

        [Fact]
        public void SettingsWindowShowsTheIniValues()
        {
            TestData.Reset();
            // Turning online ordering on is what brings the twelfth tab checked below, against the
            // eleven of the demo test.
            TestData.SetIni("Online Order Enable", "1");
            // The INI keeps the client password encrypted, and the window must show it decrypted
            // as "pw-123".
            TestData.SetIni("Online Order Client Password", CW_Encrypt.Encrypt("pw-123"));
            TestData.SetIni("Printing Copy", "2");
            TestData.SetIni("Side Order List", "Arroz-Rice,Frijoles-Beans");
            using (CalbeNix.Form1 form = Open())
            {
                Assert.True(Ctl<CheckBox>(form, "checkBoxLogin").Checked);
                Assert.Equal("60", Ctl<TextBox>(form, "textBoxIdleTime").Text);
                // A "Printing Copy" of 2 selects the double-print button; the OK test below reads
                // triple back as 3.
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
            // Clicking OK must both write the INI and dispose the window.
            Click(form, "btn_OK");
            Assert.True(form.IsDisposed);
            // The PIN is stored through CW_Encrypt, so the raw INI value is compared only after
            // decrypting it.
            Assert.Equal("4321", CW_Encrypt.Decrypt(TestData.Ini("No Login Security PIN")));

            using (form = Open())
            {
                Assert.Equal("90", Ctl<TextBox>(form, "textBoxIdleTime").Text);
                Assert.True(Ctl<RadioButton>(form, "radioButtonPrintTriple").Checked);
                Assert.Equal("88", Ctl<TextBox>(form, "textBoxTouchButtonWidth").Text);
                Assert.False(Ctl<CheckBox>(form, "checkBoxEnableGoogleMap").Checked);
                Assert.Equal("4321", Ctl<TextBox>(form, "textBoxNoLoginSecurityPIN").Text);
                Assert.Equal("Bar,Patio", Ctl<TextBox>(form, "textBoxSectionList").Text);
                // A lone "#" in the section list is saved as an empty SectionList value, as the
                // assertion after this block checks.
                Ctl<TextBox>(form, "textBoxSectionList").Text = "#";
                Click(form, "btn_OK");
            }
            Assert.Equal("", TestData.Ini("SectionList"));

            // m_iLicenseType is a static shared by every test in the process. Its old value is
            // therefore kept and put back in the finally block, while this test sets 2 for
            // building and showing FormMainTab.
            int iLicenseType = EzOrder.Form1.m_iLicenseType;
            EzOrder.Form1.m_iLicenseType = 2;
            try
            {
                using (FormMainTab main = new FormMainTab())
                {
                    Ui.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
                    // EzOrder's main tab reads the saved values back from the same INI: idle time
                    // 90, copy count 3 for triple, touch button width 88.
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
            // The INI is compared byte for byte, so any rewrite on Cancel that changes even
            // formatting or key order fails this test.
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
            string strFolder = TestData.NewFolder(Path.Combine(TestData.AppDir, "Backup"));
            // Month and day are not zero-padded. For example, 5 February 2026 gives "2026-2-5", so
            // the backups must be Order-2026-2-5.mdb and Customer-2026-2-5.mdb.
            string strDay = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
            List<string> said;
            using (CalbeNix.Form1 form = Open())
            {
                Ctl<TextBox>(form, "textBoxAutoBackupUSBDrive").Text = strFolder;
                said = Click(form, "buttonBackupNow");
            }
            Assert.Equal(new[] { "Please check database with today date in backup folder." }, said);
            // Each backup must be a byte-for-byte copy of its source. The INI keeps its own name,
            // EzOrderApp.ini, with no date.
            Assert.Equal(File.ReadAllBytes(TestData.OrderDB), File.ReadAllBytes(Path.Combine(strFolder, "Order-" + strDay + ".mdb")));
            Assert.Equal(File.ReadAllBytes(TestData.CustomerDB), File.ReadAllBytes(Path.Combine(strFolder, "Customer-" + strDay + ".mdb")));
            Assert.Equal(File.ReadAllBytes(TestData.IniFile), File.ReadAllBytes(Path.Combine(strFolder, "EzOrderApp.ini")));
        }

        [Fact]
        public void OkLeavesTheOnlineOrderKeysAloneWhileOnlineOrderingIsOff()
        {
            TestData.Reset();
            TestData.SetIni("Online Order Lookup Folder", "/srv/orders");
            CalbeNix.Form1 form = Open();
            // With online ordering off, the lookup folder stored in the INI is not loaded into its
            // box.
            Assert.Equal("", Ctl<TextBox>(form, "textBoxOnlineOrderLookupFolder").Text);
            Click(form, "btn_OK");
            // Although the box was empty, OK must not overwrite the key with it. The password
            // stays empty and the enable flag stays 0.
            Assert.Equal("/srv/orders", TestData.Ini("Online Order Lookup Folder"));
            Assert.Equal("", TestData.Ini("Online Order Client Password"));
            Assert.Equal("0", TestData.Ini("Online Order Enable"));
        }

        [Fact]
        public void OkTakesCreditCardNumberPrintingFromEitherOfItsBoxes()
        {
            TestData.Reset();
            CalbeNix.Form1 form = Open();
            // Only this one box is ticked, and that alone must give 1 in the INI.
            Ctl<CheckBox>(form, "checkBoxPrintOutCreditCardNum").Checked = true;
            Click(form, "btn_OK");
            Assert.Equal("1", TestData.Ini("Print Out Credit Card Number"));
        }

        [Fact]
        public void LicenceCheckRefusesAKeyFileItCannotRead()
        {
            TestData.Reset();
            string strKeyFile = Path.Combine(TestData.AppDir, "Key.dat");
            // Sixteen bytes that form no valid key are written as Key.dat in the app folder.
            File.WriteAllBytes(strKeyFile, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
            try
            {
                using (CalbeNix.Form1 form = Open())
                {
                    // bCheckValidLicense with this number string must give false.
                    Assert.False((bool)Ui.Call(form, "bCheckValidLicense", "2125550142"));
                }
            }
            finally
            {
                // Deleting Key.dat here keeps it from reaching later tests, which expect no
                // Key.dat in the app folder.
                File.Delete(strKeyFile);
            }
        }
    }
}
