using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace GalneZo.Tests
{
    /// <summary>
    /// Shows a form as the program does and drives it from WinForms timers: act runs once the
    /// form is shown, every MessageBox that appears is closed with its text kept, and the form is
    /// closed once act has run and done (if given) holds, or after ten seconds.
    /// </summary>
    static class FormDriver
    {
        public static List<string> ShowDialog(Form form, Action act, Func<bool> done = null)
        {
            List<string> warnings = new List<string>();
            Exception error = null;
            bool shown = false;
            bool acted = false;
            Stopwatch sw = Stopwatch.StartNew();
            Timer actor = new Timer { Interval = 100 };
            Timer closer = new Timer { Interval = 100 };
            form.Shown += (s, e) => shown = true;
            actor.Tick += (s, e) =>
            {
                if (!shown) return;
                actor.Stop();
                try { act(); } catch (Exception ex) { error = ex; }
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
                if (form.Visible && ((acted && (error != null || done == null || done())) || sw.ElapsedMilliseconds > 10000)) form.Close();
            };
            actor.Start();
            closer.Start();
            form.ShowDialog();
            actor.Dispose();
            closer.Dispose();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return warnings;
        }

        public static T Find<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
