/*
 * Confirms a step in three clicks without doing any work itself: Next only swaps the enabled
 * buttons and records Results_Finished in res, Finish closes, and Cancel records Results_Cancelled
 * and closes, leaving the caller to act on res.
 */
using System;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmViewUnloadedData : Form
    {
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };
        public r_Results res;

        public frmViewUnloadedData()
        {
            InitializeComponent();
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
        /// Disabling Cancel leaves Finish as the only button, so res cannot revert.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            buttonNext.Enabled = false;
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;
            res = r_Results.Results_Finished;
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
