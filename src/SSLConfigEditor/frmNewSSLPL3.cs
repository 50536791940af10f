/*
 * Collects the advanced options on the SSL property list wizard's last page and copies them into
 * the shared gl_variables settings. Load fills the depth list, registers this instance in
 * gl_variables and wires hover tooltips, adding the per-control tips only when gl_hover_on is set.
 * Back copies the text values and shows the second page through its shared reference. Finish
 * copies every value, encodes the certificate path choice, sets the request flag and closes all
 * three wizard pages; Cancel closes them with the flag false. The browse dialogs fill the text
 * boxes and keep gl_certpath as the start folder for the next dialog.
 */
using System;
using System.Windows.Forms;


namespace SSLConfigEditor
{
    public partial class frmNewSSLPL3 : Form
    {
        /// <summary>
        /// Builds the designer controls only; the depth list, tooltip wiring and shared references
        /// are set up later in Load.
        /// </summary>
        public frmNewSSLPL3()
        {
            InitializeComponent();
        }

        //Load fields
        private void frmNewSSLPL3_Load(object sender, EventArgs e)
        {


            // The CRL browse button is disabled only when the shared store type equals exactly
            // "Windows" (ordinal, case-sensitive comparison); the CRL text box stays editable
            // either way.
            if (gl_variables.CertificateStoreType == "Windows")
            {
                btnCRLBrowse.Enabled = false;
            }
            else
            {
                btnCRLBrowse.Enabled = true;
            }

            // Offers depths 1 through 20 inclusive. The combo box keeps its editable default
            // style, so a typed value outside this list is still accepted and later stored as raw
            // text.
            for (int i = 1; i <=20; i++)
	                {
                        cboAuthenticationStrength.Items.Add(i);
	                }
            // Starts at depth 5, the same text the designer sets.
            cboAuthenticationStrength.Text = "5";
           
            
            // Marks page three as open and publishes this instance so other code can reach it
            // through gl_variables.
            gl_variables.gl_form3 = true;
            gl_variables.RefToFormSSLPL3 = this;

            // Labels and group boxes always get tooltips; every MouseLeave uses one shared handler
            // that deactivates toolTip1.
            lblTrustedpeers.MouseHover += new EventHandler(lblTrustedpeers_MouseHover);
            lblTrustedpeers.MouseLeave += new EventHandler(toolTip_MouseLeave);
            lblRandomFile.MouseHover += new EventHandler(lblRandomFile_MouseHover);
            lblRandomFile.MouseLeave += new EventHandler(toolTip_MouseLeave);
            lblAuthentificationdepth.MouseHover += new EventHandler(lblAuthentificationdepth_MouseHover);
            lblAuthentificationdepth.MouseLeave += new EventHandler(toolTip_MouseLeave);
            gbClientAuth.MouseHover += new EventHandler(gbClientAuth_MouseHover);
            gbClientAuth.MouseLeave += new EventHandler(toolTip_MouseLeave);
            gbCertificatePath.MouseHover += new EventHandler(gbCertificatePath_MouseHover);
            gbCertificatePath.MouseLeave += new EventHandler(toolTip_MouseLeave);
            lblCRL.MouseHover += new EventHandler(lblCRL_MouseHover);
            lblCRL.MouseLeave += new EventHandler(toolTip_MouseLeave);
            lblCipher.MouseHover += new EventHandler(lblCipher_MouseHover);
            lblCipher.MouseLeave += new EventHandler(toolTip_MouseLeave);

            // Tips on the individual buttons, check box and radio buttons are attached only if the
            // hover option is on when the form loads; changing the option later does not affect an
            // open form.
            if (gl_variables.gl_hover_on)
            {
                btnLocBrowse.MouseHover += new EventHandler(btnLocBrowse_MouseHover);
                btnLocBrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
                chkClientAuthentication.MouseHover += new EventHandler(chkClientAuthentication_MouseHover);
                chkClientAuthentication.MouseLeave += new EventHandler(toolTip_MouseLeave);
                optDefault.MouseHover += new EventHandler(optDefault_MouseHover);
                optDefault.MouseLeave += new EventHandler(toolTip_MouseLeave);
                optRelative.MouseHover += new EventHandler(optRelative_MouseHover);
                optRelative.MouseLeave += new EventHandler(toolTip_MouseLeave);
                optPath.MouseHover += new EventHandler(optPath_MouseHover);
                optPath.MouseLeave += new EventHandler(toolTip_MouseLeave);
                btnPathBrowse.MouseHover += new EventHandler(btnPathBrowse_MouseHover);
                btnPathBrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
                optENV.MouseHover += new EventHandler(optENV_MouseHover);
                optENV.MouseLeave += new EventHandler(toolTip_MouseLeave);
                btnCRLBrowse.MouseHover += new EventHandler(btnCRLBrowse_MouseHover);
                btnCRLBrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
              
             }

        }

        //Cancel button click
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Records that no list is to be created, closes pages one and two through their shared
            // references, then this page, and clears all three open flags.
            gl_variables.gl_NewSSLPL = false;
            gl_variables.RefToFormSSLPL1.Close();
            gl_variables.RefToFormSSLPL2.Close();
            this.Close();
            gl_variables.gl_form1 = false;
            gl_variables.gl_form2 = false;
            gl_variables.gl_form3 = false;
        }

