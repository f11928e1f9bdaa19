/*
 * Runs a one-shot wizard step that moves the billing system's input file into the work file. Next
 * reads paths from globals.settings and can first copy the input from its source location. It then
 * passes the input to the accept class chosen by s_Selected_Interface, which creates or appends
 * the work file. The outcome is written to res and labelResults, and Finish closes the form so the
 * caller can read res.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmAcceptInputFile : Form
    {
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };
        /// <summary>
        /// Stays Results_Cancelled until Next is clicked.
        /// </summary>
        public r_Results res;

        /// <summary>
        /// Must be set before the form is shown; Next reads globals.settings.
        /// </summary>
        public Globals globals;

        public frmAcceptInputFile()
        {
            InitializeComponent();
            labelPrompt.Text = "Accept the billing system's input file into the work file.  Click Next, Finish.";
            labelResults.Text = "";

            // Only Cancel and Next start enabled, so a run is either Cancel, or Next followed by
            // Finish.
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
        /// Copies the input from its source when the settings ask for it, then runs the selected
        /// interface on it into the work file.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // All three buttons flip before any work starts. Next therefore runs at most once, and
            // Cancel cannot overwrite res once the copy or import has begun.
            buttonNext.Enabled = false;
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;

            cls_Settings settings = globals.settings;
            // Paths are joined by plain concatenation, so each *_Path setting must end with its
            // separator, e.g. "C:\In\" + "bill.dat".
            string s_InputFN = settings.s_Input_FN_Path + settings.s_Input_FN;
            string s_WorkFileFN = settings.s_WorkFile_FN_Path + settings.s_WorkFile_FN;
            BosonCommonInterface.e_FileInfoError err;

            // The comparison is exact and case-sensitive, so only "YES" copies. Any other value
            // uses whatever file already sits at s_InputFN.
            if (settings.s_CopyInputSource == "YES")
            {
                try
                {
                    // Overwrite is true, so an existing input file is replaced. Any exception from
                    // the copy ends the step through Failed before an interface runs.
                    File.Copy(settings.s_Input_Source_FN_Path + settings.s_Input_Source_FN, s_InputFN, true);
                }
                catch (Exception ex)
                {
                    Failed("Unable to copy the input source file: " + ex.Message);
                    return;
                }
            }

            // Names are matched exactly. BadgerBeacon also receives the exception file path, and
            // CalteRix does not.
            switch (settings.s_Selected_Interface)
            {
                case "CalteRix":
                    CalteRix_AcceptInputFile calteRix = new CalteRix_AcceptInputFile();
                    calteRix.SetInputFN(s_InputFN);
                    calteRix.SetWorkFileFN(s_WorkFileFN);
                    err = calteRix.CreateOrAppendWorkFile();
                    break;
                case "BadgerBeacon":
                    BadgerBeacon_AcceptInputFile badgerBeacon = new BadgerBeacon_AcceptInputFile();
                    badgerBeacon.SetInputFN(s_InputFN);
                    badgerBeacon.SetWorkFileFN(s_WorkFileFN);
                    badgerBeacon.SetExceptionFN(settings.s_Exception_FN_Path + settings.s_Exception_FN);
                    err = badgerBeacon.CreateOrAppendWorkFile();
                    break;
                default:
                    Failed("No input interface is available for \"" + settings.s_Selected_Interface + "\".  Pick an interface in Application Settings.");
                    // This return keeps err definitely assigned for the check below and skips the
                    // work file entirely.
                    return;
            }

            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                // The enum value is concatenated by its member name, so the label shows which
                // error was returned.
                Failed("Accept Input File failed: " + err);
                return;
            }
            labelResults.Text = "Input file accepted.";
            res = r_Results.Results_Finished;
        }

        /// <summary>
        /// Only the message and res change here. The buttons stay as Next left them, so Finish
        /// remains the way out.
        /// </summary>
        private void Failed(string s_Reason)
        {
            labelResults.Text = s_Reason;
            res = r_Results.Results_Failed;
        }

        /// <summary>
        /// Finish leaves res alone, so the caller reads whatever Next stored.
        /// </summary>
        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
