/*
 * Asks for the password of the property list named in gl_variables.gl_SSLPLname, before the list
 * is opened from the tree or deleted. An empty box shows the message and the red error mark but
 * leaves OK enabled, since a list may have no password. OK keeps the previous password in
 * gl_SSLPLPassword_Old before it writes the typed one, and gl_button_ok tells the caller which
 * button closed the form.
 */
using System;
using System.Windows.Forms;


namespace SSLConfigEditor
{
    public partial class frmSSLPLPassword1 : Form
    {
        public frmSSLPLPassword1()
        {
            InitializeComponent();
        }

        private void frmSSLPLPassword1_Load(object sender, EventArgs e)
        {
            lblPassword.Text = "Enter password for property list \"" + gl_variables.gl_SSLPLname
                + "\" (if no password, click OK)";
        }

        private void txtSSLPLPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtSSLPLPassword.Text.Length == 0)
            {
                msg.Text = "Empty password.";
                lblError.Visible = true;
                return;
            }
            msg.Text = "";
            lblError.Visible = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gl_variables.gl_SSLPLPassword_Old = gl_variables.gl_SSLPLPassword;
            gl_variables.gl_SSLPLPassword = txtSSLPLPassword.Text;
            gl_variables.gl_button_ok = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            gl_variables.gl_button_ok = false;
            this.Close();
        }
    }
}
