/*
 * Shows the certificate name from gl_variables.gl_SSLPFX in a disabled box on load, and on OK
 * stores the typed password in gl_variables.gl_SSLPFXPassword.
 */
using System;
using System.Windows.Forms;


namespace SSLConfigEditor
{
    public partial class frmSSLPFXPassword : Form
    {
        public frmSSLPFXPassword()
        {
            InitializeComponent();
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {

            // An empty box stores an empty string, which is the no-password case the prompt
            // offers.
            gl_variables.gl_SSLPFXPassword= txtSSLPKXPassword.Text;
            this.Close();

        }


        private void frmSSLPKXPassword_Load(object sender, EventArgs e)
        {
            txtCertificate.Text = gl_variables.gl_SSLPFX;
        }


    }
}
