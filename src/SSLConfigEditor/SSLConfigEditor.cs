/*
 * Runs the main window of an editor for named, password-protected SSL property lists, which are
 * created, read, saved and deleted through native functions exported by unisslclnt.dll. At load it
 * finds that library under the Windows directory, checks its file version, builds the tree of list
 * names and the context menu, and restarts itself elevated when the user is not an administrator.
 * Picking a tree node asks for a password and loads the list into the ListView as fourteen rows in
 * SPL_ITEMS order; the row index then decides which option buttons, browse action and description
 * the value editor shows. OK commits an edit to the ListView only, and Save, Save As, Rename and
 * New write rows to the library through a fresh native handle. Dialog forms pass their results
 * back through static fields of gl_variables, so each caller reads those fields right after
 * ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Diagnostics;
using System.Security.Permissions;
using System.Resources;
using System.Configuration;
using SSLConfigEditor;

namespace SSLConfigEditor
{
    /// <summary>
    /// Single form that owns all editing state; the native handle from NewPropertyList or
    /// LoadPropertyList lives only inside one method call, while the selected row, the change flag
    /// and the list count are kept in fields across events.
    /// </summary>
    public class SSLConfigEditor : Form
    {

        /// <summary>
        /// Lower bound for any column width, enforced by ListView1_ColumnWidthChanged;
        /// form_size_change also subtracts it from the list width to size the Value column.
        /// </summary>
        private const int _minimumColumnWidth = 150;

        /// <summary>
        /// Set to true when the user answers No to discarding unsaved edits; every exit path checks
        /// it after save_config and stays open when it is true.
        /// </summary>
        private bool btn_cancel;
        /// <summary>
        /// Last status returned by a native call; the code treats zero as success, and
        /// return_error_message overwrites it with the status of GetSSLErrorText.
        /// </summary>
        private int status;
        /// <summary>
        /// Counts Help menu clicks so that every click after the first asks before opening the help
        /// document again.
        /// </summary>
        private int load_help;
        private string windir;
        private string currfile;
        private string currversion;
        private FileVersionInfo myFileVersionInfo;
        /// <summary>
        /// Number of list nodes added by load_treeview, raised by New and Rename and lowered by
        /// Delete and Rename; treeView1_AfterSelect loads a list only while it is above zero.
        /// </summary>
        private int countspl;
        /// <summary>
        /// Index of the last selected ListView row, which equals the SPL_ITEMS index because rows
        /// are added in that order and sorting is switched off at load; btnBrowse_Click and the
        /// option handlers branch on it.
        /// </summary>
        private int selecti;
        /// <summary>
        /// Set by every change of txtValue, including changes made by code; btnOK_Click commits the
        /// value only while it is true, and get_property_list_item clears it after a load.
        /// </summary>
        private bool SSLPLV_change;
        /// <summary>
        /// Tree node of the list being worked on; delete passes its text to the native call and
        /// rename rewrites its text after a successful rename.
        /// </summary>
        private TreeNode Nodex;
        private string clickedNode;

        /// <summary>
        /// Every native entry point uses the cdecl convention and returns an int status; the code
        /// treats zero as success and turns other codes into text through GetSSLErrorText.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "SetSSLTrace", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetSSLTrace(string trace_file_name, int trace_level);

        /// <summary>
        /// The caller passes the buffer capacity in buf_len; load_treeview splits the returned text
        /// on newline characters into list names.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "GetPropertyListNames", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetPropertyListNames(StringBuilder property_list, ref int buf_len);

        /// <summary>
        /// Creates an empty property set and returns its handle; the callers fill it with
        /// SetSSLProperty and pass it to SavePropertyList and FreePropertyList.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "NewPropertyList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NewPropertyList(out IntPtr hProp);

        /// <summary>
        /// Sets one named property on the handle; callers pass the SPL_ITEMS name and the text from
        /// the ListView Value column.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "SetSSLProperty", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetSSLProperty(string prop_name, string prop_value, IntPtr hProp);

        /// <summary>
        /// Stores the handle's properties as a list under the given name, protected by the given
        /// password.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "SavePropertyList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SavePropertyList(IntPtr hProp, string prop_list_name, string password);

        /// <summary>
        /// The caller passes the buffer capacity in value_len; get_property_list_item uses a
        /// 255-character buffer for each property.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "GetSSLProperty", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetSSLProperty(string prop_name, StringBuilder prop_value, ref int value_len, IntPtr hProp);

        /// <summary>
        /// Opens an existing list by name and password into a new handle, which
        /// get_property_list_item frees after reading all fourteen values.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "LoadPropertyList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int LoadPropertyList(string prop_list_name, string password, out IntPtr hProp);

        /// <summary>
        /// Removes a stored list; the password entered in the dialog is passed with the name.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "DeletePropertyList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeletePropertyList(string prop_list_name, string password);

        /// <summary>
        /// Fills error_text with the message for a status code; the caller passes the buffer
        /// capacity in buf_len.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "GetSSLErrorText", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetSSLErrorText(int error_code, StringBuilder error_text, ref int buf_len);

        /// <summary>
        /// Releases a handle created by NewPropertyList or LoadPropertyList.
        /// </summary>
        [DllImport("unisslclnt.dll", EntryPoint = "FreePropertyList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FreePropertyList(IntPtr hProp);

        public SSLConfigEditor()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Replaced at load by the process pointer size; it decides whether the version check reads
        /// System32 or SysWOW64 on a 64-bit system.
        /// </summary>
        private bool run_64_bit = true;
        /// <summary>
        /// Text of the root tree node; treeView1_AfterSelect compares the selected text against it
        /// so that selecting the root never prompts for a password.
        /// </summary>
        private string u2_ssllist_node0 = "U2 SSL Property Lists";
        /// <summary>
        /// Image indices refer to the order in which SSLConfigEditor_Load fills imageList1; the
        /// root uses index 1 selected or not, and list nodes use 3 and 4.
        /// </summary>
        private TreeNode Node1 = new TreeNode("U2 SSL Property Lists", 1, 1);
        /// <summary>
        /// Context menu attached to the tree; its items forward to the same handlers as the buttons
        /// and the File menu.
        /// </summary>
        private ContextMenu contextMenu1 = new ContextMenu();
        private MenuItem mItemNew = new MenuItem("New");
        private MenuItem mItemDelete = new MenuItem("Delete");
        private MenuItem mItemRename = new MenuItem("Rename");
        private MenuItem mItemRefresh = new MenuItem("Refresh");
        /// <summary>
        /// Label text is switched between the on and off forms by mnuTrace_Click together with the
        /// File menu item.
        /// </summary>
        private MenuItem mItemTrace = new MenuItem("Trace [Logging is off]");
        private ImageList imageList1 = new ImageList();
        /// <summary>
        /// Property names in the fixed order that sets each ListView row index: 0 SSLVersion, 1
        /// CertificateStoreType, 2 CACertificate and so on to 13 RandomFileLocation. The switch
        /// statements in ListView1_SelectedIndexChanged, btnOK_Click, btnBrowse_Click and the
        /// option handlers, and the store type read from row 1, all depend on this order.
        /// </summary>
        private string[] SPL_ITEMS = new string[] { "SSLVersion", "CertificateStoreType", "CACertificate", "MyCertificate", "MyPrivateKey", "PrivateKeyPassword", "TrustedPeerName", "AuthenticationStrength", "CertificatePath", "CipherSuite", "AuthenticationDepth", "CRL", "ClientAuthentication", "RandomFileLocation" };
        /// <summary>
        /// Fallback version text, shown in the log and the About box when neither deployment nor
        /// product version can be read.
        /// </summary>
        private string tool_version = "4.51.1";
        /// <summary>
        /// One shared instance, shown on ListView hover and hidden by PropertyBox_MouseLeave rather
        /// than created each time.
        /// </summary>
        private frmPropertyBox PropertyBox = new frmPropertyBox();

        /// <summary>
        /// Holds fourteen string fields, p0 through p13, the same count as SPL_ITEMS.
        /// </summary>
        public struct plist1
        {
            public string p0;
            public string p1;
            public string p2;
            public string p3;
            public string p4;
            public string p5;
            public string p6;
            public string p7;
            public string p8;
            public string p9;
            public string p10;
            public string p11;
            public string p12;
            public string p13;
        }

        /// <summary>
        /// save_config may ask whether to discard unsaved edits; when the user declines, btn_cancel
        /// is true and the window stays open, otherwise Environment.Exit ends the process at once
        /// without the normal form closing sequence.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            save_config();
            if (btn_cancel == true)
                return;
            Environment.Exit(0);
        }

        /// <summary>
        /// Startup sequence; the early returns after a missing library or a registry failure leave
        /// the tree empty and the New button in its designer state, which is disabled.
        /// </summary>
        private void SSLConfigEditor_Load(object sender, EventArgs e)
        {
            // The starting size becomes the minimum that form_size_change restores; the resize
            // handler is attached only after it is recorded.
            gl_variables.gl_Width = this.Width;
            gl_variables.gl_Height = this.Height;
            this.SizeChanged += new System.EventHandler(this.SSLConfigEditor_SizeChanged);
        

            // A pointer size of 8 bytes means a 64-bit process, which decides the library folder
            // chosen below.
            if (IntPtr.Size == 8)
                run_64_bit = true;
            else
                run_64_bit = false;
            // Order matters: the TreeNode constructors refer to these images by index, 1 for the
            // root and 3 and 4 for list nodes.
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.database);
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.fclose);
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.fopen);
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.yellowpin);
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.Yes);
            imageList1.Images.Add(global::SSLConfigEditor.Properties.Resources.pinion);
            treeView1.ImageList = imageList1;
            // Reading CurrentDeployment throws when the program was not deployed through
            // ClickOnce; the empty catch then keeps the fallback text in tool_version.
            try
            {
                if (!System.Diagnostics.Debugger.IsAttached)
                    tool_version = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                else
                    tool_version = Application.ProductVersion;
            }
            catch (Exception)
            {

            }
            // Reads the machine-level windir value, so the library path does not depend on the
            // user's environment.
            windir = Environment.GetEnvironmentVariable("windir", EnvironmentVariableTarget.Machine);
            // On a 64-bit system a 64-bit process checks System32 and a 32-bit process checks
            // SysWOW64, the folder holding libraries of the same bitness as the process.
            if (Environment.Is64BitOperatingSystem)
            {
                if (run_64_bit)
                    currfile = windir + @"\System32\unisslclnt.dll";
                else
                    currfile = windir + @"\SysWOW64\unisslclnt.dll";
            }
            else
                currfile = windir + @"\System32\unisslclnt.dll";
            // Without the library file the method logs an error and returns before any registry,
            // tree or menu setup.
            if (File.Exists(currfile))
            {
                myFileVersionInfo = FileVersionInfo.GetVersionInfo(currfile);
                currversion = myFileVersionInfo.FileVersion;
                txtResult.Text = "U2 SSL Configuration Editor Tool version: " + tool_version + Environment.NewLine;
                txtResult.Text += "unisslclnt.dll version: " + currversion + Environment.NewLine;
                // Only the first six characters of the file version are kept for the comparison
                // below.
                if (currversion.Length > 6)
                    currversion = currversion.Substring(0, 6);
                // The comparison is textual, not numeric; a result below the threshold clears
                // support_pkcs12, which btnBrowse_Click checks before accepting a PKCS #12 file
                // for CACertificate.
                if (string.Compare(currversion, "1.2.4.7538", false) < 0)
                {
                    txtResult.Text += "Warning: This unisslclnt.dll version does not support the PKCS #12 format certificate." + Environment.NewLine;
                    gl_variables.support_pkcs12 = false;
                }
            }
            else
            {
                txtResult.Text = "Error: Could not find the unisslclnt.dll." + Environment.NewLine;
                return;
            }

            // Group-name membership check that only sets the shared administrator flag; the
            // elevation decision at the end of this method uses a separate built-in role check.
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);

                if (principal.IsInRole("Administrators"))
                {
                    gl_variables.gl_adminstrator = true;
                }
            }
            catch (Exception)
            {
             
            }

            // The app settings are read only when the configuration file exists beside the
            // program; CERTPATH seeds the file dialog folder and TRACELOG is the trace file passed
            // to SetSSLTrace.
            if (File.Exists(Application.StartupPath + @"\SSLConfigEditor.exe.config"))
            {
                try
                {
           
                    gl_variables.gl_certpath = ConfigurationManager.AppSettings.Get("CERTPATH");
                    gl_variables.tracefilename = ConfigurationManager.AppSettings.Get("TRACELOG");
                }
                catch (Exception ex) {
                    print_message2(ex.Message, Color.Red);
                }
            }
            // On a 64-bit system the path is written with the Wow6432Node segment; the key is
            // created when OpenSubKey finds nothing.
            string subKey;
            if (Environment.Is64BitOperatingSystem)
               subKey = @"SOFTWARE\Wow6432Node\WelraVo\UniClient\SPL";
            else
               subKey = @"SOFTWARE\WelraVo\UniClient\SPL";

            RegistryKey rk1; 
            try
            {
                // Creating a key under HKEY_LOCAL_MACHINE can fail without administrator rights;
                // the catch logs the message and returns, so the tree, menu and event wiring below
                // are skipped.
                rk1 = Registry.LocalMachine.OpenSubKey(subKey);
                if (!checkIfKeyExists(rk1))
                    Registry.LocalMachine.CreateSubKey(subKey);
            }
            catch (Exception ev)
            {
                print_message2(ev.Message, Color.Red);
                return;
            }
               
       
            // The version text is compared as a string, and a result greater than the threshold
            // clears the shared hover flag.
            String os = Environment.OSVersion.Version.ToString();

            if (string.Compare(os, "6.2", false) > 0)
            {
                gl_variables.gl_hover_on = false;
            }
            try
            {
                // Sorting is set to None here, replacing the ascending order set by the designer,
                // so that row indices stay equal to SPL_ITEMS indices.
                ListView1.View = View.Details;
          
                ListView1.Sorting = SortOrder.None;
                ListView1.LabelEdit = true;
                ListView1.GridLines = true;
                ListView1.Columns.Clear();
                ListView1.Columns.Add("Property",_minimumColumnWidth);
                ListView1.Columns.Add("Value",300);
            
                // Label editing ends up disabled; values change only through the editor panel and
                // btnOK_Click.
                ListView1.LabelEdit = false;
                ListView1.FullRowSelect = true;
         
                      
                // load_treeview needs the native library, which is why this runs only after the
                // file check above.
                load_treeview(Node1);
                btnNewSSLPL.Enabled = true;
                mnuNewSSLPL.Enabled = true;
              
                // Right-click handling selects the node under the cursor so the context menu acts
                // on that list.
                treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);
                treeView1.ContextMenu = contextMenu1;

                contextMenu1.MenuItems.Add(mItemNew);
                contextMenu1.MenuItems.Add(mItemDelete);
                contextMenu1.MenuItems.Add(mItemRename);
                contextMenu1.MenuItems.Add(mItemRefresh);
                contextMenu1.MenuItems.Add(mItemTrace);

                contextMenu1.Popup += new EventHandler(contextMenu1_Popup);
                mItemNew.Click += new EventHandler(mItemNew_Click);
                mItemDelete.Click += new EventHandler(mItemDelete_Click);

                mItemRename.Click += new EventHandler(mItemRename_Click);
                mItemRefresh.Click += new EventHandler(mItemRefresh_Click);
                mItemTrace.Click += new EventHandler(mItemTrace_Click);

                mItemRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
                mItemRefresh.ShowShortcut = true;
                // Delete and Rename stay disabled until a list has been loaded with its password.
                mItemDelete.Enabled = false;
                mItemRename.Enabled = false;

                ListView1.MouseDown += ListView1_MouseDown;
                ListView1.MouseHover += ListView1_MouseHover;
                PropertyBox.MouseLeave += PropertyBox_MouseLeave;
            
            }
            catch (Exception e1)
            {
                print_message2(e1.Message, Color.Red);
            }

            // When the process is not elevated, a second copy is started with the runas verb and
            // this copy exits; if the user refuses the elevation prompt, Process.Start throws and
            // this copy keeps running unelevated.
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal prin = new WindowsPrincipal(id);
            if (prin.IsInRole(WindowsBuiltInRole.Administrator) == false)
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.UseShellExecute = true;
                proc.WorkingDirectory = Environment.CurrentDirectory;
                proc.FileName = Application.ExecutablePath;
                proc.Verb = "runas";

                try
                {
                    Process.Start(proc);
                }
                catch
                {
                    // The user refused the elevation.
                    // Do nothing and return directly ...
                    return;
                }
                Application.Exit();  // Quit itself
            }
         
        }

      

        /// <summary>
        /// The context menu items reuse the button and menu handlers, so every path shares the same
        /// prompts and checks.
        /// </summary>
        private void mItemNew_Click(Object sender, EventArgs e)
        {
            btnNewSSLPL_Click(sender, e);
        }
        private void mItemDelete_Click(Object sender, EventArgs e)
        {
            btnDeleteSSLPL_Click(sender, e);
        }
        private void mItemRename_Click(Object sender, EventArgs e)
        {
            btnRenameSSLPL_Click(sender, e);
        }
        private void mItemRefresh_Click(Object sender, EventArgs e)
        {
            mnuRefresh_Click(sender, e);
        }
        private void mItemTrace_Click(Object sender, EventArgs e)
        {
            mnuTrace_Click(sender, e);
        }

        /// <summary>
        /// Setting SelectedNode to a different node raises treeView1_AfterSelect, so a right-click
        /// on a list also runs the password prompt and load path.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {

                treeView1.SelectedNode = e.Node;


                clickedNode = e.Node.Text;
            }
        }

        /// <summary>
        /// Loads the list that was picked in the tree unless one of the guards below applies.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            // btnNewSSLPL_Click sets gl_NewAction while it selects the new node itself, so this
            // handler does not prompt for a password it already has.
            if (gl_variables.gl_NewAction == true)
              return;
            // Under Mono a command from the context menu runs before the right-clicked node is
            // selected; when it rebuilt the tree, there is no node left to select.
            if (treeView1.SelectedNode == null)
                return;
            Nodex = treeView1.SelectedNode;
         
            if (Nodex.Text == u2_ssllist_node0)
            {
                return;
            }
            // Set by btnDeleteSSLPL_Click so that one selection event is skipped; the flag is
            // cleared here so the next selection loads normally.
            if (gl_variables.gl_DeleteAction == true)
            {
                gl_variables.gl_DeleteAction = false;
                return;
            }

            // Asks for the password and fills the ListView through get_property_list_selected.
            if (countspl > 0)
            {
                gl_variables.gl_SSLPLname = Nodex.Text;
                get_property_list_selected();
            }
        }
        /// <summary>
        /// Selects the row under the mouse; a click on empty space gives a hit test with no item,
        /// and the exception from reading its text is swallowed by the empty catch.
        /// </summary>
        void ListView1_MouseDown(object sender, MouseEventArgs e)
        {

            try
            {

                ListViewHitTestInfo info = ListView1.HitTest(e.X, e.Y);
                // FindItemWithText returns the first item whose text begins with the given text.
                ListViewItem item = ListView1.FindItemWithText(info.Item.Text);
                if (item != null)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Sets up the value editor for the clicked row; the row index picks the description
        /// resource, the option labels, and whether Browse and the value box are usable.
        /// </summary>
        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection, which txtValue_TextChanged does, raises this event with
            // nothing selected, and that call returns here.
            if (ListView1.SelectedItems.Count == 0)
                return;

            // The index is kept in two places, selecti for btnBrowse_Click and the option handlers
            // and gl_variables.glselecti for btnOK_Click, because the selection itself is cleared
            // soon after.
            selecti = ListView1.SelectedIndices[0];
            
            txtProperty.Text = ListView1.Items[selecti].Text;
            // Assigning different text raises txtValue_TextChanged, which sets SSLPLV_change and
            // clears the ListView selection; from here on only the saved index identifies the row.
            txtValue.Text = ListView1.Items[selecti].SubItems[1].Text;

            frmPropertyBox.Property = txtProperty.Text;
            // Rows 0 and 1 take values only through the option buttons, so their value box is
            // disabled and OK waits for an option change; every other row enables both.
            btnOK.Enabled = false;
            if (selecti < 2)
                txtValue.Enabled = false;
            else
            {
                txtValue.Enabled = true;
                btnOK.Enabled = true;
            }

            gl_variables.glselecti = selecti;

            switch (selecti)
            {
                case 0:
                    #region sslversion
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP01;
                    opt1.Visible = true;
                    opt2.Visible = true;
                    opt3.Visible = true;
                    opt4.Visible = true;
                    opt1.Text = "SSLv3";
                    opt2.Text = "TLSv1";
                    opt3.Text = "TLSv1.1";
                    opt4.Text = "TLSv1.2";
                    // Any value other than the three TLS texts, including an empty one, falls back
                    // to opt1. Checking a button raises its CheckedChanged handler, which rewrites
                    // txtValue and enables OK.
                    if (txtValue.Text.Equals("TLSv1"))
                        opt2.Checked = true;
                    else if (txtValue.Text.Equals("TLSv1.1"))
                        opt3.Checked = true;
                    else if (txtValue.Text.Equals("TLSv1.2"))
                        opt4.Checked = true;
                    else
                        opt1.Checked = true;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 1:
                    #region certstoretype
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP02;
                    opt1.Visible = true;
                    opt2.Visible = true;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    opt1.Text = "U2";
                    opt2.Text = "Windows";
                    // Any value other than Windows selects opt1 and sets gl_StoreType_U2, which
                    // rows 2, 4, 5 and 11 and btnBrowse_Click read to decide whether browsing and
                    // editing are allowed.
                    if (txtValue.Text.Equals("Windows"))
                    {
                        opt2.Checked = true;
                        gl_variables.gl_StoreType_U2 = false;
                    }
                    else
                    {
                        opt1.Checked = true;
                        gl_variables.gl_StoreType_U2 = true;
                    }
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 2:
                    #region CAcertificate
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP03;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;

                    btnBrowse.Visible = true;
                    // The file dialog is offered for the CA certificate only when the opt1 store
                    // type is in effect.
                    if (gl_variables.gl_StoreType_U2)
                        btnBrowse.Enabled = true;
                    else
                        btnBrowse.Enabled = false;
                    // Echoes the current value to the log and the status bar so a long path can be
                    // read in full.
                    if (txtValue.TextLength > 0)
                        print_message1("CACertificate=" + txtValue.Text);
                    #endregion
                    break;
                case 3:
                    #region MyCertificate
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP04;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = true;
                    btnBrowse.Enabled = true;
                    if (txtValue.TextLength > 0)
                        print_message1("MyCertificate= " + txtValue.Text);
                    #endregion
                    break;
                case 4:
                    #region MyPrivateKey
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP05;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = true;
                    // With the Windows store type both Browse and the value box are disabled, so
                    // the key path cannot be edited from this row.
                    if (gl_variables.gl_StoreType_U2)
                        btnBrowse.Enabled = true;
                    else
                    {
                        btnBrowse.Enabled = false;
                        txtValue.Enabled = false;
                    }

                    if (txtValue.TextLength > 0)
                        print_message1("MyPrivateKey= " + txtValue.Text);
                    #endregion
                    break;
                case 5:
                    #region PrivateKeyPassword
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP06;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = false;
                    // Browse is hidden for the password row; the store type only decides whether
                    // the value box stays enabled.
                    if (gl_variables.gl_StoreType_U2)
                        btnBrowse.Enabled = true;
                    else
                    {
                        btnBrowse.Enabled = false;
                        txtValue.Enabled = false;
                    }
                    #endregion
                    break;
                case 6:
                    #region TrustedPeerName
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP07;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 7:
                    #region AuthenticationStrength
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP08;
                    opt1.Visible = true;
                    opt2.Visible = true;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    opt1.Text = "STRICT";
                    opt2.Text = "GENEROUS";
                    // Compared upper-cased, so Generous, GENEROUS and generous all select opt2,
                    // and only a STRICT spelling in any case selects opt1.
                    if (txtValue.Text.ToUpper().Equals("STRICT"))
                        opt1.Checked = true;
                    else
                        opt2.Checked = true;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                // CertificatePath has four modes; the fourth, PATH, is chosen for any value that
                // is not DEFAULT, RELATIVE or ENV in any case, and only that mode enables Browse.
                case 8:
                    #region CertificatePath
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP09;
                    opt1.Visible = true;
                    opt2.Visible = true;
                    opt3.Visible = true;
                    opt4.Visible = true;
                    opt1.Text = "DEFAULT";
                    opt2.Text = "RELATIVE";
                    opt3.Text = "ENV";
                    opt4.Text = "PATH";

                    btnBrowse.Visible = true;
                    btnBrowse.Enabled = false;
                    // Upper-casing lets the mixed-case default written by Set_Default_New_SSLPL,
                    // Default, match DEFAULT and select opt1.
                    if (txtValue.Text.ToUpper().Equals("DEFAULT"))
                        opt1.Checked = true;
                    else if (txtValue.Text.ToUpper().Equals("RELATIVE"))
                        opt2.Checked = true;
                    else if (txtValue.Text.ToUpper().Equals("ENV"))
                        opt3.Checked = true;
                    else {
                        opt4.Checked = true;
                        btnBrowse.Enabled = true;
                    }
                        
                    #endregion
                    break;
                case 9:
                    #region CipherSuite
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP10;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 10:
                    #region AuthenticationDepth
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP11;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 11:
                    #region CRL
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP12;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;

                    // For the CRL row, Browse opens a folder dialog whose result btnBrowse_Click
                    // appends to the value.
                    btnBrowse.Visible = true;
                    if (gl_variables.gl_StoreType_U2)
                        btnBrowse.Enabled = true;
                    else
                        btnBrowse.Enabled = false;
                    #endregion
                    break;
                case 12:
                    #region ClientAuthentication
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP13;
                    opt1.Visible = true;
                    opt2.Visible = true;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    opt1.Text = "true";
                    opt2.Text = "false";
                    // Exact lower-case comparison; any other text, including True, selects opt2.
                    if (txtValue.Text.Equals("true"))
                        opt1.Checked = true;
                    else
                        opt2.Checked = true;
                    btnBrowse.Visible = false;
                    #endregion
                    break;
                case 13:
                    #region RandomFileLocation
                    txtDescription.Text = global::SSLConfigEditor.Properties.Resources.SP14;
                    opt1.Visible = false;
                    opt2.Visible = false;
                    opt3.Visible = false;
                    opt4.Visible = false;
                    // For this row Browse opens a folder dialog, and the chosen folder replaces
                    // the value.
                    btnBrowse.Visible = true;
                    btnBrowse.Enabled = true;
                    #endregion
                    break;
            }
     

        }

        private void ListView1_ItemCheck(object sender, EventArgs e)
        {
            MessageBox.Show(ListView1.Text);
        }

        /// <summary>
        /// Every text change, including those made by code, marks the value as changed and clears
        /// the list selection; the saved index keeps the editor tied to its row.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            SSLPLV_change = true;
            ListView1.SelectedItems.Clear();
        }

        /// <summary>
        /// Deletes the current list after two confirmations and a password dialog, then rebuilds
        /// the tree and empties the editor.
        /// </summary>
        private void btnDeleteSSLPL_Click(object sender, EventArgs e)
        {
            string str = "Do you want to delete the \"" + gl_variables.gl_SSLPLname + "\" SSL property list?";
            DialogResult rdlg1 = MessageBox.Show(str, "Delete SSL property list", MessageBoxButtons.YesNo);
            if (rdlg1 == DialogResult.Yes)
            {
                
                // The password dialog reports through gl_variables; gl_button_ok false means the
                // user cancelled, and the password is read from gl_SSLPLPassword by the delete
                // call below.
                frmSSLPLPassword1 frm = new frmSSLPLPassword1();
                frm.ShowDialog();

                if (gl_variables.gl_button_ok == false)
                {
                    
                    return;
                }

                str = "You are about to delete a property list from the system. Are you sure you want to continue?";
                DialogResult del = MessageBox.Show(str, "Confirm Property List Deletion of the  \"" + gl_variables.gl_SSLPLname + "\" SSL property list?", MessageBoxButtons.OKCancel);
                if (del == DialogResult.Cancel)
                {
                   
                    return;
                }
                try
                {
                    // The name comes from the node's text and the password from the dialog; on a
                    // non-zero status the password field is set back to gl_SSLPLPassword_Old and
                    // the tree is left unchanged.
                    status = DeletePropertyList(Nodex.Text, gl_variables.gl_SSLPLPassword);
                    if (status == 0)
                    {
                        countspl--;
                        print_message1("List \"" + gl_variables.gl_SSLPLname + "\" has been deleted successfully!");
                        gbSPL.Text = "SSL Property List Editing - ";
                    }
                    else
                    {
                        gl_variables.gl_SSLPLPassword = gl_variables.gl_SSLPLPassword_Old;
                        print_message2(return_error_message(status), Color.Red);
                        return;
                    }
                    // Set before the tree is rebuilt; treeView1_AfterSelect skips one load while
                    // it is true, and load_treeview sets it back to false when it completes.
                    gl_variables.gl_DeleteAction = true;
                    load_treeview(Node1);
                    Reset_Default_Values();
                    Set_Default_Enable_false();

                }
                catch (Exception ex)
                {
                    print_message2(ex.Message, Color.Red);
                }
               
            }
        }

        /// <summary>
        /// Writes every ListView row to a new handle and saves it under the current name and
        /// password; a No or Cancel answer only logs that nothing was saved.
        /// </summary>
        private void btnSaveSPL_Click(object sender, EventArgs e)
        {

            string str = "Save " + gl_variables.gl_SSLPLname + "?";
            DialogResult rdlg1 = MessageBox.Show(str, "List \"" + gl_variables.gl_SSLPLname + "\" has been modified. Save change?", MessageBoxButtons.YesNoCancel);
            if (rdlg1 == DialogResult.No || rdlg1 == DialogResult.Cancel)
            {
                print_message2("List \"" + gl_variables.gl_SSLPLname + "\" has not been saved.",Color.DarkGreen);
                return;
            }
            try
            {
                IntPtr hProp;

                // The stored list is rebuilt from the ListView rows, so a row's Value text is
                // exactly what is stored.
                status = NewPropertyList(out hProp);
                for (int i = 0; i < ListView1.Items.Count; i++)
                {
                    // A failed property is logged, and the loop still continues to the remaining
                    // rows and then to the save.
                    status = SetSSLProperty(ListView1.Items[i].Text, ListView1.Items[i].SubItems[1].Text, hProp);
                    if (status != 0)
                    {
                        print_message2("*. Failed to set the SSL Property", Color.Red);
                        print_message2(return_error_message(status), Color.Red);

                    }
                }
                // Saving under an existing name with the same password replaces the stored list;
                // the handle is freed after a successful save.
                status = SavePropertyList(hProp, gl_variables.gl_SSLPLname, gl_variables.gl_SSLPLPassword);
                if (status == 0)
                {
                    print_message2("List \"" + gl_variables.gl_SSLPLname + "\" hase been saved successfully.",Color.Blue);
                    status = FreePropertyList(hProp);
                    
                }
                else
                {
                    print_message2("*. Failed to save an existing SSL Property List!", Color.Red);
                    print_message2(return_error_message(status), Color.Red);
                }
            }
            catch (Exception ec)
            {
                print_message2("*. Failed to save an existing SSL Property List!" + ec.Message, Color.Red);
                return;
            }


            // Reached after both a successful and a failed native save; only an exception returns
            // earlier. The save buttons are disabled until the next OK commit.
            btnOK.Enabled = false;
            txtProperty.Text = "";
            txtDescription.Text = "";
            txtValue.Text = "";
            btnSaveSSLPL.Enabled = false;
            mnuSaveSSLPL.Enabled = false;
            btnSaveAsSSLPL.Enabled = false;
            mnuSaveAsSSLPL.Enabled = false;
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the whole tree from the names reported by the library and refills
        /// gl_variables.pllist with the same names; countspl is reset and recounted.
        /// </summary>
        public void load_treeview(TreeNode Node1)
        {
            countspl = 0;
            try
            {
                gl_variables.pllist.Clear();
                Node1.Nodes.Clear();
                // A new root node is created and added to the tree; this root, not the node passed
                // in, is the one the tree shows afterwards.
                Node1 = new TreeNode("U2 SSL Property Lists", 1, 1);
                treeView1.Nodes.Clear();
                treeView1.Nodes.Add(Node1);

                // The buffer holds up to 1024 characters and len passes that capacity to the
                // native call.
                StringBuilder plist = new StringBuilder(1024);
                Int32 len = 1024;
                status = GetPropertyListNames(plist, ref len);

                string someString = plist.ToString();
                // Names arrive separated by newline characters; each one becomes a child node with
                // images 3 and 4.
                var list = someString.Split('\n').ToList();

                foreach (var item in list)
                {

                    Nodex = new TreeNode(item, 3, 4);

                    Node1.Nodes.Add(Nodex);
                    countspl++;

                    gl_variables.pllist.Add(Nodex.Text);
                }
            }
            catch (Exception ex)
            {

                print_message2(ex.Message, Color.Red);
                return;
            }
            // Cleared after a successful rebuild, so a delete that set this flag is only guarded
            // until the rebuild finishes.
            gl_variables.gl_DeleteAction = false;
            treeView1.ExpandAll();
            Node1.Expand();
        }

        /// <summary>
        /// OpenSubKey returns null when the key is missing, so a null key counts as absent.
        /// </summary>
        private static bool checkIfKeyExists(RegistryKey subKey)
        {

            bool Exists = true;
            if (subKey == null)
                Exists = false;
            return Exists;

        }

        /// <summary>
        /// The base class runs first; a Windows shutdown closes without prompting, otherwise
        /// save_config may cancel the close, and a confirmed close ends the process at once through
        /// Environment.Exit.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.WindowsShutDown) 
                return; 
            save_config();
            if (btn_cancel == true)
            {
                e.Cancel = true;
                
                return;
            }
            Environment.Exit(0);
            
        }
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Runs before every exit: asks about unsaved edits when the Save button is enabled, then
        /// writes the certificate folder and the trace file name back to the configuration file.
        /// </summary>
        public void save_config()
        {
            btn_cancel = false;
       
            // The Save button is enabled only after an OK commit and before a save, so its state
            // marks edits that exist only in the ListView.
            if (btnSaveSSLPL.Enabled)
            {
                string str = "Do you want to exit without saving the modified SSL property list data?";
                DialogResult rdlg = MessageBox.Show(str, "Exit without updating the SSL property list data", MessageBoxButtons.YesNo);
                if (rdlg == DialogResult.No)
                {
                    btn_cancel = true;
                    return;
                }
                else
                {
                    btn_cancel = false;
                }
            }

            try
            {
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Each key is removed before it is added, so it appears once with the current
                // value instead of gaining a second, comma-joined value.
                configFile.AppSettings.Settings.Remove("CERTPATH");
                configFile.AppSettings.Settings.Add("CERTPATH", gl_variables.gl_certpath);
                configFile.AppSettings.Settings.Remove("TRACELOG");
                string str = gl_variables.tracefilename;
                configFile.AppSettings.Settings.Add("TRACELOG", str);
                // Only modified settings are written, and RefreshSection makes later reads of
                // appSettings return the new values; a failure such as no write access is logged
                // in red.
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                print_message2(ex.Message, Color.Red);
            }
        }

        private void statusStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Searches a vendor folder under Program Files recursively for the named executable and
        /// returns the last match found, or an empty string when the folder or the file is missing.
        /// </summary>
        public void get_program(string program_name, out string path_program)
        {
            string adobe_folder = "";
            string found_program = "";
            // A 64-bit process, or a 32-bit process on a 64-bit system where
            // PROCESSOR_ARCHITEW6432 is set, looks under the x86 Program Files folder, where
            // 32-bit programs are installed.
            if (8 == IntPtr.Size || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
                adobe_folder = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + @"\Adobe\";
            else
                adobe_folder = Environment.GetEnvironmentVariable("ProgramFiles") + @"\Adobe\";

            if (Directory.Exists(adobe_folder))
            {
                DirectoryInfo dir = new DirectoryInfo(adobe_folder);
                FileInfo[] files = dir.GetFiles(program_name, SearchOption.AllDirectories);
                foreach (FileInfo file in files)
                {
                    found_program = file.FullName.ToString();
                }
            }
            path_program = found_program;
        }

        /// <summary>
        /// Opens the help document that is embedded as a resource with an external reader.
        /// </summary>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // From the second click on, the user is asked before another reader window is opened.
            load_help++;
            if (load_help>1)
            {
                string str = "Do you want to open the SSL Config Editor Help again?";
                DialogResult rdlg1 = MessageBox.Show(str, "SSL Config Editor Help", MessageBoxButtons.YesNo);
                if (rdlg1 == DialogResult.No)
                {
                    return;
                }
            }

            string path_program = "";
            get_program("AcroRd32.exe", out path_program);
            if (!File.Exists(path_program))
            {
                print_message1("Please install 32-bit Adobe Reader software on your machine first!");
                return;
            }
            // The help document is written to a fixed folder on drive C, created when missing.
            if (!Directory.Exists("C:\\temp"))
            {
                Directory.CreateDirectory("c:\\temp");
            }
            string helpfile = "c:\\temp\\SSLConfigEditor_Help.pdf";
            bool needSave = false;
            byte[] resResource = global::SSLConfigEditor.Properties.Resources.SSLConfigEditor_Help;
            // The file is rewritten when it is absent or its size differs from the embedded bytes,
            // so a replaced resource reaches the disk on the next open.
            if (!File.Exists(helpfile))
            {
                needSave = true;
            }
            else
            {
                FileInfo fi = new FileInfo(helpfile);
                long dd = fi.Length;
                if (resResource.Length != dd)
                    needSave = true;
            }

            if (needSave)
            {
                try
                {
                    // FileMode.Create truncates an existing file before writing; any write failure
                    // is logged and the reader is not started.
                    using (FileStream fs = new FileStream(helpfile, FileMode.Create))
                    {
                        fs.Write(resResource, 0, resResource.Length);
                        fs.Close();
                    }
                }
                catch (Exception ex)
                {
                    print_message2(ex.Message, Color.Red);
                    return;
                }
            }

            // The reader is started directly, not through the shell, with the document path as its
            // only argument; a start failure is logged.
            Process pw = new Process();
            try
            {
                pw.StartInfo.WorkingDirectory = "c:\\temp";
                pw.StartInfo.FileName = path_program;
                pw.StartInfo.Arguments = helpfile;
                pw.StartInfo.UseShellExecute = false;
                pw.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                pw.StartInfo.CreateNoWindow = true;
                pw.StartInfo.RedirectStandardOutput = false;
                pw.Start();
            }
            catch (Exception en)
            {
                print_message2(en.Message, Color.Red);
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            string aboutx = "SSL Config Editor (Windows)" + Environment.NewLine;
            aboutx += "Version " + tool_version + Environment.NewLine + Environment.NewLine;
            aboutx += "© WelraVo, Inc. or its affiliates 2009-2015. All Rights Reserved";
            MessageBox.Show(aboutx, "About SSL Config Editor", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
        }


        /// <summary>
        /// Same exit sequence as the Exit button: save_config may cancel, otherwise the process
        /// ends at once.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            save_config();
            if (btn_cancel == true)
                return;
            Environment.Exit(0);

        }

        /// <summary>
        /// Saves the current rows under a new name and password from frmSSLPLPassword3; the Copy
        /// menu also uses this handler, so copy and Save As are the same operation.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            gl_variables.gl_NewSaveAs = false;
            frmSSLPLPassword3 frn = new frmSSLPLPassword3();

            frn.ShowDialog();
            // Re-shows the main window after the modal dialog returns.
            Show();

            // The dialog sets gl_NewSaveAs, gl_NewSSLPLname and gl_NewSSLPLPassword; nothing is
            // written unless gl_NewSaveAs is true.
            if (gl_variables.gl_NewSaveAs == true)
            {
                try
                {
                    IntPtr hProp;
                    status = NewPropertyList(out hProp);
                    for (int i = 0; i < ListView1.Items.Count; i++)
                    {
                        // Per-property statuses are overwritten by the next call; only the status
                        // of SavePropertyList is checked.
                        status = SetSSLProperty(ListView1.Items[i].Text, ListView1.Items[i].SubItems[1].Text, hProp);
                    }

                    status = SavePropertyList(hProp, gl_variables.gl_NewSSLPLname, gl_variables.gl_NewSSLPLPassword);
                    if (status == 0)
                    {
                        print_message2("List \"" + gl_variables.gl_NewSSLPLname + "\" hase been saved successfully.", Color.Blue);
                        status = FreePropertyList(hProp);
                        // The refresh rebuilds the tree so the new name appears, and it also
                        // empties the editor and disables the list actions.
                        mnuRefresh_Click(sender, e);
                    }
                    else
                    {
                        print_message2(return_error_message(status), Color.Red);
                    }

                }
                catch (Exception en)
                {
                    print_message2("List \"" + gl_variables.gl_NewSSLPLname + "\" could not be created." + en.Message, Color.Red);


                }
                btnSaveAsSSLPL.Enabled = false;
            }
        }

        /// <summary>
        /// Commits the edited value into the ListView row; nothing reaches the library until Save,
        /// Save As or Rename writes the rows.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Uses glselecti because the ListView selection has already been cleared by
            // txtValue_TextChanged when OK is pressed.
            int i = gl_variables.glselecti;

            // SSLPLV_change is set by any txtValue change, so an option click or a typed edit both
            // allow a commit.
            if (SSLPLV_change)
            {
                switch (i)
                {
                    case 0:
                        #region sslversion
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        // Logs the old row value against the text box; for option rows the stored
                        // value below comes from the checked button rather than from the text box.
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        if (opt1.Checked)
                            ListView1.Items[i].SubItems[1].Text = "SSLv3";
                        else if (opt2.Checked)
                            ListView1.Items[i].SubItems[1].Text = "TLSv1";
                        else if (opt3.Checked)
                            ListView1.Items[i].SubItems[1].Text = "TLSv1.1";
                        else
                            ListView1.Items[i].SubItems[1].Text = "TLSv1.2";
                        #endregion
                        break;
                    case 1:
                        #region certstoretype
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        // Committing the store type also updates gl_StoreType_U2, which changes
                        // what Browse and the key rows allow from the next row selection on.
                        if (opt1.Checked)
                        {
                            ListView1.Items[i].SubItems[1].Text = "U2";
                            gl_variables.gl_StoreType_U2 = true;
                        }
                        else
                        {
                            ListView1.Items[i].SubItems[1].Text = "Windows";
                            gl_variables.gl_StoreType_U2 = false;
                        }
                        #endregion
                        break;
                    case 2:
                        #region CAcertificate
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;

                    case 3:
                        #region MyCertificate
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 4:
                        #region MyPrivateKey
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 5:
                        #region PrivateKeyPassword
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 6:
                        #region TrustedPeerName
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 7:
                        #region AuthenticationStrength
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        // Writes mixed-case Strict or Generous; row selection compares upper-cased
                        // text, so these values still map back to opt1 and opt2.
                        if (opt1.Checked)
                            ListView1.Items[i].SubItems[1].Text = "Strict";
                        else
                            ListView1.Items[i].SubItems[1].Text = "Generous";
                        #endregion
                        break;
                    case 8:
                        #region CertificatePath
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        // DEFAULT and RELATIVE are fixed texts; the ENV and PATH modes copy the
                        // text box, for example ENV=CERTDIR or PATH=C:\certs.
                        if (opt1.Checked)
                            ListView1.Items[i].SubItems[1].Text = "DEFAULT";
                        else if (opt2.Checked)
                            ListView1.Items[i].SubItems[1].Text = "RELATIVE";
                        else if (opt3.Checked)
                            ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        else
                            ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 9:
                        #region CipherSuite
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 10:
                        #region AuthenticationDepth
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 11:
                        #region CRL
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                    case 12:
                        #region ClientAuthentication
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        // Writes lower-case true or false, the only spellings row selection maps
                        // back to opt1.
                        if (opt1.Checked)
                            ListView1.Items[i].SubItems[1].Text = "true";
                        else
                            ListView1.Items[i].SubItems[1].Text = "false";
                        #endregion
                        break;
                    case 13:
                        #region RandomFileLocation
                        msg = "Value of property \"" + ListView1.Items[i].Text + "\" has changed from ";
                        print_message(msg, ListView1.Items[i].SubItems[1].Text, txtValue.Text);
                        ListView1.Items[i].SubItems[1].Text = txtValue.Text;
                        #endregion
                        break;
                }
                // Enabling Save also tells save_config and btnNewSSLPL_Click that the ListView
                // holds unsaved edits.
                btnSaveSSLPL.Enabled = true;
                mnuSaveSSLPL.Enabled = true;
                btnSaveAsSSLPL.Enabled = true;
                mnuSaveAsSSLPL.Enabled = true;
            }
        }

        /// <summary>
        /// Row 8 and row 13 take one folder, row 11 collects folders, and every other row with
        /// Browse enabled takes a certificate or key file.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {

            // CertificatePath: the chosen folder is stored with the PATH= prefix, and only while
            // opt4 is checked; in the other modes the choice is ignored.
            if (selecti == 8)
            {
                try
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        fbd.Description = "Open a folder";
                        fbd.ShowNewFolderButton = false;
                        fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            if (opt4.Checked)
                                txtValue.Text = "PATH=" + fbd.SelectedPath;
                        }
                    }
                }
                catch (Exception exbrows)
                {
                    print_message1(exbrows.Message);
                }
            }
            else if (selecti == 11)
            {
                try
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        fbd.Description = "Open a folder";
                        fbd.ShowNewFolderButton = false;
                        fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            // CRL folders accumulate separated by semicolons; with C:\crl1 already
                            // set, choosing C:\crl2 gives C:\crl1;C:\crl2.
                            if (txtValue.Text.Length == 0)
                                txtValue.Text = fbd.SelectedPath;
                            else
                                txtValue.Text = txtValue.Text + ";" + fbd.SelectedPath;
                        }
                    }
                }
                catch (Exception exbrows)
                {
                    print_message1(exbrows.Message);
                }
            }
            else if (selecti == 13)
            {
                try
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        fbd.Description = "Open a folder";
                        fbd.ShowNewFolderButton = false;
                        fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                        // RandomFileLocation: the chosen folder replaces the value.
                        if (fbd.ShowDialog() == DialogResult.OK)
                            txtValue.Text = fbd.SelectedPath;

                    }
                }
                catch (Exception exbrows)
                {
                    print_message1(exbrows.Message);
                }
            }
            else
            {
                try
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    // The dialog opens in the folder of the current value: the value itself when
                    // it is a directory, otherwise its parent directory; with an empty value the
                    // remembered gl_certpath is used.
                    if (txtValue.TextLength > 0)
                    {
                        if (Directory.Exists(txtValue.Text))
                        {

                            gl_variables.gl_certpath = txtValue.Text;
                        }
                        else
                        {

                            string path = Path.GetDirectoryName(txtValue.Text);

                            if (path.Length > 0)
                                gl_variables.gl_certpath = path;
                        }
                    }
                    openFileDialog1.InitialDirectory = gl_variables.gl_certpath;
                    // The first filter lists certificate and PKCS #12 extensions; the second shows
                    // all files.
                    openFileDialog1.Filter = "(*.cer,*.crt,*.pem,*.der,*.p12,*.pfx)|*.cer;*.crt;*.pem;*.der;*.p12;*.pfx|All Files (*.*)|*.*";
                    openFileDialog1.FilterIndex = 0;
                    openFileDialog1.RestoreDirectory = true;
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {

                        // The chosen folder is remembered and written to the CERTPATH setting by
                        // save_config on exit.
                        gl_variables.gl_certpath = Path.GetDirectoryName(openFileDialog1.FileName);

                        // The value changes only under the opt1 store type; with the Windows store
                        // type a chosen file is ignored.
                        if (gl_variables.gl_StoreType_U2)
                        {

                            #region caclicert/mycert/hiscert

                            // The CA certificate row appends each chosen file with a semicolon, so
                            // several CA files can be listed.
                            if (selecti == 2)
                            {
                                string str = openFileDialog1.FileName;
                                string ex = Path.GetExtension(str).ToLower();

                                if (ex.Equals(".p12")
                              || ex.Equals(".pfx"))
                                {
                                    // With an older library a warning is shown, and the file is
                                    // still added.
                                    if (!gl_variables.support_pkcs12)
                                    {

                                        System.Windows.Forms.MessageBox.Show("Warning: This unisslclnt.dll version does not support the PKCS #12 format certificate.");
                                    }
                                    
                                    // frmSSLPFXPassword is given the file path through gl_SSLPFX
                                    // and returns the password in gl_SSLPFXPassword; an empty
                                    // password adds the path alone.
                                    gl_variables.gl_SSLPFX = str;
                                    frmSSLPFXPassword frm = new frmSSLPFXPassword();


                                    frm.ShowDialog();
                                    frm.Dispose();
                                    if (gl_variables.gl_SSLPFXPassword.Length == 0)
                                    {
                                        

                                        if (txtValue.Text.Length > 0)
                                            txtValue.Text = txtValue.Text + ";" +
                                                            openFileDialog1.FileName;
                                        else
                                            txtValue.Text = openFileDialog1.FileName;
                                    }
                                    else
                                    {
                                        // A non-empty password follows the file name between @@
                                        // markers; with C:\ca1.pem set and C:\ca2.p12 chosen with
                                        // password abc, the value becomes
                                        // C:\ca1.pem;C:\ca2.p12@@abc@@.
                                        if (txtValue.Text.Length > 0)
                                        {
                                            txtValue.Text = txtValue.Text + ";" + openFileDialog1.FileName;
                                            txtValue.Text = txtValue.Text + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                                        }
                                        else
                                            txtValue.Text = openFileDialog1.FileName + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                                    }

                                }
                                else
                                {
                                    if (txtValue.Text.Length > 0)
                                        txtValue.Text = txtValue.Text + ";" +
                                                        openFileDialog1.FileName;
                                    else
                                        txtValue.Text = openFileDialog1.FileName;
                                }
                            }
                            else
                            {
                                // The other file rows hold one file, so the choice replaces the
                                // value, for example C:\me.pfx@@abc@@ for a PKCS #12 file with
                                // password abc.
                                string str = openFileDialog1.FileName;
                                string ex = Path.GetExtension(str).ToLower();

                                if (ex.Equals(".p12")
                              || ex.Equals(".pfx"))
                                {
                                    gl_variables.gl_SSLPFX = str;
                                    frmSSLPFXPassword frm = new frmSSLPFXPassword();


                                    frm.ShowDialog();
                                    frm.Dispose();
                                    if (gl_variables.gl_SSLPFXPassword.Length == 0)
                                    {
                                        txtValue.Text = openFileDialog1.FileName;
                                    }
                                    else
                                    {
                                        txtValue.Text = openFileDialog1.FileName + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                                    }

                                }
                                else
                                    txtValue.Text = openFileDialog1.FileName;
                            }
                            #endregion

                        }

                    }

                }
                catch (Exception exb)
                {
                    print_message1(exb.Message);
                }
            }
           
        }
      

        private void contextMenu1_Popup(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Option handlers rewrite txtValue for the current row from whichever button is checked
        /// now; because checking one radio button unchecks another and both raise CheckedChanged,
        /// each handler recomputes from the full state instead of from its own button.
        /// </summary>
        private void opt1_CheckedChanged(object sender, EventArgs e)
        {
            switch (selecti)
            {
                case 0:
                    if (opt1.Checked)
                        txtValue.Text = "SSLv3";
                    else if (opt2.Checked)
                        txtValue.Text = "TLSv1";
                    else if (opt3.Checked)
                        txtValue.Text = "TLSv1.1";
                    else
                        txtValue.Text = "TLSv1.2";
                    break;
                // The store type flag follows the checked button at once, before OK commits the
                // row.
                case 1:
                    if (opt1.Checked)
                    {
                        txtValue.Text = "U2";
                        gl_variables.gl_StoreType_U2 = true;
                    }
                    else
                    {
                        txtValue.Text = "Windows";
                        gl_variables.gl_StoreType_U2 = false;
                    }
                    break;
                case 7:
                    if (opt1.Checked)
                        txtValue.Text = "STRICT";
                    else
                        txtValue.Text = "GENEROUS";
                    break;
                // Only the DEFAULT and RELATIVE modes are written here; ENV and PATH prefixes are
                // set by the opt3 and opt4 handlers.
                case 8:
                    if (opt1.Checked)
                        txtValue.Text = "DEFAULT";
                    else if (opt2.Checked)
                        txtValue.Text = "RELATIVE";
                    break;
                case 12:
                    if (opt1.Checked)
                        txtValue.Text = "true";
                    else
                        txtValue.Text = "false";
                    break;

            }
            // Browse is disabled on the CertificatePath row whenever this handler runs; the opt4
            // handler enables it again for PATH mode.
            if (gl_variables.glselecti == 8)
                btnBrowse.Enabled = false;
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Same mapping as opt1_CheckedChanged, so either event alone leaves txtValue consistent
        /// with the checked button.
        /// </summary>
        private void opt2_CheckedChanged(object sender, EventArgs e)
        {
            switch (selecti)
            {
                case 0:
                    if (opt1.Checked)
                        txtValue.Text = "SSLv3";
                    else if (opt2.Checked)
                        txtValue.Text = "TLSv1";
                    else if (opt3.Checked)
                        txtValue.Text = "TLSv1.1";
                    else
                        txtValue.Text = "TLSv1.2";
                    break;
                case 1:
                    if (opt1.Checked)
                    {
                        txtValue.Text = "U2";
                        gl_variables.gl_StoreType_U2 = true;
                    }
                    else
                    {
                        txtValue.Text = "Windows";
                        gl_variables.gl_StoreType_U2 = false;
                    }
                    break;
                case 7:
                    if (opt1.Checked)
                        txtValue.Text = "STRICT";
                    else
                        txtValue.Text = "GENEROUS";
                    break;
                case 8:
                    if (opt1.Checked)
                        txtValue.Text = "DEFAULT";
                    else if (opt2.Checked)
                        txtValue.Text = "RELATIVE";
                    break;
                case 12:
                    if (opt1.Checked)
                        txtValue.Text = "true";
                    else
                        txtValue.Text = "false";
                    break;

            }
            if (gl_variables.glselecti == 8)
                btnBrowse.Enabled = false;

            btnOK.Enabled = true;
        }

        /// <summary>
        /// Handles only rows 0 and 8, the rows that show a third option.
        /// </summary>
        private void opt3_CheckedChanged(object sender, EventArgs e)
        {
            switch (selecti)
            {
                case 0:
                    if (opt1.Checked)
                        txtValue.Text = "SSLv3";
                    else if (opt2.Checked)
                        txtValue.Text = "TLSv1";
                    else if (opt3.Checked)
                        txtValue.Text = "TLSv1.1";
                    else
                        txtValue.Text = "TLSv1.2";
                    break;
    
                case 8:
                    // On the CertificatePath row, choosing ENV resets the value to the bare ENV=
                    // prefix and disables Browse; with opt4 checked Browse is enabled.
                    if (opt1.Checked)
                        txtValue.Text = "DEFAULT";
                    else if (opt2.Checked)
                        txtValue.Text = "RELATIVE";
                    else if (opt3.Checked)
                    {
                        txtValue.Text = "ENV=";
                        btnBrowse.Enabled = false;
                    }
                      else
                        btnBrowse.Enabled = true;

                    break;

            }
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Handles only rows 0 and 8; on row 8 an existing ENV= or PATH= value is kept instead of
        /// being reset.
        /// </summary>
        private void opt4_CheckedChanged(object sender, EventArgs e)
        {
            switch (selecti)
            {
                case 0:
                    if (opt1.Checked)
                        txtValue.Text = "SSLv3";
                    else if (opt2.Checked)
                        txtValue.Text = "TLSv1";
                    else if (opt3.Checked)
                        txtValue.Text = "TLSv1.1";
                    else
                        txtValue.Text = "TLSv1.2";
                    break;
                case 8:
                    if (opt1.Checked)
                        txtValue.Text = "DEFAULT";
                    else if (opt2.Checked)
                        txtValue.Text = "RELATIVE";
                    else if (opt3.Checked)
                    {
                        // With PATH=C:\certs already set the text is kept; with DEFAULT the text
                        // becomes PATH= so Browse or typing can add the folder.
                        if (txtValue.Text.IndexOf("ENV=") == -1)
                            txtValue.Text = "ENV=";
                    }
                    else
                    {
                        if (txtValue.Text.IndexOf("PATH=") == -1)
                            txtValue.Text = "PATH=";
                    }
                    break;

            }
            // Browse is enabled for any row here; it stays hidden on rows whose case in
            // ListView1_SelectedIndexChanged hid it.
            btnBrowse.Enabled = true;
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Creates a list with default values under a name and password from frmNewSSLPL1, then
        /// selects and loads it without asking for the password again.
        /// </summary>
        private void btnNewSSLPL_Click(object sender, EventArgs e)
        {

            // Unsaved edits are discarded only when the user answers Yes; No keeps them and stops
            // the creation.
            if (btnSaveSSLPL.Enabled)
            {
                string str = "Do you want to exit without saving the modified SSL property list data?";
                DialogResult rdlg = MessageBox.Show(str, "Exit without updating the SSL property list data", MessageBoxButtons.YesNo);
                if (rdlg == DialogResult.No)
                {
                    btn_cancel = true;
                    return;
                }
                btn_cancel = false;
                Reset_Default_Values();
                Set_Default_Enable_false();
            }
            
            // Defaults are set before the dialog opens, and gl_NewSSLPL is cleared so a cancelled
            // dialog creates nothing.
            Set_Default_New_SSLPL();
            frmNewSSLPL1 frm = new frmNewSSLPL1();
            frm.ShowDialog();
            // Under Mono, wizard steps closed from inside a nested dialog leave this window
            // disabled.
            Enabled = true;

              


            if (gl_variables.gl_NewSSLPL == true)
            {
                // Names are compared case-sensitively against every node in the tree, and an
                // existing name stops the creation.
                TreeNode foundNode = SearchNode(gl_variables.gl_SSLPLname, treeView1.Nodes[0]);
                if (foundNode != null)
                {
                    print_message2("The new SSL property name " + gl_variables.gl_SSLPLname + " was found in the list!", Color.Red);
                    return;
                }
                try
                {
                    TreeNode childx;
                    IntPtr hProp = new IntPtr();

                    // Only the status of SavePropertyList is checked; earlier statuses are
                    // overwritten.
                    status = NewPropertyList(out hProp);
                    status = SetSSLProperty("SSLVersion", gl_variables.SSLVersion, hProp);
                    status = SetSSLProperty("CertificateStoreType", gl_variables.CertificateStoreType, hProp);
                    status = SetSSLProperty("CACertificate", gl_variables.CACertificate, hProp);
                    status = SetSSLProperty("MyCertificate", gl_variables.MyCertificate, hProp);
                    status = SetSSLProperty("MyPrivateKey", gl_variables.MyPrivateKey, hProp);
                    status = SetSSLProperty("PrivateKeyPassword", gl_variables.PrivateKeyPassword, hProp);
                    status = SetSSLProperty("TrustedPeerName", gl_variables.TrustedPeerName, hProp);
                    status = SetSSLProperty("AuthenticationStrength", gl_variables.AuthenticationStrength, hProp);
                    status = SetSSLProperty("CertificatePath", gl_variables.CertificatePath, hProp);
                    status = SetSSLProperty("CipherSuite", gl_variables.CipherSuite, hProp);
                    status = SetSSLProperty("AuthenticationDepth", gl_variables.AuthenticationDepth, hProp);
                    status = SetSSLProperty("CRL", gl_variables.CRL, hProp);
                    status = SetSSLProperty("ClientAuthentication", gl_variables.ClientAuthentication, hProp);
                    status = SetSSLProperty("RandomFileLocation", gl_variables.RandomFileLocation, hProp);

                    status = SavePropertyList(hProp, gl_variables.gl_SSLPLname, gl_variables.gl_SSLPLPassword);
                    if (status == 0)
                    {
                        childx = new TreeNode(gl_variables.gl_SSLPLname, 3, 4);
                        Node1.Nodes.Add(childx);
                        countspl++;
                        // The tree is rebuilt from the library, so the node added just before is
                        // replaced and the new list is found again by name below.
                        load_treeview(Node1);
                        print_message1("Created a new \"" + gl_variables.gl_SSLPLname + "\" SSL Property List successfully!");
                        status = FreePropertyList(hProp);
                        // Suppresses the password prompt in treeView1_AfterSelect while the new
                        // node is selected by code, and is cleared after the list has loaded.
                        gl_variables.gl_NewAction = true;
                        Nodex = childx;
                        try
                        {
                            gl_variables.gl_SSLPLname = Nodex.Text;
                            TreeNode foundNode1 = SearchNode(gl_variables.gl_SSLPLname, treeView1.Nodes[0]);
                            if (foundNode1 != null)
                            {
                                treeView1.SelectedNode = foundNode1;
                                treeView1.SelectedNode.Expand();
                                treeView1.Select();
                                Nodex = foundNode1;

                            }
 
                            // Loads with the name and password from the dialog that are still in
                            // gl_variables.
                            if (!get_property_list_item())
                                return;
                            gl_variables.gl_NewAction = false;
                            btnDeleteSSLPL.Enabled = true;
                            mnuDeleteSSLPL.Enabled = true;
                            mItemDelete.Enabled = true;

                            btnRenameSSLPL.Enabled = true;
                            mnuRenameSSLPL.Enabled = true;
                            mItemRename.Enabled = true;
                            mnuCopySSLPL.Enabled = true;

                        }
                        catch (Exception eNode)
                        {
                            print_message2("Failed to select a new \"" + gl_variables.gl_SSLPLname + "\" SSL Property List from TreeView!" + eNode.Message, Color.Red);
                            return;
                        }
                    }
                    else
                    {
                        print_message2("Failed to create a new \"" + gl_variables.gl_SSLPLname + "\" SSL Property List.", Color.Red);
                        print_message2(return_error_message(status), Color.Red);
                    }

                }
                catch (Exception eFailed)
                {
                    print_message2("Failed to create a new \"" + gl_variables.gl_SSLPLname + "\" SSL Property List!." + eFailed.Message, Color.Red);
                }

            }


        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the tree and empties the editor without asking, so edits committed with OK but
        /// not saved are dropped.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {

           
            load_treeview(Node1);
            Reset_Default_Values();
            Set_Default_Enable_false();

        }


        /// <summary>
        /// Appends a blue before-and-after line to the log; with equal values, for example SSLv3
        /// and SSLv3, it writes Value has not changed. instead of the title.
        /// </summary>
        private void print_message(string title, string before_value,string after_value)
        {
            string messagex = title;
            // An empty selection at the end makes SelectionColor apply to the appended text; the
            // color is then reset so later text uses the default.
            txtResult.SelectionStart = txtResult.TextLength;
            txtResult.SelectionLength = 0;
            txtResult.SelectionColor = Color.Blue;
            if (before_value == after_value)
                messagex = "Value has not changed." + Environment.NewLine;
            else
                messagex = messagex + "\"" + before_value + "\" to \"" + after_value + "\"." + Environment.NewLine;
            txtResult.AppendText(messagex);
            txtResult.SelectionColor = txtResult.ForeColor;
           

        }
           
        /// <summary>
        /// Appends to the log in the current color and mirrors the message on the status bar,
        /// prefixed with the current list name.
        /// </summary>
        private void print_message1(string messagex)
        {
            txtResult.AppendText(messagex + Environment.NewLine);
            statusa.Text = "[Property List: " + gl_variables.gl_SSLPLname +"] " + messagex; 
        }

        /// <summary>
        /// Colored variant of print_message1: the selection is moved to the end so only the new
        /// text gets colorx.
        /// </summary>
        private void print_message2(string messagex, Color colorx)
        {
            txtResult.SelectionStart = txtResult.TextLength;
            txtResult.SelectionLength = 0;
            txtResult.SelectionColor = colorx;
            txtResult.AppendText(messagex + Environment.NewLine);
            txtResult.SelectionColor = txtResult.ForeColor;
            statusa.Text = "[Property List: " + gl_variables.gl_SSLPLname + "] " + messagex; 
        }

        /// <summary>
        /// Loads the selected list, asking for its password unless a rename has already supplied
        /// the new name and password through gl_Newname.
        /// </summary>
        private void get_property_list_selected()
        {
            try
            {
                Nodex = treeView1.SelectedNode;
                gl_variables.gl_SSLPLname = Nodex.Text;
            }
            catch (Exception exterr)
            {
                print_message2("The selected nodee is null! " + exterr.Message, Color.Red);
                return;
            }

            if (gl_variables.gl_Newname != true)
            {
                
                frmSSLPLPassword1 frm = new frmSSLPLPassword1();

                frm.ShowDialog();

                // A cancelled password dialog disables the list actions, empties the ListView and
                // deselects the tree node, so the same node can be picked again to retry.
                if (gl_variables.gl_button_ok != true)
                {
                    mnuDeleteSSLPL.Enabled = false;
                    btnDeleteSSLPL.Enabled = false;
                    mItemDelete.Enabled = false;

                    mnuRenameSSLPL.Enabled = false;
                    btnRenameSSLPL.Enabled = false;
                    mItemRename.Enabled = false;
                    mnuCopySSLPL.Enabled = false;

                    ListView1.Items.Clear();
                    gbSPL.Text = "SSL Property List Editing - ";
                    statusa.Text = "";
                    SSLPLV_change = false;
                    treeView1.SelectedNode = null;
                   
                    return;
                }
            }
            else
            {
                // The flag is consumed here, and the name and password from the rename dialog
                // replace the current ones without a prompt.
                gl_variables.gl_Newname = false;
                gl_variables.gl_SSLPLname = gl_variables.gl_NewSSLPLname;
                gl_variables.gl_SSLPLPassword = gl_variables.gl_NewSSLPLPassword;
            }
       
            if (!get_property_list_item())
                return;
            // A freshly loaded list has no pending edits, so Save is disabled while Delete, Rename
            // and Copy become available.
            btnSaveSSLPL.Enabled = false;
            mnuSaveSSLPL.Enabled = false;
            btnSaveAsSSLPL.Enabled = false;
            mnuSaveAsSSLPL.Enabled = false;
 
            btnDeleteSSLPL.Enabled = true;
            mnuDeleteSSLPL.Enabled = true;
            mItemDelete.Enabled = true;

            btnRenameSSLPL.Enabled = true;
            mnuRenameSSLPL.Enabled = true;
            mItemRename.Enabled = true;
            mnuCopySSLPL.Enabled = true;
        }

        /// <summary>
        /// Loads the named list with the current password into the ListView and returns false when
        /// the native load fails or throws.
        /// </summary>
        private bool get_property_list_item()
        {
            ListViewItem litem;
            IntPtr hProp;
            try
            {
                status = LoadPropertyList(gl_variables.gl_SSLPLname, gl_variables.gl_SSLPLPassword, out hProp);
                if (status != 0)
                {
                    // Both branches log the library's error text; a wrong password or a missing
                    // list ends here without touching the ListView.
                    if (status == 9)
                    {

                        print_message2(return_error_message(status), Color.Red);
                    }
                    else
                    {

                        print_message2(return_error_message(status), Color.Red);
                    }
                    return false;
                }
                else
                    print_message2("Load the SSL property List \"" + gl_variables.gl_SSLPLname + "\" successfully.", Color.Black);
            }
            catch (Exception ex)
            {
                print_message2(ex.Message, Color.Red);
                return false;
            }
            ListView1.Items.Clear();
            ListView1.GridLines = true;
            StringBuilder prop_value;
            int value_len;
            // Rows are added in SPL_ITEMS order, which keeps each row index equal to its
            // property's index.
            foreach (string item in SPL_ITEMS)
            {

                litem = ListView1.Items.Add(item);
                // Each value is read into a 255-character buffer and shown in the second column.
                prop_value = new StringBuilder(255);
                value_len = 255;
                status = GetSSLProperty(item, prop_value, ref value_len, hProp);
                litem.SubItems.Insert(1, new ListViewItem.ListViewSubItem(null, prop_value.ToString()));

            }

            // The handle is released once all fourteen values have been copied into the ListView.
            FreePropertyList(hProp);
   
            // Row 1 holds CertificateStoreType; an exact match with the opt1 store type text sets
            // the flag that the file rows read.
            if (ListView1.Items[1].SubItems[1].Text.Equals("U2"))
            {
                gl_variables.gl_StoreType_U2 = true;

            }
            else
            {
                gl_variables.gl_StoreType_U2 = false;

            }
            // Clearing the text raises txtValue_TextChanged and sets SSLPLV_change, so the flag is
            // reset only afterwards.
            txtValue.Text = "";
            SSLPLV_change = false;
            gbSPL.Text = "SSL Property List Editing - " + gl_variables.gl_SSLPLname;
            return true;
        }

        /// <summary>
        /// Joins the title and message with one space and ends the result with a newline.
        /// </summary>
        private string return_message2(string title, string error_message)
        {
            string messagex = title;

            messagex = messagex + " " + error_message + Environment.NewLine;
            return messagex;

        }

        /// <summary>
        /// Returns text in the form Error N: message, for example Error 9: followed by the
        /// library's message for status 9; the status field now holds the result of
        /// GetSSLErrorText.
        /// </summary>
        private string return_error_message(int error_code)
        {
            string messagex = "";
            StringBuilder error_text = new StringBuilder(255);
            int len = 255;
            status = GetSSLErrorText(error_code, error_text, ref len);
            messagex = "Error " + error_code.ToString() + ": " + error_text.ToString();
            return messagex;
       
        }

        /// <summary>
        /// File menu entries forward to the button handlers so both paths share the same prompts.
        /// </summary>
        private void nmuNew_Click(object sender, EventArgs e)
        {
            btnNewSSLPL_Click(sender, e);
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            btnDeleteSSLPL_Click(sender, e);
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            btnSaveSPL_Click(sender, e);
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            btnSaveAs_Click(sender, e);
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Renames by copying: the current rows are saved under the new name and password, and then
        /// the old list is deleted with the old password.
        /// </summary>
        private void btnRenameSSLPL_Click(object sender, EventArgs e)
        {
            gl_variables.gl_Newname = false;
            string str = "Do you want to rename the \"" + gl_variables.gl_SSLPLname + "\" SSL property list?";
            DialogResult rdlg1 = MessageBox.Show(str, "Rename SSL property list", MessageBoxButtons.YesNo);
            if (rdlg1 == DialogResult.Yes)
            {
                frmSSLPLPassword2 frm = new frmSSLPLPassword2();

                frm.ShowDialog();

                if (gl_variables.gl_button_ok == false)
                    return;
                try
                {
                    // A name already present in the tree stops the rename before anything is
                    // written.
                    TreeNode foundNode = SearchNode(gl_variables.gl_NewSSLPLname, treeView1.Nodes[0]);
                    if (foundNode != null)
                    {
                        print_message2("The new SSL property name " + gl_variables.gl_NewSSLPLname + " was found in the list!", Color.Red);
                        return;
                    }

                    IntPtr hProp;

                    status = NewPropertyList(out hProp);

                    for (int i = 0; i < ListView1.Items.Count; i++)
                    {
                        status = SetSSLProperty(ListView1.Items[i].Text, ListView1.Items[i].SubItems[1].Text, hProp);
                    }
                    // The copy must exist before the old list is deleted; when saving the copy
                    // fails, the old list is left untouched.
                    status = SavePropertyList(hProp, gl_variables.gl_NewSSLPLname, gl_variables.gl_NewSSLPLPassword);
                    if (status == 0)
                        countspl++;
                    else
                    {
                        print_message2("*. Failed to create a new SSL Property List!", Color.Red);
                        print_message2(return_error_message(status), Color.Red);
                        return;
                    }
                    
                   gbSPL.Text = "SSL Property List Editing - ";
                }
                catch (Exception ec)
                {
                    print_message2("*. Failed to create a new SSL Property List!" + ec.Message, Color.Red);
                    return;
                }

                try
                {
                    // When this delete fails, the copy saved above still exists under the new
                    // name, and the password field is set back to gl_SSLPLPassword_Old.
                    status = DeletePropertyList(gl_variables.gl_SSLPLname, gl_variables.gl_SSLPLPassword);
                    if (status == 0)
                    {
                        countspl--;
                        print_message1("Renamed \"" + gl_variables.gl_SSLPLname + "\" to \"" + gl_variables.gl_NewSSLPLname + "\" successfully!");
                        Nodex.Text = gl_variables.gl_NewSSLPLname;

                    }
                    else
                    {
                        gl_variables.gl_SSLPLPassword = gl_variables.gl_SSLPLPassword_Old;
                        print_message2("*. Failed to delete an existing SSL Property List!", Color.Red);
                        print_message2(return_error_message(status), Color.Red);
                        return;
                    }

                }
                catch (Exception edelete)
                {
                    print_message2(edelete.Message, Color.Red);
                    return;
                }
                Nodex.Text = gl_variables.gl_NewSSLPLname;
                Reset_Default_Values();
                // The name list, the current name and the tree node are switched to the new name
                // before the list is loaded again.
                if (countspl > 0)
                {
                    gl_variables.pllist.Remove(gl_variables.gl_SSLPLname);
                    gl_variables.pllist.Add(gl_variables.gl_NewSSLPLname);
                    gl_variables.gl_SSLPLname = gl_variables.gl_NewSSLPLname;
                    get_property_list_selected();
                }

            }
        }

        private void mnuRenameSSLPL_Click(object sender, EventArgs e)
        {
            btnRenameSSLPL_Click(sender, e);
        }

        /// <summary>
        /// Copy uses the Save As handler, so a copy is a Save As of the current rows.
        /// </summary>
        private void mnuCopySSLPL_Click(object sender, EventArgs e)
        {
            btnSaveAs_Click(sender, e);
        }

        /// <summary>
        /// Switches the library's tracing: when it is on, a call with an empty file name and level
        /// 0 stops it; when it is off, a level is chosen in frmSetLogLevel and tracing starts with
        /// the file from the TRACELOG setting.
        /// </summary>
        private void mnuTrace_Click(object sender, EventArgs e)
        {
            
            if (gl_variables.gl_TracceOn == true)
            {
                status = SetSSLTrace("",0);
                if (status == 0)
                    print_message2("Trace enabled=false. Tracing stopped.", Color.Blue);
                else
                {
                    print_message2("Trace - could not be disbaled", Color.Red);
                    print_message2(return_error_message(status), Color.Red);
                }
                // The menu labels and gl_TracceOn switch regardless of the native status; a
                // failure is only logged.
                mnuTrace.Text = "Trace [Logging is off]";
                mItemTrace.Text = "Trace [Logging is off]";
                mnuTrace.Image = null;
                gl_variables.gl_TracceOn = false;
                return;
            }
            frmSetLogLevel frm = new frmSetLogLevel();

            frm.ShowDialog();

            // gl_button_ok false means the level dialog was cancelled, and tracing is left off.
            if (gl_variables.gl_button_ok != true)
            {
                return;
            }
            status = SetSSLTrace(gl_variables.tracefilename, gl_variables.glloglevel);
            if (status == 0)
            {
                print_message2("Trace enabled=true. Tracing started, the log level is set to " + gl_variables.glloglevel + ".", Color.Blue);
                print_message2("The enabled trace file is \"" + gl_variables.tracefilename + "\"", Color.Blue);
            }
            else
            {
                print_message2("Trace - could not be enabled" , Color.Red);
                print_message2(return_error_message(status), Color.Red);
            }
            mnuTrace.Text = "Trace [Logging is on]";
            mItemTrace.Text = "Trace [Logging is on]";
            mnuTrace.Image = global::SSLConfigEditor.Properties.Resources.log;
            gl_variables.gl_TracceOn = true;
            
        }


        /// <summary>
        /// Empties the ListView and the editor fields; clearing txtValue raises
        /// txtValue_TextChanged like any other change.
        /// </summary>
        private void Reset_Default_Values()
        {
            ListView1.Items.Clear();
            gbSPL.Text = "SSL Property List Editing - ";
            txtProperty.Text = "";
            txtDescription.Text = "";
            txtValue.Text = "";
        }

        /// <summary>
        /// Disables the actions that need a loaded list and clears both guard flags that
        /// treeView1_AfterSelect checks.
        /// </summary>
        private void Set_Default_Enable_false()
        {
            btnDeleteSSLPL.Enabled = false;
            mnuDeleteSSLPL.Enabled = false;
            mItemDelete.Enabled = false;

            btnRenameSSLPL.Enabled = false;
            mnuRenameSSLPL.Enabled = false;
            mItemRename.Enabled = false;
            mnuCopySSLPL.Enabled = false;

            btnSaveSSLPL.Enabled = false;
            mnuSaveSSLPL.Enabled = false;

            btnOK.Enabled = false;

            gl_variables.gl_NewAction = false;
            gl_variables.gl_DeleteAction = false;
        }


        /// <summary>
        /// Default values written by btnNewSSLPL_Click for all fourteen properties. Mixed-case
        /// Generous and Default still select the right options because row selection compares
        /// upper-cased text.
        /// </summary>
        private void Set_Default_New_SSLPL()
        {

            gl_variables.SSLVersion = "SSLv3";
            gl_variables.CertificateStoreType = "U2";


            gl_variables.CACertificate = "";
            gl_variables.MyCertificate = "";
            gl_variables.MyPrivateKey = "";
            gl_variables.PrivateKeyPassword = "";
            gl_variables.TrustedPeerName = "";

  
            gl_variables.AuthenticationStrength = "Generous";
                 

            gl_variables.CertificatePath = "Default";
            gl_variables.CipherSuite = "";
            gl_variables.AuthenticationDepth = "5";
            gl_variables.CRL = "";
            gl_variables.ClientAuthentication = "false";
            gl_variables.RandomFileLocation = ".";

            // Cleared here so that only a confirmed frmNewSSLPL1 dialog, which sets it, leads to
            // creation.
            gl_variables.gl_NewSSLPL = false;
        }

        /// <summary>
        /// Depth-first, case-sensitive search over a node, its descendants and its following
        /// siblings; for a root with children A and B, searching B checks the root, descends to A,
        /// then moves to B and returns it.
        /// </summary>
        private TreeNode SearchNode(string SearchText, TreeNode StartNode)
        {
            TreeNode FoundNode = null;
            while (StartNode != null)
            {
                if (StartNode.Text.Equals(SearchText))
                {
                    FoundNode = StartNode;
                    break;
                }
                if (StartNode.Nodes.Count != 0)
                {
                    FoundNode = SearchNode(SearchText, StartNode.Nodes[0]); //Recursive
                    if (FoundNode != null) break;
                }
                StartNode = StartNode.NextNode;
            }
            return FoundNode;
        }

        /// <summary>
        /// Keeps the newest log line in view by moving the caret to the end after every change.
        /// </summary>
        private void txtResult_TextChanged(object sender, EventArgs e)
        {
            txtResult.SelectionStart = txtResult.Text.Length;
            txtResult.ScrollToCaret();
        }


        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        
        /// <summary>
        /// Shows the shared property box; PropertyBox_MouseLeave hides the same instance.
        /// </summary>
        private void ListView1_MouseHover(object sender, EventArgs e)
        {
            PropertyBox.Show();
   
        }

        private void PropertyBox_MouseLeave(object sender, EventArgs e)
        {
            PropertyBox.Hide();
          
        }

        private void SSLConfigEditor_SizeChanged(object sender, EventArgs e)
        {
            form_size_change();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            form_size_change();
        }

        /// <summary>
        /// Clamps a column dragged narrower than the minimum back to the minimum width.
        /// </summary>
        private void ListView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (ListView1.Columns[e.ColumnIndex].Width < _minimumColumnWidth)
            {
                ListView1.Columns[e.ColumnIndex].Width = _minimumColumnWidth;
            }
        }

        /// <summary>
        /// Lays out the controls by hand from the form size and the splitter position; exceptions
        /// are appended to the log.
        /// </summary>
        private void form_size_change()
        {
            try
            {
                // Shrinking below the starting size is undone; setting Width raises SizeChanged
                // again, and that nested call finds the size at the minimum.
                if (this.Width < gl_variables.gl_Width)
                    this.Width = gl_variables.gl_Width;

                // With width 840 and splitter 213: tree 209 wide, pos1 = 840 - 213 - 16 = 611, log
                // 591, editor group at 611 - 298 - 2 = 313, list group 309, ListView 305 and Value
                // column 305 - 150 = 155.
                int pos = splitContainer1.SplitterDistance;
                int pos1 = 0;
                treeView1.Width = pos - 4;
                pos1 = this.Width - pos - 16;
                txtResult.Width = pos1 - 20;
                gbSPLE.Location = new Point(pos1 - gbSPLE.Width - 2, gbSPLE.Location.Y);

                gbSPL.Width = pos1 - gbSPLE.Width - 4;
                ListView1.Width = gbSPL.Width - 4;


                ListView1.Columns[1].Width = ListView1.Width - _minimumColumnWidth;
                btnExit.Location = new Point(gbSPLE.Location.X + btnOK.Location.X +
                  10, btnExit.Location.Y);


                if (this.Height < gl_variables.gl_Height)
                    this.Height = gl_variables.gl_Height;

                // Vertical positions are measured from the status bar, so the tree, the list
                // buttons and the log follow it as the form grows.
                treeView1.Height = statusBar.Location.Y - treeView1.Location.Y - 33;
                btnNewSSLPL.Location = new Point(btnNewSSLPL.Location.X, statusBar.Location.Y - 29);
                btnDeleteSSLPL.Location = new Point(btnDeleteSSLPL.Location.X, btnNewSSLPL.Location.Y);

                btnRenameSSLPL.Location = new Point(btnRenameSSLPL.Location.X, btnNewSSLPL.Location.Y);
                txtResult.Height = statusBar.Location.Y - txtResult.Location.Y - 3;
                this.Refresh();
            }
            catch (Exception exresult)
            {
                txtResult.Text = txtResult.Text + exresult.Message + Environment.NewLine;
            }
        }


        private void gbSPL_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Container for designer components such as toolTip1; disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Sorting is set to Ascending here and replaced by None at load, and the
        /// New button starts disabled until the load finds the native library.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSLConfigEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnRenameSSLPL = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btnNewSSLPL = new System.Windows.Forms.Button();
            this.btnDeleteSSLPL = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.RichTextBox();
            this.btnSaveAsSSLPL = new System.Windows.Forms.Button();
            this.btnSaveSSLPL = new System.Windows.Forms.Button();
            this.gbSPLE = new System.Windows.Forms.GroupBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtProperty = new System.Windows.Forms.TextBox();
            this.bgValue = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.opt4 = new System.Windows.Forms.RadioButton();
            this.opt3 = new System.Windows.Forms.RadioButton();
            this.opt2 = new System.Windows.Forms.RadioButton();
            this.opt1 = new System.Windows.Forms.RadioButton();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblProperty = new System.Windows.Forms.Label();
            this.gbSPL = new System.Windows.Forms.GroupBox();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.Parameter = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.btnExit = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusa = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewSSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteSSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameSSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveSSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAsSSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopySSLPL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeperator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetNewFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DefaultFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbSPLE.SuspendLayout();
            this.bgValue.SuspendLayout();
            this.gbSPL.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnRenameSSLPL);
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.btnNewSSLPL);
            this.splitContainer1.Panel1.Controls.Add(this.btnDeleteSSLPL);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtResult);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveAsSSLPL);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveSSLPL);
            this.splitContainer1.Panel2.Controls.Add(this.gbSPLE);
            this.splitContainer1.Panel2.Controls.Add(this.gbSPL);
            this.splitContainer1.Panel2.Controls.Add(this.btnExit);
            this.splitContainer1.Panel2.Tag = "aaaaaa";
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(824, 535);
            this.splitContainer1.SplitterDistance = 213;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // btnRenameSSLPL
            // 
            this.btnRenameSSLPL.Enabled = false;
            this.btnRenameSSLPL.Location = new System.Drawing.Point(127, 487);
            this.btnRenameSSLPL.Name = "btnRenameSSLPL";
            this.btnRenameSSLPL.Size = new System.Drawing.Size(55, 23);
            this.btnRenameSSLPL.TabIndex = 22;
            this.btnRenameSSLPL.Text = "Rename SSL property list";
            this.btnRenameSSLPL.UseVisualStyleBackColor = true;
            this.btnRenameSSLPL.Click += new System.EventHandler(this.btnRenameSSLPL_Click);
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(5, 28);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(199, 453);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // btnNewSSLPL
            // 
            this.btnNewSSLPL.Enabled = false;
            this.btnNewSSLPL.Location = new System.Drawing.Point(5, 487);
            this.btnNewSSLPL.Name = "btnNewSSLPL";
            this.btnNewSSLPL.Size = new System.Drawing.Size(56, 23);
            this.btnNewSSLPL.TabIndex = 20;
            this.btnNewSSLPL.Text = "New SSL property list";
            this.btnNewSSLPL.UseVisualStyleBackColor = true;
            this.btnNewSSLPL.Click += new System.EventHandler(this.btnNewSSLPL_Click);
            // 
            // btnDeleteSSLPL
            // 
            this.btnDeleteSSLPL.Enabled = false;
            this.btnDeleteSSLPL.Location = new System.Drawing.Point(66, 487);
            this.btnDeleteSSLPL.Name = "btnDeleteSSLPL";
            this.btnDeleteSSLPL.Size = new System.Drawing.Size(55, 23);
            this.btnDeleteSSLPL.TabIndex = 21;
            this.btnDeleteSSLPL.Text = "Delete SSL property list";
            this.btnDeleteSSLPL.UseVisualStyleBackColor = true;
            this.btnDeleteSSLPL.Click += new System.EventHandler(this.btnDeleteSSLPL_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(9, 414);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(589, 96);
            this.txtResult.TabIndex = 31;
            this.txtResult.Text = "";
            this.txtResult.TextChanged += new System.EventHandler(this.txtResult_TextChanged);
            // 
            // btnSaveAsSSLPL
            // 
            this.btnSaveAsSSLPL.Enabled = false;
            this.btnSaveAsSSLPL.Location = new System.Drawing.Point(81, 386);
            this.btnSaveAsSSLPL.Name = "btnSaveAsSSLPL";
            this.btnSaveAsSSLPL.Size = new System.Drawing.Size(66, 23);
            this.btnSaveAsSSLPL.TabIndex = 23;
            this.btnSaveAsSSLPL.Text = "Save As";
            this.btnSaveAsSSLPL.UseVisualStyleBackColor = true;
            this.btnSaveAsSSLPL.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnSaveSSLPL
            // 
            this.btnSaveSSLPL.Enabled = false;
            this.btnSaveSSLPL.Location = new System.Drawing.Point(9, 386);
            this.btnSaveSSLPL.Name = "btnSaveSSLPL";
            this.btnSaveSSLPL.Size = new System.Drawing.Size(66, 23);
            this.btnSaveSSLPL.TabIndex = 22;
            this.btnSaveSSLPL.Text = "Save";
            this.btnSaveSSLPL.UseVisualStyleBackColor = true;
            this.btnSaveSSLPL.Click += new System.EventHandler(this.btnSaveSPL_Click);
            // 
            // gbSPLE
            // 
            this.gbSPLE.Controls.Add(this.txtDescription);
            this.gbSPLE.Controls.Add(this.lblDescription);
            this.gbSPLE.Controls.Add(this.txtProperty);
            this.gbSPLE.Controls.Add(this.bgValue);
            this.gbSPLE.Controls.Add(this.lblProperty);
            this.gbSPLE.Location = new System.Drawing.Point(297, 28);
            this.gbSPLE.Name = "gbSPLE";
            this.gbSPLE.Size = new System.Drawing.Size(298, 352);
            this.gbSPLE.TabIndex = 28;
            this.gbSPLE.TabStop = false;
            this.gbSPLE.Text = "Property Editor";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(13, 69);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(275, 182);
            this.txtDescription.TabIndex = 24;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(7, 53);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 21;
            this.lblDescription.Text = "Description:";
            // 
            // txtProperty
            // 
            this.txtProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProperty.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.txtProperty.Location = new System.Drawing.Point(62, 26);
            this.txtProperty.Name = "txtProperty";
            this.txtProperty.Size = new System.Drawing.Size(220, 20);
            this.txtProperty.TabIndex = 22;
            // 
            // bgValue
            // 
            this.bgValue.Controls.Add(this.btnOK);
            this.bgValue.Controls.Add(this.opt4);
            this.bgValue.Controls.Add(this.opt3);
            this.bgValue.Controls.Add(this.opt2);
            this.bgValue.Controls.Add(this.opt1);
            this.bgValue.Controls.Add(this.btnBrowse);
            this.bgValue.Controls.Add(this.txtValue);
            this.bgValue.Location = new System.Drawing.Point(10, 257);
            this.bgValue.Name = "bgValue";
            this.bgValue.Size = new System.Drawing.Size(278, 89);
            this.bgValue.TabIndex = 29;
            this.bgValue.TabStop = false;
            this.bgValue.Text = "Value:";
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(202, 55);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // opt4
            // 
            this.opt4.AutoSize = true;
            this.opt4.Location = new System.Drawing.Point(112, 62);
            this.opt4.Name = "opt4";
            this.opt4.Size = new System.Drawing.Size(62, 17);
            this.opt4.TabIndex = 29;
            this.opt4.TabStop = true;
            this.opt4.Text = "Option4";
            this.opt4.UseVisualStyleBackColor = true;
            this.opt4.Visible = false;
            this.opt4.CheckedChanged += new System.EventHandler(this.opt4_CheckedChanged);
            // 
            // opt3
            // 
            this.opt3.AutoSize = true;
            this.opt3.Location = new System.Drawing.Point(8, 64);
            this.opt3.Name = "opt3";
            this.opt3.Size = new System.Drawing.Size(62, 17);
            this.opt3.TabIndex = 28;
            this.opt3.TabStop = true;
            this.opt3.Text = "Option3";
            this.opt3.UseVisualStyleBackColor = true;
            this.opt3.Visible = false;
            this.opt3.CheckedChanged += new System.EventHandler(this.opt3_CheckedChanged);
            // 
            // opt2
            // 
            this.opt2.AutoSize = true;
            this.opt2.Location = new System.Drawing.Point(112, 42);
            this.opt2.Name = "opt2";
            this.opt2.Size = new System.Drawing.Size(62, 17);
            this.opt2.TabIndex = 27;
            this.opt2.TabStop = true;
            this.opt2.Text = "Option2";
            this.opt2.UseVisualStyleBackColor = true;
            this.opt2.Visible = false;
            this.opt2.CheckedChanged += new System.EventHandler(this.opt2_CheckedChanged);
            // 
            // opt1
            // 
            this.opt1.AutoSize = true;
            this.opt1.Location = new System.Drawing.Point(9, 42);
            this.opt1.Name = "opt1";
            this.opt1.Size = new System.Drawing.Size(62, 17);
            this.opt1.TabIndex = 26;
            this.opt1.TabStop = true;
            this.opt1.Text = "Option1";
            this.opt1.UseVisualStyleBackColor = true;
            this.opt1.Visible = false;
            this.opt1.CheckedChanged += new System.EventHandler(this.opt1_CheckedChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(202, 15);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(74, 23);
            this.btnBrowse.TabIndex = 25;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(10, 17);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(182, 20);
            this.txtValue.TabIndex = 23;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // lblProperty
            // 
            this.lblProperty.AutoSize = true;
            this.lblProperty.Location = new System.Drawing.Point(7, 26);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(49, 13);
            this.lblProperty.TabIndex = 0;
            this.lblProperty.Text = "Property:";
            // 
            // gbSPL
            // 
            this.gbSPL.Controls.Add(this.ListView1);
            this.gbSPL.Location = new System.Drawing.Point(3, 28);
            this.gbSPL.Name = "gbSPL";
            this.gbSPL.Size = new System.Drawing.Size(288, 352);
            this.gbSPL.TabIndex = 18;
            this.gbSPL.TabStop = false;
            this.gbSPL.Text = "Property List";
            // 
            // ListView1
            // 
            this.ListView1.BackColor = System.Drawing.SystemColors.Window;
            this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Parameter,
            this.Value});
            this.ListView1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListView1.GridLines = true;
            this.ListView1.Location = new System.Drawing.Point(6, 19);
            this.ListView1.MultiSelect = false;
            this.ListView1.Name = "ListView1";
            this.ListView1.ShowItemToolTips = true;
            this.ListView1.Size = new System.Drawing.Size(273, 322);
            this.ListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListView1.TabIndex = 17;
            this.ListView1.UseCompatibleStateImageBehavior = false;
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(510, 386);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(74, 23);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusa,
            this.toolStripStatusLabel1});
            this.statusBar.Location = new System.Drawing.Point(0, 513);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(824, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "statusStrip1";
            this.statusBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked_1);
            // 
            // statusa
            // 
            this.statusa.Name = "statusa";
            this.statusa.Size = new System.Drawing.Size(0, 17);
            this.statusa.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.toolStripMenuItem11});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(824, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewSSLPL,
            this.mnuDeleteSSLPL,
            this.mnuRenameSSLPL,
            this.mnuSaveSSLPL,
            this.mnuSaveAsSSLPL,
            this.mnuCopySSLPL,
            this.mnuRefresh,
            this.mnuTrace,
            this.mnuSeperator,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuNewSSLPL
            // 
            this.mnuNewSSLPL.Enabled = false;
            this.mnuNewSSLPL.Name = "mnuNewSSLPL";
            this.mnuNewSSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuNewSSLPL.Text = "New";
            this.mnuNewSSLPL.Click += new System.EventHandler(this.nmuNew_Click);
            // 
            // mnuDeleteSSLPL
            // 
            this.mnuDeleteSSLPL.Enabled = false;
            this.mnuDeleteSSLPL.Name = "mnuDeleteSSLPL";
            this.mnuDeleteSSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuDeleteSSLPL.Text = "Delete";
            this.mnuDeleteSSLPL.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuRenameSSLPL
            // 
            this.mnuRenameSSLPL.Enabled = false;
            this.mnuRenameSSLPL.Name = "mnuRenameSSLPL";
            this.mnuRenameSSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuRenameSSLPL.Text = "Rename";
            this.mnuRenameSSLPL.Click += new System.EventHandler(this.mnuRenameSSLPL_Click);
            // 
            // mnuSaveSSLPL
            // 
            this.mnuSaveSSLPL.Enabled = false;
            this.mnuSaveSSLPL.Name = "mnuSaveSSLPL";
            this.mnuSaveSSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuSaveSSLPL.Text = "Save";
            this.mnuSaveSSLPL.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuSaveAsSSLPL
            // 
            this.mnuSaveAsSSLPL.Enabled = false;
            this.mnuSaveAsSSLPL.Name = "mnuSaveAsSSLPL";
            this.mnuSaveAsSSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuSaveAsSSLPL.Text = "SaveAs";
            this.mnuSaveAsSSLPL.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // mnuCopySSLPL
            // 
            this.mnuCopySSLPL.Enabled = false;
            this.mnuCopySSLPL.Name = "mnuCopySSLPL";
            this.mnuCopySSLPL.Size = new System.Drawing.Size(194, 22);
            this.mnuCopySSLPL.Text = "Copy";
            this.mnuCopySSLPL.Click += new System.EventHandler(this.mnuCopySSLPL_Click);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(194, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // mnuTrace
            // 
            this.mnuTrace.Name = "mnuTrace";
            this.mnuTrace.Size = new System.Drawing.Size(194, 22);
            this.mnuTrace.Text = "Trace [Logging is off]";
            this.mnuTrace.Click += new System.EventHandler(this.mnuTrace_Click);
            // 
            // mnuSeperator
            // 
            this.mnuSeperator.Name = "mnuSeperator";
            this.mnuSeperator.Size = new System.Drawing.Size(194, 22);
            this.mnuSeperator.Text = "------------------------";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(194, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp,
            this.mnuAbout});
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem11.Text = "Help";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(201, 22);
            this.mnuHelp.Text = "Help Topics";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(201, 22);
            this.mnuAbout.Text = "About SSL Config Editor";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // OpenFileMenuItem
            // 
            this.OpenFileMenuItem.Name = "OpenFileMenuItem";
            this.OpenFileMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // SaveFileMenuItem
            // 
            this.SaveFileMenuItem.Name = "SaveFileMenuItem";
            this.SaveFileMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Name = "SaveAsMenuItem";
            this.SaveAsMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(32, 19);
            // 
            // SetNewFileMenuItem
            // 
            this.SetNewFileMenuItem.Name = "SetNewFileMenuItem";
            this.SetNewFileMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // DefaultFileMenuItem
            // 
            this.DefaultFileMenuItem.Name = "DefaultFileMenuItem";
            this.DefaultFileMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // exitToolStripMenuItem3
            // 
            this.exitToolStripMenuItem3.Name = "exitToolStripMenuItem3";
            this.exitToolStripMenuItem3.Size = new System.Drawing.Size(32, 19);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // AboutMenuItem1
            // 
            this.AboutMenuItem1.Name = "AboutMenuItem1";
            this.AboutMenuItem1.Size = new System.Drawing.Size(32, 19);
            // 
            // SSLConfigEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 535);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(840, 573);
            this.Name = "SSLConfigEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SSL Configuration Editor (Windows)";
            this.Load += new System.EventHandler(this.SSLConfigEditor_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbSPLE.ResumeLayout(false);
            this.gbSPLE.PerformLayout();
            this.bgValue.ResumeLayout(false);
            this.bgValue.PerformLayout();
            this.gbSPL.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ColumnHeader Parameter;
        private System.Windows.Forms.ColumnHeader Value;
        private System.Windows.Forms.GroupBox gbSPL;
        private System.Windows.Forms.TextBox txtProperty;
        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.Button btnNewSSLPL;
        private System.Windows.Forms.Button btnSaveSSLPL;
        private System.Windows.Forms.Button btnDeleteSSLPL;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem SetNewFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DefaultFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSeperator;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.GroupBox gbSPLE;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.GroupBox bgValue;
        private System.Windows.Forms.RadioButton opt4;
        private System.Windows.Forms.RadioButton opt3;
        private System.Windows.Forms.RadioButton opt2;
        private System.Windows.Forms.RadioButton opt1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSaveAsSSLPL;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripStatusLabel statusa;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuNewSSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteSSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAsSSLPL;
        /// <summary>
        /// Rich text log that the print_message helpers append to in color.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtResult;
        private System.Windows.Forms.Button btnRenameSSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameSSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuCopySSLPL;
        private System.Windows.Forms.ToolStripMenuItem mnuTrace;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Public so other code can reach the rows; each row's Value column is the text that the
        /// save paths pass to SetSSLProperty.
        /// </summary>
        public System.Windows.Forms.ListView ListView1;

    }

   
}
