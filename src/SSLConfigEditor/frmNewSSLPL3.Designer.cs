namespace SSLConfigEditor
{
    partial class frmNewSSLPL3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewSSLPL3));
            this.btnLocBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtENV = new System.Windows.Forms.TextBox();
            this.gbSSLDesc = new System.Windows.Forms.GroupBox();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.lblTrustedpeers = new System.Windows.Forms.Label();
            this.btnPathBrowse = new System.Windows.Forms.Button();
            this.txtTrustedPeerName = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.gbClientAuth = new System.Windows.Forms.GroupBox();
            this.chkClientAuthentication = new System.Windows.Forms.CheckBox();
            this.lblRandomFile = new System.Windows.Forms.Label();
            this.lblAuthentificationdepth = new System.Windows.Forms.Label();
            this.txtRandomFileLocation = new System.Windows.Forms.TextBox();
            this.cboAuthenticationStrength = new System.Windows.Forms.ComboBox();
            this.gbCertificatePath = new System.Windows.Forms.GroupBox();
            this.optENV = new System.Windows.Forms.RadioButton();
            this.optPath = new System.Windows.Forms.RadioButton();
            this.optDefault = new System.Windows.Forms.RadioButton();
            this.optRelative = new System.Windows.Forms.RadioButton();
            this.btnCRLBrowse = new System.Windows.Forms.Button();
            this.txtCipherSuite = new System.Windows.Forms.TextBox();
            this.txtCRL = new System.Windows.Forms.TextBox();
            this.lblCipher = new System.Windows.Forms.Label();
            this.lblCRL = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSSLDesc.SuspendLayout();
            this.gbClientAuth.SuspendLayout();
            this.gbCertificatePath.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLocBrowse
            // 
            this.btnLocBrowse.Location = new System.Drawing.Point(319, 129);
            this.btnLocBrowse.Name = "btnLocBrowse";
            this.btnLocBrowse.Size = new System.Drawing.Size(67, 25);
            this.btnLocBrowse.TabIndex = 2;
            this.btnLocBrowse.Text = "Browse...";
            this.btnLocBrowse.UseVisualStyleBackColor = true;
            this.btnLocBrowse.Click += new System.EventHandler(this.btnLocBrowse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(441, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 29);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDesc2
            // 
            this.lblDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc2.Location = new System.Drawing.Point(23, 44);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(517, 45);
            this.lblDesc2.TabIndex = 3;
            this.lblDesc2.Text = "Specify properties related to peer authentication. certificate revocation list an" +
                "d cipher suites. Use a semicolon (;) to separate CA certicates and CRLs.";
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(331, 444);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(104, 29);
            this.btnFinish.TabIndex = 9;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(144, 69);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(308, 20);
            this.txtPath.TabIndex = 3;
            this.txtPath.Text = "c:\\U2\\UniDK\\certs";
            // 
            // txtENV
            // 
            this.txtENV.Enabled = false;
            this.txtENV.Location = new System.Drawing.Point(145, 99);
            this.txtENV.Name = "txtENV";
            this.txtENV.Size = new System.Drawing.Size(381, 20);
            this.txtENV.TabIndex = 6;
            // 
            // gbSSLDesc
            // 
            this.gbSSLDesc.BackColor = System.Drawing.SystemColors.Info;
            this.gbSSLDesc.Controls.Add(this.lblDesc2);
            this.gbSSLDesc.Controls.Add(this.lblDesc1);
            this.gbSSLDesc.Location = new System.Drawing.Point(1, 0);
            this.gbSSLDesc.Name = "gbSSLDesc";
            this.gbSSLDesc.Size = new System.Drawing.Size(552, 92);
            this.gbSSLDesc.TabIndex = 38;
            this.gbSSLDesc.TabStop = false;
            // 
            // lblDesc1
            // 
            this.lblDesc1.AutoSize = true;
            this.lblDesc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc1.Location = new System.Drawing.Point(12, 16);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(378, 18);
            this.lblDesc1.TabIndex = 2;
            this.lblDesc1.Text = "Authentication Properties, CRL and Cipher Suites";
            // 
            // lblTrustedpeers
            // 
            this.lblTrustedpeers.AutoSize = true;
            this.lblTrustedpeers.Location = new System.Drawing.Point(13, 106);
            this.lblTrustedpeers.Name = "lblTrustedpeers";
            this.lblTrustedpeers.Size = new System.Drawing.Size(75, 13);
            this.lblTrustedpeers.TabIndex = 41;
            this.lblTrustedpeers.Text = "Trusted peers:";
            // 
            // btnPathBrowse
            // 
            this.btnPathBrowse.Enabled = false;
            this.btnPathBrowse.Location = new System.Drawing.Point(458, 64);
            this.btnPathBrowse.Name = "btnPathBrowse";
            this.btnPathBrowse.Size = new System.Drawing.Size(67, 29);
            this.btnPathBrowse.TabIndex = 4;
            this.btnPathBrowse.Text = "Browse...";
            this.btnPathBrowse.UseVisualStyleBackColor = true;
            this.btnPathBrowse.Click += new System.EventHandler(this.txtPathBrowse_Click);
            // 
            // txtTrustedPeerName
            // 
            this.txtTrustedPeerName.Location = new System.Drawing.Point(144, 103);
            this.txtTrustedPeerName.Name = "txtTrustedPeerName";
            this.txtTrustedPeerName.Size = new System.Drawing.Size(409, 20);
            this.txtTrustedPeerName.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(221, 444);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(104, 29);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gbClientAuth
            // 
            this.gbClientAuth.Controls.Add(this.chkClientAuthentication);
            this.gbClientAuth.Enabled = false;
            this.gbClientAuth.Location = new System.Drawing.Point(391, 129);
            this.gbClientAuth.Name = "gbClientAuth";
            this.gbClientAuth.Size = new System.Drawing.Size(162, 57);
            this.gbClientAuth.TabIndex = 4;
            this.gbClientAuth.TabStop = false;
            this.gbClientAuth.Text = "Client authentication";
            // 
            // chkClientAuthentication
            // 
            this.chkClientAuthentication.AutoSize = true;
            this.chkClientAuthentication.Location = new System.Drawing.Point(6, 31);
            this.chkClientAuthentication.Name = "chkClientAuthentication";
            this.chkClientAuthentication.Size = new System.Drawing.Size(161, 17);
            this.chkClientAuthentication.TabIndex = 0;
            this.chkClientAuthentication.Text = "Require client authentication";
            this.chkClientAuthentication.UseVisualStyleBackColor = true;
            // 
            // lblRandomFile
            // 
            this.lblRandomFile.AutoSize = true;
            this.lblRandomFile.Location = new System.Drawing.Point(13, 137);
            this.lblRandomFile.Name = "lblRandomFile";
            this.lblRandomFile.Size = new System.Drawing.Size(106, 13);
            this.lblRandomFile.TabIndex = 48;
            this.lblRandomFile.Text = "Random file location:";
            // 
            // lblAuthentificationdepth
            // 
            this.lblAuthentificationdepth.AutoSize = true;
            this.lblAuthentificationdepth.Location = new System.Drawing.Point(13, 168);
            this.lblAuthentificationdepth.Name = "lblAuthentificationdepth";
            this.lblAuthentificationdepth.Size = new System.Drawing.Size(110, 13);
            this.lblAuthentificationdepth.TabIndex = 49;
            this.lblAuthentificationdepth.Text = "Authentication Depth:";
            this.lblAuthentificationdepth.Click += new System.EventHandler(this.lblAuthentificationdepth_Click);
            // 
            // txtRandomFileLocation
            // 
            this.txtRandomFileLocation.Location = new System.Drawing.Point(144, 134);
            this.txtRandomFileLocation.Name = "txtRandomFileLocation";
            this.txtRandomFileLocation.Size = new System.Drawing.Size(169, 20);
            this.txtRandomFileLocation.TabIndex = 1;
            this.txtRandomFileLocation.Text = ".";
            // 
            // cboAuthenticationStrength
            // 
            this.cboAuthenticationStrength.FormattingEnabled = true;
            this.cboAuthenticationStrength.ItemHeight = 13;
            this.cboAuthenticationStrength.Location = new System.Drawing.Point(144, 165);
            this.cboAuthenticationStrength.Name = "cboAuthenticationStrength";
            this.cboAuthenticationStrength.Size = new System.Drawing.Size(169, 21);
            this.cboAuthenticationStrength.TabIndex = 51;
            this.cboAuthenticationStrength.Text = "5";
            // 
            // gbCertificatePath
            // 
            this.gbCertificatePath.Controls.Add(this.optENV);
            this.gbCertificatePath.Controls.Add(this.optPath);
            this.gbCertificatePath.Controls.Add(this.optDefault);
            this.gbCertificatePath.Controls.Add(this.optRelative);
            this.gbCertificatePath.Controls.Add(this.btnPathBrowse);
            this.gbCertificatePath.Controls.Add(this.txtENV);
            this.gbCertificatePath.Controls.Add(this.txtPath);
            this.gbCertificatePath.Location = new System.Drawing.Point(16, 205);
            this.gbCertificatePath.Name = "gbCertificatePath";
            this.gbCertificatePath.Size = new System.Drawing.Size(537, 137);
            this.gbCertificatePath.TabIndex = 6;
            this.gbCertificatePath.TabStop = false;
            this.gbCertificatePath.Text = "Certificate path:";
            this.gbCertificatePath.Enter += new System.EventHandler(this.gbCertificatePath_Enter);
            // 
            // optENV
            // 
            this.optENV.AutoSize = true;
            this.optENV.Location = new System.Drawing.Point(15, 102);
            this.optENV.Name = "optENV";
            this.optENV.Size = new System.Drawing.Size(127, 17);
            this.optENV.TabIndex = 5;
            this.optENV.Text = "Environment variable:";
            this.optENV.UseVisualStyleBackColor = true;
            this.optENV.CheckedChanged += new System.EventHandler(this.optENV_CheckedChanged);
            // 
            // optPath
            // 
            this.optPath.AutoSize = true;
            this.optPath.Location = new System.Drawing.Point(15, 76);
            this.optPath.Name = "optPath";
            this.optPath.Size = new System.Drawing.Size(50, 17);
            this.optPath.TabIndex = 2;
            this.optPath.Text = "Path:";
            this.optPath.UseVisualStyleBackColor = true;
            this.optPath.CheckedChanged += new System.EventHandler(this.optPATH_CheckedChanged);
            // 
            // optDefault
            // 
            this.optDefault.AutoSize = true;
            this.optDefault.Checked = true;
            this.optDefault.Location = new System.Drawing.Point(15, 23);
            this.optDefault.Name = "optDefault";
            this.optDefault.Size = new System.Drawing.Size(59, 17);
            this.optDefault.TabIndex = 0;
            this.optDefault.TabStop = true;
            this.optDefault.Text = "Default";
            this.optDefault.UseVisualStyleBackColor = true;
            this.optDefault.CheckedChanged += new System.EventHandler(this.optDefault_CheckedChanged);
            // 
            // optRelative
            // 
            this.optRelative.AutoSize = true;
            this.optRelative.Location = new System.Drawing.Point(15, 46);
            this.optRelative.Name = "optRelative";
            this.optRelative.Size = new System.Drawing.Size(64, 17);
            this.optRelative.TabIndex = 1;
            this.optRelative.Text = "Relative";
            this.optRelative.UseVisualStyleBackColor = true;
            this.optRelative.CheckedChanged += new System.EventHandler(this.optRelative_CheckedChanged);
            // 
            // btnCRLBrowse
            // 
            this.btnCRLBrowse.Location = new System.Drawing.Point(475, 353);
            this.btnCRLBrowse.Name = "btnCRLBrowse";
            this.btnCRLBrowse.Size = new System.Drawing.Size(67, 29);
            this.btnCRLBrowse.TabIndex = 54;
            this.btnCRLBrowse.Text = "Browse...";
            this.btnCRLBrowse.UseVisualStyleBackColor = true;
            this.btnCRLBrowse.Click += new System.EventHandler(this.btnCRLBrowse_Click);
            // 
            // txtCipherSuite
            // 
            this.txtCipherSuite.Location = new System.Drawing.Point(144, 395);
            this.txtCipherSuite.Name = "txtCipherSuite";
            this.txtCipherSuite.Size = new System.Drawing.Size(324, 20);
            this.txtCipherSuite.TabIndex = 53;
            // 
            // txtCRL
            // 
            this.txtCRL.Location = new System.Drawing.Point(144, 358);
            this.txtCRL.Name = "txtCRL";
            this.txtCRL.Size = new System.Drawing.Size(324, 20);
            this.txtCRL.TabIndex = 52;
            // 
            // lblCipher
            // 
            this.lblCipher.AutoSize = true;
            this.lblCipher.Location = new System.Drawing.Point(12, 398);
            this.lblCipher.Name = "lblCipher";
            this.lblCipher.Size = new System.Drawing.Size(70, 13);
            this.lblCipher.TabIndex = 56;
            this.lblCipher.Text = "Cipher suites:";
            // 
            // lblCRL
            // 
            this.lblCRL.AutoSize = true;
            this.lblCRL.Location = new System.Drawing.Point(13, 361);
            this.lblCRL.Name = "lblCRL";
            this.lblCRL.Size = new System.Drawing.Size(31, 13);
            this.lblCRL.TabIndex = 55;
            this.lblCRL.Text = "CRL:";
            // 
            // frmNewSSLPL3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 482);
            this.Controls.Add(this.btnCRLBrowse);
            this.Controls.Add(this.txtCipherSuite);
            this.Controls.Add(this.txtCRL);
            this.Controls.Add(this.lblCipher);
            this.Controls.Add(this.lblCRL);
            this.Controls.Add(this.gbCertificatePath);
            this.Controls.Add(this.cboAuthenticationStrength);
            this.Controls.Add(this.txtRandomFileLocation);
            this.Controls.Add(this.lblAuthentificationdepth);
            this.Controls.Add(this.lblRandomFile);
            this.Controls.Add(this.btnLocBrowse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.gbSSLDesc);
            this.Controls.Add(this.lblTrustedpeers);
            this.Controls.Add(this.txtTrustedPeerName);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gbClientAuth);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewSSLPL3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create a New SSL Property List (Advanced Options)";
            this.Load += new System.EventHandler(this.frmNewSSLPL3_Load);
            this.gbSSLDesc.ResumeLayout(false);
            this.gbSSLDesc.PerformLayout();
            this.gbClientAuth.ResumeLayout(false);
            this.gbClientAuth.PerformLayout();
            this.gbCertificatePath.ResumeLayout(false);
            this.gbCertificatePath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnLocBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.TextBox txtENV;
        private System.Windows.Forms.GroupBox gbSSLDesc;
        private System.Windows.Forms.Label lblDesc1;
        private System.Windows.Forms.Label lblTrustedpeers;
        private System.Windows.Forms.Button btnPathBrowse;
        private System.Windows.Forms.TextBox txtTrustedPeerName;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox gbClientAuth;
        private System.Windows.Forms.Label lblRandomFile;
        private System.Windows.Forms.Label lblAuthentificationdepth;
        private System.Windows.Forms.TextBox txtRandomFileLocation;
        private System.Windows.Forms.ComboBox cboAuthenticationStrength;
        private System.Windows.Forms.CheckBox chkClientAuthentication;
        private System.Windows.Forms.GroupBox gbCertificatePath;
        private System.Windows.Forms.RadioButton optENV;
        private System.Windows.Forms.RadioButton optPath;
        private System.Windows.Forms.RadioButton optDefault;
        private System.Windows.Forms.RadioButton optRelative;
        private System.Windows.Forms.Button btnCRLBrowse;
        private System.Windows.Forms.TextBox txtCipherSuite;
        private System.Windows.Forms.TextBox txtCRL;
        private System.Windows.Forms.Label lblCipher;
        private System.Windows.Forms.Label lblCRL;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
