/*
 * Collects one wizard page of settings for a secure-connection property list: CA certificate
 * paths, a client certificate, a private key file with its password, and a strict or generous
 * authentication strength. The Back, Advanced and Finish handlers copy these values into static
 * fields on gl_variables, and the sibling wizard forms are reached through the gl_variables
 * references and the gl_form1, gl_form2 and gl_form3 flags. On load the form caches the friendly
 * names of the currently valid certificates in the local machine root store. When the store type
 * is "Windows", CA text changes are checked against that cache, and Next and Finish are disabled
 * when there is no match. A PKCS #12 file picked through Browse opens a password dialog, and any
 * password given is appended to the file path between "@@" markers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography.X509Certificates;


namespace SSLConfigEditor{
	/// <summary>
	/// Second page of the new-property-list wizard; its inputs are only read on Back, Advanced or
	/// Finish, and the text-change handlers decide whether Next and Finish are enabled.
	/// </summary>
	public class frmNewSSLPL2 : System.Windows.Forms.Form {
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Container created in InitializeComponent; toolTip1 is registered with it, so Dispose
		/// releases the tooltip together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.TextBox txtCACertificate;
        private System.Windows.Forms.Label lblPKPassword;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox gbMyCertificate;
        private System.Windows.Forms.Label lblDesc1;
        private System.Windows.Forms.Label lblCACertificate;
        private System.Windows.Forms.GroupBox gbSSLDesc;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.TextBox txtPrivateKeyPassword;
        private System.Windows.Forms.Button btnCABrowse;
        private System.Windows.Forms.Label lblPrivateKey;
        private System.Windows.Forms.Button btnMyBrowse;
        private System.Windows.Forms.TextBox txtMyCertificate;
        private System.Windows.Forms.Label lblMyCertificate;
        private System.Windows.Forms.Button btnPKBrowse;
        private System.Windows.Forms.TextBox txtPrivateKey;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.GroupBox gbAuthstrength;
        private System.Windows.Forms.RadioButton optStrict;
        private System.Windows.Forms.RadioButton optGenerous;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RichTextBox txtResult;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release the controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the two TextChanged handlers wired here also fire when the Browse
		/// handlers assign text, so validation runs after every file pick.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewSSLPL2));
			this.lblDesc2 = new System.Windows.Forms.Label();
			this.txtCACertificate = new System.Windows.Forms.TextBox();
			this.lblPKPassword = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.gbMyCertificate = new System.Windows.Forms.GroupBox();
			this.btnPKBrowse = new System.Windows.Forms.Button();
			this.txtPrivateKey = new System.Windows.Forms.TextBox();
			this.lblPrivateKey = new System.Windows.Forms.Label();
			this.btnMyBrowse = new System.Windows.Forms.Button();
			this.txtMyCertificate = new System.Windows.Forms.TextBox();
			this.lblMyCertificate = new System.Windows.Forms.Label();
			this.txtPrivateKeyPassword = new System.Windows.Forms.TextBox();
			this.lblDesc1 = new System.Windows.Forms.Label();
			this.lblCACertificate = new System.Windows.Forms.Label();
			this.gbSSLDesc = new System.Windows.Forms.GroupBox();
			this.lblError = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnCABrowse = new System.Windows.Forms.Button();
			this.gbAuthstrength = new System.Windows.Forms.GroupBox();
			this.optStrict = new System.Windows.Forms.RadioButton();
			this.optGenerous = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtResult = new System.Windows.Forms.RichTextBox();
			this.gbMyCertificate.SuspendLayout();
			this.gbSSLDesc.SuspendLayout();
			this.gbAuthstrength.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDesc2
			// 
			this.lblDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDesc2.Location = new System.Drawing.Point(37, 43);
			this.lblDesc2.Name = "lblDesc2";
			this.lblDesc2.Size = new System.Drawing.Size(459, 32);
			this.lblDesc2.TabIndex = 3;
			this.lblDesc2.Text = "Specify certificates, private key/password, and authentication strength.";
			// 
			// txtCACertificate
			// 
			this.txtCACertificate.Location = new System.Drawing.Point(88, 104);
			this.txtCACertificate.Name = "txtCACertificate";
			this.txtCACertificate.Size = new System.Drawing.Size(399, 20);
			this.txtCACertificate.TabIndex = 0;
			this.txtCACertificate.TextChanged += new System.EventHandler(this.txtCACertificate_TextChanged);
			// 
			// lblPKPassword
			// 
			this.lblPKPassword.AutoSize = true;
			this.lblPKPassword.Location = new System.Drawing.Point(6, 89);
			this.lblPKPassword.Name = "lblPKPassword";
			this.lblPKPassword.Size = new System.Drawing.Size(111, 13);
			this.lblPKPassword.TabIndex = 26;
			this.lblPKPassword.Text = "Private key password:";
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(222, 441);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(104, 29);
			this.btnNext.TabIndex = 8;
			this.btnNext.Text = "Advanced >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(112, 441);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(104, 29);
			this.btnBack.TabIndex = 7;
			this.btnBack.Text = "< Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// gbMyCertificate
			// 
			this.gbMyCertificate.Controls.Add(this.btnPKBrowse);
			this.gbMyCertificate.Controls.Add(this.txtPrivateKey);
			this.gbMyCertificate.Controls.Add(this.lblPrivateKey);
			this.gbMyCertificate.Controls.Add(this.btnMyBrowse);
			this.gbMyCertificate.Controls.Add(this.txtMyCertificate);
			this.gbMyCertificate.Controls.Add(this.lblMyCertificate);
			this.gbMyCertificate.Controls.Add(this.lblPKPassword);
			this.gbMyCertificate.Controls.Add(this.txtPrivateKeyPassword);
			this.gbMyCertificate.Location = new System.Drawing.Point(19, 152);
			this.gbMyCertificate.Name = "gbMyCertificate";
			this.gbMyCertificate.Size = new System.Drawing.Size(529, 142);
			this.gbMyCertificate.TabIndex = 1;
			this.gbMyCertificate.TabStop = false;
			this.gbMyCertificate.Text = "My Certificate";
			// 
			// btnPKBrowse
			// 
			this.btnPKBrowse.Location = new System.Drawing.Point(460, 54);
			this.btnPKBrowse.Name = "btnPKBrowse";
			this.btnPKBrowse.Size = new System.Drawing.Size(67, 29);
			this.btnPKBrowse.TabIndex = 4;
			this.btnPKBrowse.Text = "Browse...";
			this.btnPKBrowse.UseVisualStyleBackColor = true;
			this.btnPKBrowse.Click += new System.EventHandler(this.btnPKBrowse_Click);
			// 
			// txtPrivateKey
			// 
			this.txtPrivateKey.Location = new System.Drawing.Point(126, 56);
			this.txtPrivateKey.Name = "txtPrivateKey";
			this.txtPrivateKey.Size = new System.Drawing.Size(328, 20);
			this.txtPrivateKey.TabIndex = 1;
			// 
			// lblPrivateKey
			// 
			this.lblPrivateKey.AutoSize = true;
			this.lblPrivateKey.Location = new System.Drawing.Point(6, 59);
			this.lblPrivateKey.Name = "lblPrivateKey";
			this.lblPrivateKey.Size = new System.Drawing.Size(63, 13);
			this.lblPrivateKey.TabIndex = 32;
			this.lblPrivateKey.Text = "Private key:";
			// 
			// btnMyBrowse
			// 
			this.btnMyBrowse.Location = new System.Drawing.Point(460, 19);
			this.btnMyBrowse.Name = "btnMyBrowse";
			this.btnMyBrowse.Size = new System.Drawing.Size(67, 29);
			this.btnMyBrowse.TabIndex = 3;
			this.btnMyBrowse.Text = "Browse...";
			this.btnMyBrowse.UseVisualStyleBackColor = true;
			this.btnMyBrowse.Click += new System.EventHandler(this.btnMyBrowse_Click);
			// 
			// txtMyCertificate
			// 
			this.txtMyCertificate.Location = new System.Drawing.Point(126, 22);
			this.txtMyCertificate.Name = "txtMyCertificate";
			this.txtMyCertificate.Size = new System.Drawing.Size(328, 20);
			this.txtMyCertificate.TabIndex = 0;
			this.txtMyCertificate.TextChanged += new System.EventHandler(this.txtMyCertificate_TextChanged);
			// 
			// lblMyCertificate
			// 
			this.lblMyCertificate.AutoSize = true;
			this.lblMyCertificate.Location = new System.Drawing.Point(6, 25);
			this.lblMyCertificate.Name = "lblMyCertificate";
			this.lblMyCertificate.Size = new System.Drawing.Size(73, 13);
			this.lblMyCertificate.TabIndex = 30;
			this.lblMyCertificate.Text = "My certificate:";
			// 
			// txtPrivateKeyPassword
			// 
			this.txtPrivateKeyPassword.Location = new System.Drawing.Point(126, 89);
			this.txtPrivateKeyPassword.Name = "txtPrivateKeyPassword";
			this.txtPrivateKeyPassword.PasswordChar = '*';
			this.txtPrivateKeyPassword.Size = new System.Drawing.Size(328, 20);
			this.txtPrivateKeyPassword.TabIndex = 2;
			// 
			// lblDesc1
			// 
			this.lblDesc1.AutoSize = true;
			this.lblDesc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDesc1.Location = new System.Drawing.Point(12, 16);
			this.lblDesc1.Name = "lblDesc1";
			this.lblDesc1.Size = new System.Drawing.Size(483, 18);
			this.lblDesc1.TabIndex = 2;
			this.lblDesc1.Text = "Certificates, Private Key and Password, Authentication strength";
			// 
			// lblCACertificate
			// 
			this.lblCACertificate.AutoSize = true;
			this.lblCACertificate.Location = new System.Drawing.Point(14, 107);
			this.lblCACertificate.Name = "lblCACertificate";
			this.lblCACertificate.Size = new System.Drawing.Size(73, 13);
			this.lblCACertificate.TabIndex = 27;
			this.lblCACertificate.Text = "CA certificate:";
			// 
			// gbSSLDesc
			// 
			this.gbSSLDesc.BackColor = System.Drawing.SystemColors.Info;
			this.gbSSLDesc.Controls.Add(this.lblError);
			this.gbSSLDesc.Controls.Add(this.lblDesc2);
			this.gbSSLDesc.Controls.Add(this.lblDesc1);
			this.gbSSLDesc.Location = new System.Drawing.Point(2, 1);
			this.gbSSLDesc.Name = "gbSSLDesc";
			this.gbSSLDesc.Size = new System.Drawing.Size(552, 92);
			this.gbSSLDesc.TabIndex = 20;
			this.gbSSLDesc.TabStop = false;
			// 
			// lblError
			// 
			this.lblError.AutoSize = true;
			this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Location = new System.Drawing.Point(14, 44);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(17, 16);
			this.lblError.TabIndex = 16;
			this.lblError.Text = "X";
			this.lblError.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(442, 441);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(106, 29);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Location = new System.Drawing.Point(332, 441);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(104, 29);
			this.btnFinish.TabIndex = 9;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = true;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnCABrowse
			// 
			this.btnCABrowse.Location = new System.Drawing.Point(487, 99);
			this.btnCABrowse.Name = "btnCABrowse";
			this.btnCABrowse.Size = new System.Drawing.Size(67, 29);
			this.btnCABrowse.TabIndex = 4;
			this.btnCABrowse.Text = "Browse...";
			this.btnCABrowse.UseVisualStyleBackColor = true;
			this.btnCABrowse.Click += new System.EventHandler(this.btnCABrowse_Click);
			// 
			// gbAuthstrength
			// 
			this.gbAuthstrength.Controls.Add(this.optStrict);
			this.gbAuthstrength.Controls.Add(this.optGenerous);
			this.gbAuthstrength.Location = new System.Drawing.Point(17, 308);
			this.gbAuthstrength.Name = "gbAuthstrength";
			this.gbAuthstrength.Size = new System.Drawing.Size(228, 57);
			this.gbAuthstrength.TabIndex = 31;
			this.gbAuthstrength.TabStop = false;
			this.gbAuthstrength.Text = "Authentication strength";
			// 
			// optStrict
			// 
			this.optStrict.AutoSize = true;
			this.optStrict.Checked = true;
			this.optStrict.Location = new System.Drawing.Point(15, 23);
			this.optStrict.Name = "optStrict";
			this.optStrict.Size = new System.Drawing.Size(49, 17);
			this.optStrict.TabIndex = 0;
			this.optStrict.TabStop = true;
			this.optStrict.Text = "Strict";
			this.optStrict.UseVisualStyleBackColor = true;
			// 
			// optGenerous
			// 
			this.optGenerous.AutoSize = true;
			this.optGenerous.Location = new System.Drawing.Point(117, 23);
			this.optGenerous.Name = "optGenerous";
			this.optGenerous.Size = new System.Drawing.Size(71, 17);
			this.optGenerous.TabIndex = 1;
			this.optGenerous.Text = "Generous";
			this.optGenerous.UseVisualStyleBackColor = true;
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(19, 371);
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(529, 64);
			this.txtResult.TabIndex = 32;
			this.txtResult.Text = "";
			this.txtResult.Visible = false;
			// 
			// frmNewSSLPL2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 482);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.gbAuthstrength);
			this.Controls.Add(this.btnCABrowse);
			this.Controls.Add(this.txtCACertificate);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.gbMyCertificate);
			this.Controls.Add(this.lblCACertificate);
			this.Controls.Add(this.gbSSLDesc);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnFinish);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewSSLPL2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create a New SSL Property List - Specify certificates";
			this.Load += new System.EventHandler(this.frmNewSSLPL2_Load);
			this.gbMyCertificate.ResumeLayout(false);
			this.gbMyCertificate.PerformLayout();
			this.gbSSLDesc.ResumeLayout(false);
			this.gbSSLDesc.PerformLayout();
			this.gbAuthstrength.ResumeLayout(false);
			this.gbAuthstrength.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        /// <summary>
        /// Default description, restored whenever the current input passes validation.
        /// </summary>
        string msg1 = "Specify certificates, private key/password, and authentification strength";
        /// <summary>
        /// Shown with the red marker when the required certificate text is empty, and on load for
        /// the Windows store type.
        /// </summary>
        string msg2 = "You must specify either a CA Certificate or My Certificate.";
        /// <summary>
        /// Shown when the CA text does not exactly match any cached trusted-root friendly name.
        /// </summary>
        string msg3 = "The friendly name was not found in Microsoft trust store";
        /// <summary>
        /// Local machine root store, opened in the load handler to build fnamelist.
        /// </summary>
        X509Store rs = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
        /// <summary>
        /// Friendly names of root certificates valid at load time; check_friendly_name searches it.
        /// </summary>
        List<string> fnamelist = new List<string>();
        /// <summary>
        /// Time-valid certificates from rs; only their friendly names are kept afterwards.
        /// </summary>
        X509Certificate2Collection certificatesx = new X509Certificate2Collection();

        public frmNewSSLPL2() {
            InitializeComponent();
		}

        // Called when the user clicks the Cancel button.
        // Closes the open wizard forms.
        private void btnCancel_Click(System.Object sender, System.EventArgs e) {
            // Clearing this flag tells the caller that no new property list was created.
            gl_variables.gl_NewSSLPL = false;
            // Closes the other wizard pages that are still open, clearing each flag before closing
            // the form it tracks.
            if (gl_variables.gl_form3)
            {
                gl_variables.gl_form3 = false;
                gl_variables.RefToFormSSLPL3.Close();
            }
            if (gl_variables.gl_form1)
            {
                gl_variables.gl_form1 = false;
                gl_variables.RefToFormSSLPL1.Close();
            }
            this.Close();
            // The flag is cleared after Close, so code run during closing still sees this page as
            // open.
            gl_variables.gl_form2 = false;
		}
		
		// Called when the user clicks the Advanced button.
		// Switches to the SSLPL3 form.
		private void btnNext_Click(System.Object sender, System.EventArgs e) {

            // Current inputs are stored before leaving, so the advanced page and a later return
            // see the same values.
            gl_variables.CACertificate = txtCACertificate.Text;
            gl_variables.MyCertificate = txtMyCertificate.Text;
            gl_variables.MyPrivateKey = txtPrivateKey.Text;
            gl_variables.PrivateKeyPassword = txtPrivateKeyPassword.Text;

            // Exactly one of the two radio buttons is checked, so anything other than Strict is
            // stored as "GENEROUS".
            if (optStrict.Checked) { gl_variables.AuthenticationStrength = "STRICT"; }
            else { gl_variables.AuthenticationStrength = "GENEROUS"; }

            // An advanced page that already exists is reused; otherwise a new one is created.
            if (gl_variables.gl_form3) {
                gl_variables.RefToFormSSLPL3.Show();
                this.Visible = false;
            }
            else {
                frmNewSSLPL3 newform3 = new frmNewSSLPL3();
                // Hidden before ShowDialog because ShowDialog blocks until the advanced page
                // closes.
                this.Visible = false;
                newform3.ShowDialog();
            }
		}

		/// <summary>
		/// Adds nothing to the base closing behavior.
		/// </summary>
		protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
			base.OnFormClosing(e);
		}

		// Closes this form.
		private void newform3_Closing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
			this.Close(); 
		}

		// Called when the Browse button is clicked.
		// Presents the user with a standard dialog box for selecting a file. 
		private void btnCABrowse_Click(System.Object sender, System.EventArgs e) {
			// Any exception from the dialog or from path handling is shown to the user as a
			// message box instead of being thrown out of the handler.
			try {
				OpenFileDialog openf_CA = new OpenFileDialog();
                // If the user typed a folder path into the box, that folder becomes the shared
                // start folder for every Browse button.
                if (Directory.Exists(txtCACertificate.Text))
                {
                    gl_variables.gl_certpath = txtCACertificate.Text;
                }
                openf_CA.InitialDirectory = gl_variables.gl_certpath;
                openf_CA.Filter = "(*.cer,*.crt,*.pem,*.der,*.p12,*.pfx)|*.cer;*.crt;*.pem;*.der;*.p12;*.pfx|All Files (*.*)|*.*";
				openf_CA.FilterIndex = 0 ;
				// Puts the process current directory back after the dialog closes.
				openf_CA.RestoreDirectory = true ;
				if(openf_CA.ShowDialog() == DialogResult.OK) {
                    // Remembers the chosen folder so the next Browse on any field opens there.
                    gl_variables.gl_certpath = Path.GetDirectoryName(openf_CA.FileName);
                    string fname = openf_CA.FileName;
                    // Lowercased so ".PFX" and ".P12" are also treated as PKCS #12.
                    string file_extension = Path.GetExtension(fname).ToLower();
                    if (file_extension.Equals(".p12") || file_extension.Equals(".pfx")) {
                        // This is only a warning; the file is still added.
                        if (!gl_variables.support_pkcs12)
                        { MessageBox.Show("Warning: This unisslclnt.dll version does not support the PKCS #12 format certificate."); }
                        // The password dialog reads the file path from this shared field and
                        // leaves the entered password in gl_SSLPFXPassword.
                        gl_variables.gl_SSLPFX = fname;
                        frmSSLPFXPassword textbox = new frmSSLPFXPassword();
                        textbox.ShowDialog();
                        textbox.Dispose();
                        // Without a password only the path is added; CA entries build up a
                        // ";"-separated list, they do not replace one another.
                        if (gl_variables.gl_SSLPFXPassword.Length == 0)
                        {
                            if (txtCACertificate.Text.Length > 0)
                            {
                                txtCACertificate.Text = txtCACertificate.Text + ";" + openf_CA.FileName;
                            }
                            else
                            {
                                txtCACertificate.Text = openf_CA.FileName;
                            }
                        }
                        else
                        {
                            if (txtCACertificate.Text.Length > 0)
                            {
                                // The password is appended after the path just added, e.g.
                                // "C:\a.cer" plus "C:\b.p12" with password "pw" becomes
                                // "C:\a.cer;C:\b.p12@@pw@@".
                                txtCACertificate.Text = txtCACertificate.Text + ";" + openf_CA.FileName;
                                txtCACertificate.Text = txtCACertificate.Text + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                            }
                            else
                            {
                                txtCACertificate.Text = openf_CA.FileName + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                            }
                        }
                    }
                    else
                    {
                        // Other extensions are added without a password prompt, using the same ";"
                        // separator.
                        if (txtCACertificate.Text.Length > 0)
                        {
                            txtCACertificate.Text = txtCACertificate.Text + ";" + openf_CA.FileName;
                        }
                        else
                        {
                            txtCACertificate.Text = openf_CA.FileName;
                        }
                    }
                }
				// Disposed only when no exception occurred; an exception jumps to the catch block.
				openf_CA.Dispose();
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}	

		// Called when the Browse button is clicked.
		// Presents the user with a standard dialog box for selecting a file. 
		private void btnMyBrowse_Click(System.Object sender, System.EventArgs e) {
			try {
				OpenFileDialog openf_My = new OpenFileDialog();
                // Uses the same folder rules as the CA Browse, but the client certificate text is
                // replaced rather than appended.
                if (Directory.Exists(txtMyCertificate.Text))
                {
                    gl_variables.gl_certpath = txtMyCertificate.Text;
                }
                openf_My.InitialDirectory = gl_variables.gl_certpath;
                openf_My.Filter = "(*.cer,*.crt,*.pem,*.der,*.p12,*.pfx)|*.cer;*.crt;*.pem;*.der;*.p12;*.pfx|All Files (*.*)|*.*";
				openf_My.FilterIndex = 0 ;
				openf_My.RestoreDirectory = true ;
				if(openf_My.ShowDialog() == DialogResult.OK) {
                    string fname = openf_My.FileName;
                    string file_extension = Path.GetExtension(fname).ToLower();
                    // PKCS #12 handling matches the CA Browse: warning if unsupported, password
                    // dialog, then the path with an optional "@@password@@" suffix.
                    if (file_extension.Equals(".p12") || file_extension.Equals(".pfx")) {
                        if (!gl_variables.support_pkcs12)
                        { MessageBox.Show("Warning: This unisslclnt.dll version does not support the PKCS #12 format certificate."); }
                        gl_variables.gl_SSLPFX = fname;
                        frmSSLPFXPassword textbox = new frmSSLPFXPassword();
                        textbox.ShowDialog();
                        textbox.Dispose();
                        if (gl_variables.gl_SSLPFXPassword.Length == 0)
                        {
                            this.txtMyCertificate.Text = openf_My.FileName;
                        }
                        else
                        {
                            // For example, "C:\me.pfx" with password "pw" becomes
                            // "C:\me.pfx@@pw@@".
                            this.txtMyCertificate.Text = openf_My.FileName + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                        }
                    }
                    else
                    {
	    				this.txtMyCertificate.Text = openf_My.FileName;
		    		}
                    // The start folder is taken from the final box text, after any suffix has been
                    // added.
                    gl_variables.gl_certpath = Path.GetDirectoryName(this.txtMyCertificate.Text);
				}
				openf_My.Dispose();
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		private void frmNewSSLPL2_Load(object sender, System.EventArgs e) {
			// Subscribed here rather than in the designer, so the store-type rules below are
			// applied again each time the form becomes active.
			this.Activated += new EventHandler(frmNewSSLPL2_Activated);
			// For the Windows store, file browsing and the private key fields are disabled and the
			// red marker shows msg2, yet Next and Finish stay enabled.
			if(gl_variables.CertificateStoreType == "Windows") {
				lblError.Visible = true;
				lblDesc2.Text = msg2;
				btnCABrowse.Enabled = false;
				btnMyBrowse.Enabled = false;
				btnPKBrowse.Enabled = false;
                txtPrivateKey.Enabled = false;
                txtPrivateKeyPassword.Enabled = false;
				btnNext.Enabled = true;
				btnFinish.Enabled = true;	
			}
			else {
				btnCABrowse.Enabled = true;
				btnMyBrowse.Enabled = true;
				btnPKBrowse.Enabled = true;
                txtPrivateKey.Enabled = true;
                txtPrivateKeyPassword.Enabled = true;
				btnNext.Enabled = true;
				btnFinish.Enabled = true;
			}
            // Registers this page globally so the other wizard pages can show or close it.
            gl_variables.gl_form2 = true;
            gl_variables.RefToFormSSLPL2 = this;
			// Label and group tooltips are always wired; the button and radio tooltips below only
			// when gl_hover_on is set.
			lblCACertificate.MouseHover += new EventHandler(lblCACertificate_MouseHover);
			lblCACertificate.MouseLeave += new EventHandler(toolTip_MouseLeave);
			gbMyCertificate.MouseHover += new EventHandler(gbMyCertificate_MouseHover);
			gbMyCertificate.MouseLeave += new EventHandler(toolTip_MouseLeave);
			lblMyCertificate.MouseHover += new EventHandler(lblMyCertificate_MouseHover);
			lblMyCertificate.MouseLeave += new EventHandler(toolTip_MouseLeave);
			lblPrivateKey.MouseHover += new EventHandler(lblPrivateKey_MouseHover);
			lblPrivateKey.MouseLeave += new EventHandler(toolTip_MouseLeave);
			lblPKPassword.MouseHover += new EventHandler(lblPKPassword_MouseHover);
			lblPKPassword.MouseLeave += new EventHandler(toolTip_MouseLeave);
			gbAuthstrength.MouseHover += new EventHandler(gbAuthstrength_MouseHover);
			gbAuthstrength.MouseLeave += new EventHandler(toolTip_MouseLeave);

			if(gl_variables.gl_hover_on) {
				btnCABrowse.MouseHover += new EventHandler(btnCABrowse_MouseHover);
				btnCABrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
				btnMyBrowse.MouseHover += new EventHandler(btnMyBrowse_MouseHover);
				btnMyBrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
				btnPKBrowse.MouseHover += new EventHandler(btnPKBrowse_MouseHover);
				btnPKBrowse.MouseLeave += new EventHandler(toolTip_MouseLeave);
				optStrict.MouseHover += new EventHandler(optStrict_MouseHover);
				optStrict.MouseLeave += new EventHandler(toolTip_MouseLeave);
				optGenerous.MouseHover += new EventHandler(optGenerous_MouseHover);
				optGenerous.MouseLeave += new EventHandler(toolTip_MouseLeave);
			}

            // OpenExistingOnly opens the store only if it already exists and does not create it.
            rs.Open(OpenFlags.OpenExistingOnly);
            // Find unexpired certificates.
            certificatesx = rs.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            // Collect the friendly names of the unexpired certificates.
            foreach (X509Certificate2 x509 in certificatesx)
            {
                // A certificate whose friendly name cannot be read throws CryptographicException
                // and is left out of the list.
                try
                {
                    fnamelist.Add(x509.FriendlyName);
                }
                catch (System.Security.Cryptography.CryptographicException) { };
            }
            rs.Close();
		}

		// Called when the user clicks the Finish button.
		// Exits the wizard. 
		private void btnFinish_Click(System.Object sender, System.EventArgs e) {

            // Same copy as Advanced, plus gl_NewSSLPL set to true to mark the wizard as completed.
            gl_variables.CACertificate = txtCACertificate.Text;
            gl_variables.MyCertificate = txtMyCertificate.Text;
            gl_variables.MyPrivateKey = txtPrivateKey.Text;
            gl_variables.PrivateKeyPassword = txtPrivateKeyPassword.Text;
            gl_variables.gl_NewSSLPL = true;

            if (optStrict.Checked) { gl_variables.AuthenticationStrength = "STRICT"; }
            else { gl_variables.AuthenticationStrength = "GENEROUS"; }

            // Closes the advanced and first pages if they are open, then this page, ending the
            // wizard.
            if (gl_variables.gl_form3) {    
                gl_variables.RefToFormSSLPL3.Close();
                 gl_variables.gl_form3 = false;
             }
            if (gl_variables.gl_form1) {  
               gl_variables.RefToFormSSLPL1.Close();
                 gl_variables.gl_form1 = false;
                }
            this.Close();
            gl_variables.gl_form2 = false;
		}

		// Called when there is a change in the text of the text box
		// containing the name of the CA certificate.
		private void txtCACertificate_TextChanged(object sender, System.EventArgs e) {
			// A non-empty CA entry passes unless the store type is "Windows" and the whole text is
			// not a known friendly name.
			if(txtCACertificate.Text.Length > 0) {
                if (gl_variables.CertificateStoreType == "Windows")
                {
                    // The whole box is compared, so "A;B" only passes if a root certificate has
                    // exactly that friendly name.
                    if (!check_friendly_name(txtCACertificate.Text))
                    {
                        lblError.Visible = true;
                        lblDesc2.Text = msg3;
                        btnNext.Enabled = false;
                        btnFinish.Enabled = false;
                        // Returns early so the success branch below does not clear the error
                        // state.
                        return;
                    }
                }
                lblError.Visible = false;
				lblDesc2.Text = msg1;
				btnNext.Enabled = true;
				btnFinish.Enabled = true;				
			}
			else {
				// An empty CA box blocks Next and Finish only for the "U2" store type and without a
				// client certificate; otherwise it is accepted.
				if(gl_variables.CertificateStoreType == "U2" && txtMyCertificate.Text.Length == 0) {
					lblError.Visible = true;
					lblDesc2.Text = msg2;
					btnNext.Enabled = false;
					btnFinish.Enabled = false;	
				}
				else {
					lblError.Visible = false;
					lblDesc2.Text = msg1;
					btnNext.Enabled = true;
					btnFinish.Enabled = true;	
				}
			}
		}

		// Called when there is a change in the text of the text box
		// containing the name of the client certificate.
		private void txtMyCertificate_TextChanged(object sender, System.EventArgs e) {
			// A CA entry is enough on its own, so while there is one its check decides, and an
			// unknown friendly name stays refused.
			if(txtCACertificate.Text.Length > 0) {
				txtCACertificate_TextChanged(sender, e);
				return;
			}
			// Without a CA entry, an empty client certificate disables Next and Finish for every
			// store type.
			if(txtMyCertificate.Text.Length > 0) {
				lblError.Visible = false;
				lblDesc2.Text = msg1;
				btnNext.Enabled = true;
				btnFinish.Enabled = true;				
			}
			else {
				lblError.Visible = true;
				lblDesc2.Text = msg2;
				btnNext.Enabled = false;
				btnFinish.Enabled = false;
			}			
		}

		// Called when the user clicks the Previous button.
		// Switches to the SSLPL1 form.
		private void btnBack_Click(System.Object sender, System.EventArgs e) {
            // Values are saved before going back so this page can be refilled later;
            // RefToFormSSLPL1 must already be set by the first page.
            gl_variables.CACertificate = txtCACertificate.Text;
            gl_variables.MyCertificate = txtMyCertificate.Text;
            gl_variables.MyPrivateKey = txtPrivateKey.Text;
            gl_variables.PrivateKeyPassword = txtPrivateKeyPassword.Text;

            if (optStrict.Checked) { gl_variables.AuthenticationStrength = "STRICT"; }
            else { gl_variables.AuthenticationStrength = "GENEROUS"; }

            this.Visible = false;
            gl_variables.RefToFormSSLPL1.Show();
        }

		// Called when the Browse button is clicked.
		// Presents the user with a standard dialog box for selecting a file. 
		// The Private key uses a different input dialog
		private void btnPKBrowse_Click(System.Object sender, System.EventArgs e) {
			// Same dialog flow as the client certificate Browse, storing the picked file in the
			// private key box.
			try {
				OpenFileDialog openf_PK = new OpenFileDialog();
                if (Directory.Exists(txtPrivateKey.Text))
                {
                    gl_variables.gl_certpath = txtPrivateKey.Text;
                }
                openf_PK.InitialDirectory = gl_variables.gl_certpath;
                openf_PK.Filter = "(*.cer,*.crt,*.pem,*.der,*.p12,*.pfx)|*.cer;*.crt;*.pem;*.der;*.p12;*.pfx|All Files (*.*)|*.*";
				openf_PK.FilterIndex = 0 ;
				openf_PK.RestoreDirectory = true ;
				if(openf_PK.ShowDialog() == DialogResult.OK) {
                    string fname = openf_PK.FileName;
                    string file_extension = Path.GetExtension(fname).ToLower();
                    // A PKCS #12 file used as the private key also prompts for a password and may
                    // get the "@@password@@" suffix.
                    if (file_extension.Equals(".p12") || file_extension.Equals(".pfx")) {
                        if (!gl_variables.support_pkcs12)
                        { MessageBox.Show("Warning: This unisslclnt.dll version does not support the PKCS #12 format certificate."); }
                        gl_variables.gl_SSLPFX = fname;
                        frmSSLPFXPassword textbox = new frmSSLPFXPassword();
                        textbox.ShowDialog();
                        textbox.Dispose();
                        if (gl_variables.gl_SSLPFXPassword.Length == 0)
                        {
                            this.txtPrivateKey.Text = openf_PK.FileName;
                        }
                        else
                        {
                            this.txtPrivateKey.Text = openf_PK.FileName + "@@" + gl_variables.gl_SSLPFXPassword + "@@";
                        }
                    }
                    else
                    {
					    this.txtPrivateKey.Text = openf_PK.FileName;
                    }
					// Updates the shared start folder for the next Browse on any field.
					gl_variables.gl_certpath = Path.GetDirectoryName(this.txtPrivateKey.Text);
				}
				openf_PK.Dispose();
            }
			catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs on every activation, including a return from another page. Next and Finish keep
		/// what Load or the text checks set; a filled box is checked again under the current store
		/// type.
		/// </summary>
		private void frmNewSSLPL2_Activated(object sender, System.EventArgs e) {
			if(gl_variables.CertificateStoreType == "Windows") {
				lblError.Visible = true;
				lblDesc2.Text = msg2;
				btnCABrowse.Enabled = false;
				btnMyBrowse.Enabled = false;
				btnPKBrowse.Enabled = false;
                txtPrivateKey.Enabled = false;
                txtPrivateKeyPassword.Enabled = false;
			}
			else {
				btnCABrowse.Enabled = true;
				btnMyBrowse.Enabled = true;
				btnPKBrowse.Enabled = true;
                txtPrivateKey.Enabled = true;
                txtPrivateKeyPassword.Enabled = true;
			}
			if(txtCACertificate.Text.Length > 0 || txtMyCertificate.Text.Length > 0) {
				txtMyCertificate_TextChanged(sender, e);
			}
		}
		#region Tool Tips
		/// <summary>
		/// Each hover handler converts the screen cursor position to the control's coordinates so
		/// the tip appears at the pointer, and reactivates the tooltip that MouseLeave switched
		/// off.
		/// </summary>
		private void lblCACertificate_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = lblCACertificate.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip1,lblCACertificate,pt);
		}	
		private void btnCABrowse_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = btnCABrowse.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip1x,btnCABrowse,pt);
		}			
		private void gbMyCertificate_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = gbMyCertificate.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip2,gbMyCertificate,pt);
		}	
		private void lblMyCertificate_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = lblMyCertificate.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip21,lblMyCertificate,pt);
		}	
		private void btnMyBrowse_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = btnMyBrowse.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip21x,btnMyBrowse,pt);
		}			
		private void lblPrivateKey_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = lblPrivateKey.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip22,lblPrivateKey,pt);
		}	
		private void btnPKBrowse_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = btnPKBrowse.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip22x,btnPKBrowse,pt);
		}			
		private void lblPKPassword_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = lblPKPassword.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip23,lblPKPassword,pt);
		}	
		private void gbAuthstrength_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = gbAuthstrength.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip3,gbAuthstrength,pt);
		}		
		private void optStrict_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = optStrict.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip31,optStrict,pt);
		}	
		private void optGenerous_MouseHover(object sender, System.EventArgs e) {
			System.Drawing.Point pt = optGenerous.PointToClient(Cursor.Position);
			toolTip1.Active = true;
			toolTip1.Show(global::SSLConfigEditor.Properties.Resources.btip32,optGenerous,pt);
		}					
		/// <summary>
		/// One shared leave handler; deactivating the tooltip hides whichever tip is showing.
		/// </summary>
		private void toolTip_MouseLeave(object sender, System.EventArgs e) {
			toolTip1.Active = false;			
		}
		#endregion

        /// <summary>
        /// Linear search of the cached names with exact, case-sensitive equality; an empty cache
        /// always gives false.
        /// </summary>
        private bool check_friendly_name(string friednlyname)
        {
            foreach (string fs in fnamelist)
            {
                if (fs.Equals(friednlyname)) {
                    return true;
                }
            }
            return false;

        }
    }
}
