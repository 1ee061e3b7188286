using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the message boxes that the code under test shows on this thread, and keeps their
    /// texts. A WinForms timer ticks inside the message box's own modal loop.
    /// </summary>
    sealed class Zpravy : IDisposable
    {
        public readonly List<string> Texty = new List<string>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Zpravy(DialogResult odpoved = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = odpoved;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
