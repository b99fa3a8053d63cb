/*
 * Opens ZendeTo's FormEzOrder, FormHelp and FormUpdate windows and checks what each shows after
 * starting and after a button press. xUnit makes a new instance per test, so the constructor and
 * Dispose run around every test. The constructor moves the current directory to the app folder,
 * makes fresh AppData and package folders, and points XDG_CONFIG_HOME at the AppData one. Dispose
 * frees the shown forms, deletes the package folder and restores the old variable. RunWithDialog
 * and MessageOf deal with the modal dialogs a click opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;
using ZendeTo;

namespace Tests
{
    /// <summary>
    /// ZendeTo's three windows as its Program opens them, clicked as a user clicks. The licence hosts
    /// can't be reached: every download, release and report is refused. %AppData% (XDG_CONFIG_HOME
    /// on Mono) points at a fresh folder of the test, so no key is there.
    /// </summary>
    public class ZendeToTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can put XDG_CONFIG_HOME back; if it was unset this is null, and setting
        /// null removes the variable again.
        /// </summary>
        private readonly string m_strOldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string m_strAppData = Path.Combine(TestData.AppDir, "ZendeToAppData");
        /// <summary>
        /// The process id in the name keeps two test runs at once from sharing one package folder.
        /// </summary>
        private readonly string m_strPackage = Path.Combine(Path.GetTempPath(), "ZendeToPackage" + System.Diagnostics.Process.GetCurrentProcess().Id);
        /// <summary>
        /// Every form shown through Show is kept here so Dispose frees it, even when an assertion
        /// failed.
        /// </summary>
        private readonly List<Form> m_forms = new List<Form>();

        public ZendeToTests()
        {
            // The current directory is process-wide, so every test sets it to the app folder
            // again.
            Environment.CurrentDirectory = TestData.AppDir;
            TestData.NewFolder(m_strAppData);
            TestData.NewFolder(m_strPackage);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_strAppData);
        }

        public void Dispose()
        {
            foreach (Form form in m_forms)
                form.Dispose();
            Directory.Delete(m_strPackage, true);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_strOldConfig);
        }

        /// <summary>
        /// The place the tests check for EzOrder's key file, under the EzOrder folder of the test's
        /// AppData.
        /// </summary>
        private string EzOrderKeyFile { get { return Path.Combine(m_strAppData, "EzOrder", "Key.txt"); } }

        /// <summary>
        /// Runs a click; when it opens a modal dialog a timer hands the dialog to onDialog. Returns
        /// whether a dialog came.
        /// </summary>
        private static bool RunWithDialog(Action click, Action<Form> onDialog)
        {
            bool bDialog = false;
            // A Windows Forms Timer ticks on the UI thread, and a modal dialog runs its own
            // message loop, so ticks keep coming while click is blocked showing the dialog.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // The last open modal form is taken as the dialog. Until one appears, the tick
                // returns and the timer tries again 200 ms later.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // The timer stops before onDialog so the same dialog is not handed over twice.
                timer.Stop();
                bDialog = true;
                onDialog(dialog);
            };
            timer.Start();
            try
            {
                click();
            }
            finally
            {
                // Disposing in finally stops the timer even when the click throws or no dialog
                // came, so it cannot fire into a later click.
                timer.Dispose();
            }
            return bDialog;
        }

        /// <summary>Runs a click that shows a message box; returns the box's text and closes it.</summary>
        private static string MessageOf(Action click)
        {
            // Stays null when the click shows no dialog.
            string strText = null;
            RunWithDialog(click, delegate (Form dialog)
            {
                strText = Ui.MessageBoxText(dialog);
                dialog.Close();
            });
            return strText;
        }

        private T Show<T>(T form) where T : Form
        {
            m_forms.Add(form);
            form.Show();
            return form;
        }

        private FormEzOrder StartEzOrder()
        {
            FormEzOrder form = Show(new FormEzOrder());
            // The "downloading" message must be replaced; if WaitFor gives false, the test fails
            // before any check on the window.
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "labelMessage").Text != "Downloading License Key, please wait..."));
            return form;
        }

        private FormHelp StartHelp()
        {
            FormHelp form = Show(new FormHelp());
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "labelMessage").Text != "Downloading License Key, please wait..."));
            return form;
        }

        private void MakePackage()
        {
            // Two files sit at the package root and one in a Resources subfolder, so the listing
            // must walk subfolders.
            File.WriteAllText(Path.Combine(m_strPackage, "EzOrder.exe"), "program");
            File.WriteAllText(Path.Combine(m_strPackage, "EzOrderApp.ini"), "[SystemSetting]");
            Directory.CreateDirectory(Path.Combine(m_strPackage, "Resources"));
            File.WriteAllText(Path.Combine(m_strPackage, "Resources", "Order-icon.png"), "image");
        }

        [Fact]
        public void EzOrderStartShowsOfflineResult()
        {
            FormEzOrder form = StartEzOrder();

            // With no host reachable and no key file, the start ends in "License Key Expired."
            // with licence type 0.
            Assert.Equal("License Key Expired.", Ui.Get<Label>(form, "labelMessage").Text);
            Assert.Equal(0, form._LicenseType);
            Assert.True(Ui.Get<TextBox>(form, "textBoxRegisteredEmail").Enabled);
            Assert.True(Ui.Get<Button>(form, "buttonEzOrderDemoKey").Enabled);
            Assert.NotEqual("", Ui.Get<Label>(form, "labelKey").Text);
            // _ProdVersion must begin with the version of the assembly that holds
            // EzOrder.LicenseKeyServicec, followed by "-".
            Assert.StartsWith(typeof(EzOrder.LicenseKeyServicec).Assembly.GetName().Version + "-", Ui.Get<string>(form, "_ProdVersion"));
            // A failed start must not write a key file.
            Assert.False(File.Exists(EzOrderKeyFile));
        }

        [Fact]
        public void EzOrderDownloadFreeKeyNeedsEmailAndIsRefused()
        {
            FormEzOrder form = StartEzOrder();

            // With the email box empty, the button only shows a message box and leaves the status
            // line as it was.
            Assert.Equal("Please enter your email address.", MessageOf(() => Ui.PressNamed(form, "buttonEzOrderDemoKey")));
            Assert.Equal("License Key Expired.", Ui.Get<Label>(form, "labelMessage").Text);

            Ui.Get<TextBox>(form, "textBoxRegisteredEmail").Text = "owner@restaurant.example";
            Ui.PressNamed(form, "buttonEzOrderDemoKey");
            // With an email given, the refused download shows its own status and still writes no
            // key.
            Assert.Equal("Not able to download EzOrder demo key.", Ui.Get<Label>(form, "labelMessage").Text);
            Assert.False(File.Exists(EzOrderKeyFile));
        }

        [Fact]
        public void EzOrderDownloadPurchasedKeyIsRefused()
        {
            FormEzOrder form = StartEzOrder();

            Ui.PressNamed(form, "button1");

            Assert.Equal("Failed to download.", Ui.Get<Label>(form, "labelMessage").Text);
            // A refused purchase download must leave no Key.dat in the app folder.
            Assert.False(File.Exists(Path.Combine(TestData.AppDir, "Key.dat")));
        }

        [Fact]
        public void EzOrderSubmitMessageIsRefused()
        {
            FormEzOrder form = StartEzOrder();
            Ui.Get<TextBox>(form, "textBoxMsg").Text = "The \"Pay\" button doesn't print.";
            Ui.Get<RadioButton>(form, "radioButton2").Checked = true;
            Ui.Get<TextBox>(form, "textBoxEmail").Text = "owner@restaurant.example";

            Ui.PressNamed(form, "buttonSubmit");

            // The refused submit leaves the status line as the start set it.
            Assert.Equal("License Key Expired.", Ui.Get<Label>(form, "labelMessage").Text);
        }

        [Fact]
        public void EzOrderAutoUpdateIsDisabledWithoutKeyThatAllowsIt()
        {
            // A key file holding no valid key is written where EzOrderKeyFile points, before the
            // form starts.
            Directory.CreateDirectory(Path.GetDirectoryName(EzOrderKeyFile));
            File.WriteAllText(EzOrderKeyFile, "not a key");
            FormEzOrder form = StartEzOrder();

            Assert.Equal("License Key Expired.", Ui.Get<Label>(form, "labelMessage").Text);
            Assert.False(Ui.Get<Button>(form, "buttonAutoUpdate").Enabled);
            // Pressing the disabled button must open no dialog.
            Assert.False(RunWithDialog(() => Ui.PressNamed(form, "buttonAutoUpdate"), dialog => dialog.Close()));
            Assert.Equal("License Key Expired.", Ui.Get<Label>(form, "labelMessage").Text);
        }

        [Theory]
        [InlineData("")]
        [InlineData("not a key")]
        [InlineData("0123456789ABCDEF")]
        public void KeyTextThatIsNotAValidKeyGivesExpired(string strKey)
        {
            // The form is only built, never shown, so iCheckLicenseKeyType is checked on its own.
            FormEzOrder form = new FormEzOrder();
            m_forms.Add(form);

            // Each of the three texts gives licence type 0, also kept in _LicenseType, and leaves
            // the demo-key button disabled.
            Assert.Equal(0, form.iCheckLicenseKeyType(strKey));
            Assert.Equal(0, form._LicenseType);
            Assert.False(Ui.Get<Button>(form, "buttonEzOrderDemoKey").Enabled);
        }

        [Fact]
        public void HelpStartShowsRefusedDemoKey()
        {
            FormHelp form = StartHelp();

            // The demo key is refused at start, and no Key.dat is written under the DTRecorder
            // folder of AppData.
            Assert.Equal("Not able to download demo key.", Ui.Get<Label>(form, "labelMessage").Text);
            Assert.False(Ui.Get<CheckBox>(form, "checkBoxHasLicenseKey").Checked);
            Assert.True(Ui.Get<Button>(form, "buttonDownloadKey").Enabled);
            Assert.False(File.Exists(Path.Combine(m_strAppData, "DTRecorder", "Key.dat")));
        }

        [Fact]
        public void HelpDownloadRefusesEmailWithoutAtThenLicence()
        {
            FormHelp form = StartHelp();
            TextBox textBoxEmail = Ui.Get<TextBox>(form, "textBoxEmail1");

            textBoxEmail.Text = "owner.restaurant.example";
            Ui.PressNamed(form, "buttonDownloadKey");
            // A failed check is reported inside the email box itself, replacing what was typed.
            Assert.Equal("Invalid email address.", textBoxEmail.Text);

            textBoxEmail.Text = "owner@restaurant.example";
            Ui.PressNamed(form, "buttonDownloadKey");
            // An address with "@" passes the format check and is then refused as a licence.
            Assert.Equal("Invalid License.", textBoxEmail.Text);
        }

        [Fact]
        public void HelpReleaseIsRefused()
        {
            FormHelp form = StartHelp();
            Ui.Get<TextBox>(form, "textBoxEmail2").Text = "owner@restaurant.example";

            Ui.PressNamed(form, "buttonReleaseKey");

            // Release also reports its refusal inside the email box.
            Assert.Equal("Invalid License.", Ui.Get<TextBox>(form, "textBoxEmail2").Text);
        }

        [Fact]
        public void HelpDownloadEzOrderKeyIsRefused()
        {
            FormHelp form = StartHelp();

            Ui.PressNamed(form, "buttonEzOrderDemoKey");

            Assert.Equal("Not able to download EzOrder demo key.", Ui.Get<Label>(form, "labelMessage").Text);
            // The EzOrder key folder is made even though the download fails.
            Assert.True(Directory.Exists(Path.GetDirectoryName(EzOrderKeyFile)));
            Assert.False(File.Exists(EzOrderKeyFile));
        }

        [Fact]
        public void UpdateBrowsePutsPickedFolderInBox()
        {
            FormUpdate form = Show(new FormUpdate());

            bool bDialog = RunWithDialog(() => Ui.PressNamed(form, "buttonBrowse"), delegate (Form dialog)
            {
                // Walk the folder tree as a user does: My Computer, the disk, then each folder.
                TreeView tree = dialog.Controls.OfType<TreeView>().First();
                // Node tags hold paths, and the My Computer node is found by its tag under the
                // first root.
                TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "MyComputer://");
                node.Expand();
                // Of the drive nodes whose path begins the package path, the longest is taken. For
                // example, "/tmp" is chosen over "/" for a package under /tmp.
                node = node.Nodes.Cast<TreeNode>().Where(n => m_strPackage.StartsWith((string)n.Tag)).OrderBy(n => ((string)n.Tag).Length).Last();
                while ((string)node.Tag != m_strPackage)
                {
                    node.Expand();
                    // Adding "/" to both sides lets only whole folder names match: "/tmp/Zende/"
                    // does not begin "/tmp/ZendeToPackage42/". First throws when no child matches,
                    // which fails the test.
                    node = node.Nodes.Cast<TreeNode>().First(n => (m_strPackage + "/").StartsWith((string)n.Tag + "/"));
                }
                tree.SelectedNode = node;
                // Pressing OK with the package folder selected must put that folder into
                // textBoxPath.
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });

            Assert.True(bDialog);
            Assert.Equal(m_strPackage, Ui.Get<TextBox>(form, "textBoxPath").Text);
        }

        [Fact]
        public void UpdateJsonListsFilesOfFolderAndSubfolder()
        {
            MakePackage();
            FormUpdate form = Show(new FormUpdate());
            // Typing the path straight into the box skips the browse dialog.
            Ui.Get<TextBox>(form, "textBoxPath").Text = m_strPackage;

            Ui.PressNamed(form, "buttonUpdateJson");

            // The JSON in textBoxJson is read back as EzOrder.UpdatePackageResult to check the
            // folder name and one entry per file.
            EzOrder.UpdatePackageResult package = JsonConvert.DeserializeObject<EzOrder.UpdatePackageResult>(Ui.Get<TextBox>(form, "textBoxJson").Text);
            Assert.Equal(m_strPackage, package.FolderName);
            // Each file maps to a download location under the DTRecorder folder, keeping its
            // relative path with "/", and to a Windows destination written with "\". Sorting makes
            // the check independent of listing order.
            Assert.Equal(new[]
            {
                "http://www.vendor.example/download/DTRecorder/EzOrder.exe > C:\\Program Files (x86)\\NorteFen\\DTRecorder\\EzOrder.exe",
                "http://www.vendor.example/download/DTRecorder/EzOrderApp.ini > C:\\Program Files (x86)\\NorteFen\\DTRecorder\\EzOrderApp.ini",
                "http://www.vendor.example/download/DTRecorder/Resources/Order-icon.png > C:\\Program Files (x86)\\NorteFen\\DTRecorder\\Resources\\Order-icon.png"
            }, package.ProgramFiles.Select(u => u.SoruceFile + " > " + u.DestinationPath).OrderBy(s => s));
        }

        [Fact]
        public void UpdateSaveWritesJsonToUpdateTxt()
        {
            MakePackage();
            FormUpdate form = Show(new FormUpdate());
            Ui.Get<TextBox>(form, "textBoxPath").Text = m_strPackage;
            Ui.PressNamed(form, "buttonUpdateJson");
            string strJson = Ui.Get<TextBox>(form, "textBoxJson").Text;

            string strMessage = MessageOf(() => Ui.PressNamed(form, "buttonSave"));

            string strFile = Path.Combine(m_strPackage, "Update.txt");
            // The message names the full path of Update.txt in the package folder, and the file
            // holds exactly the JSON shown.
            Assert.Equal("Check file in " + strFile, strMessage);
            Assert.Equal(strJson, File.ReadAllText(strFile));
            // A second Save replaces the file rather than adding to it.
            MessageOf(() => Ui.PressNamed(form, "buttonSave"));
            Assert.Equal(strJson, File.ReadAllText(strFile));
        }

        [Fact]
        public void UpdateJsonSubfolderNameGivesDestinationByReplacementRule()
        {
            // A subfolder name can encode a destination. As the expected path shows,
            // "D+Apps-EzOrder" becomes "D:\Apps\EzOrder", with "+" giving ":\" and "-" giving "\".
            Directory.CreateDirectory(Path.Combine(m_strPackage, "D+Apps-EzOrder"));
            File.WriteAllText(Path.Combine(m_strPackage, "D+Apps-EzOrder", "EzOrder.exe"), "program");
            FormUpdate form = Show(new FormUpdate());
            Ui.Get<TextBox>(form, "textBoxPath").Text = m_strPackage;

            Ui.PressNamed(form, "buttonUpdateJson");

            EzOrder.UpdateFile file = JsonConvert.DeserializeObject<EzOrder.UpdatePackageResult>(Ui.Get<TextBox>(form, "textBoxJson").Text).ProgramFiles.Single();
            // The download location keeps the subfolder name unchanged.
            Assert.Equal("http://www.vendor.example/download/DTRecorder/D+Apps-EzOrder/EzOrder.exe", file.SoruceFile);
            Assert.Equal("D:\\Apps\\EzOrder\\EzOrder.exe", file.DestinationPath);
        }
    }
}
