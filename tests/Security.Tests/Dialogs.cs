/*
 * Test helper: answers the modal windows (message boxes and dialog forms) that the code under test
 * opens, from a WinForms timer that ticks inside their modal loop on the test's own thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Security.Tests
{
    static class Dialogs
    {
        /// <summary>
        /// An answer that fills the named text boxes of a form (name, text, name, text...) and then
        /// clicks the button with the given text.
        /// </summary>
        public static Action<Form> Fill(string button, params string[] boxAndText)
        {
            return form =>
            {
                for (int i = 0; i < boxAndText.Length; i += 2)
                    Field<Control>(form, boxAndText[i]).Text = boxAndText[i + 1];
                Click(button)(form);
            };
        }

        /// <summary>An answer that clicks the button with the given text, as "Yes" or "Next >".</summary>
        public static Action<Form> Click(string button)
        {
            return form => Controls(form).OfType<Button>()
                .First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                    yield return grandchild;
            }
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .GetValue(owner);
        }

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
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                    // Given after this tick, so that a dialog the answer opens gets its answer too.
                    open.BeginInvoke(new Action(() => answer(open)));
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
