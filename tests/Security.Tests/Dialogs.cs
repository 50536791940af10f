/*
 * Test helper: answers the modal windows (message boxes and dialog forms) that the code under test
 * opens, from a WinForms timer that ticks inside their modal loop on the test's own thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Security.Tests
{
    static class Dialogs
    {
        /// <summary>
        /// Runs the action; each time a new modal window is open, the next answer is given it (a
        /// null answer closes it). Returns the captions of the windows that were answered.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var queue = new Queue<Action<Form>>(answers);
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form open = Application.OpenForms.Cast<Form>()
                        .LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                    if (open == null)
                        return;
                    handled.Add(open);
                    seen.Add(open.Text);
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : null;
                    if (answer != null)
                        answer(open);
                    else
                        open.Close();
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
