using System;
using System.IO;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmArchivePreviousCycle : Form
    {
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };
        /// <summary>
        /// Stays Results_Cancelled until Next is clicked.
        /// </summary>
        public r_Results res;

        private string s_CurrentPath;
        private string s_ArchiveDir;

        /// <summary>
        /// currentPath is the current cycle's folder, archiveDir the new folder it is moved to.
        /// </summary>
        public frmArchivePreviousCycle(string currentPath, string archiveDir)
        {
            InitializeComponent();
            s_CurrentPath = currentPath;
            s_ArchiveDir = archiveDir;
            labelPrompt.Text = "To start another cycle, the current cycle must be archived.  Click Next, Finish.";
            labelResults.Text = "";

            buttonCancel.Enabled = true;
            buttonNext.Enabled = true;
            buttonFinish.Enabled = false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            res = r_Results.Results_Cancelled;
            Close();
        }

        /// <summary>
        /// Moves the whole current folder to the archive folder; frmMain rebuilds an empty one.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            buttonNext.Enabled = false;
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;
            try
            {
                Directory.Move(s_CurrentPath, s_ArchiveDir);
                labelResults.Text = "Current cycle archived to " + s_ArchiveDir;
                res = r_Results.Results_Finished;
            }
            catch (Exception ex)
            {
                labelResults.Text = "Archive failed: " + ex.Message;
                res = r_Results.Results_Failed;
            }
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
