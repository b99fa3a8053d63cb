using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives EzOrderTool's settings window (CalbeNix.Form1) as a user does: answers its sign-in
    /// dialog and the file and message boxes its buttons open.
    /// </summary>
    public static class EzOrderToolUi
    {
        /// <summary>
        /// Runs start; the sign-in dialog gets the user name and password typed and OK clicked, a
        /// file dialog gets strPick typed as the file name and Open clicked, message boxes are
        /// closed, and close(form) decides which other form to close. Returns the message boxes'
        /// texts.
        /// </summary>
        public static List<string> Answer(Action start, string strUser = "", string strPassword = "", string strPick = null, Func<Form, bool> close = null)
        {
            List<string> said = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Ui.CloseDialogs(start, form =>
            {
                if (form is CalbeNix.FormClientLogin && answered.Add(form))
                {
                    Ctl<Control>(form, "textBoxUserName").Text = strUser;
                    Ctl<Control>(form, "textBoxPassword").Text = strPassword;
                    Ctl<Button>(form, "buttonOK").PerformClick();
                    return false;
                }
                if (form.GetType().Name == "DialogForm" && answered.Add(form))
                {
                    Control[] controls = form.Controls.Cast<Control>().ToArray();
                    Label label = controls.OfType<Label>().First(l => l.Text == "File name:");
                    controls.Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = strPick;
                    controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return false;
                }
                string strText = Ui.MessageBoxText(form);
                if (strText != null)
                {
                    said.Add(strText);
                    return true;
                }
                return close != null && close(form);
            });
            return said;
        }

        /// <summary>The settings window as Program.Main makes it, signed in with the demo login.</summary>
        public static CalbeNix.Form1 Open()
        {
            CalbeNix.Form1 form = new CalbeNix.Form1();
            Answer(() => form.Show(), "demo", "DEMO_PASSWORD");
            Application.DoEvents();
            return form;
        }

        public static T Ctl<T>(Form form, string strName) where T : Control
        {
            return (T)form.Controls.Find(strName, true)[0];
        }

        /// <summary>
        /// Clicks a button on its page as a user does (strPick for a file dialog); returns the
        /// message boxes' texts.
        /// </summary>
        public static List<string> Click(Form form, string strButton, string strPick = null)
        {
            Control page = Ctl<Button>(form, strButton);
            while (page != null && !(page is TabPage))
                page = page.Parent;
            if (page != null)
                Ctl<TabControl>(form, "tabControl1").SelectedTab = (TabPage)page;
            return Answer(() => Ctl<Button>(form, strButton).PerformClick(), strPick: strPick);
        }
    }
}
