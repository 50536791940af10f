/*
 * Shared state of the editor. The main window and the dialog forms pass their inputs and results
 * to each other through these static fields, and each caller reads them right after ShowDialog
 * returns.
 */
using System.Collections.Generic;

namespace SSLConfigEditor
{
    public static class gl_variables
    {
        /// <summary>
        /// Starting size of the main window, which form_size_change keeps as its minimum.
        /// </summary>
        public static int gl_Width;
        public static int gl_Height;

        /// <summary>
        /// Cleared at load when the library's file version is below the PKCS #12 threshold.
        /// </summary>
        public static bool support_pkcs12 = true;
        public static bool gl_adminstrator;
        /// <summary>
        /// Cleared at load by the OS version check; the wizard wires option button help only while
        /// it is true.
        /// </summary>
        public static bool gl_hover_on = true;

        /// <summary>
        /// True when a dialog was closed with OK, false when it was cancelled.
        /// </summary>
        public static bool gl_button_ok;
        public static bool gl_NewAction;
        public static bool gl_DeleteAction;
        public static bool gl_NewSaveAs;
        public static bool gl_NewSSLPL;
        public static bool gl_Newname;
        public static bool gl_TracceOn;
        public static bool gl_StoreType_U2;

        /// <summary>
        /// Open wizard steps and the forms that hold them.
        /// </summary>
        public static bool gl_form1;
        public static bool gl_form2;
        public static bool gl_form3;
        public static frmNewSSLPL1 RefToFormSSLPL1;
        public static frmNewSSLPL2 RefToFormSSLPL2;
        public static frmNewSSLPL3 RefToFormSSLPL3;

        /// <summary>
        /// Name and password of the current list, the ones it had before the last dialog, and the
        /// ones a dialog gave for a new list.
        /// </summary>
        public static string gl_SSLPLname;
        public static string gl_SSLPLname_Old;
        public static string gl_SSLPLPassword;
        public static string gl_SSLPLPassword_Old;
        public static string gl_NewSSLPLname;
        public static string gl_NewSSLPLPassword;

        /// <summary>
        /// PKCS #12 file handed to frmSSLPFXPassword and the password it returns; empty means no
        /// password.
        /// </summary>
        public static string gl_SSLPFX;
        public static string gl_SSLPFXPassword = "";

        /// <summary>
        /// CERTPATH and TRACELOG settings, and the trace level chosen in frmSetLogLevel.
        /// </summary>
        public static string gl_certpath;
        public static string tracefilename;
        public static int glloglevel = 2;

        /// <summary>
        /// Index of the selected ListView row, which btnOK_Click commits.
        /// </summary>
        public static int glselecti;
        /// <summary>
        /// Names of the lists in the tree, which the name checks of the dialogs search.
        /// </summary>
        public static List<string> pllist = new List<string>();

        /// <summary>
        /// The fourteen property values of a new list, filled by the wizard steps.
        /// </summary>
        public static string SSLVersion;
        public static string CertificateStoreType;
        public static string CACertificate;
        public static string MyCertificate;
        public static string MyPrivateKey;
        public static string PrivateKeyPassword;
        public static string TrustedPeerName;
        public static string AuthenticationStrength;
        public static string CertificatePath;
        public static string CipherSuite;
        public static string AuthenticationDepth;
        public static string CRL;
        public static string ClientAuthentication;
        public static string RandomFileLocation;
    }
}
