using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
