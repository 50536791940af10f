using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Text;

namespace CustomAction_U2ODBC
{
    /// <summary>
    /// Setup custom action. TARGETDIR must be the driver folder, and its name must contain
    /// U2ODBC_64bit or U2ODBC_32bit. The Config and UCI_Editor folders are derived by swapping that
    /// name, so they land beside the driver folder.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class CustomAction : System.Configuration.Install.Installer
    {
        #region Private Members
        public const string m_strRootKey32_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Rocket Software\UniClient\UniDK";
        public const string m_strRootKey64_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Rocket Software\UniClient\UniDK";
        public const string m_strUCIKey32_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Rocket Software\UniClient\UCI";
        public const string m_strUCIKey64_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Rocket Software\UniClient\UCI";
        private const string m_UCIEditor = "UCI_Editor";
        private const string m_U2ODBC_64bit = "U2ODBC_64bit";
        private const string m_U2ODBC_32bit = "U2ODBC_32bit";
        private const string m_Config = "Config";
        #endregion

        public CustomAction()
        {
            
        }

        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
            try
            {
                base.OnBeforeInstall(savedState);
                string targetDir = this.Context.Parameters["TARGETDIR"];
                // Without TARGETDIR no folder or file is created and no error is raised.
                if (targetDir != null)
                {
                    string targetdir2 = string.Empty;
                    if (Environment.Is64BitOperatingSystem)
                    {
                        // The 64-bit folder name is checked first. If neither name is present,
                        // targetdir2 stays empty, CreateDirectory throws, and the install fails.
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            // Replace rewrites every occurrence of the name in the path, not only
                            // the last segment.
                            targetdir2 = targetDir.Replace(m_U2ODBC_64bit, m_Config);
                        }
                        else if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_Config);
                        }
                    }
                    else
                    {
                        // On a 32-bit system only the 32-bit name is swapped. If it is absent, the
                        // path comes back unchanged and uci.config is written into TARGETDIR
                        // itself.
                        targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_Config);
                    }
                    bool config = Directory.Exists(targetdir2);

                    if (!config)
                    {
                        Directory.CreateDirectory(targetdir2);
                        string targetdir3 = targetdir2 + "uci.config";
                        CreateUciConfigFile(targetdir3);
                    }
                    else
                    {
                        string targetdir3 = targetdir2 + "uci.config";
                        // An existing uci.config is never overwritten, so edits to it survive a
                        // reinstall.
                        if (!File.Exists(targetdir3))
                        {
                            CreateUciConfigFile(targetdir3);
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried into the InstallException; the original exception
                // type and stack are not.
                throw new System.Configuration.Install.InstallException(ex.Message);
            }

            // Reached only when the config step did not throw. Each of the two steps rereads
            // TARGETDIR and derives its own path.
            UCI_Editor_Process(savedState);
            SetUCIRegistryPath(savedState);
        }

        private static void CreateUciConfigFile(string targetdir3)
        {
            var content = new StringBuilder();
            content.Append("******************************************************************************" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*	Allow access to local host	" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            // The %M%, %I% and %H% markers are written literally; nothing here fills them in.
            content.Append("*	Module	%M%	Version	%I% 	Date	%H%" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*	© Example Vendor, Inc. or its affiliates 2009-2013. All Rights Reserved" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*******************************************************************************" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*	Maintenence log - insert most recent change descriptions at top" + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*	Date.... GTAR# WHO Description........................................." + Environment.NewLine);
            content.Append("*" + Environment.NewLine);
            content.Append("*******************************************************************************" + Environment.NewLine);
            // Two default data sources follow. Both point to localhost over TCP/IP and differ only
            // in DBMSTYPE and service.
            content.Append("[ODBC DATA SOURCES]" + Environment.NewLine);
            content.Append(Environment.NewLine);
            content.Append(Environment.NewLine);
            content.Append("<localuv>" + Environment.NewLine);
            content.Append("DBMSTYPE = UNIVERSE" + Environment.NewLine);
            content.Append("network = TCP/IP" + Environment.NewLine);
            content.Append("service = uvserver" + Environment.NewLine);
            content.Append("host = localhost" + Environment.NewLine);
            content.Append(Environment.NewLine + Environment.NewLine);
            content.Append(Environment.NewLine + Environment.NewLine);
            content.Append("<localud>" + Environment.NewLine);
            content.Append("DBMSTYPE = UNIDATA" + Environment.NewLine);
            content.Append("network = TCP/IP" + Environment.NewLine);
            content.Append("service = udserver" + Environment.NewLine);
            content.Append("host = localhost" + Environment.NewLine);
            content.Append(Environment.NewLine + Environment.NewLine);
            content.Append(Environment.NewLine + Environment.NewLine);
            // Writes UTF-8 without a byte order mark and replaces any file already at that path.
            File.WriteAllText(targetdir3, content.ToString());
        }

        private void SetUCIRegistryPath(IDictionary savedState)
        {
            try
            {
                string targetDir = this.Context.Parameters["TARGETDIR"];
                string targetdir2 = string.Empty;
                if (targetDir != null)
                {
                    if (Environment.Is64BitOperatingSystem)
                    {
                        // A 64-bit driver folder records the path under the key without
                        // Wow6432Node. A 32-bit one on a 64-bit system records it under
                        // Wow6432Node. SetValue creates the key when it is missing.
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            targetdir2 = targetDir.Replace(@"U2ODBC_64bit\\", @"Config\uci.config");
                            var oldVale = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                            Registry.SetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", targetdir2);
                        }
                        else if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetdir2 = targetDir.Replace(@"U2ODBC_32bit\\", @"Config\uci.config");
                            var oldVale = (string)Registry.GetValue(m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                            Registry.SetValue(m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", targetdir2);
                        }
                    }
                    else
                    {
                        targetdir2 = targetDir.Replace(@"U2ODBC_32bit\\", @"Config\uci.config");
                        var oldVale = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                        Registry.SetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", targetdir2);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.Configuration.Install.InstallException(ex.Message);
            }
        }

        private void UCI_Editor_Process(IDictionary savedState)
        {
            try
            {
                base.OnBeforeInstall(savedState);
                string targetDir = this.Context.Parameters["TARGETDIR"];
                if (targetDir != null)
                {
                    string targetdir2 = string.Empty;
                    if (Environment.Is64BitOperatingSystem)
                    {                        
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            targetdir2 = targetDir.Replace(m_U2ODBC_64bit, m_UCIEditor);
                        }
                        else if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_UCIEditor);
                        }                        
                    }
                    else
                    {
                        targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_UCIEditor);
                    }
                    bool isExists = Directory.Exists(targetdir2);

                    if (!isExists)
                    {
                        // If UCI_Editor already exists inside the install folder, CreateDirectory
                        // returns it with its contents. The whole folder is then moved to the
                        // sibling path, e.g. "C:\Drivers\U2ODBC_64bit\UCI_Editor" to
                        // "C:\Drivers\UCI_Editor\".
                        string source = Path.Combine(targetDir, m_UCIEditor);
                        string target = targetdir2;
                        var folderinfo = Directory.CreateDirectory(source);
                        folderinfo.MoveTo(target);
                    }
                    else
                    {
                        try
                        {
                            // A sibling UCI_Editor already exists, so the copy inside the install
                            // folder is removed instead. Any error here is caught and the install
                            // goes on.
                            string source = Path.Combine(targetDir, m_UCIEditor);
                            bool loc_isExists = Directory.Exists(source);
                            if (loc_isExists)
                            {
                                Directory.Delete(source, true);
                            }                           
                        }
                        catch(Exception ex)
                        {                               
                            string errorDetails = ex.Message;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                throw new System.Configuration.Install.InstallException(ex.Message);
            }
        }

        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;               
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