        //Back button click
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Only the free-text fields and the depth are copied here; client authentication and
            // the certificate path choice are written to gl_variables only by Finish.
            gl_variables.TrustedPeerName = this.txtTrustedPeerName.Text;
            gl_variables.RandomFileLocation = this.txtRandomFileLocation.Text;
            gl_variables.AuthenticationDepth = this.cboAuthenticationStrength.Text;
            gl_variables.CRL = this.txtCRL.Text;
            gl_variables.CipherSuite = this.txtCipherSuite.Text;
            //Navigate to dialog#2
            this.Visible = false;
            // This page is hidden rather than closed just before page two is shown, so its control
            // values are still there if the user comes back.
            gl_variables.RefToFormSSLPL2.Show();
        }


        //Finish button click
        private void btnFinish_Click(object sender, EventArgs e)
        {
            //Update the gl_variables and create the requested SSL property list

            gl_variables.TrustedPeerName = this.txtTrustedPeerName.Text;
            // The depth is stored as the combo box text, for example "5", not as a number.
            gl_variables.RandomFileLocation = this.txtRandomFileLocation.Text;
            gl_variables.AuthenticationDepth = this.cboAuthenticationStrength.Text;

            // Client authentication is stored as the string "true" or "false", not as a bool.
            if (this.chkClientAuthentication.Checked)
            {
                gl_variables.ClientAuthentication = "true";
            }
            else
            {
                gl_variables.ClientAuthentication = "false";
            }

            // Encodes the radio choice as one string: "Default" or "Relative" as-is, otherwise a
            // prefix plus the matching text box value. With Path checked and "D:\certs" in its
            // box, the result is "PATH=D:\certs".
            if (this.optDefault.Checked)
            {
                gl_variables.CertificatePath = "Default";
            }
            else if (this.optRelative.Checked)
            {
                gl_variables.CertificatePath = "Relative";
            }
            else if (this.optENV.Checked)
            {
                gl_variables.CertificatePath = "ENV=" + this.txtENV.Text;
            }
            else
            {
                // This final branch covers Path; it runs whenever none of the other three buttons
                // is checked.
                gl_variables.CertificatePath = "PATH=" + this.txtPath.Text;
            }

            gl_variables.CRL = this.txtCRL.Text;
            gl_variables.CipherSuite = this.txtCipherSuite.Text;

            // The request flag is set true only after every value is stored; the three pages are
            // then closed and their flags cleared in the same order Cancel uses.
            gl_variables.gl_NewSSLPL = true;
            gl_variables.RefToFormSSLPL1.Close();
            gl_variables.RefToFormSSLPL2.Close();
            this.Close();
            gl_variables.gl_form1 = false;
            gl_variables.gl_form2 = false;
            gl_variables.gl_form3 = false;

        }


        private void gbCertificatePath_Enter(object sender, EventArgs e)
        {

        }


        private void btnNext_Click(object sender, EventArgs e)
        {

        }


        ///
        ///Browse for the Random file location
        ///
        private void btnLocBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                //use new windows selection box 
                FolderBrowserDialog browser = new FolderBrowserDialog();
                browser.Description = "Select the RandomFileLocation folder";

                // Rooting the dialog at My Computer makes every drive selectable.
                browser.RootFolder = Environment.SpecialFolder.MyComputer;

                // Start in the last used folder when dialog opens
                if (System.IO.Directory.Exists(gl_variables.gl_certpath))
                {
                    // The last used folder is preselected only if it still exists on disk.
                    browser.SelectedPath = gl_variables.gl_certpath;
                }

                if (browser.ShowDialog() == DialogResult.OK)
                {
                    this.txtRandomFileLocation.Text = browser.SelectedPath;
                    // Stores the parent of the chosen folder, not the folder itself: picking
                    // C:\keys\rand stores C:\keys. For a drive root such as C:\ the parent is
                    // null, Directory.Exists(null) returns false, and the next dialog opens with
                    // no preselected folder.
                    gl_variables.gl_certpath =  System.IO.Path.GetDirectoryName(txtRandomFileLocation.Text);
                }

                
                browser.Dispose();

            }
            catch (Exception ex)
            {
                // Any exception while setting up or showing the dialog is reported in a message
                // box instead of propagating out of the click handler.
                MessageBox.Show(ex.Message);
            }
        }


        ///
        ///Browse for the cert path
        ///
        private void txtPathBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                //use new windows selection box 
                FolderBrowserDialog browser = new FolderBrowserDialog();
                browser.Description = "Set the certificate path";

                browser.RootFolder = Environment.SpecialFolder.MyComputer;

                // Start in the last used folder when dialog opens
                if (System.IO.Directory.Exists(gl_variables.gl_certpath))
                {
                    browser.SelectedPath = gl_variables.gl_certpath;
                }

                if (browser.ShowDialog() == DialogResult.OK)
                {
                    this.txtPath.Text = browser.SelectedPath;
                    // Unlike the random-file browse, this stores the chosen folder itself as the
                    // next start folder.
                    gl_variables.gl_certpath = this.txtPath.Text;
                }


                browser.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }


        ///
        ///Tooltips
        ///
        ///
        private void lblTrustedpeers_MouseHover(object sender, EventArgs e)
        {
            // Converts the screen cursor position to label coordinates so the tip appears at the
            // pointer. Active is switched back on because MouseLeave deactivates the whole
            // tooltip.
            System.Drawing.Point location = this.lblTrustedpeers.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip1, this.lblTrustedpeers, location);
        }
        /// <summary>
        /// Each remaining hover handler follows the same pattern; only the target control and
        /// resource string differ.
        /// </summary>
        private void lblRandomFile_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.lblRandomFile.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip2, this.lblRandomFile, location);
            
        }

        /// <summary>
        /// Attached only when the hover option was on at load.
        /// </summary>
        private void btnLocBrowse_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.btnLocBrowse.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip2x, this.btnLocBrowse, location);
        }
        
        private void lblAuthentificationdepth_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.lblAuthentificationdepth.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip3, this.lblAuthentificationdepth, location);
        }

        private void gbClientAuth_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.gbClientAuth.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip4, this.gbClientAuth, location);
        }

        private void chkClientAuthentication_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.chkClientAuthentication.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip41, this.chkClientAuthentication, location);
        }

        private void gbCertificatePath_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.gbCertificatePath.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip5, this.gbCertificatePath, location);
        }

        private void optDefault_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.optDefault.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip51, this.optDefault, location);
        }
        private void optRelative_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.optRelative.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip52, this.optRelative, location);
        }

        private void optPath_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.optPath.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip53, this.optPath, location);
        }
        private void btnPathBrowse_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.btnPathBrowse.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip53x, this.btnPathBrowse, location);
        }

        private void optENV_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.optENV.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip54, this.optENV, location);
        }

        private void lblCRL_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.lblCRL.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip6, this.lblCRL, location);
        }
        private void btnCRLBrowse_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.btnCRLBrowse.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip6x, this.btnCRLBrowse, location);
        }

        private void lblCipher_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point location = this.lblCipher.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            toolTip1.Show(global::SSLConfigEditor.Properties.Resources.ctip7, this.lblCipher, location);
        }
     
        /// <summary>
        /// One handler hides whatever tip is showing by deactivating toolTip1; the next hover
        /// handler reactivates it before showing its own text.
        /// </summary>
        private void toolTip_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Active = false;
        }


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being unchecked,
        /// so each handler acts only when its own button became checked and the unchecked button's
        /// handler does nothing.
        /// </summary>
        private void optPATH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optPath.Checked)
            {
                // Path enables its text box and browse button and disables the environment
                // variable box.
                this.txtPath.Enabled = true;
                this.btnPathBrowse.Enabled = true;
                this.txtENV.Enabled = false;
            }

        }

        private void optENV_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optENV.Checked)
            {
                // The environment variable name is typed directly; there is no browse button for
                // it.
                this.txtPath.Enabled = false;
                this.btnPathBrowse.Enabled = false;
                this.txtENV.Enabled = true;
            }

        }

        private void optDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optDefault.Checked)
            {
                // Default and Relative use neither text box, so both boxes and the browse button
                // are disabled; their text is kept but Finish ignores it.
                this.txtPath.Enabled = false;
                this.btnPathBrowse.Enabled = false;
                this.txtENV.Enabled = false;
            }
        }

        private void optRelative_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optRelative.Checked)
            {
                this.txtPath.Enabled = false;
                this.btnPathBrowse.Enabled = false;
                this.txtENV.Enabled = false;
            }


        }
        //Browse for the CRL if the certificate store type is not MSCAPI
        private void btnCRLBrowse_Click(object sender, EventArgs e)
        {

            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.InitialDirectory = gl_variables.gl_certpath;
                file.Filter = "(*.cer,*.crt,*.pem,*.der)|*.cer;*.crt;*.pem;*.der|All Files (*.*)|*.*";
                file.FilterIndex = 0;
                // RestoreDirectory puts the process current directory back after the dialog
                // closes, so browsing does not change how relative paths resolve afterwards.
                file.RestoreDirectory = true;

                if (file.ShowDialog() == DialogResult.OK)
                {
                    // Appends each chosen file with a semicolon separator, as the page
                    // instructions ask: an existing "a.crl" plus a chosen C:\crl\b.pem becomes
                    // "a.crl;C:\crl\b.pem". An empty box takes the file name alone, so no leading
                    // semicolon appears.
                    if (this.txtCRL.Text.Length > 0)
                    {
                        this.txtCRL.Text = this.txtCRL.Text + ";" + file.FileName;
                    }
                    else
                    {
                        this.txtCRL.Text = file.FileName;
                    }
                    // The next dialog starts in the folder of the file just chosen.
                    gl_variables.gl_certpath = System.IO.Path.GetDirectoryName(file.FileName);
                }
                file.Dispose();   //resource cleanup

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void lblAuthentificationdepth_Click(object sender, EventArgs e)
        {

        }
 
    }
}
