/*
 * Lets the person pick routes from the work file and writes them to the billing output file
 * through the interface named in the settings. Load reads the work file named by globals.settings
 * and fills a one-column grid with route numbers, and Select All and Select None change which rows
 * are selected. Next gathers the selected route numbers and loads the unloaded readings. It then
 * hands both to the CalteRix or BadgerBeacon writer and can copy the result to a destination. res
 * ends as Results_Finished, or as Results_Failed with the reason in labelResults.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmWriteOutputFile : Form
    {
        /// <summary>
        /// Results_Cancelled must be zero because res is not initialised, so the default is what a
        /// form closed before Next reports.
        /// </summary>
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };
        /// <summary>
        /// Stays Results_Cancelled until Next is clicked.
        /// </summary>
        public r_Results res;

        /// <summary>
        /// Must be set before the form is shown; Load and Next read globals.settings.
        /// </summary>
        public Globals globals;

        public frmWriteOutputFile()
        {
            InitializeComponent();
            labelPrompt.Text = "Select the routes to write to the billing system's output file.  Click Next, Finish.";
            labelResults.Text = "";

            buttonCancel.Enabled = true;
            buttonNext.Enabled = true;
            buttonFinish.Enabled = false;
        }

        /// <summary>
        /// Lists the work file's routes, one row each.
        /// </summary>
        private void frmWriteOutputFile_Load(object sender, EventArgs e)
        {
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile workFile = new cls_WorkFile();
            // Folder and file name are joined with no separator, so the folder setting must end in
            // one. For example, "C:\Data\" + "work.xml" gives "C:\Data\work.xml". The deserialised
            // object replaces the empty instance created above.
            workFile = workFile.DeSerializeObjectFromFile(ref err, globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN);
            // Next reads each route from Cells[0], so this must remain the grid's first column.
            dataGridRoutes.Columns.Add("s_RouteNo", "Route");
            foreach (cls_Route route in workFile.Route_List)
            {
                dataGridRoutes.Rows.Add(route.s_RouteNo);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            res = r_Results.Results_Cancelled;
            Close();
        }

        /// <summary>
        /// Writes the selected routes with their unloaded readings through the selected interface,
        /// then copies the output to its destination when the settings ask for it.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Buttons switch before any work so Next can't run twice. Even when a step below
            // fails, Finish is left as the only button.
            buttonNext.Enabled = false;
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;

            cls_Settings settings = globals.settings;
            string s_WorkFileFN = settings.s_WorkFile_FN_Path + settings.s_WorkFile_FN;
            string s_OutputFN = settings.s_Output_FN_Path + settings.s_Output_FN;
            BosonCommonInterface.e_FileInfoError err;

            // With no row selected the array is empty, and that empty filter is passed to the
            // writer as it is.
            string[] s_SelectedRoutes = new string[dataGridRoutes.SelectedRows.Count];
            for (int i = 0; i < s_SelectedRoutes.Length; i++)
            {
                s_SelectedRoutes[i] = dataGridRoutes.SelectedRows[i].Cells[0].Value.ToString();
            }

            BosonCommonProcessedData processed = new BosonCommonProcessedData();
            // Readings are loaded once, before the interface is chosen, and the same object goes
            // to whichever writer runs.
            processed.LoadUnloadedFiles();

            // The match is exact and case-sensitive, so a value such as "calterix" falls to
            // default. Each writer gets the same three inputs before CreateOutputFile.
            switch (settings.s_Selected_Interface)
            {
                case "CalteRix":
                    CalteRix_CreateOutputFile calteRix = new CalteRix_CreateOutputFile();
                    calteRix.SetWorkFileFN(s_WorkFileFN);
                    calteRix.SetOutputFN(s_OutputFN);
                    calteRix.SetRouteFilter(s_SelectedRoutes);
                    err = calteRix.CreateOutputFile(processed);
                    break;
                case "BadgerBeacon":
                    BadgerBeacon_CreateOutputFile badgerBeacon = new BadgerBeacon_CreateOutputFile();
                    badgerBeacon.SetWorkFileFN(s_WorkFileFN);
                    badgerBeacon.SetOutputFN(s_OutputFN);
                    badgerBeacon.SetRouteFilter(s_SelectedRoutes);
                    err = badgerBeacon.CreateOutputFile(processed);
                    break;
                default:
                    Failed("No output interface is available for \"" + settings.s_Selected_Interface + "\".  Pick an interface in Application Settings.");
                    // Returning here is what lets err be read below, since only the two named
                    // cases assign it.
                    return;
            }

            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                // Concatenating the enum puts its member name into the message.
                Failed("Write Output File failed: " + err);
                return;
            }

            // Only the exact text "YES" turns copying on; "Yes" or "yes" skips it.
            if (settings.s_CopyOutputDestination == "YES")
            {
                try
                {
                    // Passing true overwrites a file already at the destination.
                    File.Copy(s_OutputFN, settings.s_Output_Destination_FN_Path + settings.s_Output_Destination_FN, true);
                }
                catch (Exception ex)
                {
                    // The output file has already been written at s_OutputFN, yet the run is still
                    // reported as failed.
                    Failed("Unable to copy the output file to its destination: " + ex.Message);
                    return;
                }
            }
            labelResults.Text = "Output file written.";
            // This is reached only when the write, and the copy if one was asked for, both
            // succeeded.
            res = r_Results.Results_Finished;
        }

        /// <summary>
        /// Each caller returns right after this, so nothing later overwrites the reason or the
        /// Failed result.
        /// </summary>
        private void Failed(string s_Reason)
        {
            labelResults.Text = s_Reason;
            res = r_Results.Results_Failed;
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // The grid selects full rows, so this marks every route for the next Next click.
            foreach (DataGridViewRow row in dataGridRoutes.Rows)
            {
                row.Selected = true;
            }
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridRoutes.Rows)
            {
                row.Selected = false;
            }
        }
    }
}
