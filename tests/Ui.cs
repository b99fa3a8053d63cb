using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EzOrder;

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would: calls their event handlers, and answers the modal dialogs the
    /// code opens by closing them, keeping what they said.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs action; every form that is open meanwhile is closed once ready(form) holds
        /// (without ready: every modal dialog, at once). Returns what each closed form showed.
        /// </summary>
        public static List<string> CloseDialogs(Action action, Func<Form, bool> ready = null)
        {
            List<string> said = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Visible && (ready != null ? ready(form) : form.Modal || form is FormMessageBox))
                    {
                        said.Add(Describe(form));
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return said;
        }

        /// <summary>
        /// Runs action; the user works each dialog that which picks once (the work closes it),
        /// posted, so that a dialog the work opens runs in the code's own loop. A failure while
        /// working a dialog closes it and is thrown once the action is back (inside the dialog's
        /// message loop it would only open an error window). The dialogs are disposed afterwards:
        /// Mono's finalizer of an undisposed dialog reaches back into its owner, which by then may
        /// be a disposed window.
        /// </summary>
        public static void WorkDialogs(Action action, Func<Form, bool> which, Action<Form> user)
        {
            HashSet<Form> done = new HashSet<Form>();
            Exception failure = null;
            try
            {
                CloseDialogs(action, form =>
                {
                    if (!which(form) || !done.Add(form))
                        return false;
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            user(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            form.Close();
                        }
                    }));
                    return false;
                });
            }
            finally
            {
                foreach (Form form in done)
                    form.Dispose();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>The text of Mono's message box (a form of type MessageBoxForm); null for another form.</summary>
        public static string MessageBoxText(Form form)
        {
            return form.GetType().Name == "MessageBoxForm" ? Get<string>(form, "msgbox_text") : null;
        }

        /// <summary>
        /// A press on the visible button showing this text (a dialog's or a message box's); true, so
        /// that it can stand as CloseDialogs' ready function.
        /// </summary>
        public static bool Press(Control form, string strText)
        {
            Buttons(form).First(b => b.Visible && b.Text.Replace("&", "") == strText).PerformClick();
            return true;
        }

        private static IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => c is Button ? new[] { (Button)c } : Buttons(c));
        }

        /// <summary>A press on the button held in the form's field of this name.</summary>
        public static void PressNamed(object form, string strButton)
        {
            Get<Button>(form, strButton).PerformClick();
        }

        /// <summary>Pumps the message loop until the condition holds (30 seconds at most); whether it holds.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static string Describe(Control control)
        {
            FormMessageBox box = control as FormMessageBox;
            if (box != null)
                return box.m_strMsg;
            return string.Join(" ", new[] { control.Text }.Concat(control.Controls.Cast<Control>().Select(Describe)).Where(s => s != ""));
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, ALL);
            if (field != null)
                return (T)field.GetValue(target is Type ? null : target);
            return (T)type.GetProperty(name, ALL).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, ALL).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(ALL).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>A click on a control, as its Click handler receives it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
            Application.DoEvents();
        }
    }
}
