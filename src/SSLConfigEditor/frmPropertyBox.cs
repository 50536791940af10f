/*
 * Small borderless box that shows the name of the property last picked in the ListView. The main
 * window keeps one instance, shows it on ListView hover and hides it when the mouse leaves it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SSLConfigEditor
{
    public class frmPropertyBox : Form
    {
        /// <summary>
        /// Set from txtProperty.Text when a row is selected; shown each time the box appears.
        /// </summary>
        public static string Property;

        public frmPropertyBox()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(200, 22);
        }

        /// <summary>
        /// Places the box under the mouse, so that leaving it hides it again. Mono gives the keyboard
        /// to a form when it is shown but not back when it hides, so the window under the box takes
        /// it again then.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                Location = new Point(Cursor.Position.X - 8, Cursor.Position.Y - 8);
                Invalidate();
            }
            else
                Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != this && form.Visible)?.Focus();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// The text is drawn on the form itself, so no child control takes the mouse from it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Property, Font, new Point(4, 4), ForeColor);
        }
    }
}
