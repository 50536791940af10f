/*
 * The SSL Config Editor's jobs, driven through its own window, handlers and dialogs under Mono and
 * Xvfb, with the lists read back through the unisslclnt stand-in as the program loads it. Each
 * test keeps its lists in a folder of its own. Run without MONO_IOMAP, as the program runs.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using SSLConfigEditor;
using Editor = SSLConfigEditor.SSLConfigEditor;

namespace Security.Tests
{
    /// <summary>
    /// The category lets a runner pick these window-driving tests apart from the install tests.
    /// </summary>
    [TestFixture, Category("Editor")]
    public class EditorTests
    {
        /// <summary>
        /// Folder named in UNISSLCLNT_DIR before any list is saved, so that each test reads and
        /// writes only its own lists.
        /// </summary>
        private string store;
        /// <summary>
        /// The editor window under test. It stays null until Start runs, which TearDown checks
        /// before hiding it.
        /// </summary>
        private Editor editor;

        [SetUp]
        public void NewStore()
        {
            store = Path.Combine(Path.GetTempPath(), "spl-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNISSLCLNT_DIR", store);
            // gl_variables fields are static and outlive a test within the process. PKCS #12
            // support and the action flags are put back, since other tests clear or set them.
            gl_variables.support_pkcs12 = true;
            gl_variables.gl_TracceOn = false;
            gl_variables.gl_Newname = false;
            gl_variables.gl_NewAction = false;
            gl_variables.gl_DeleteAction = false;
        }

        [TearDown]
        public void Clean()
        {
            if (editor != null)
                editor.Hide();
            editor = null;
            // An empty file name at level 0 switches tracing off, so a test that turned it on does
            // not leave it on for the next one.
            Editor.SetSSLTrace("", 0);
            if (Directory.Exists(store))
                Directory.Delete(store, true);
        }

        // ---- helpers -------------------------------------------------------------------------

        private static void Save(string name, string password, params string[] propertyAndValue)
        {
            IntPtr list;
            // Every library call is expected to return status 0. A non-zero status fails the test
            // at that exact step.
            Assert.AreEqual(0, Editor.NewPropertyList(out list));
            // Arguments come in pairs. For example, ("SSLVersion", "TLSv1.2", "CRL", "/crl") sets
            // two properties before the save.
            for (int i = 0; i < propertyAndValue.Length; i += 2)
                Assert.AreEqual(0, Editor.SetSSLProperty(propertyAndValue[i], propertyAndValue[i + 1], list));
            Assert.AreEqual(0, Editor.SavePropertyList(list, name, password));
            Editor.FreePropertyList(list);
        }

        /// <summary>A stored property, read with the list's password; null when it won't load.</summary>
        private static string Read(string name, string password, string property)
        {
            IntPtr list;
            // A non-zero load status, such as from a wrong password or a deleted list, returns
            // null. Tests use this to assert that a list is gone.
            if (Editor.LoadPropertyList(name, password, out list) != 0)
                return null;
            var value = new StringBuilder(255);
            // The length is passed by reference and starts at the buffer's 255-character capacity.
            // The status of GetSSLProperty is not checked.
            int length = 255;
            Editor.GetSSLProperty(property, value, ref length, list);
            Editor.FreePropertyList(list);
            return value.ToString();
        }

        private void Start()
        {
            // Showing the window runs its load code. The tests expect this to write the library
            // version to the log and to fill the tree and pllist.
            editor = new Editor();
            editor.Show();
        }

        private T Control<T>(string name)
        {
            // Reads a private field of the editor by name, the same way Dialogs.Field does for
            // dialogs.
            return Dialogs.Field<T>(editor, name);
        }

        private void Call(string handler)
        {
            // Handlers are called directly with a null sender and empty arguments, as if the
            // control had raised them.
            typeof(Editor).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(editor, new object[] { null, EventArgs.Empty });
        }

        private string Log
        {
            get { return Control<RichTextBox>("txtResult").Text; }
        }

        private string[] TreeNames()
        {
            // Returns only the children of the tree's root node; the root itself is left out.
            return Control<TreeView>("treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private ListView Rows
        {
            get { return Control<ListView>("ListView1"); }
        }

        /// <summary>Picks the list in the tree and answers the password prompt.</summary>
        private void Open(string name, string password)
        {
            TreeView tree = Control<TreeView>("treeView1");
            // Selecting the root first makes the next selection a change, so it raises the
            // selection handler even when the list was already selected.
            tree.SelectedNode = tree.Nodes[0];
            // Setting the node opens the password prompt inside Answer, which types the password
            // and clicks OK.
            Dialogs.Answer(() => tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name),
                Dialogs.Fill("OK", "txtSSLPLPassword", password));
        }

        /// <summary>
        /// Chooses a command of the tree's menu on a right-clicked list as Mono runs it: between the
        /// right button's down and up, and the tree selects the node only on the way up.
        /// </summary>
        private void RightClick(string name, string command, params Action<Form>[] answers)
        {
            TreeView tree = Control<TreeView>("treeView1");
            var bounds = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name).Bounds;
            // The click point is two pixels inside the node's bounds, so a hit test there lands on
            // that node.
            var click = new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0);
            // OnMouseDown and OnMouseUp are protected, so they are raised by reflection. Answer
            // wraps only the menu command, which runs between the two.
            MethodInfo raise = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            raise.Invoke(tree, new object[] { click });
            Dialogs.Answer(() => Control<MenuItem>(command).PerformClick(), answers);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { click });
        }

        private void Select(int row)
        {
            // Selecting a row runs the ListView handler that loads the row into the value
            // controls.
            Rows.Items[row].Selected = true;
        }

        /// <summary>Answers an open file dialog with the given file.</summary>
        private static Action<Form> Pick(string file)
        {
            return form =>
            {
                // The first combo box with the DropDown style is taken as the file name box of the
                // open file dialog.
                Dialogs.Controls(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Dialogs.Click("Open")(form);
            };
        }

        // ---- one test a job ------------------------------------------------------------------

        [Test]
        public void StartShowsLibraryVersionAndListsSavedLists()
        {
            Save("prod", "p1");
            Save("dev", "p2");

            // The lists were saved as prod and then dev, yet both the tree and pllist are expected
            // in name order: dev, prod.
            Start();

            StringAssert.Contains("unisslclnt.dll version: 2.0.0.0", Log);
            CollectionAssert.AreEqual(new[] { "dev", "prod" }, TreeNames());
            CollectionAssert.AreEqual(new[] { "dev", "prod" }, gl_variables.pllist);
            Assert.IsTrue(gl_variables.support_pkcs12);
        }

        [Test]
        public void OpenAskesThePasswordAndShowsTheFourteenProperties()
        {
            // Only three of the properties are set, yet all fourteen rows are expected.
            Save("prod", "p1", "SSLVersion", "TLSv1.2", "CertificateStoreType", "U2", "CRL", "/crl");
            Start();

            Open("prod", "p1");

            Assert.AreEqual(14, Rows.Items.Count);
            // Rows follow the order of the property fields in gl_variables. SSLVersion is row 0,
            // and CRL, the twelfth field, is row 11; tests elsewhere use row 6 for
            // TrustedPeerName, row 9 for CipherSuite and row 2 for CACertificate.
            Assert.AreEqual("TLSv1.2", Rows.Items[0].SubItems[1].Text);
            Assert.AreEqual("CRL", Rows.Items[11].Text);
            Assert.AreEqual("/crl", Rows.Items[11].SubItems[1].Text);
            Assert.IsTrue(Control<Button>("btnDeleteSSLPL").Enabled);
        }

        [Test]
        public void WrongPasswordIsRefusedWithTheLibrarysTextAndNothingLoads()
        {
            Save("prod", "p1", "SSLVersion", "TLSv1.2");
            Start();

            Open("prod", "nope");

            // The library's own error text goes to the log. No rows load, and delete stays
            // disabled.
            StringAssert.Contains("Error 9: The password of the SSL property list is wrong.", Log);
            Assert.AreEqual(0, Rows.Items.Count);
            Assert.IsFalse(Control<Button>("btnDeleteSSLPL").Enabled);
        }

        [Test]
        public void EditedPropertyIsSaved()
        {
            Save("prod", "p1", "TrustedPeerName", "old");
            Start();
            Open("prod", "p1");

            // Row 6 is TrustedPeerName. btnOK commits the typed value into the row, and saving
            // asks for confirmation, which Yes answers.
            Select(6);
            Control<TextBox>("txtValue").Text = "peer.example";
            Control<Button>("btnOK").PerformClick();
            Dialogs.Answer(() => Control<Button>("btnSaveSSLPL").PerformClick(), Dialogs.Click("Yes"));

            Assert.AreEqual("peer.example", Read("prod", "p1", "TrustedPeerName"));
            Assert.IsFalse(Control<Button>("btnSaveSSLPL").Enabled);
        }

        [Test]
        public void CopySavesTheRowsUnderANewNameAndPassword()
        {
            Save("prod", "p1", "CipherSuite", "HIGH");
            Start();
            Open("prod", "p1");

            // Fills the copy form: the new name and the password typed twice.
            Dialogs.Answer(() => Call("mnuCopySSLPL_Click"),
                Dialogs.Fill("OK", "txtNewPLName", "copy", "txtSSLPLPassword1", "p2", "txtSSLPLPassword2", "p2"));

            Assert.AreEqual("HIGH", Read("copy", "p2", "CipherSuite"));
            Assert.AreEqual("HIGH", Read("prod", "p1", "CipherSuite"));
            CollectionAssert.AreEqual(new[] { "copy", "prod" }, TreeNames());
        }

        [Test]
        public void RenameMovesTheListToTheNewNameAndPassword()
        {
            Save("prod", "p1", "CipherSuite", "HIGH");
            Start();
            Open("prod", "p1");

            // Answers are given in the order the windows open: first the Yes confirmation, then
            // the form for the new name and password.
            Dialogs.Answer(() => Control<Button>("btnRenameSSLPL").PerformClick(), Dialogs.Click("Yes"),
                Dialogs.Fill("OK", "txtNewPLName", "live", "txtSSLPLPassword1", "p2", "txtSSLPLPassword2", "p2"));

            Assert.IsNull(Read("prod", "p1", "CipherSuite"));
            Assert.AreEqual("HIGH", Read("live", "p2", "CipherSuite"));
            CollectionAssert.AreEqual(new[] { "live" }, TreeNames());
            // Row 9 is CipherSuite, so the rows now show the renamed list.
            Assert.AreEqual("HIGH", Rows.Items[9].SubItems[1].Text);
        }

        [Test]
        public void DeleteAsksPasswordAndConfirmationThenRemovesTheList()
        {
            Save("prod", "p1");
            Save("dev", "p2");
            Start();
            Open("prod", "p1");

            // Delete asks for confirmation, then the password, then shows a message that OK
            // closes.
            Dialogs.Answer(() => Control<Button>("btnDeleteSSLPL").PerformClick(), Dialogs.Click("Yes"),
                Dialogs.Fill("OK", "txtSSLPLPassword", "p1"), Dialogs.Click("OK"));

            Assert.IsNull(Read("prod", "p1", "SSLVersion"));
            CollectionAssert.AreEqual(new[] { "dev" }, TreeNames());
            Assert.AreEqual(0, Rows.Items.Count);
        }

        [Test]
        public void NewListThroughTheThreeWizardSteps()
        {
            Start();

            // One answer is given to each wizard step. The later asserts expect the values left
            // untyped to take their defaults: TLSv1.1, U2, STRICT and Default.
            Dialogs.Answer(() => Control<Button>("btnNewSSLPL").PerformClick(),
                Dialogs.Fill("Next >", "txtSSLPLName", "new1", "txtSSLPLPassword1", "pw", "txtSSLPLPassword2", "pw"),
                Dialogs.Fill("Advanced >", "txtCACertificate", "/certs/ca.pem"),
                Dialogs.Fill("Finish", "txtTrustedPeerName", "peer", "cboAuthenticationStrength", "7", "txtCipherSuite", "HIGH"));

            Assert.AreEqual("TLSv1.1", Read("new1", "pw", "SSLVersion"));
            Assert.AreEqual("U2", Read("new1", "pw", "CertificateStoreType"));
            Assert.AreEqual("/certs/ca.pem", Read("new1", "pw", "CACertificate"));
            Assert.AreEqual("STRICT", Read("new1", "pw", "AuthenticationStrength"));
            // The text typed into cboAuthenticationStrength is expected back as
            // AuthenticationDepth, while AuthenticationStrength reads STRICT.
            Assert.AreEqual("7", Read("new1", "pw", "AuthenticationDepth"));
            Assert.AreEqual("peer", Read("new1", "pw", "TrustedPeerName"));
            Assert.AreEqual("Default", Read("new1", "pw", "CertificatePath"));
            // The main window is expected to be enabled again once the wizard finishes.
            Assert.IsTrue(editor.Enabled);
            Assert.AreEqual(14, Rows.Items.Count);
        }

        [Test]
        public void NewListWithTheWindowsStoreFinishesAtTheSecondStep()
        {
            Start();

            Dialogs.Answer(() => Control<Button>("btnNewSSLPL").PerformClick(),
                form =>
                {
                    // The Windows store is chosen before the first step is filled. The second step
                    // is then expected to disable CA browsing and to allow Finish right away,
                    // which gives a depth of 5.
                    Dialogs.Field<RadioButton>(form, "optWindows").Checked = true;
                    Dialogs.Fill("Next >", "txtSSLPLName", "win", "txtSSLPLPassword1", "pw", "txtSSLPLPassword2", "pw")(form);
                },
                form =>
                {
                    Assert.IsFalse(Dialogs.Field<Button>(form, "btnCABrowse").Enabled);
                    Dialogs.Click("Finish")(form);
                });

            Assert.AreEqual("Windows", Read("win", "pw", "CertificateStoreType"));
            Assert.AreEqual("5", Read("win", "pw", "AuthenticationDepth"));
            CollectionAssert.AreEqual(new[] { "win" }, TreeNames());
        }

        [Test]
        public void RefreshShowsListsSavedSinceStart()
        {
            Save("prod", "p1");
            Start();
            // This list is saved after the load, so only the refresh can bring it into the tree.
            Save("later", "p2");

            Call("mnuRefresh_Click");

            CollectionAssert.AreEqual(new[] { "later", "prod" }, TreeNames());
        }

        [Test]
        public void TreeMenuRefreshAndDeleteOnAListNodeKeepTheEditorGoing()
        {
            Save("prod", "p1");
            Save("dev", "p2");
            Start();
            Save("later", "p3");

            RightClick("dev", "mItemRefresh");
            CollectionAssert.AreEqual(new[] { "dev", "later", "prod" }, TreeNames());

            Open("prod", "p1");
            RightClick("prod", "mItemDelete", Dialogs.Click("Yes"), Dialogs.Fill("OK", "txtSSLPLPassword", "p1"), Dialogs.Click("OK"));
            CollectionAssert.AreEqual(new[] { "dev", "later" }, TreeNames());
            Assert.IsNull(Read("prod", "p1", "SSLVersion"));
        }

        [Test]
        public void TraceOnWritesTheTraceFileAtTheChosenLevelAndOffStopsIt()
        {
            // Path.Combine with one argument returns it unchanged. The trace file lies beside the
            // store folder, not inside it, so TearDown would not remove it; it is deleted after
            // reading.
            string trace = Path.Combine(store + "-trace.log");
            Save("prod", "p1");
            Start();

            // Tracing is turned on at level 1. The first refresh writes to the trace, the second
            // trace call turns it off, and the last refresh must add nothing, so exactly one
            // GetPropertyListNames line is expected.
            Dialogs.Answer(() => Call("mnuTrace_Click"),
                Dialogs.Fill("OK", "txtLogFileName", trace, "cboLogLevel", "1 - Brief"));
            Call("mnuRefresh_Click");
            Call("mnuTrace_Click");
            Call("mnuRefresh_Click");

            string lines = File.ReadAllText(trace);
            File.Delete(trace);
            Assert.AreEqual(1, gl_variables.glloglevel);
            StringAssert.Contains("GetPropertyListNames: status 0", lines);
            // At the brief level, the list names are not expected in the trace.
            StringAssert.DoesNotContain("lists", lines);
            Assert.AreEqual(1, lines.Split('\n').Count(l => l.StartsWith("GetPropertyListNames")));
            StringAssert.Contains("Trace enabled=false", Log);
        }

        [Test]
        public void HelpWritesTheEmbeddedPdfAndStartsTheReader()
        {
            // Set to a folder under the working directory before the editor starts.
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", Path.GetFullPath("ProgramFiles"));
            string pdf = "c:\\temp\\SSLConfigEditor_Help.pdf";
            // Deleted first, so the comparison reads the file written by this run.
            File.Delete(pdf);
            Start();

            Call("mnuHelp_Click");

            CollectionAssert.AreEqual(global::SSLConfigEditor.Properties.Resources.SSLConfigEditor_Help, File.ReadAllBytes(pdf));
            // With "-" as the output, pdftotext writes the text to standard output. This checks
            // that the written bytes form a readable PDF with the expected title.
            var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true });
            StringAssert.Contains("SSL Config Editor Help", text.StandardOutput.ReadToEnd());
            // Text that ends in a newline splits into one more part than it has lines. For
            // example, "a\nb\n" gives 3 parts, which counts as 2 lines.
            Assert.AreEqual(2, Log.Split('\n').Length - 1, Log);
        }

        [Test]
        public void ExitWritesCertPathAndTraceLogBack()
        {
            Start();
            gl_variables.gl_certpath = "/certs/here";
            gl_variables.tracefilename = "/logs/trace.log";

            // Exit runs save_config and then ends the process.
            editor.save_config();

            // Opens the configuration of the running executable, where the asserts expect
            // save_config to have written both settings.
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.AreEqual("/certs/here", settings["CERTPATH"].Value);
            Assert.AreEqual("/logs/trace.log", settings["TRACELOG"].Value);
        }

        // ---- rules the jobs rest on ----------------------------------------------------------

        [Test]
        public void EmptyOrMismatchedFieldsAreRefusedByThePasswordAndWizardForms()
        {
            Save("prod", "p1");
            Start();

            var password1 = new frmSSLPLPassword1();
            password1.Show();
            // The text is set and then cleared, so TextChanged fires with an empty box. Setting an
            // empty box to empty raises no event.
            Dialogs.Field<TextBox>(password1, "txtSSLPLPassword").Text = "x";
            Dialogs.Field<TextBox>(password1, "txtSSLPLPassword").Text = "";
            Assert.IsTrue(Dialogs.Field<System.Windows.Forms.Label>(password1, "lblError").Visible);

            var rename = new frmSSLPLPassword2();
            rename.Show();
            Assert.IsFalse(Dialogs.Field<Button>(rename, "btnOK").Enabled, "no name yet");
            // "prod" is already in pllist, so OK stays disabled and the second password box is
            // expected to be disabled too.
            Dialogs.Field<TextBox>(rename, "txtNewPLName").Text = "prod";
            Assert.IsFalse(Dialogs.Field<Button>(rename, "btnOK").Enabled);
            Assert.IsFalse(Dialogs.Field<TextBox>(rename, "txtSSLPLPassword2").Enabled, "existing name");
            Dialogs.Field<TextBox>(rename, "txtNewPLName").Text = "other";
            Dialogs.Field<TextBox>(rename, "txtSSLPLPassword1").Text = "a";
            Assert.IsFalse(Dialogs.Field<Button>(rename, "btnOK").Enabled);
            Dialogs.Field<TextBox>(rename, "txtNewPLName").Text = "other2";
            Assert.IsFalse(Dialogs.Field<Button>(rename, "btnOK").Enabled, "name edited after a mismatch");

            var copy = new frmSSLPLPassword3();
            copy.Show();
            Assert.IsFalse(Dialogs.Field<Button>(copy, "btnOK").Enabled, "no copy name yet");
            Dialogs.Field<TextBox>(copy, "txtSSLPLPassword1").Text = "a";
            Dialogs.Field<TextBox>(copy, "txtSSLPLPassword2").Text = "b";
            Assert.IsFalse(Dialogs.Field<Button>(copy, "btnOK").Enabled);

            // The results are kept in locals and asserted after the wizard closes. Starting them
            // at true makes an answer that never ran fail the asserts.
            bool nextWithoutName = true, nextAfterMismatch = true, finishOnActivation = true;
            Dialogs.Answer(() => Control<Button>("btnNewSSLPL").PerformClick(), form =>
            {
                Dialogs.Field<TextBox>(form, "txtSSLPLName").Text = "prod";
                Assert.IsFalse(Dialogs.Field<Button>(form, "btnNext").Enabled, "existing name");
                Dialogs.Field<TextBox>(form, "txtSSLPLName").Text = "";
                Assert.IsFalse(Dialogs.Field<Button>(form, "btnNext").Enabled, "empty name");
                Dialogs.Field<TextBox>(form, "txtSSLPLPassword1").Text = "a";
                Dialogs.Field<TextBox>(form, "txtSSLPLPassword2").Text = "a";
                nextWithoutName = Dialogs.Field<Button>(form, "btnNext").Enabled;
                Dialogs.Field<TextBox>(form, "txtSSLPLPassword2").Text = "b";
                Dialogs.Field<TextBox>(form, "txtSSLPLName").Text = "n";
                nextAfterMismatch = Dialogs.Field<Button>(form, "btnNext").Enabled;
                Dialogs.Fill("Next >", "txtSSLPLName", "n", "txtSSLPLPassword1", "a", "txtSSLPLPassword2", "a")(form);
            }, form =>
            {
                Dialogs.Field<TextBox>(form, "txtCACertificate").Text = "x";
                Dialogs.Field<TextBox>(form, "txtCACertificate").Text = "";
                Assert.IsFalse(Dialogs.Field<Button>(form, "btnFinish").Enabled, "empty CA certificate");
                // Raises activation again on the second step. Finish must not come back on while
                // the CA certificate is empty.
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
                finishOnActivation = Dialogs.Field<Button>(form, "btnFinish").Enabled;
                // Cancelling is expected to create no list and leave the tree as it was.
                Dialogs.Click("Cancel")(form);
            });
            Assert.IsFalse(gl_variables.gl_NewSSLPL);
            CollectionAssert.AreEqual(new[] { "prod" }, TreeNames());
            Assert.IsFalse(nextWithoutName, "passwords match, name empty");
            Assert.IsFalse(nextAfterMismatch, "name edited after a mismatch");
            Assert.IsFalse(finishOnActivation, "wizard window activated again");
            // These forms were shown without a dialog loop, so they are disposed here.
            foreach (Form form in new Form[] { password1, rename, copy })
                form.Dispose();
        }

        [Test]
        public void PropertyBoxGivesTheKeyboardBackToTheEditorWhenItHides()
        {
            Start();

            // Hovering shows the property box and leaving it hides it. Hiding hands the keyboard
            // to the first other visible open form.
            Call("ListView1_MouseHover");
            Call("PropertyBox_MouseLeave");

            Assert.IsTrue(editor.ContainsFocus, "F5 and the other shortcuts go to the editor again");
        }

        [Test]
        public void OptionRowsTakeValuesOnlyThroughTheirButtons()
        {
            Save("prod", "p1", "SSLVersion", "SSLv3", "CertificateStoreType", "U2");
            Start();
            Open("prod", "p1");

            Select(0);
            // Row 0 takes its value from option buttons, so the text box is disabled. opt4 is
            // expected to give TLSv1.2, and on row 1, opt2 gives Windows.
            Assert.IsFalse(Control<TextBox>("txtValue").Enabled);
            Control<RadioButton>("opt4").Checked = true;
            Control<Button>("btnOK").PerformClick();
            Select(1);
            Control<RadioButton>("opt2").Checked = true;
            Control<Button>("btnOK").PerformClick();

            Assert.AreEqual("TLSv1.2", Rows.Items[0].SubItems[1].Text);
            Assert.AreEqual("Windows", Rows.Items[1].SubItems[1].Text);
            Assert.IsFalse(gl_variables.gl_StoreType_U2);
            Select(2);
            // Row 2 is CACertificate, and with the Windows store its browse button is expected to
            // be disabled.
            Assert.IsFalse(Control<Button>("btnBrowse").Enabled, "no file browsing for the Windows store");
        }

        [Test]
        public void OlderLibraryVersionClearsPkcs12SupportAndWarnsOnAPkcs12File()
        {
            const string library = "\\System32\\unisslclnt.dll";
            string kept = library + ".kept";
            File.Move(library, kept);
            try
            {
                var name = new AssemblyName("unisslclnt_old");
                // A dynamic assembly is saved to that path with file version 1.2.3.0.
                // DefineVersionInfoResource makes the attribute readable as the file's version
                // information.
                var old = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, Environment.CurrentDirectory);
                old.DefineDynamicModule(name.Name, library);
                old.SetCustomAttribute(new CustomAttributeBuilder(
                    typeof(AssemblyFileVersionAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "1.2.3.0" }));
                old.DefineVersionInfoResource();
                old.Save(library);
                Save("prod", "p1", "CertificateStoreType", "U2");
                // The editor starts inside try, so it reads the older version at load. The finally
                // block restores the original library even if the start fails.
                Start();
            }
            finally
            {
                File.Delete(library);
                File.Move(kept, library);
            }
            Assert.IsFalse(gl_variables.support_pkcs12);
            StringAssert.Contains("does not support the PKCS #12", Log);

            string p12 = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N") + ".p12");
            File.WriteAllText(p12, "pkcs12");
            Open("prod", "p1");
            Select(2);
            // Three windows are expected: the file dialog, a warning closed with OK, and the PKCS
            // #12 password form. The value is then the file followed by "@@secret@@".
            var shown = Dialogs.Answer(() => Control<Button>("btnBrowse").PerformClick(),
                Pick(p12), Dialogs.Click("OK"), Dialogs.Fill("OK", "txtSSLPKXPassword", "secret"));
            File.Delete(p12);

            // The captions are joined with "|", so a failure shows which windows opened.
            Assert.AreEqual(3, shown.Count, string.Join("|", shown));
            Assert.AreEqual(p12 + "@@secret@@", Control<TextBox>("txtValue").Text);
        }

        [Test]
        public void Pkcs12FileIsTakenWithItsPasswordWhenSupported()
        {
            string p12 = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N") + ".pfx");
            File.WriteAllText(p12, "pkcs12");
            Save("prod", "p1", "CertificateStoreType", "U2", "CACertificate", "/ca.pem");
            Start();
            Open("prod", "p1");
            Select(2);

            var shown = Dialogs.Answer(() => Control<Button>("btnBrowse").PerformClick(),
                Pick(p12), Dialogs.Fill("OK", "txtSSLPKXPassword", "secret"));
            File.Delete(p12);

            Assert.AreEqual(2, shown.Count, string.Join("|", shown));
            // CACertificate already holds "/ca.pem", so the picked file is expected after a
            // semicolon. Only two windows open, since no warning is shown.
            Assert.AreEqual("/ca.pem;" + p12 + "@@secret@@", Control<TextBox>("txtValue").Text);
        }
    }
}
