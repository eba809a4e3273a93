using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs code that opens modal windows without waiting on them: every message box opened
    /// meanwhile is answered and its text recorded, every other new form is handed to a callback.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || handled.Contains(f) || !f.Visible)
                        continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        shown.Add((string)text.GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (onForm != null)
                    {
                        onForm(f);
                    }
                    else
                    {
                        f.DialogResult = DialogResult.Cancel;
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
            return shown;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }
    }
}
