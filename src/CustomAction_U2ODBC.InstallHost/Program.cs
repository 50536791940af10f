/*
 * Example installer host for the CustomAction custom action: it does the installer's part and no
 * more. It creates CustomAction, gives it TARGETDIR in Context.Parameters exactly as written on the
 * command line (/TARGETDIR=value), and runs the install step the way .NET Framework's
 * Installer.Install does, through the class's own OnBeforeInstall and OnAfterInstall.
 * Mono's installutil.exe can't do this: its Installer.Install is empty and its InstallContext
 * lower-cases the value.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;

namespace CustomAction_U2ODBC.InstallHost
{
    public static class Program
    {
        /// <summary>
        /// Returns 0 when the install step ran, 1 when it threw (an InstallException fails the
        /// install).
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            CustomAction action = new CustomAction();
            action.Context = new InstallContext();
            foreach (string arg in args)
            {
                if (arg.StartsWith("/TARGETDIR=", StringComparison.OrdinalIgnoreCase))
                    action.Context.Parameters["TARGETDIR"] = arg.Substring("/TARGETDIR=".Length);
            }

            IDictionary stateSaver = new Hashtable();
            try
            {
                foreach (string step in new[] { "OnBeforeInstall", "OnAfterInstall" })
                    typeof(Installer).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(action, new object[] { stateSaver });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("Install failed: " + e.InnerException.Message);
                return 1;
            }
            Console.WriteLine("Install step done for TARGETDIR=" + action.Context.Parameters["TARGETDIR"]);
            return 0;
        }
    }
}
