namespace SSLConfigEditor
{
    partial class frmSSLPFXPassword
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
            this.btnOK = new System.Windows.Forms.Button();
            this.txtSSLPKXPassword = new System.Windows.Forms.TextBox();
            this.lblSetPassword = new System.Windows.Forms.Label();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtCertificate = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(298, 103);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSSLPKXPassword
            // 
            this.txtSSLPKXPassword.Location = new System.Drawing.Point(104, 68);
            this.txtSSLPKXPassword.Name = "txtSSLPKXPassword";
            this.txtSSLPKXPassword.PasswordChar = '*';
            this.txtSSLPKXPassword.Size = new System.Drawing.Size(277, 20);
            this.txtSSLPKXPassword.TabIndex = 0;
            // 
            // lblSetPassword
            // 
            this.lblSetPassword.AutoSize = true;
            this.lblSetPassword.Location = new System.Drawing.Point(12, 9);
            this.lblSetPassword.Name = "lblSetPassword";
            this.lblSetPassword.Size = new System.Drawing.Size(375, 13);
            this.lblSetPassword.TabIndex = 5;
            this.lblSetPassword.Text = "Enter password for PKCS #12 format certificate or if no password, then press ok ";
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Location = new System.Drawing.Point(12, 40);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(85, 13);
            this.lblCertificate.TabIndex = 7;
            this.lblCertificate.Text = "Certificate Name";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password";
            // 
            // txtCertificate
            // 
            this.txtCertificate.Enabled = false;
            this.txtCertificate.Location = new System.Drawing.Point(103, 37);
            this.txtCertificate.Name = "txtCertificate";
            this.txtCertificate.Size = new System.Drawing.Size(277, 20);
            this.txtCertificate.TabIndex = 9;
            // 
            // frmSSLPFXPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 138);
            this.Controls.Add(this.txtCertificate);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblCertificate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSSLPKXPassword);
            this.Controls.Add(this.lblSetPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSLPFXPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set password for PKCS #12 format certificate";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSSLPKXPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtSSLPKXPassword;
        private System.Windows.Forms.Label lblSetPassword;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtCertificate;

    }
}
