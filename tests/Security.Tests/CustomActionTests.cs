/*
 * The custom action's install step, run the way the example installer host runs it, on install
 * folders laid out as the installer leaves them.
 */
using System;
using System.IO;
using CustomAction_U2ODBC;
using Microsoft.Win32;
using NUnit.Framework;
using Host = CustomAction_U2ODBC.InstallHost.Program;

namespace Security.Tests
{
    /// <summary>
    /// Each test lays out a fresh install root, runs the install step through the example host's
    /// Main exactly as the installer would, and then checks the folders, files and registry value
    /// that the step is expected to leave behind.
    /// </summary>
    [TestFixture]
    public class CustomActionTests
    {
        /// <summary>
        /// Temporary install root, unique to each test. The two install folders are its children,
        /// and the step's results are expected beside them, directly under it.
        /// </summary>
        private string root;

        [SetUp]
        public void LayOutInstall()
        {
            // The "N" format gives the GUID as 32 hex digits without dashes, so no two tests share
            // a root.
            root = Path.Combine(Path.GetTempPath(), "ca-" + Guid.NewGuid().ToString("N"));
            // Both bitness folders get the same shipped content, so either folder name can be
            // given as TARGETDIR.
            Ship("U2ODBC_64bit", "shipped store 1");
            Ship("U2ODBC_32bit", "shipped store 1");
        }

        [TearDown]
        public void Clean()
        {
            // The recursive delete also removes what the install created beside the shipped
            // folders.
            Directory.Delete(root, true);
        }

        /// <summary>Lays out what the installer copies into the install folder.</summary>
        private void Ship(string folder, string store)
        {
            // Both shipped files get the same text, so a test can tell which shipping a file came
            // from by reading it. Calling this again over an existing layout leaves the folders
            // alone and overwrites the files.
            Directory.CreateDirectory(Path.Combine(root, folder, "UCI_Editor"));
            File.WriteAllText(Path.Combine(root, folder, "UCI_Editor", "editor.txt"), store);
            Directory.CreateDirectory(Path.Combine(root, folder, "u2rcs"));
            File.WriteAllText(Path.Combine(root, folder, "u2rcs", "u2rcs.ship"), store);
        }

        private string In(params string[] parts)
        {
            // For example, In("Config", "uci.config") gives root/Config/uci.config.
            return Path.Combine(root, Path.Combine(parts));
        }

        /// <summary>TARGETDIR as the installer passes it: the folder with a doubled backslash.</summary>
        private int Install(string folder)
        {
            // The literal "\\\\" is two backslash characters. The host copies everything after
            // "/TARGETDIR=" unchanged, so the action sees the folder followed by two backslashes.
            return Host.Main(new[] { "/TARGETDIR=" + In(folder) + "\\\\" });
        }

        [Test]
        public void FirstInstallLaysOutConfigEditorRegistryValueAndStore()
        {
            Assert.AreEqual(0, Install("U2ODBC_64bit"));

            StringAssert.Contains("[ODBC DATA SOURCES]", File.ReadAllText(In("Config", "uci.config")));
            Assert.AreEqual("shipped store 1", File.ReadAllText(In("UCI_Editor", "editor.txt")));
            Assert.IsFalse(Directory.Exists(In("U2ODBC_64bit", "UCI_Editor")));
            // The registry value is expected with a backslash separator on every platform. A 64bit
            // folder name is expected under the key named 32.
            Assert.AreEqual(In("Config") + "\\uci.config",
                Registry.GetValue(CustomAction.m_strUCIKey32_HKEY_LOCAL_MACHINE, "UciCfgFile", null));
            Assert.AreEqual("shipped store 1", File.ReadAllText(In(".u2rcs")));
            Assert.AreEqual("shipped store 1", File.ReadAllText(In("u2rcs.bak")));
            Assert.IsFalse(Directory.Exists(In("U2ODBC_64bit", "u2rcs")));
        }

        [Test]
        public void The32BitFolderNameGivesTheSameSiblingsAndTheWow6432NodeValue()
        {
            // The 32bit folder name is expected to give the same sibling layout, with the value
            // written under the key named 64.
            Assert.AreEqual(0, Install("U2ODBC_32bit"));

            Assert.IsTrue(File.Exists(In("Config", "uci.config")));
            Assert.IsTrue(File.Exists(In("UCI_Editor", "editor.txt")));
            Assert.IsTrue(File.Exists(In(".u2rcs")));
            Assert.AreEqual(In("Config") + "\\uci.config",
                Registry.GetValue(CustomAction.m_strUCIKey64_HKEY_LOCAL_MACHINE, "UciCfgFile", null));
        }

        [Test]
        public void ReinstallKeepsUserFilesAndReplacesAnUnchangedStore()
        {
            Assert.AreEqual(0, Install("U2ODBC_64bit"));
            File.WriteAllText(In("Config", "uci.config"), "edited by the user");
            // Shipping again leaves "shipped store 2" in both shipped files. The editor file is
            // expected to stay at the first shipping because UCI_Editor already exists beside the
            // install folder.
            Ship("U2ODBC_64bit", "shipped store 2");

            Assert.AreEqual(0, Install("U2ODBC_64bit"));

            Assert.AreEqual("edited by the user", File.ReadAllText(In("Config", "uci.config")));
            Assert.AreEqual("shipped store 1", File.ReadAllText(In("UCI_Editor", "editor.txt")));
            Assert.IsFalse(Directory.Exists(In("U2ODBC_64bit", "UCI_Editor")));
            Assert.AreEqual("shipped store 2", File.ReadAllText(In(".u2rcs")));
            Assert.AreEqual("shipped store 2", File.ReadAllText(In("u2rcs.bak")));
        }

        [Test]
        public void ReinstallKeepsAChangedStoreAndRefreshesOnlyTheBackup()
        {
            Assert.AreEqual(0, Install("U2ODBC_64bit"));
            File.WriteAllText(In(".u2rcs"), "store with the user's certificates");
            Ship("U2ODBC_64bit", "shipped store 2");

            // With no answers given, Answer closes every modal window that opens. Its count shows
            // that exactly one message reported the kept store.
            var shown = Dialogs.Answer(() => Assert.AreEqual(0, Install("U2ODBC_64bit")));

            Assert.AreEqual(1, shown.Count, "the kept store is reported once");
            Assert.AreEqual("store with the user's certificates", File.ReadAllText(In(".u2rcs")));
            Assert.AreEqual("shipped store 2", File.ReadAllText(In("u2rcs.bak")));
            Assert.IsFalse(Directory.Exists(In("U2ODBC_64bit", "u2rcs")));
        }

        [Test]
        public void WithoutTargetDirNothingIsLaidOut()
        {
            // With no arguments, TARGETDIR is never set. The host still returns 0, and the shipped
            // folders are left where they are.
            Assert.AreEqual(0, Host.Main(new string[0]));

            Assert.IsFalse(Directory.Exists(In("Config")));
            Assert.IsFalse(Directory.Exists(In("UCI_Editor")));
            Assert.IsTrue(File.Exists(In("U2ODBC_64bit", "u2rcs", "u2rcs.ship")));
        }
    }
}
