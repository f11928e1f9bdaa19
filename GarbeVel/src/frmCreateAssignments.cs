/*
 * A one-step wizard whose only outcome is the res field. Next disables itself and Cancel, enables
 * Finish and records Results_Finished without doing any other work. Finish only closes the form.
 */
using System;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmCreateAssignments : Form
    {
        /// <summary>
        /// Results_Cancelled has to stay the zero value because res is never initialised, so its
        /// default is what a form closed before Next reports.
        /// </summary>
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };
        /// <summary>
        /// Stays Results_Cancelled until Next is clicked.
        /// </summary>
        public r_Results res;

        public frmCreateAssignments()
        {
            InitializeComponent();
            labelPrompt.Text = "Create the route assignments for the data collectors.  Click Next, Finish.";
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
        /// Next only records the result, as in frmViewUnloadedData.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // After Next, only Finish or the title bar can close the form, and either way res
            // stays Results_Finished.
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
