/*
 * Runs after the client's files are installed and turns the TARGETDIR install location into
 * sibling folders for configuration and the editor, and into the parent folder for the certificate
 * store. Each step derives its folder by swapping the U2ODBC_64bit or U2ODBC_32bit folder name
 * inside TARGETDIR. On a 64-bit OS either name is looked for; otherwise only the 32-bit name is.
 * OnAfterInstall writes a default uci.config if none exists, moves or discards the editor folder,
 * records the config file path in the registry, then installs the shipped root certificate store.
 * Failures in the first three steps abort the install as an InstallException, while certificate
 * store failures are dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;
using System.ComponentModel;

namespace CustomAction_U2ODBC
{
    /// <summary>
    /// RunInstaller(true) lets the setup custom-action host find and run this Installer subclass.
    /// </summary>
    [RunInstaller(true)]
    public class CustomAction : Installer
    {
        /// <summary>
        /// Full key names as taken by Registry.GetValue and SetValue. The ...32 names use the
        /// native view, and the ...64 names go through Wow6432Node, the 32-bit view on 64-bit
        /// Windows.
        /// </summary>
        public const string m_strRootKey32_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Rocket Software\UniClient\UniDK";
        public const string m_strRootKey64_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Rocket Software\UniClient\UniDK";
        public const string m_strUCIKey32_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Rocket Software\UniClient\UCI";
        public const string m_strUCIKey64_HKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Rocket Software\UniClient\UCI";

        /// <summary>
        /// Folder names swapped inside TARGETDIR. For example, an install into C:\P\U2ODBC_64bit\
        /// has the siblings C:\P\Config\ and C:\P\UCI_Editor\.
        /// </summary>
        private const string m_UCIEditor = "UCI_Editor";
        private const string m_U2ODBC_64bit = "U2ODBC_64bit";
        private const string m_U2ODBC_32bit = "U2ODBC_32bit";
        private const string m_Config = "Config";

        /// <summary>
        /// Created only in InitializeComponent; it stays null until that runs, which is why Dispose
        /// checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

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

        #region CMake

        /// <summary>
        /// The base call comes first so installer events fire before the extra steps. Everything
        /// below needs TARGETDIR, which is only known after install.
        /// </summary>
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            // This has to be done after the install, because it's the point when we have a user provided
            // parameter TARGETDIR to use to get the install location.

            try
            {
                base.OnBeforeInstall(savedState);

                string targetDir = Context.Parameters["TARGETDIR"];


                // With no TARGETDIR the config file step is skipped. The later steps still run,
                // and each reads and checks TARGETDIR again.
                if (targetDir != null)
                {
                    string targetDir2 = string.Empty;
                    string uciConfigPath = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");


                    // If TARGETDIR holds neither folder name on a 64-bit OS, targetDir2 stays
                    // empty.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            targetDir2 = targetDir.Replace(m_U2ODBC_64bit, m_Config);
                            uciConfigPath = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                        }
                        else
                        if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetDir2 = targetDir.Replace(m_U2ODBC_32bit, m_Config);
                            uciConfigPath = (string)Registry.GetValue(m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                        }
                    }
                    else
                    {
                        // On a 32-bit OS, a TARGETDIR without the 32-bit name comes back from
                        // Replace unchanged.
                        targetDir2 = targetDir.Replace(m_U2ODBC_32bit, m_Config);
                        uciConfigPath = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                    }

                    // Both branches write uci.config only when it is missing, so an existing,
                    // possibly user-edited file is never overwritten.
                    bool folderExistsConfig = System.IO.Directory.Exists(targetDir2);

                    if (!folderExistsConfig)
                    {
                        System.IO.Directory.CreateDirectory(targetDir2);
                        string targetDir3 = targetDir2 + @"uci.config";

                        CreateUciConfigFile(targetDir3);
                    }
                    else
                    {
                        string targetDir3 = targetDir2 + @"uci.config";

                        bool fileexist = System.IO.File.Exists(targetDir3);

                        if (!fileexist)
                        {
                            CreateUciConfigFile(targetDir3);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is carried into the InstallException, which makes the installer
                // treat this step as failed.
                throw new System.Configuration.Install.InstallException(e.Message);
            }
            finally
            {
            }

            // These run in this order after the config file step; the first two throw
            // InstallException on failure.
            UCI_Editor_Process(savedState);

            SetUCIRegistryPath(savedState);

            Setup_Certificate_Store(savedState);
        }

        /// <summary>
        /// Places the shipped root certificate store in the folder above the install folder as
        /// .u2rcs, keeping a copy as u2rcs.bak. The backup lets the next install tell whether the
        /// user changed the store.
        /// </summary>
        private void Setup_Certificate_Store(IDictionary savedState)
        {
            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];
                string targetDir2 = string.Empty;

                if (targetDir != null)
                {
                    // Removing the folder name leaves the parent folder path. For example,
                    // C:\P\U2ODBC_64bit\ becomes C:\P\ with the trailing separator.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                             targetDir2 = targetDir.Replace(m_U2ODBC_64bit, ""); 
                        }
                        else
                        if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetDir2 = targetDir.Replace(m_U2ODBC_32bit, ""); 
                        }
                    }
                    else
                    {
                        targetDir2 = targetDir.Replace(m_U2ODBC_32bit, ""); 
                    }

                    string filepath_u2rcs = Path.Combine(targetDir2, ".u2rcs");

                    // With no store yet, the shipped one becomes both the store and its backup.
                    if (!File.Exists(filepath_u2rcs))
                    {
                        string filepath_bak = Path.Combine(targetDir2, "u2rcs.bak");

                        CopyShipToBak(targetDir, filepath_u2rcs, filepath_bak);
                    }
                    else
                    {
                        string filepath_bak = Path.Combine(targetDir2, "u2rcs.bak");
                        bool fileexist = File.Exists(filepath_bak);

                        // If the backup exists, it is compared with the store to see whether the
                        // store was changed since it was last installed.
                        if (fileexist)
                        {
                            bool isSame = FileCompare(filepath_u2rcs, filepath_bak);

                            if (!isSame)
                            {
                                // A customised store is left alone; only the backup is refreshed,
                                // so u2rcs.bak always holds the newest shipped default.
                                MessageBox.Show("'The existing root certificate store is not updated. The default root certificate store shipped with this release is kept as u2rcs.bak.'");

                                string sourceDir = string.Empty, filepath2 = string.Empty;

                                GetFilePathForShip(targetDir, out sourceDir, out filepath2);

                                File.Copy(filepath2, filepath_bak, true);
                                Directory.Delete(sourceDir, true);

                            }
                            else
                            {
                                // The store matches the last default, so both the store and the
                                // backup are replaced by the new shipped file.
                                CopyShipToBak(targetDir, filepath_u2rcs, filepath_bak);
                            }
                        }
                        else
                        {
                            // A store without a backup cannot be checked, so it is overwritten
                            // like a fresh install.
                            CopyShipToBak(targetDir, filepath_u2rcs, filepath_bak);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                string msg = exc.Message;
            }
        }

        /// <summary>
        /// Copies the shipped file over both the store and its backup, overwriting them. It then
        /// deletes the whole u2rcs folder under the install folder. The delete must come after both
        /// copies because the source lives in that folder.
        /// </summary>
        private static void CopyShipToBak(string targetdir, string filepath_u2rcs, string filepath_bak)
        {
            string sourceDir = string.Empty, filepath2 = string.Empty;

                                GetFilePathForShip(targetdir, out sourceDir, out filepath2);

                                File.Copy(filepath2, filepath_u2rcs, true);
                                File.Copy(filepath2, filepath_bak, true);
                                Directory.Delete(sourceDir, true);
        }

        private static void GetFilePathForShip(string targetdir, out string sourceDir, out string filepath2)
        {
            sourceDir = Path.Combine(targetdir, "u2rcs");
            filepath2 = Path.Combine(sourceDir, "u2rcs.ship");
        }

        /// <summary>
        /// Returns true when the two files have identical bytes. Both are opened with
        /// FileMode.Open, so a missing file throws to the caller.
        /// </summary>
        bool FileCompare(string file1, string file2)
        {
            // This compares the path strings, not the contents: the same path means the same file.
            if (file1 == file2)
            {
                return true;
            }

            int file1byte;
            int file2byte;
            System.IO.FileStream fs1;
            System.IO.FileStream fs2;

            // Both streams are disposed however the method leaves, a failed open or read included.
            using (fs1 = new System.IO.FileStream(file1, System.IO.FileMode.Open))
            using (fs2 = new System.IO.FileStream(file2, System.IO.FileMode.Open))
            {
                // Files of different lengths cannot match, so the byte loop is skipped.
                if (fs1.Length != fs2.Length)
                {
                    fs1.Close();
                    fs2.Close();
                    return false;
                }

                // Reads in step until a byte differs or both hit end of file. For example, two equal
                // 3-byte files both return -1 on the fourth read, giving 0 and so true.
                do
                {
                    file1byte = fs1.ReadByte();
                    file2byte = fs2.ReadByte();
                }
                while ((file1byte == file2byte) && (file1byte != -1));

                fs1.Close();
                fs2.Close();
                return ((file1byte - file2byte) == 0);
            }
        }

        /// <summary>
        /// Builds a comment header and two data source sections, localuv and localud. Both use
        /// TCP/IP to localhost and differ in DBMSTYPE and service. WriteAllText replaces any file
        /// at the path, so callers only call this when the file is missing.
        /// </summary>
        private static void CreateUciConfigFile(string targetdir3)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(@"******************************************************************************" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*	Allow access to local host	" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            // The percent-sign tokens are written as literal text.
            sb.Append(@"*	Module	%M%	Version	%I% 	Date	%H%" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*	© Northwind Labs, Inc. or its affiliates 2009-2013. All Rights Reserved" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*******************************************************************************" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*	Maintenence log - insert most recent change descriptions at top" + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*	Date.... GTAR# WHO Description........................................." + Environment.NewLine);
            sb.Append(@"*" + Environment.NewLine);
            sb.Append(@"*******************************************************************************" + Environment.NewLine);
            // Lines starting with * are comments in the file; the data source list begins at this
            // section header.
            sb.Append(@"[ODBC DATA SOURCES]" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append(@"<localuv>" + Environment.NewLine);
            sb.Append(@"DBMSTYPE = UNIVERSE" + Environment.NewLine);
            sb.Append(@"network = TCP/IP" + Environment.NewLine);
            sb.Append(@"service = uvserver" + Environment.NewLine);
            sb.Append(@"host = localhost" + Environment.NewLine);
            sb.Append(Environment.NewLine + Environment.NewLine);
            sb.Append(Environment.NewLine + Environment.NewLine);
            sb.Append(@"<localud>" + Environment.NewLine);
            sb.Append(@"DBMSTYPE = UNIDATA" + Environment.NewLine);
            sb.Append(@"network = TCP/IP" + Environment.NewLine);
            sb.Append(@"service = udserver" + Environment.NewLine);
            sb.Append(@"host = localhost" + Environment.NewLine);
            sb.Append(Environment.NewLine + Environment.NewLine);
            sb.Append(Environment.NewLine + Environment.NewLine);

            System.IO.File.WriteAllText(targetdir3, sb.ToString());
        }

        /// <summary>
        /// Stores the full path of uci.config as UciCfgFile. A 64-bit folder on a 64-bit OS writes
        /// the native key, and a 32-bit folder writes the Wow6432Node key; a 32-bit OS writes the
        /// native key.
        /// </summary>
        private void SetUCIRegistryPath(IDictionary savedState)
        {
            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];
                string targetDir2 = string.Empty;

                if (targetDir != null)
                {
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            targetDir2 = targetDir.Replace("U2ODBC_64bit\\\\", @"Config\uci.config");
                            string strPath = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                            // Registry.SetValue creates the key if it does not exist.
                            Registry.SetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", targetDir2);
                        }
                        else
                        if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetDir2 = targetDir.Replace("U2ODBC_32bit\\\\", @"Config\uci.config");
                            string strPath = (string)Registry.GetValue(m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                            Registry.SetValue(m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", targetDir2);
                        }
                    }
                    else
                    {
                        targetDir2 = targetDir.Replace("U2ODBC_32bit\\\\", @"Config\uci.config");
                        string strPath = (string)Registry.GetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", "");
                        Registry.SetValue(m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", targetDir2);
                    }
                }
            }
            catch (Exception e)
            {
                throw new System.Configuration.Install.InstallException(e.Message);
            }
            finally
            {
                        }
        }

        /// <summary>
        /// Stores the parent of the install folder as Path under the UniDK key, removing the folder
        /// name the same way the certificate step does.
        /// </summary>
        private void SetUniDKRegistryPath(IDictionary savedState)
        {
            try
            {
                string targetDir = Context.Parameters["TARGETDIR"];
                string targetDir2 = string.Empty;

                if (targetDir != null)
                {

                    // On a 64-bit OS the Wow6432Node key is written whichever folder name was
                    // found. The value is empty if neither name was found.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                             targetDir2 = targetDir.Replace(m_U2ODBC_64bit, ""); 
                        }
                        else
                        if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetDir2 = targetDir.Replace(m_U2ODBC_32bit, ""); 
                        }
                        string strPath = (string)Registry.GetValue(m_strRootKey64_HKEY_LOCAL_MACHINE, "Path", "");
                        Registry.SetValue(m_strRootKey64_HKEY_LOCAL_MACHINE, "Path", targetDir2);
                    }
                    else
                    {
                        targetDir2 = targetDir.Replace(m_U2ODBC_32bit, ""); 
                        string strPath = (string)Registry.GetValue(m_strRootKey32_HKEY_LOCAL_MACHINE, "Path", "");
                        Registry.SetValue(m_strRootKey32_HKEY_LOCAL_MACHINE, "Path", targetDir2);
                    }
                }
            }
            catch (Exception e)
            {
                throw new System.Configuration.Install.InstallException(e.Message);
            }
            finally
            {
                        }
        }

        /// <summary>
        /// Ensures the editor files end up in the sibling UCI_Editor folder. The copy the install
        /// placed at TARGETDIR\UCI_Editor is moved there on a first install. If the sibling folder
        /// already exists, it is kept and the new copy is deleted instead.
        /// </summary>
        private void UCI_Editor_Process(IDictionary savedState)
        {
            try
            {
                base.OnBeforeInstall(savedState);
                string targetDir = Context.Parameters["TARGETDIR"];

                if (targetDir != null)
                {
                    string targetdir2 = string.Empty;

                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (targetDir.Contains(m_U2ODBC_64bit))
                        {
                            targetdir2 = targetDir.Replace(m_U2ODBC_64bit, m_UCIEditor);
                        }
                        else
                        if (targetDir.Contains(m_U2ODBC_32bit))
                        {
                            targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_UCIEditor);
                        }

                    }
                    else
                    {
                        targetdir2 = targetDir.Replace(m_U2ODBC_32bit, m_UCIEditor);
                    }

                    bool folderExists = System.IO.Directory.Exists(targetdir2);
                    if (!folderExists)
                    {
                        // CreateDirectory returns the existing folder if the install already
                        // created it. MoveTo then carries its contents to the sibling path, and it
                        // fails if that path's parent is missing.
                        string targetdir = Path.Combine(targetDir, m_UCIEditor);
                        string targetdir3 = targetdir2;
                        DirectoryInfo dirUCIEditor = Directory.CreateDirectory(targetdir);
                        dirUCIEditor.MoveTo(targetdir3);
                    }
                    else
                    {
                        // Errors while deleting the new copy are ignored, so a locked file does
                        // not fail the install.
                        try
                        { 
                            string targetdir = Path.Combine(targetDir, m_UCIEditor);

                            bool tmpfolderExists = System.IO.Directory.Exists(targetdir);

                            if (tmpfolderExists)
                            {
                                Directory.Delete(targetdir, true);
                            }
                        }
                        catch (Exception e)
                        {
                            string msg = e.Message;
                        }
                    }
                }
            }

            catch (Exception e)
            {
                throw new System.Configuration.Install.InstallException(e.Message);
            }
            finally
            {
            }
        }

       #endregion


          /// <summary>
          /// Only the base behaviour runs on uninstall; the files and registry values written above
          /// are not removed here.
          /// </summary>
          protected override void OnAfterUninstall(IDictionary savedState)
            {
               base.OnAfterUninstall(savedState);
            }

    }
}
