/*
 * Loads the dialog from gl_variables and writes it back there. On load, the file box shows
 * tracefilename and the combo shows the text for glloglevel. OK rejects a path whose folder does
 * not exist; otherwise it stores the path, sets gl_button_ok to true and parses the level. Cancel
 * sets gl_button_ok to false and changes nothing else. Browse swaps only the folder part of the
 * path.
 */
using System;
using System.IO;

namespace SSLConfigEditor
{
	public partial class frmSetLogLevel : System.Windows.Forms.Form
	{
		public frmSetLogLevel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region frmSetLogLevel_Load
		private void SetLogLevel_Load(System.Object sender, System.EventArgs e)
		{
            // Initialize the Log File name
            txtLogFileName.Text = gl_variables.tracefilename;

            // Initialize the log level
            cboLogLevel.Items.Add("1 - Brief");
            cboLogLevel.Items.Add("2 - Detail (Default)");
            cboLogLevel.Items.Add("3 - All");
			// Any stored level other than 1 or 2, such as 0 or 5, is shown as "3 - All".
			if (gl_variables.glloglevel == 1)
			{
			    cboLogLevel.Text = "1 - Brief";
			   
			}
			else if (gl_variables.glloglevel == 2)
			{
			    cboLogLevel.Text = "2 - Detail (Default)";
			    
			}
			else
			{
			    cboLogLevel.Text = "3 - All";
			    
			}
		  

		}
		#endregion frmSetLogLevel_Load

		#region Button Controls
		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
	  
	  gl_variables.gl_button_ok = false;
	  Close();
		}

		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
            // Validate the log file directory is valid.
            if (txtLogFileName.TextLength == 0 || !Directory.Exists(Path.GetDirectoryName(txtLogFileName.Text)))
            {
                System.Windows.Forms.MessageBox.Show("The log file path is invalid!");
                return;
            }

            gl_variables.tracefilename = txtLogFileName.Text;

			// The OK flag is set before the level is parsed, so a failed parse still counts as OK.
			gl_variables.gl_button_ok = true;
		  
			try
			{
                // The level is the first character of the combo text, so "3 - All" gives 3. Typed
                // text starting with a non-digit, or empty text, throws and falls back to level 2.
                gl_variables.glloglevel = Convert.ToInt32(cboLogLevel.Text.Substring(0, 1));
			}
			catch (Exception )
			{
                gl_variables.glloglevel = 2; 
			   
			}
		    Close();
		}
		#endregion Button Controls

        private void btnBrowse_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                folderBrowserDialog.Description = "Set the trace log file folder";
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

                var directory = Path.GetDirectoryName(txtLogFileName.Text);
                // A missing folder is not preselected, so the dialog opens at MyComputer instead.
                if (Directory.Exists(directory))
                {
                    folderBrowserDialog.SelectedPath = directory;
                }

                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // This keeps the file name. For example, "C:\logs\trace.log" with "D:\tmp"
                    // chosen becomes "D:\tmp\trace.log".
                    txtLogFileName.Text = folderBrowserDialog.SelectedPath + @"\" + Path.GetFileName(txtLogFileName.Text);
                }

                folderBrowserDialog.Dispose();
            }
            catch (Exception eb)
            {
                System.Windows.Forms.MessageBox.Show(eb.Message);
            }
        }
	}
}
