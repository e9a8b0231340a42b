using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using WelreLix.Interface;
using WelreLix.Lib.SystemLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreLix.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: their own handlers and controls, and the modal
    /// dialogs they open answered in turn.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(target);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { f.SetValue(target, value); return; }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// Calls the form's own handler, e.g. Call(form, "btnNewGroup_Click", null, EventArgs.Empty).
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(target, args); }
                        catch (TargetInvocationException e) { throw new Exception(name + " threw", e.InnerException); }
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action; each modal form it opens meanwhile goes, in order, to the next handler.
        /// Returns the texts of the message boxes answered.
        /// </summary>
        public static List<string> Modal(Action action, params Action<Form>[] handlers)
        {
            List<string> messages = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm") messages.Add(MessageText(f));
                    if (queue.Count == 0) { failure = failure ?? new Exception("unexpected dialog " + f.Text + " " + MessageText(f)); f.Close(); return; }
                    Action<Form> handler = queue.Dequeue();
                    // Posted, so that a dialog the handler opens in turn is answered too.
                    f.BeginInvoke((Action)delegate
                    {
                        try { handler(f); }
                        catch (Exception e) { failure = failure ?? e; f.Close(); }
                    });
                    return;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new Exception("dialog handler failed", failure);
            Assert.True(queue.Count == 0, queue.Count + " dialog(s) never opened");
            return messages;
        }

        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", All);
            return fi == null ? "" : (string)fi.GetValue(f);
        }

        /// <summary>
        /// Answers a message box with the button of that text: "OK", "Yes", "No" or "Cancel".
        /// </summary>
        public static Action<Form> Answer(string button)
        {
            return delegate (Form f)
            {
                foreach (Control c in f.Controls)
                    if (c is Button && c.Text.Replace("&", "") == button) { ((Button)c).PerformClick(); return; }
                throw new Exception("no button " + button);
            };
        }

        /// <summary>
        /// Answers a file dialog with a file: its name typed, then Open.
        /// </summary>
        public static Action<Form> ChooseFile(string path)
        {
            return delegate (Form f)
            {
                foreach (Control c in f.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                Answer("Open")(f);
            };
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.True(found.Length > 0, "no control " + name);
            return (T)found[0];
        }

        /// <summary>
        /// Reads a table as the program stores it in the user data folder.
        /// </summary>
        public static DataTable Stored(string table)
        {
            return ServiceProvider.GetSysDataService().GetXmlEncryptData(
                GlobalVar.AppInfo.XmlSchemaPath + table + ".xml", GlobalVar.AppInfo.XmlUserDataPath + table + ".xml").Tables[0];
        }

        /// <summary>
        /// Writes rows into a table's user data file, as an earlier session of the program would.
        /// </summary>
        public static void Store(string table, params object[][] rows)
        {
            DataSet ds = ServiceProvider.GetSysDataService().GetXmlSchema(GlobalVar.AppInfo.XmlSchemaPath + table + ".xml");
            foreach (object[] pairs in rows)
            {
                DataRow r = ds.Tables[0].NewRow();
                for (int i = 0; i < pairs.Length; i += 2) r[(string)pairs[i]] = pairs[i + 1];
                ds.Tables[0].Rows.Add(r);
            }
            ServiceProvider.GetSysDataService().SaveXmlData(ds, GlobalVar.AppInfo.XmlUserDataPath + table + ".xml");
        }
    }
}
