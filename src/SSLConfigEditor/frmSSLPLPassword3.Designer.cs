namespace SSLConfigEditor
{
    partial class frmSSLPLPassword3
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
            this.txtSSLPLPassword2 = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.txtNewPLName = new System.Windows.Forms.TextBox();
            this.lblNewPLName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtSSLPLPassword1 = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.msg = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtSSLPLPassword2
            // 
            this.txtSSLPLPassword2.Location = new System.Drawing.Point(3, 138);
            this.txtSSLPLPassword2.Name = "txtSSLPLPassword2";
            this.txtSSLPLPassword2.PasswordChar = '*';
            this.txtSSLPLPassword2.Size = new System.Drawing.Size(512, 20);
            this.txtSSLPLPassword2.TabIndex = 2;
            this.txtSSLPLPassword2.TextChanged += new System.EventHandler(this.txtSSLPLPassword2_TextChanged);
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.Location = new System.Drawing.Point(3, 113);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(96, 13);
            this.lblPassword2.TabIndex = 14;
            this.lblPassword2.Text = "Re-enter password";
            // 
            // txtNewPLName
            // 
            this.txtNewPLName.Location = new System.Drawing.Point(6, 29);
            this.txtNewPLName.Name = "txtNewPLName";
            this.txtNewPLName.Size = new System.Drawing.Size(512, 20);
            this.txtNewPLName.TabIndex = 0;
            this.txtNewPLName.TextChanged += new System.EventHandler(this.txtNewPLName_TextChanged);
            // 
            // lblNewPLName
            // 
            this.lblNewPLName.AutoSize = true;
            this.lblNewPLName.Location = new System.Drawing.Point(3, 9);
            this.lblNewPLName.Name = "lblNewPLName";
            this.lblNewPLName.Size = new System.Drawing.Size(155, 13);
            this.lblNewPLName.TabIndex = 12;
            this.lblNewPLName.Text = "Enter name for new property list";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(427, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(338, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSSLPLPassword1
            // 
            this.txtSSLPLPassword1.Location = new System.Drawing.Point(3, 85);
            this.txtSSLPLPassword1.Name = "txtSSLPLPassword1";
            this.txtSSLPLPassword1.PasswordChar = '*';
            this.txtSSLPLPassword1.Size = new System.Drawing.Size(512, 20);
            this.txtSSLPLPassword1.TabIndex = 1;
            this.txtSSLPLPassword1.TextChanged += new System.EventHandler(this.txtSSLPLPassword1_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 59);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(290, 13);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Enter password for property list \"\" (if no password, click OK) ";
            // 
            // msg
            // 
            this.msg.AutoSize = true;
            this.msg.Location = new System.Drawing.Point(34, 175);
            this.msg.Name = "msg";
            this.msg.Size = new System.Drawing.Size(0, 13);
            this.msg.TabIndex = 16;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 174);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(17, 16);
            this.lblError.TabIndex = 17;
            this.lblError.Text = "X";
            this.lblError.Visible = false;
            // 
            // frmSSLPLPassword3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 232);
            this.Controls.Add(this.msg);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtSSLPLPassword2);
            this.Controls.Add(this.lblPassword2);
            this.Controls.Add(this.txtNewPLName);
            this.Controls.Add(this.lblNewPLName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSSLPLPassword1);
            this.Controls.Add(this.lblPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSLPLPassword3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Property List Name and Password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSSLPLPassword2;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.TextBox txtNewPLName;
        private System.Windows.Forms.Label lblNewPLName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtSSLPLPassword1;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label msg;
        private System.Windows.Forms.Label lblError;

    }
}
