using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GalneZo.Tests
{
    /// <summary>
    /// Shows a form as the program does and drives it from WinForms timers: act runs once the
    /// form is shown, every MessageBox that appears is closed with its text kept, and the form is
    /// closed when act has left it open.
    /// </summary>
    static class FormDriver
    {
        public static List<string> ShowDialog(Form form, Action act)
        {
            List<string> warnings = new List<string>();
            bool acted = false;
            Timer actor = new Timer { Interval = 100 };
            Timer closer = new Timer { Interval = 100 };
            actor.Tick += (s, e) =>
            {
                if (!form.Visible) return;
                actor.Stop();
                act();
                acted = true;
            };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        warnings.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                        return;
                    }
                }
                if (acted && form.Visible) form.Close();
            };
            actor.Start();
            closer.Start();
            form.ShowDialog();
            actor.Dispose();
            closer.Dispose();
            return warnings;
        }

        public static T Find<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
