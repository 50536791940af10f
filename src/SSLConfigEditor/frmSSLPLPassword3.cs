/*
 * Collects a property list name and a password entered twice, and hands them to the caller through
 * gl_variables. Both password boxes run the same comparison on each change. OK is enabled only
 * while a name is given and the entries match, the red mark is hidden only while the entries match,
 * and the mark starts hidden. OK saves the current password to gl_SSLPLPassword_Old, then writes
 * the new name and password and sets gl_NewSaveAs and gl_button_ok.
 */
using System;
using System.Windows.Forms;


namespace SSLConfigEditor
{
    public partial class frmSSLPLPassword3 : Form
    {
        public frmSSLPLPassword3()
        {
           
            InitializeComponent();
        }

        private void txtSSLPLPassword2_TextChanged(object sender, EventArgs e)
        {
            // Two empty boxes count as a match, so a list with no password can be confirmed.
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                
                                msg.Text = "";
                btnOK.Enabled = txtNewPLName.Text.Length != 0;
                lblError.Visible = false;
            }
            else
            {
                msg.Text = "Password entries do not match.Enter and re-enter password again"; ;
                btnOK.Enabled = false;
                lblError.Visible = true;
            }

        }

        private void txtSSLPLPassword1_TextChanged(object sender, EventArgs e)
        {
            if (txtSSLPLPassword1.Text == txtSSLPLPassword2.Text)
            {
                msg.Text = "";
                btnOK.Enabled = txtNewPLName.Text.Length != 0;
                lblError.Visible = false;
            }
            else
            {
                msg.Text = "Password entries do not match.Enter and re-enter password again";
                btnOK.Enabled = false;
                lblError.Visible = true;
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gl_variables.gl_SSLPLPassword_Old = gl_variables.gl_SSLPLPassword;

            gl_variables.gl_NewSSLPLname = txtNewPLName.Text;
            gl_variables.gl_NewSSLPLPassword = txtSSLPLPassword1.Text;
            gl_variables.gl_NewSaveAs = true;
             gl_variables.gl_button_ok = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes no name or password, so those gl_variables fields keep their earlier
            // values.
            gl_variables.gl_button_ok = false;
            this.Close();
        }

        private void txtNewPLName_TextChanged(object sender, EventArgs e)
        {
            // An empty name shows the message and disables OK; any other name leaves OK to the
            // password check. The error mark stays as the password check left it.
            if (txtNewPLName.Text.Length == 0)
            {
                msg.Text = "Empty list name.";
                btnOK.Enabled = false;
                return;
            }
            btnOK.Enabled = txtSSLPLPassword1.Text == txtSSLPLPassword2.Text;
        }
    }
}
