/*
 * Collects a name and a password for a new property list and hands them to the caller through
 * gl_variables. Every change to the name box checks it against gl_variables.pllist, and every
 * change to either password box compares the two entries. Both checks switch the OK button and the
 * red error mark. OK copies the current name and password into the _Old fields before it writes
 * the new values, and gl_button_ok tells the caller which button closed the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SSLConfigEditor
{
    public partial class frmSSLPLPassword2 : Form
    {
        /// <summary>
        /// msg1 is shown while the two password entries agree, and msg2 while they differ.
        /// </summary>
        string msg1 = "Specify new property list name and password.";
        string msg2 = "Password entries do not match. Enter and re-enter password again.";

        public frmSSLPLPassword2()
        {

           
            InitializeComponent();
        }

        private void txtNewPLName_TextChanged(object sender, EventArgs e)
        {
            // An empty name shows the message and the error mark and disables OK.
            if (txtNewPLName.Text.Length == 0)
            {
                lblDesc2.Text = "Empty list name.";
                lblError.Visible = true;
                btnOK.Enabled = false;
                return;
            }

            // check if list already exists then don't continue
           
            if (check_plname(txtNewPLName.Text) == true)
            {
                // A name already in pllist disables OK and both password boxes until the name is
                // changed.
                lblDesc2.Text = "List \"" + txtNewPLName.Text + "\" already exists. Assign a differnt name.";
                btnOK.Enabled = false;
                txtSSLPLPassword1.Enabled = false;
                txtSSLPLPassword2.Enabled = false;
                lblError.Visible = true;
                
                return;
            }
            // The name is new, so the controls the duplicate branch disabled are turned back on,
            // OK and the messages follow the password match, and the password prompt quotes the
            // chosen name.
            lblError.Visible = txtSSLPLPassword1.Text != txtSSLPLPassword2.Text;
            lblDesc2.Text = lblError.Visible ? msg2 : msg1;
            btnOK.Enabled = !lblError.Visible;
            txtSSLPLPassword1.Enabled = true;
            txtSSLPLPassword2.Enabled  = true;
            lblPassword.Text = "Enter password for property list \"" + txtNewPLName.Text
                + "\" (if no password, click OK)";
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both flags false tell the caller that no new list was made.
            gl_variables.gl_Newname = false;
            gl_variables.gl_button_ok = false;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The current name and password go to the _Old fields before the new values overwrite
            // the gl_NewSSLPL fields.
            gl_variables.gl_SSLPLname_Old = gl_variables.gl_SSLPLname;
            gl_variables.gl_SSLPLPassword_Old = gl_variables.gl_SSLPLPassword;
            
            gl_variables.gl_NewSSLPLname = txtNewPLName.Text;
            gl_variables.gl_NewSSLPLPassword  = txtSSLPLPassword1.Text;
            gl_variables.gl_Newname  = true;
            gl_variables.gl_button_ok = true;
            this.Close();
        }

        private void frmSSLPLPassword2_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Returns true when plname equals any entry in gl_variables.pllist, using string.Equals,
        /// which is ordinal and case-sensitive: "Prod" does not match "prod".
        /// </summary>
        bool check_plname(string plname)
        {
            // check if pl exists
            foreach (string ls in gl_variables.pllist)
            {
                if (ls.Equals(plname) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both password handlers run the same test, so the state is right whichever box was edited
        /// last; two empty boxes match, which allows a list with no password, and OK also needs a
        /// name.
        /// </summary>
        private void txtSSLPLPassword1_TextChanged(object sender, EventArgs e)
        {
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                lblDesc2.Text = msg1;
                btnOK.Enabled = txtNewPLName.Text.Length != 0;
                lblError.Visible = false;
            }
            else
            {
                lblDesc2.Text = msg2; ;
                btnOK.Enabled = false;
                lblError.Visible = true;
            }
        }

        private void txtSSLPLPassword2_TextChanged(object sender, EventArgs e)
        {
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                lblDesc2.Text = msg1;
                btnOK.Enabled = txtNewPLName.Text.Length != 0;
                lblError.Visible = false;
            }
            else
            {
                lblDesc2.Text = msg2;
                btnOK.Enabled = false;
                lblError.Visible = true;
            }
        }
    }
}
