/*
 * Lets the user pick routes from the work file and builds the handheld load file from them. Load
 * deserializes the work file named in globals.settings and adds one grid row per route number.
 * Next gathers the route numbers of the selected rows into a filter. It hands that filter,
 * together with the work and load file paths, to SelneroCommonLoadUnload and calls BuildLoadFile
 * with globals.codes and globals.hhparams. The result goes to res and labelResults, and Finish
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmBuildRoutes : Form
    {
        /// <summary>
        /// Stays Results_Cancelled until Next is clicked.
        /// </summary>
        public Constants_Interface_Common.Constants.r_Results res;

        /// <summary>
        /// Must be set before the form is shown; Load and Next read globals.
        /// </summary>
        public Globals globals;

        public frmBuildRoutes()
        {
            InitializeComponent();
            labelPrompt.Text = "Select the routes to send to the data collectors.  Click Next, Finish.";
            labelResults.Text = "";

            buttonCancel.Enabled = true;
            buttonNext.Enabled = true;
            buttonFinish.Enabled = false;
        }

        /// <summary>
        /// Lists the work file's routes, one row each.
        /// </summary>
        private void frmBuildRoutes_Load(object sender, EventArgs e)
        {
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile workFile = new cls_WorkFile();
            workFile = workFile.DeSerializeObjectFromFile(ref err, globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN);
            // The column is created here rather than in the designer, so it is column 0, which
            // Next reads as Cells[0].
            dataGridRoutes.Columns.Add("s_RouteNo", "Route");
            foreach (cls_Route route in workFile.Route_List)
            {
                dataGridRoutes.Rows.Add(route.s_RouteNo);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            res = Constants_Interface_Common.Constants.r_Results.Results_Cancelled;
            Close();
        }

        /// <summary>
        /// Builds the load file from the selected routes, the codes and the handheld parameters.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Disabling Next and Cancel first makes the build run at most once per form.
            buttonNext.Enabled = false;
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;

            // The array is sized to the current selection. With nothing selected, an empty filter
            // is still passed to BuildLoadFile.
            string[] s_SelectedRoutes = new string[dataGridRoutes.SelectedRows.Count];
            for (int i = 0; i < s_SelectedRoutes.Length; i++)
            {
                // The filter follows the order SelectedRows returns, which need not match the
                // grid's row order.
                s_SelectedRoutes[i] = dataGridRoutes.SelectedRows[i].Cells[0].Value.ToString();
            }

            SelneroCommonLoadUnload loadUnload = new SelneroCommonLoadUnload();
            loadUnload.SetWorkFileFN(globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN);
            loadUnload.SetLoadFileFN(globals.settings.s_LoadFile_FN_Path + globals.settings.s_LoadFile_FN);
            loadUnload.SetRouteFilter(s_SelectedRoutes);
            // Only Results_Success counts as success, and every other returned value is reported
            // as a failure.
            if (loadUnload.BuildLoadFile(globals.codes, globals.hhparams) == Constants_Interface_Common.Constants.r_Results.Results_Success)
            {
                // The count is the number of selected rows, e.g. three selected routes give "Load
                // file built with 3 route(s).".
                labelResults.Text = "Load file built with " + s_SelectedRoutes.Length + " route(s).";
                res = Constants_Interface_Common.Constants.r_Results.Results_Finished;
            }
            else
            {
                labelResults.Text = "Build load file failed.";
                res = Constants_Interface_Common.Constants.r_Results.Results_Failed;
            }
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Select All and Select None only change the grid selection that Next reads. Once Next has
        /// run, they no longer affect anything.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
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
