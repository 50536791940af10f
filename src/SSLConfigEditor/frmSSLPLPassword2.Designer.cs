namespace SSLConfigEditor
{
    partial class frmSSLPLPassword2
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
            this.txtNewPLName = new System.Windows.Forms.TextBox();
            this.lblNewPLName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtSSLPLPassword1 = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.txtSSLPLPassword2 = new System.Windows.Forms.TextBox();
            this.lblSSLPLPassword2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtNewPLName
            // 
            this.txtNewPLName.Location = new System.Drawing.Point(18, 69);
            this.txtNewPLName.Name = "txtNewPLName";
            this.txtNewPLName.Size = new System.Drawing.Size(506, 20);
            this.txtNewPLName.TabIndex = 0;
            this.txtNewPLName.TextChanged += new System.EventHandler(this.txtNewPLName_TextChanged);
            // 
            // lblNewPLName
            // 
            this.lblNewPLName.AutoSize = true;
            this.lblNewPLName.Location = new System.Drawing.Point(15, 41);
            this.lblNewPLName.Name = "lblNewPLName";
            this.lblNewPLName.Size = new System.Drawing.Size(158, 13);
            this.lblNewPLName.TabIndex = 22;
            this.lblNewPLName.Text = "Enter name for new property list:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(433, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(342, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSSLPLPassword1
            // 
            this.txtSSLPLPassword1.Location = new System.Drawing.Point(18, 136);
            this.txtSSLPLPassword1.Name = "txtSSLPLPassword1";
            this.txtSSLPLPassword1.PasswordChar = '*';
            this.txtSSLPLPassword1.Size = new System.Drawing.Size(505, 20);
            this.txtSSLPLPassword1.TabIndex = 1;
            this.txtSSLPLPassword1.TextChanged += new System.EventHandler(this.txtSSLPLPassword1_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(15, 102);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(290, 13);
            this.lblPassword.TabIndex = 18;
            this.lblPassword.Text = "Enter password for property list \"\" (if no password, click OK) ";
            // 
            // lblDesc2
            // 
            this.lblDesc2.AutoSize = true;
            this.lblDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc2.Location = new System.Drawing.Point(15, 15);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(102, 16);
            this.lblDesc2.TabIndex = 27;
            this.lblDesc2.Text = "Empty list name";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(-3, 15);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(17, 16);
            this.lblError.TabIndex = 28;
            this.lblError.Text = "X";
            // 
            // txtSSLPLPassword2
            // 
            this.txtSSLPLPassword2.Location = new System.Drawing.Point(18, 196);
            this.txtSSLPLPassword2.Name = "txtSSLPLPassword2";
            this.txtSSLPLPassword2.PasswordChar = '*';
            this.txtSSLPLPassword2.Size = new System.Drawing.Size(506, 20);
            this.txtSSLPLPassword2.TabIndex = 2;
            this.txtSSLPLPassword2.TextChanged += new System.EventHandler(this.txtSSLPLPassword2_TextChanged);
            // 
            // lblSSLPLPassword2
            // 
            this.lblSSLPLPassword2.AutoSize = true;
            this.lblSSLPLPassword2.Location = new System.Drawing.Point(18, 171);
            this.lblSSLPLPassword2.Name = "lblSSLPLPassword2";
            this.lblSSLPLPassword2.Size = new System.Drawing.Size(99, 13);
            this.lblSSLPLPassword2.TabIndex = 30;
            this.lblSSLPLPassword2.Text = "Re-enter password:";
            // 
            // frmSSLPLPassword2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 271);
            this.Controls.Add(this.lblSSLPLPassword2);
            this.Controls.Add(this.txtSSLPLPassword2);
            this.Controls.Add(this.lblDesc2);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtNewPLName);
            this.Controls.Add(this.lblNewPLName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSSLPLPassword1);
            this.Controls.Add(this.lblPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSLPLPassword2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Property List Name and Password";
            this.Load += new System.EventHandler(this.frmSSLPLPassword2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtNewPLName;
        private System.Windows.Forms.Label lblNewPLName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtSSLPLPassword1;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtSSLPLPassword2;
        private System.Windows.Forms.Label lblSSLPLPassword2;

    }
}
