// Plays the user at the modal windows an example's host code opens, since no one can click under Xvfb: a timer
// ticking inside their modal loops prints each message box's text (Mono's MessageBoxForm keeps it in the
// private field msgbox_text) and clicks its first button (OK, or Yes), and hands any other window to the caller's answer.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Norrevik.Examples
{
    internal static class ModalAnswers
    {
        public static void Run(TextWriter output, Action act, Action<Form> answer = null)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text == null)
                        {
                            if (answer != null)
                                answer(form);
                            continue;
                        }
                        output.WriteLine((form.Text == "" ? "" : form.Text + ": ") + text.GetValue(form));
                        form.Controls.OfType<Button>().First().PerformClick();
                    }
                };
                timer.Start();
                act();
            }
        }
    }
}
