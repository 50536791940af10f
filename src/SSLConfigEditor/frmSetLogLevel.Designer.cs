using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SSLConfigEditor
{
	/// <summary>
	/// Summary description for SetLogLevel.
	/// </summary>
	public partial class frmSetLogLevel : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblLogLevel;
		private System.Windows.Forms.ComboBox cboLogLevel;
		private System.Windows.Forms.Label lblTraceLogFile;
		private System.Windows.Forms.TextBox txtLogFileName;
		private System.Windows.Forms.Button btnBrowse;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    btnCancel = new System.Windows.Forms.Button();
		    btnOK = new System.Windows.Forms.Button();
		    lblLogLevel = new System.Windows.Forms.Label();
		    cboLogLevel = new ComboBox();
		    lblTraceLogFile = new Label();
		    txtLogFileName = new TextBox();
		    btnBrowse = new Button();
		    SuspendLayout();
		    // 
		    // btnCancel
		    // 
		    btnCancel.Location = new Point(352, 91);
		    btnCancel.Name = "btnCancel";
		    btnCancel.Size = new System.Drawing.Size(91, 23);
		    btnCancel.TabIndex = 7;
		    btnCancel.Text = "Cancel";
		    btnCancel.UseVisualStyleBackColor = true;
		    btnCancel.Click += new EventHandler(btnCancel_Click);
		    // 
		    // btnOK
		    // 
		    btnOK.Location = new Point(263, 91);
		    btnOK.Name = "btnOK";
		    btnOK.Size = new System.Drawing.Size(83, 23);
		    btnOK.TabIndex = 6;
		    btnOK.Text = "OK";
		    btnOK.UseVisualStyleBackColor = true;
		    btnOK.Click += new EventHandler(btnOK_Click);
		    // 
		    // lblLogLevel
		    // 
		    lblLogLevel.AutoSize = true;
		    lblLogLevel.Location = new Point(12, 25);
		    lblLogLevel.Name = "lblLogLevel";
		    lblLogLevel.Size = new System.Drawing.Size(85, 13);
		    lblLogLevel.TabIndex = 5;
		    lblLogLevel.Text = "Trace Log Level";
		    // 
		    // cboLogLevel
		    // 
		    cboLogLevel.FormattingEnabled = true;
		    cboLogLevel.Location = new Point(103, 22);
		    cboLogLevel.Name = "cboLogLevel";
		    cboLogLevel.Size = new System.Drawing.Size(243, 21);
		    cboLogLevel.TabIndex = 8;
		    // 
		    // lblTraceLogFile
		    // 
		    lblTraceLogFile.AutoSize = true;
		    lblTraceLogFile.Location = new Point(12, 61);
		    lblTraceLogFile.Name = "lblTraceLogFile";
		    lblTraceLogFile.Size = new System.Drawing.Size(75, 13);
		    lblTraceLogFile.TabIndex = 9;
		    lblTraceLogFile.Text = "Trace Log File";
		    // 
		    // txtLogFileName
		    // 
		    txtLogFileName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		    txtLogFileName.ForeColor = System.Drawing.SystemColors.WindowText;
		    txtLogFileName.Location = new Point(103, 58);
		    txtLogFileName.Name = "txtLogFileName";
		    txtLogFileName.Size = new System.Drawing.Size(243, 20);
		    txtLogFileName.TabIndex = 23;
		    // 
		    // btnBrowse
		    // 
		    btnBrowse.Location = new Point(352, 55);
		    btnBrowse.Name = "btnBrowse";
		    btnBrowse.Size = new System.Drawing.Size(91, 25);
		    btnBrowse.TabIndex = 24;
		    btnBrowse.Text = "Browse...";
		    btnBrowse.UseVisualStyleBackColor = true;
		    btnBrowse.Click += new EventHandler(btnBrowse_Click);
		    // 
		    // frmSetLogLevel
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(451, 126);
		    this.Controls.Add(btnBrowse);
		    this.Controls.Add(txtLogFileName);
		    this.Controls.Add(lblTraceLogFile);
		    this.Controls.Add(cboLogLevel);
		    this.Controls.Add(btnCancel);
		    this.Controls.Add(btnOK);
		    this.Controls.Add(lblLogLevel);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.MaximizeBox = false;
		    this.Name = "frmSetLogLevel";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "Set Trace Log Level and File";
		    this.Load += new EventHandler(SetLogLevel_Load);
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
		#endregion
	}
}
