/*
 * Collects a new property list's name, a password typed twice, a protocol version and a
 * certificate store type as the first wizard step. Each keystroke runs a TextChanged handler that
 * rechecks its input, toggles the Next button and shows or hides the red error mark. Next copies
 * the choices into shared gl_variables fields and then opens the second step, or re-shows it if it
 * already exists. Open steps are tracked through gl_form flags and RefToForm references, which
 * Cancel uses to close them. Hover handlers show resource text through one shared ToolTip, and
 * MouseLeave deactivates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSLConfigEditor
{
    /// <summary>
    /// Summary description for frmNewSSLPL1.
    /// </summary>
    public class frmNewSSLPL1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtSSLPLName;
        private System.Windows.Forms.TextBox txtSSLPLPassword1;
        private System.Windows.Forms.GroupBox gbSSLVersion;
        private System.Windows.Forms.RadioButton optSSLv3;
        private System.Windows.Forms.RadioButton optTLSv1;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbSSLDesc;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Label lblDesc1;
        private System.Windows.Forms.Label lblSSLPLPassword2;
        private System.Windows.Forms.TextBox txtSSLPLPassword2;
        private System.Windows.Forms.GroupBox gbCertificateST;
        private System.Windows.Forms.RadioButton optU2;
        private System.Windows.Forms.RadioButton optWindows;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblSSLPLPassword1;
        private System.Windows.Forms.Label lblSSLPLName;
        private System.Windows.Forms.Label lblError;
        /// <summary>
        /// The one ToolTip used by every hover handler; it is created with the components
        /// container, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton optTLSv12;
        private System.Windows.Forms.RadioButton optTLSv11;
        /// <summary>
        /// msg1 is the default prompt, put back whenever a check passes; msg2 is shown while the
        /// two password boxes differ.
        /// </summary>
        string msg1 = "Specify property list name, password, SSL version and certificate store type.";
        string msg2 = "Password entries do not match. Enter and re-enter password again.";

        public frmNewSSLPL1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes any later wizard steps that the shared flags mark as open, then this form, and
        /// records that no new list is being created.
        /// </summary>
        private void btnCancel_Click( object sender, System.EventArgs e )
        {
            // When gl_form2 is set, RefToFormSSLPL2 is expected to hold the open second-step form,
            // so the flag and reference must be kept in step.
            if( gl_variables.gl_form2)
            {
                gl_variables.gl_form2 = false;
                gl_variables.RefToFormSSLPL2.Close();
            }
            if (gl_variables.gl_form3)
            {
                gl_variables.gl_form3 = false;
                gl_variables.RefToFormSSLPL3.Close();
            }
            gl_variables.gl_NewSSLPL = false;
            this.Close();
            // Clearing gl_form1 after Close still runs, because Close returns to this handler.
            gl_variables.gl_form1 = false;
        }

        /// <summary>
        /// Finish is disabled at design time and enabled only after the second step's dialog
        /// returns, so this runs after the full wizard path.
        /// </summary>
        private void btnFinish_Click( object sender, System.EventArgs e )
        {
            // Both checks return early with a message box and leave the shared fields unchanged.
            if( txtSSLPLName.TextLength == 0)
            {
                MessageBox.Show("Please input a new SSL property list name.");
                return;
            }
            if( txtSSLPLPassword1.TextLength == 0)
            {
                MessageBox.Show("Please input a new host name or ip address.");
                return;
            }
            // The name and password are written to both the New* fields and the current-list
            // fields, so later code reading either set sees this list.
            gl_variables.gl_NewSSLPL = true;
            gl_variables.gl_NewSSLPLname = txtSSLPLName.Text;
            gl_variables.gl_NewSSLPLPassword = txtSSLPLPassword1.Text;
            gl_variables.gl_SSLPLname = txtSSLPLName.Text;
            gl_variables.gl_SSLPLPassword = txtSSLPLPassword1.Text;
            this.Close();
            gl_variables.gl_form1 = false;
        }

        /// <summary>
        /// Registers this form in gl_variables so other wizard steps can reach it, then wires hover
        /// help.
        /// </summary>
        private void frmNewSSLPL1_Load(object sender, System.EventArgs e)
        {
            gl_variables.gl_form1 = true;
            gl_variables.RefToFormSSLPL1 = this;
            this.lblSSLPLName.MouseHover += new System.EventHandler(this.lblSSLPLName_MouseHover);
            this.lblSSLPLName.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            this.lblSSLPLPassword1.MouseHover += new System.EventHandler(this.lblSSLPLPassword1_MouseHover);
            this.lblSSLPLPassword1.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            this.lblSSLPLPassword2.MouseHover += new System.EventHandler(this.lblSSLPLPassword2_MouseHover);
            this.lblSSLPLPassword2.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            this.gbSSLVersion.MouseHover += new System.EventHandler(this.gbSSLVersion_MouseHover);
            this.gbSSLVersion.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            this.gbCertificateST.MouseHover += new System.EventHandler(this.gbCertificateST_MouseHover);
            this.gbCertificateST.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            // Label and group-box help is always wired; help for the individual radio buttons is
            // added only when gl_hover_on is true at load time.
            if (gl_variables.gl_hover_on == true)
            {
                this.optSSLv3.MouseHover += new System.EventHandler(this.optSSLv3_MouseHover);
                this.optSSLv3.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
                this.optTLSv1.MouseHover += new System.EventHandler(this.optTLSv1_MouseHover);
                this.optTLSv1.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
                this.optTLSv11.MouseHover += new System.EventHandler(this.optTLSv11_MouseHover);
                this.optTLSv11.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
                this.optTLSv12.MouseHover += new System.EventHandler(this.optTLSv12_MouseHover);
                this.optTLSv12.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
                this.optU2.MouseHover += new System.EventHandler(this.optU2_MouseHover);
                this.optU2.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
                this.optWindows.MouseHover += new System.EventHandler(this.optWindows_MouseHover);
                this.optWindows.MouseLeave += new System.EventHandler(this.toolTip_MouseLeave);
            }
        }

        /// <summary>
        /// Empty name: Next is disabled. Name already in pllist: Next and both password boxes are
        /// disabled and the error shows, e.g. typing an existing "abc" gives: List "abc" already
        /// exists. Any other name: the password boxes are re-enabled, and Next and the prompt follow
        /// the password match.
        /// </summary>
        private void txtSSLPLName_TextChanged( object sender, System.EventArgs e )
        {
            String scratch=this.txtSSLPLName.Text;
            if (this.txtSSLPLName.Text.Length == 0)
            {
                this.lblDesc2.Text = "List name is empty. Enter list name:";
                btnNext.Enabled = false;
            }
            else
            {
                if (check_plname(scratch))
                {
                    btnNext.Enabled = false;
                    txtSSLPLPassword1.Enabled = false;
                    txtSSLPLPassword2.Enabled = false;
                    this.lblError.Visible = true;
                    this.lblDesc2.Text = "List \"" + scratch +"\" already exists. Assign a differnt name.";                    
                }
                else
                {
                    btnNext.Enabled = txtSSLPLPassword1.Text == txtSSLPLPassword2.Text;
                    txtSSLPLPassword1.Enabled = true;
                    txtSSLPLPassword2.Enabled = true;
                    this.lblDesc2.Text = btnNext.Enabled ? this.msg1 : this.msg2;
                    this.lblError.Visible = !btnNext.Enabled;
                }
            }        
        }

        /// <summary>
        /// Saves every choice to gl_variables before navigating, so the next step reads current
        /// values even when the user comes back and clicks Next again.
        /// </summary>
        private void btnNext_Click( object sender, System.EventArgs e )
        {
            gl_variables.gl_NewSSLPLname = txtSSLPLName.Text;
            gl_variables.gl_NewSSLPLPassword = txtSSLPLPassword1.Text;
            gl_variables.gl_SSLPLname = txtSSLPLName.Text;
            gl_variables.gl_SSLPLPassword = txtSSLPLPassword1.Text;
            // The else branch covers optTLSv12. The default selection, optTLSv11, stores
            // "TLSv1.1".
            if (optSSLv3.Checked)
            {
                gl_variables.SSLVersion = "SSLv3";
            }
            else if (optTLSv1.Checked)
            {
                gl_variables.SSLVersion = "TLSv1";
            }
            else if (optTLSv11.Checked)
            {
                gl_variables.SSLVersion = "TLSv1.1";
            }
            else
            {
                gl_variables.SSLVersion = "TLSv1.2";
            }
            // The store type is "U2" unless optU2 is unchecked, in which case it is "Windows".
            if (optU2.Checked)
            {
                gl_variables.CertificateStoreType = "U2";
            }
            else
            {
                gl_variables.CertificateStoreType = "Windows";
            }
            // If the second step already exists, it is shown again and this form is hidden, rather
            // than building a new one.
            if ( gl_variables.gl_form2 == true)
            {
                gl_variables.RefToFormSSLPL2.Show();
                this.Visible=false;
                return;
            }
            // ShowDialog blocks until the second step closes; only then is Finish enabled.
            frmNewSSLPL2 pl = new frmNewSSLPL2();
            this.Visible=false;
            pl.ShowDialog();
            btnFinish.Enabled=true;
        }

        /// <summary>
        /// Next is enabled when both password texts are equal under ordinal comparison, so two
        /// empty boxes also count as a match, and a list name is given.
        /// </summary>
        private void txtPassword2_TextChanged( object sender, System.EventArgs e )
        {
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                this.lblDesc2.Text = this.msg1;
                btnNext.Enabled = txtSSLPLName.TextLength != 0;
                this.lblError.Visible = false;
            }
            else
            {
                this.lblDesc2.Text = this.msg2;
                btnNext.Enabled = false;
                this.lblError.Visible = true;
            }
        }

        /// <summary>
        /// Mirrors the second box's handler, so editing either box re-evaluates the match.
        /// </summary>
        private void txtSSLPLPassword1_TextChanged( object sender, System.EventArgs e )
        {
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                this.lblDesc2.Text = this.msg1;
                btnNext.Enabled = txtSSLPLName.TextLength != 0;
                this.lblError.Visible = false;
            }
            else
            {
                this.lblDesc2.Text = this.msg2;
                btnNext.Enabled = false;
                this.lblError.Visible = true;
            }
        }

        /// <summary>
        /// Adds no behavior; closing proceeds as the base Form handles it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void btnBack_Click( object sender, System.EventArgs e )
        {
        }
        /// <summary>
        /// Linear, case-sensitive scan of gl_variables.pllist that returns true on the first exact
        /// match; an empty list yields false.
        /// </summary>
        private bool check_plname( String plname )
        {
            foreach (string val in gl_variables.pllist)
            {
                if (val.Equals(plname))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Layout from the forms designer. Next and Finish start disabled, TLSv1.1 and U2 start
        /// checked, and the TextChanged and Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewSSLPL1));
            this.txtSSLPLName = new System.Windows.Forms.TextBox();
            this.txtSSLPLPassword1 = new System.Windows.Forms.TextBox();
            this.gbSSLVersion = new System.Windows.Forms.GroupBox();
            this.optTLSv12 = new System.Windows.Forms.RadioButton();
            this.optTLSv11 = new System.Windows.Forms.RadioButton();
            this.optSSLv3 = new System.Windows.Forms.RadioButton();
            this.optTLSv1 = new System.Windows.Forms.RadioButton();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSSLDesc = new System.Windows.Forms.GroupBox();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.lblSSLPLPassword2 = new System.Windows.Forms.Label();
            this.txtSSLPLPassword2 = new System.Windows.Forms.TextBox();
            this.gbCertificateST = new System.Windows.Forms.GroupBox();
            this.optU2 = new System.Windows.Forms.RadioButton();
            this.optWindows = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblSSLPLPassword1 = new System.Windows.Forms.Label();
            this.lblSSLPLName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSSLVersion.SuspendLayout();
            this.gbSSLDesc.SuspendLayout();
            this.gbCertificateST.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSSLPLName
            // 
            this.txtSSLPLName.Location = new System.Drawing.Point(122, 95);
            this.txtSSLPLName.Name = "txtSSLPLName";
            this.txtSSLPLName.Size = new System.Drawing.Size(419, 20);
            this.txtSSLPLName.TabIndex = 0;
            this.txtSSLPLName.TextChanged += new System.EventHandler(this.txtSSLPLName_TextChanged);
            // 
            // txtSSLPLPassword1
            // 
            this.txtSSLPLPassword1.Location = new System.Drawing.Point(122, 126);
            this.txtSSLPLPassword1.Name = "txtSSLPLPassword1";
            this.txtSSLPLPassword1.PasswordChar = '*';
            this.txtSSLPLPassword1.Size = new System.Drawing.Size(419, 20);
            this.txtSSLPLPassword1.TabIndex = 1;
            this.txtSSLPLPassword1.TextChanged += new System.EventHandler(this.txtSSLPLPassword1_TextChanged);
            // 
            // gbSSLVersion
            // 
            this.gbSSLVersion.Controls.Add(this.optTLSv12);
            this.gbSSLVersion.Controls.Add(this.optTLSv11);
            this.gbSSLVersion.Controls.Add(this.optSSLv3);
            this.gbSSLVersion.Controls.Add(this.optTLSv1);
            this.gbSSLVersion.Location = new System.Drawing.Point(12, 197);
            this.gbSSLVersion.Name = "gbSSLVersion";
            this.gbSSLVersion.Size = new System.Drawing.Size(247, 71);
            this.gbSSLVersion.TabIndex = 3;
            this.gbSSLVersion.TabStop = false;
            this.gbSSLVersion.Text = "SSL version";
            // 
            // optTLSv12
            // 
            this.optTLSv12.AutoSize = true;
            this.optTLSv12.Location = new System.Drawing.Point(163, 44);
            this.optTLSv12.Name = "optTLSv12";
            this.optTLSv12.Size = new System.Drawing.Size(66, 17);
            this.optTLSv12.TabIndex = 3;
            this.optTLSv12.Text = "TLSv1.2";
            this.optTLSv12.UseVisualStyleBackColor = true;
            // 
            // optTLSv11
            // 
            this.optTLSv11.AutoSize = true;
            this.optTLSv11.Checked = true;
            this.optTLSv11.Location = new System.Drawing.Point(91, 46);
            this.optTLSv11.Name = "optTLSv11";
            this.optTLSv11.Size = new System.Drawing.Size(66, 17);
            this.optTLSv11.TabIndex = 2;
            this.optTLSv11.TabStop = true;
            this.optTLSv11.Text = "TLSv1.1";
            this.optTLSv11.UseVisualStyleBackColor = true;
            // 
            // optSSLv3
            // 
            this.optSSLv3.AutoSize = true;
            this.optSSLv3.Location = new System.Drawing.Point(15, 23);
            this.optSSLv3.Name = "optSSLv3";
            this.optSSLv3.Size = new System.Drawing.Size(57, 17);
            this.optSSLv3.TabIndex = 0;
            this.optSSLv3.Text = "SSLv3";
            this.optSSLv3.UseVisualStyleBackColor = true;
            this.optSSLv3.CheckedChanged += new System.EventHandler(this.optSSLV3_CheckedChanged);
            // 
            // optTLSv1
            // 
            this.optTLSv1.AutoSize = true;
            this.optTLSv1.Location = new System.Drawing.Point(15, 46);
            this.optTLSv1.Name = "optTLSv1";
            this.optTLSv1.Size = new System.Drawing.Size(57, 17);
            this.optTLSv1.TabIndex = 1;
            this.optTLSv1.Text = "TLSv1";
            this.optTLSv1.UseVisualStyleBackColor = true;
            this.optTLSv1.CheckedChanged += new System.EventHandler(this.optTLSV1_CheckedChanged);
            // 
            // btnFinish
            // 
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(325, 451);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(104, 29);
            this.btnFinish.TabIndex = 7;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(435, 451);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbSSLDesc
            // 
            this.gbSSLDesc.BackColor = System.Drawing.SystemColors.Info;
            this.gbSSLDesc.Controls.Add(this.lblDesc2);
            this.gbSSLDesc.Controls.Add(this.lblError);
            this.gbSSLDesc.Controls.Add(this.lblDesc1);
            this.gbSSLDesc.Location = new System.Drawing.Point(0, 0);
            this.gbSSLDesc.Name = "gbSSLDesc";
            this.gbSSLDesc.Size = new System.Drawing.Size(552, 79);
            this.gbSSLDesc.TabIndex = 7;
            this.gbSSLDesc.TabStop = false;
            // 
            // lblDesc2
            // 
            this.lblDesc2.AutoSize = true;
            this.lblDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc2.Location = new System.Drawing.Point(24, 46);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(462, 16);
            this.lblDesc2.TabIndex = 3;
            this.lblDesc2.Text = "Specify property list name, password, SSL version, and certificate store type. ";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 46);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(17, 16);
            this.lblError.TabIndex = 15;
            this.lblError.Text = "X";
            this.lblError.Visible = false;
            // 
            // lblDesc1
            // 
            this.lblDesc1.AutoSize = true;
            this.lblDesc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc1.Location = new System.Drawing.Point(12, 16);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(501, 18);
            this.lblDesc1.TabIndex = 2;
            this.lblDesc1.Text = "SSL Property List Name, Password, SSL Version, and Store Type";
            // 
            // lblSSLPLPassword2
            // 
            this.lblSSLPLPassword2.AutoSize = true;
            this.lblSSLPLPassword2.Location = new System.Drawing.Point(12, 159);
            this.lblSSLPLPassword2.Name = "lblSSLPLPassword2";
            this.lblSSLPLPassword2.Size = new System.Drawing.Size(99, 13);
            this.lblSSLPLPassword2.TabIndex = 8;
            this.lblSSLPLPassword2.Text = "Re-enter password:";
            // 
            // txtSSLPLPassword2
            // 
            this.txtSSLPLPassword2.Location = new System.Drawing.Point(122, 156);
            this.txtSSLPLPassword2.Name = "txtSSLPLPassword2";
            this.txtSSLPLPassword2.PasswordChar = '*';
            this.txtSSLPLPassword2.Size = new System.Drawing.Size(419, 20);
            this.txtSSLPLPassword2.TabIndex = 2;
            this.txtSSLPLPassword2.TextChanged += new System.EventHandler(this.txtPassword2_TextChanged);
            // 
            // gbCertificateST
            // 
            this.gbCertificateST.Controls.Add(this.optU2);
            this.gbCertificateST.Controls.Add(this.optWindows);
            this.gbCertificateST.Location = new System.Drawing.Point(272, 197);
            this.gbCertificateST.Name = "gbCertificateST";
            this.gbCertificateST.Size = new System.Drawing.Size(269, 71);
            this.gbCertificateST.TabIndex = 4;
            this.gbCertificateST.TabStop = false;
            this.gbCertificateST.Text = "Certificate store type";
            // 
            // optU2
            // 
            this.optU2.AutoSize = true;
            this.optU2.Checked = true;
            this.optU2.Location = new System.Drawing.Point(15, 23);
            this.optU2.Name = "optU2";
            this.optU2.Size = new System.Drawing.Size(39, 17);
            this.optU2.TabIndex = 0;
            this.optU2.TabStop = true;
            this.optU2.Text = "U2";
            this.optU2.UseVisualStyleBackColor = true;
            // 
            // optWindows
            // 
            this.optWindows.AutoSize = true;
            this.optWindows.Location = new System.Drawing.Point(15, 46);
            this.optWindows.Name = "optWindows";
            this.optWindows.Size = new System.Drawing.Size(69, 17);
            this.optWindows.TabIndex = 1;
            this.optWindows.Text = "Windows";
            this.optWindows.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(215, 451);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(104, 29);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblSSLPLPassword1
            // 
            this.lblSSLPLPassword1.AutoSize = true;
            this.lblSSLPLPassword1.Location = new System.Drawing.Point(12, 129);
            this.lblSSLPLPassword1.Name = "lblSSLPLPassword1";
            this.lblSSLPLPassword1.Size = new System.Drawing.Size(56, 13);
            this.lblSSLPLPassword1.TabIndex = 13;
            this.lblSSLPLPassword1.Text = "Password:";
            // 
            // lblSSLPLName
            // 
            this.lblSSLPLName.AutoSize = true;
            this.lblSSLPLName.Location = new System.Drawing.Point(12, 95);
            this.lblSSLPLName.Name = "lblSSLPLName";
            this.lblSSLPLName.Size = new System.Drawing.Size(93, 13);
            this.lblSSLPLName.TabIndex = 14;
            this.lblSSLPLName.Text = "Property list name:";
            this.lblSSLPLName.Click += new System.EventHandler(this.lblSSLPLName_Click);
            // 
            // frmNewSSLPL1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 492);
            this.Controls.Add(this.lblSSLPLName);
            this.Controls.Add(this.lblSSLPLPassword1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gbCertificateST);
            this.Controls.Add(this.txtSSLPLPassword2);
            this.Controls.Add(this.lblSSLPLPassword2);
            this.Controls.Add(this.gbSSLDesc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.gbSSLVersion);
            this.Controls.Add(this.txtSSLPLPassword1);
            this.Controls.Add(this.txtSSLPLName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewSSLPL1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create a New SSL Property List";
            this.Load += new System.EventHandler(this.frmNewSSLPL1_Load);
            this.gbSSLVersion.ResumeLayout(false);
            this.gbSSLVersion.PerformLayout();
            this.gbSSLDesc.ResumeLayout(false);
            this.gbSSLDesc.PerformLayout();
            this.gbCertificateST.ResumeLayout(false);
            this.gbCertificateST.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposing the container also disposes toolTip1, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Converts the screen cursor position to the label's client coordinates, so the tip
        /// appears at the pointer relative to that control.
        /// </summary>
        private void lblSSLPLName_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = lblSSLPLName.PointToClient(Cursor.Position);
            // Active is set to true again because toolTip_MouseLeave clears it whenever the
            // pointer leaves any help target.
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip1, lblSSLPLName, ptClient);
        }

        private void lblSSLPLPassword1_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = lblSSLPLPassword1.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip2, lblSSLPLPassword1, ptClient);
        }

        private void lblSSLPLPassword2_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = lblSSLPLPassword2.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip3, lblSSLPLPassword2, ptClient);
        }

        /// <summary>
        /// The group-box help fires only over the group's own area; hovering a radio button inside
        /// it uses that button's handler, if one was wired.
        /// </summary>
        private void gbSSLVersion_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = gbSSLVersion.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip4, gbSSLVersion, ptClient);
        }
        /// <summary>
        /// Radio-button handlers like this one are attached only when gl_hover_on was true at load.
        /// </summary>
        private void optSSLv3_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optSSLv3.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip41, optSSLv3, ptClient);
        }

        private void optTLSv1_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optTLSv1.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip42, optTLSv1, ptClient);
        }
        private void optTLSv11_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optTLSv11.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip43, optTLSv11, ptClient);
        }

        private void optTLSv12_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optTLSv12.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip44, optTLSv12, ptClient);
        }

        private void gbCertificateST_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = gbCertificateST.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip5, gbCertificateST, ptClient);
        }

        private void optU2_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optU2.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip51, optU2, ptClient);
        }

        private void optWindows_MouseHover(object sender, EventArgs e)
        {
            Point ptClient = optWindows.PointToClient(Cursor.Position);
            toolTip1.Active = true;
            this.toolTip1.Show(global::SSLConfigEditor.Properties.Resources.atip52, optWindows, ptClient);
        }

        /// <summary>
        /// Setting Active to false hides whatever tip toolTip1 is showing; the next hover handler
        /// sets it back to true.
        /// </summary>
        private void toolTip_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.Active = false;
        }

        private void lblSSLPLName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to optTLSv1.CheckedChanged. The version is read only when Next is clicked, so
        /// nothing happens on each change.
        /// </summary>
        private void optTLSV1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to optSSLv3.CheckedChanged, and likewise does nothing; btnNext_Click reads the
        /// checked state directly.
        /// </summary>
        private void optSSLV3_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
