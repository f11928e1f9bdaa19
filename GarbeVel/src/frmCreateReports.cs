/*
 * Lets the user pick routes from a work file and one of five report layouts, then builds a flat
 * account table and shows the chosen report in the embedded viewer. On load, the route grid is
 * bound to dtRoute and filled from the work file named by SetWorkFileFN, so that name must be set
 * after construction and before the form is shown. Next gathers the selected grid rows and builds
 * dtAccount by pairing each meter on those routes with its processed reading. It then binds the
 * chosen report to that table and locks the choice. The caller reads res after the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmCreateReports : Form
    {
        /// <summary>
        /// Outcome read by the caller through res; since Results_Cancelled is 0, res holds it by
        /// default, so any close before a successful Next reports a cancel.
        /// </summary>
        public enum r_Results { Results_Cancelled = 0, Results_Finished, Results_Failed };

        /// <summary>
        /// Holds both tables created on load: dtAccount for the reports and dtRoute for the route
        /// grid.
        /// </summary>
        private ReportDataSet ds;
        /// <summary>
        /// Created with no columns in frmCreateReports_Load; BuildReportTable adds its columns and
        /// rows, and every report type is bound to it.
        /// </summary>
        private DataTable dtAccount;
        /// <summary>
        /// Single-column table of route numbers from the work file, bound to dataGridRoutes.
        /// </summary>
        private DataTable dtRoute = null;
        /// <summary>
        /// Row being filled by BuildReportTable; PopulateRouteTable uses its own local of the same
        /// name.
        /// </summary>
        private DataRow r;
        /// <summary>
        /// Path of the serialized work file, read both when the form loads and when Next builds the
        /// report table.
        /// </summary>
        private string s_WorkFileFN = "";

        public const string BosonReportFileName_SkippedAccount = "rptSkippedAccount.rpt";
        public const string BosonReportFileName_TroubleCodeAndComments = "rptTroubleCodeAndComments.rpt";
        public const string BosonReportFileName_ReadingDetail = "rptReadingDetail.rpt";
        public const string BosonReportFileName_AuditedAccount = "rptAuditedAccount.rpt";

        /// <summary>
        /// Set to Results_Finished only at the end of a successful Next, and to Results_Cancelled
        /// by Cancel.
        /// </summary>
        public r_Results res;

        public frmCreateReports()
        {
            InitializeComponent();
            s_WorkFileFN = "";
        }

        /// <summary>
        /// Stores the work file path and always returns true; call it before the form loads, since
        /// frmCreateReports_Load fills the route grid from this path.
        /// </summary>
        public bool SetWorkFileFN(string s_FN)
        {
            bool B_Result = true;

            s_WorkFileFN = s_FN;

            return B_Result;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            res = r_Results.Results_Cancelled;
            Close();
        }

        /// <summary>
        /// Does the whole report build in one pass: checks that a report is chosen, builds
        /// dtAccount from the selected routes, binds the matching report, then leaves Finish as the
        /// only way out with res set to Results_Finished. On a build failure it returns with Next
        /// disabled, Finish still disabled and res unchanged.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (comboBoxReportChoice.SelectedIndex == -1)
            {
                labelResults.Text = "Select a Report Style.";
                return;
            }

            // Disabled before the build because BuildReportTable adds columns to dtAccount by
            // name, and a second call would try to add the same names again.
            buttonNext.Enabled = false;  // Only go through this once.

            if (BuildReportTable() != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                labelResults.Text = "Build report table failed.";
                return;
            }

            labelResults.Text = "";

            // Every report is bound to dtAccount.
            switch (comboBoxReportChoice.SelectedIndex)
            {
                // Case numbers follow the order of the items the designer adds to
                // comboBoxReportChoice: 0 is the first entry, 4 the last.
                case 0: // Skipped Account Report
                    var rptSkippedAccount = new GarbeVel.rptSkippedAccount();

                    rptSkippedAccount.SetDataSource(dtAccount);
                    reportViewer.ReportSource = rptSkippedAccount;
                    reportViewer.Refresh();
                    // Disabling the choice also stops comboBoxReportChoice_Selection_Changed from
                    // enabling Next again.
                    comboBoxReportChoice.Enabled = false;

                    break;
                case 1: // Trouble Codes and Comments Report
                    var rptTroubleCodeAndComments = new GarbeVel.rptTroubleCodeAndComments();

                    rptTroubleCodeAndComments.SetDataSource(dtAccount);
                    reportViewer.ReportSource = rptTroubleCodeAndComments;
                    reportViewer.Refresh();
                    comboBoxReportChoice.Enabled = false;

                    break;
                case 2: // Reading Detail Report
                    var rptReadingDetail = new GarbeVel.rptReadingDetail();

                    rptReadingDetail.SetDataSource(dtAccount);
                    reportViewer.ReportSource = rptReadingDetail;
                    reportViewer.Refresh();
                    comboBoxReportChoice.Enabled = false;

                    break;
                case 3: // Audited Account Report
                    var rptAuditedAccount = new GarbeVel.rptAuditedAccount();

                    rptAuditedAccount.SetDataSource(dtAccount);
                    reportViewer.ReportSource = rptAuditedAccount;
                    reportViewer.Refresh();
                    comboBoxReportChoice.Enabled = false;

                    break;
                case 4: // High/Low/Consumption Account Report
                    var rptHighLowConsumption = new GarbeVel.rptHighLowConsumption();

                    rptHighLowConsumption.SetDataSource(dtAccount);
                    reportViewer.ReportSource = rptHighLowConsumption;
                    reportViewer.Refresh();
                    comboBoxReportChoice.Enabled = false;

                    break;
            }

            // Cancel is turned off here, so after a report is shown only Finish closes the form
            // and res stays Results_Finished.
            buttonFinish.Enabled = true;
            buttonCancel.Enabled = false;
            res = r_Results.Results_Finished;
        }

        /// <summary>
        /// Closes without touching res, which Next has already set to Results_Finished; Finish is
        /// enabled only at the end of a successful Next.
        /// </summary>
        private void buttonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills dtAccount with one row per meter on every selected route. Meters with no processed
        /// reading still get a row. Returns the work file info error, otherwise FileInfoError_NoError.
        /// </summary>
        BosonCommonInterface.e_FileInfoError BuildReportTable()
        {
            System.IO.FileInfo f_WorkFile = null;

            // These names are the keys the row assignments below use; the columns are added before
            // the work file is checked, so they exist even when an error is returned.
            dtAccount.Columns.Add("s_RouteNo", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_AccountID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Service_No", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_LocationID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Name", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Address1", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Address2", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Customer_Information", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Meter_Status", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Meter_Type", Type.GetType("System.String"));
            // Integer columns take the meter's int fields directly; every other column is a
            // string, including the reading date and time.
            dtAccount.Columns.Add("i_Meter_Read_Sequence", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("s_Meter_Category", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Text_Prompt", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Read_Direction", Type.GetType("System.String"));
            dtAccount.Columns.Add("i_Number_Of_Dials", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("i_Number_Of_Decimals", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("s_Read_Method", Type.GetType("System.String"));
            dtAccount.Columns.Add("i_Previous_Reading", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("i_High_Consumption", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("i_Low_Consumption", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("i_High_Reading", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("i_Low_Reading", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("s_Read_Type", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_ERT_ID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Tag_ID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Reader_Note", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Location", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_MeterID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Read_Status", Type.GetType("System.String"));
            dtAccount.Columns.Add("i_Raw_Reading", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("s_Reading", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_ReadingDateTime", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_ReaderID", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Skip_Code", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Audit_Code", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Audit_Image", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code01", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code02", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code03", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code04", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code05", Type.GetType("System.String"));
            dtAccount.Columns.Add("s_Trouble_Code06", Type.GetType("System.String"));

            // Checks the work file through BosonCommonInterface before it is deserialized; any
            // error code goes back to buttonNext_Click, which shows a failure message.
            BosonCommonInterface bcf = new BosonCommonInterface();

            bcf.SetWorkFileFN(s_WorkFileFN);

            BosonCommonInterface.e_FileInfoError e = bcf.GetWorkFileInfo(ref f_WorkFile);

            if (e != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return e;
            }

            BosonCommonInterface.e_FileInfoError e_WorkFile = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile workFile = new cls_WorkFile();
            // Loads the route and meter lists from the work file.
            workFile = workFile.DeSerializeObjectFromFile(ref e_WorkFile, s_WorkFileFN);
            // One instance reused for every meter: LookupReading fills it by reference, and its
            // fields are copied into the row before the next lookup.
            cls_Processed_Meter pm = new cls_Processed_Meter();
            var bcpd = new BosonCommonProcessedData();
            // Loads the processed reading data once, before the per-meter LookupReading calls
            // below query it.
            bcpd.LoadUnloadedFiles();
            

            // Get selected route(s).
            string[] s_SelectedRoutes = new string[0];
            string s_RouteNo;
            // Column 0 is the only grid column, s_RouteNo, added in ConfigureGrid. The array grows
            // by one per selected row; with nothing selected it stays empty and dtAccount ends
            // with columns but no rows.
            foreach (DataGridViewRow row in dataGridRoutes.SelectedRows)
            {
                s_RouteNo = row.Cells[0].Value.ToString();
                Array.Resize(ref s_SelectedRoutes, s_SelectedRoutes.Length + 1);
                s_SelectedRoutes[s_SelectedRoutes.Length - 1] = s_RouteNo;
            }

            // Get meter & reading data for this route.
            string s_Reading;
            string s_Temp;
            // Rows come out in the work file's route and meter order, not the order in which
            // routes were selected.
            foreach (cls_Route route in workFile.Route_List)
            {
                // Selected routes only.
                bool B_CopyIt = false;
                // Ordinal string comparison; a route number matched more than once still copies
                // the route once, since only the flag is set.
                foreach (string Route in s_SelectedRoutes)
                {
                    if (Route == route.s_RouteNo)
                    {
                        B_CopyIt = true;
                    }
                }

                if (B_CopyIt)
                {
                    foreach (cls_Meter meter in route.Meter_List)
                    {
                        // One row per meter on a copied route, whether or not a reading is found.
                        r = dtAccount.NewRow();

                        r["s_RouteNo"] = route.s_RouteNo;
                        r["s_AccountID"] = meter.s_AccountID;
                        r["s_Service_No"] = meter.s_Service_No;
                        r["s_LocationID"] = meter.s_LocationID;
                        r["s_Name"] = meter.s_Name;
                        r["s_Address1"] = meter.s_Address1;
                        r["s_Address2"] = meter.s_Address2;
                        r["s_Customer_Information"] = meter.s_Customer_Information;
                        r["s_Meter_Status"] = meter.s_Meter_Status;
                        r["s_Meter_Type"] = meter.s_Meter_Type;
                        r["i_Meter_Read_Sequence"] = meter.i_Meter_Read_Sequence;
                        r["s_Meter_Category"] = meter.s_Meter_Category;
                        r["s_Text_Prompt"] = meter.s_Text_Prompt;
                        r["s_Read_Direction"] = meter.s_Read_Direction;
                        r["i_Number_Of_Dials"] = meter.i_Number_Of_Dials;
                        r["i_Number_Of_Decimals"] = meter.i_Number_Of_Decimals;
                        r["s_Read_Method"] = meter.s_Read_Method;
                        r["i_Previous_Reading"] = meter.i_Previous_Reading;
                        r["i_High_Consumption"] = meter.i_High_Consumption;
                        r["i_Low_Consumption"] = meter.i_Low_Consumption;
                        r["i_High_Reading"] = meter.i_High_Reading;
                        r["i_Low_Reading"] = meter.i_Low_Reading;
                        r["s_Read_Type"] = meter.s_Read_Type;
                        r["s_ERT_ID"] = meter.s_ERT_ID;
                        r["s_Tag_ID"] = meter.s_Tag_ID;
                        r["s_Reader_Note"] = meter.s_Reader_Note;
                        r["s_MeterID"] = meter.s_MeterID;

                        // Looks up by account ID and service number; on true, pm holds that
                        // meter's processed reading.
                        if (bcpd.LookupReading(ref pm, meter.s_AccountID, meter.s_Service_No)) // So far so good.
                        {
                            r["s_Read_Status"] = pm.s_Read_Status;
                            r["i_Raw_Reading"] = pm.i_Raw_Reading;
                            // Readings for meter types other than D go in as the plain integer;
                            // type D readings get a decimal point after the second of five digits.
                            if (meter.s_Meter_Type != "D")
                            {
                                r["s_Reading"] = pm.i_Reading;
                            }
                            else
                            {
                                int i_Reading = pm.i_Reading;
                                // Pads to five digits, then puts a point after the first two: a
                                // reading of 1234 becomes "01234" and then "01.234"; 98765 becomes
                                // "98.765".
                                s_Temp = i_Reading.ToString().PadLeft(5, '0');
                                s_Reading = s_Temp.Substring(0,2) + "." + s_Temp.Substring(2, 3);
                                r["s_Reading"] = s_Reading;
                            }
                            r["s_ReadingDateTime"] = pm.d_ReadingDateTime;
                            r["s_ReaderID"] = pm.s_ReaderID;
                            r["s_Skip_Code"] = pm.s_Skip_Code;
                            r["s_Audit_Code"] = pm.s_Audit_Code;
                            r["s_Audit_Image"] = pm.s_Audit_Image;
                            r["s_Trouble_Code01"] = pm.s_Trouble_Code01;
                            r["s_Trouble_Code02"] = pm.s_Trouble_Code02;
                            r["s_Trouble_Code03"] = pm.s_Trouble_Code03;
                            r["s_Trouble_Code04"] = pm.s_Trouble_Code04;
                            r["s_Trouble_Code05"] = pm.s_Trouble_Code05;
                            r["s_Trouble_Code06"] = pm.s_Trouble_Code06;
                        }
                        else // Account not read.
                        {
                            // Unread meters get status N, raw reading 0 and empty strings, so
                            // these columns hold empty text rather than DBNull.
                            r["s_Read_Status"] = "N";
                            r["i_Raw_Reading"] = 0;
                            r["s_Reading"] = "";
                            r["s_ReadingDateTime"] = "";
                            r["s_ReaderID"] = "";
                            r["s_Skip_Code"] = "";
                            r["s_Audit_Code"] = "";
                            r["s_Audit_Image"] = "";
                            r["s_Trouble_Code01"] = "";
                            r["s_Trouble_Code02"] = "";
                            r["s_Trouble_Code03"] = "";
                            r["s_Trouble_Code04"] = "";
                            r["s_Trouble_Code05"] = "";
                            r["s_Trouble_Code06"] = "";
                        }
                        dtAccount.Rows.Add(r);
                    }
                }
            }
            // Any other result from GetWorkFileInfo returned earlier, so this is FileInfoError_NoError.
            return e;
        }

        private void labelPrompt_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds both tables before ConfigureGrid binds dtRoute, then fills dtRoute; the binding
        /// shows rows as they are added. Next stays disabled until a report is chosen, and Finish
        /// until a report has been built.
        /// </summary>
        private void frmCreateReports_Load(object sender, EventArgs e)
        {
            ds = new ReportDataSet();
            dtAccount = ds.Tables.Add("dtAccount");
            dtRoute = new DataTable();
            dtRoute.TableName = "Route";
            // s_RouteNo is the name that ConfigureGrid's DataPropertyName and BuildReportTable's
            // Cells[0] read depend on.
            DataColumn N_RouteNoColumn = new DataColumn();
            N_RouteNoColumn.DataType = Type.GetType("System.String");
            N_RouteNoColumn.ColumnName = "s_RouteNo";
            N_RouteNoColumn.ReadOnly = true;
            N_RouteNoColumn.Unique = false;
            dtRoute.Columns.Add(N_RouteNoColumn);
            ds.Tables.Add(dtRoute);

            labelPrompt.Text = "Select report style to run.  Click Next, Finish.";
            labelResults.Text = "";

            buttonCancel.Enabled = true;
            buttonNext.Enabled = false;
            buttonFinish.Enabled = false;

            comboBoxReportChoice.Enabled = true;

            ConfigureGrid();
            PopulateRouteTable();
        }

        /// <summary>
        /// Deserializes the work file and adds one dtRoute row per route in Route_List order.
        /// Returns false if deserialization reports an error; dtRoute then has no rows and the grid
        /// lists no routes, as frmCreateReports_Load does not act on the result.
        /// </summary>
        private bool PopulateRouteTable()
        {
            bool B_Result = true;

            BosonCommonInterface.e_FileInfoError e_WorkFile = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile workFile = new cls_WorkFile();
            workFile = workFile.DeSerializeObjectFromFile(ref e_WorkFile, s_WorkFileFN);
            if (e_WorkFile != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                B_Result = false;
                return B_Result;
            }

            DataRow r;
            foreach (cls_Route route in workFile.Route_List)
            {
                r = dtRoute.NewRow();
                r["s_RouteNo"] = route.s_RouteNo;
                dtRoute.Rows.Add(r);
            }

            return B_Result;
        }

        /// <summary>
        /// Binds the grid to dtRoute with one fixed 60-pixel route column; AutoGenerateColumns is
        /// off so the table's columns are not added again automatically. Always returns true.
        /// </summary>
        private bool ConfigureGrid()
        {
            bool B_Success = true;

            dataGridRoutes.AutoGenerateColumns = false;
            dataGridRoutes.DataSource = dtRoute;
            dataGridRoutes.AllowUserToResizeColumns = false;

            DataGridViewTextBoxColumn cc = new DataGridViewTextBoxColumn();
            cc.HeaderText = "Route";
            cc.Width = 60;
            cc.DataPropertyName = "s_RouteNo";
            cc.Name = "s_RouteNo";
            dataGridRoutes.Columns.Add(cc);
            
            return B_Success;
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs on user picks; Next is enabled whenever an
        /// item is chosen.
        /// </summary>
        private void comboBoxReportChoice_Selection_Changed(object sender, EventArgs e)
        {
            if (comboBoxReportChoice.SelectedIndex > -1)
            {
                this.buttonNext.Enabled = true;
            }
            else
            {
                this.buttonNext.Enabled = false;
            }
        }

        /// <summary>
        /// BuildReportTable reads SelectedRows, so this puts every route into the report.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Select all rows.
            foreach (DataGridViewRow row in dataGridRoutes.Rows)
            {
                row.Selected = true;
            }
        }

        /// <summary>
        /// With no rows selected, Next builds an account table with no rows.
        /// </summary>
        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            // Unselect all rows.
            foreach (DataGridViewRow row in dataGridRoutes.Rows)
            {
                row.Selected = false;
            }
        }
    }
}
