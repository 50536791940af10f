/*
 * Entry point: turns on visual styles and GDI text rendering, then runs the SSLConfigEditor form
 * on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace SSLConfigEditor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            
            Application.Run(new SSLConfigEditor());
        }
    }
}
