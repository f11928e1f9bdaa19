/*
 * Runs a numbered work cycle from one window. The constructor fixes every folder path under one
 * root and shows the state of a Windows service. Load builds the route DataTables and binds the
 * grid. Shown checks the folder tree, then either loads settings, codes and hhparams into the
 * shared globals object or walks the operator through creating a blank tree. Each step button
 * opens a modal dialog, reads its res value, writes a status message and highlights the button of
 * the next step. The route grid is rebuilt from the work file plus per-route counts taken from
 * unloaded readings.
 */
using BosonCommonInterface = GarbeVel.BosonCommonInterface;
using BosonCommonProcessedData = GarbeVel.BosonCommonProcessedData;
using Constants = GarbeVel.Constants_Interface_Common.Constants;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmMain : Form
    {
        #region Global Variables
        //ENVIRONMENT SETUP
        private enum e_BosonVerifyError
        {
            /// <summary>
            /// The codes follow the order in which VerifyEnvironment checks each item, and only the
            /// first missing one is reported. Only NoError, SettingsFileMissing,
            /// ConfigFolderMissing and RootFolderMissing get their own branch in
            /// VerifyBuildEnvironment.
            /// </summary>
            BosonVerifyError_NoError = 0,
            BosonVerifyError_RootFolderMissing = 1,
            BosonVerifyError_ConfigFolderMissing = 2,
            BosonVerifyError_ArchiveFolderMissing = 3,
            BosonVerifyError_CurrentFolderMissing = 4,
            BosonVerifyError_InputFolderMissing = 5,
            BosonVerifyError_OutputFolderMissing = 6,
            BosonVerifyError_LoadFolderMissing = 7,
            BosonVerifyError_UnloadFolderMissing = 8,
            BosonVerifyError_ReportsFolderMissing = 9,
            BosonVerifyError_WorkFolderMissing = 10,
            BosonVerifyError_SettingsFileMissing = 11,
        }
        /// <summary>
        /// Shown in the status strip by the constructor and copied into the about box's static
        /// field before that dialog opens.
        /// </summary>
        private String s_App_Version = "1.5.4";
        /// <summary>
        /// The path fields are filled once by BuildFolderPaths in the constructor and are not
        /// reassigned anywhere else in this class.
        /// </summary>
        private String s_RootPath;
        private String s_ConfigPath;
        private String s_ArchivePath;
        private String s_CurrentPath;
        private String s_InputPath;
        private String s_OutputPath;
        private String s_LoadPath;
        private String s_UnloadPath;
        private String s_ReportsPath;
        private String s_WorkPath;
        /// <summary>
        /// The same globals value is handed to the settings, codes, input, route and output dialogs
        /// through their globals property, so whatever those dialogs read comes from the objects
        /// loaded here.
        /// </summary>
        public Globals globals;
        private String s_SettingsFN;
        private String s_CodesFN;
        private String s_HHParamsFN;

        /// <summary>
        /// Holds both route tables. Each DataTable can belong to only one DataSet, so the two
        /// tables are added to it exactly once, in Load.
        /// </summary>
        private ReportDataSet ds;
        /// <summary>
        /// Bound to the grid. It is cleared and refilled by PopulateRouteTable, one row per route
        /// in the work file.
        /// </summary>
        private DataTable dtRoute;
        /// <summary>
        /// Intermediate per-route counts. CalcCompleted clears and refills it, and
        /// PopulateRouteTable then copies its values into dtRoute by route number.
        /// </summary>
        private DataTable dtRouteProgress;

        private DataRow r;

        /// <summary>
        /// Set by CalcCompleted on each run from the two work file settings.
        /// </summary>
        private String s_WorkFileFN;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because it creates the status labels written on the
        /// next lines. The paths are built before anything else reads them.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            this.toolStripVersionLabel.Text = "Vers. " + s_App_Version;
            globals = new Globals();
            BuildFolderPaths();
            // Runs once here. The service label is not refreshed again by this class, so it shows
            // the state at start-up.
            UpdateServiceStatusMessage();
        }
        private void BuildFolderPaths()
        {
            // The root is fixed. The default paths in BuildBlankEnvironment use the same c:/Boson
            // value and the root prompt in VerifyBuildEnvironment accepts it typed as c:\Boson, so
            // all three must change together. Forward slashes make the same folders on Windows and
            // nested folders under Mono.
            this.s_RootPath = @"c:/Boson";
            this.s_ConfigPath = s_RootPath + @"/config";
            this.s_SettingsFN = s_ConfigPath + @"/settings.xml";
            this.s_CodesFN = s_ConfigPath + @"/codes.xml";
            this.s_HHParamsFN = s_ConfigPath + @"/hhparams.xml";
            this.s_ArchivePath = s_RootPath + @"/archive";
            this.s_CurrentPath = s_RootPath + @"/current";
            this.s_InputPath = s_RootPath + @"/current/input";
            this.s_OutputPath = s_RootPath + @"/current/output";
            this.s_LoadPath = s_RootPath + @"/current/load";
            this.s_UnloadPath = s_RootPath + @"/current/unload";
            this.s_ReportsPath = s_RootPath + @"/current/reports";
            this.s_WorkPath = s_RootPath + @"/current/work";
        }//private void BuildFolderPaths()
        /// <summary>
        /// Stops at the first missing item in a fixed order: root, config, archive, current, then
        /// the six current subfolders, then the settings file. For example, if both root and
        /// current are missing, the result is RootFolderMissing. The codes and hhparams files are
        /// not checked here; their state only surfaces when VerifyBuildEnvironment opens them.
        /// </summary>
        private e_BosonVerifyError VerifyEnvironment()
        {
            e_BosonVerifyError res = e_BosonVerifyError.BosonVerifyError_NoError;
            //ROOT
            if (!Directory.Exists(s_RootPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_RootFolderMissing;
                return res;
            }
            //CONFIG
            if (!Directory.Exists(s_ConfigPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_ConfigFolderMissing;
                return res;
            }
            //ARCHIVE
            if (!Directory.Exists(s_ArchivePath))
            {
                res = e_BosonVerifyError.BosonVerifyError_ArchiveFolderMissing;
                return res;
            }
            //CURRENT
            if (!Directory.Exists(s_CurrentPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_CurrentFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_InputPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_InputFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_OutputPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_OutputFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_LoadPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_LoadFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_UnloadPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_UnloadFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_ReportsPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_ReportsFolderMissing;
                return res;
            }
            if (!Directory.Exists(s_WorkPath))
            {
                res = e_BosonVerifyError.BosonVerifyError_WorkFolderMissing;
                return res;
            }
            // Checked last, so a missing settings file is reported only when every folder already
            // exists.
            if (!File.Exists(s_SettingsFN))
            {
                res = e_BosonVerifyError.BosonVerifyError_SettingsFileMissing;
                return res;
            }
            return res;
        }//private e_BosonVerifyError VerifyEnvironment()
        /// <summary>
        /// Creates root, config and archive, then the current tree, then writes default settings,
        /// codes and hhparams files. A folder failure sets i_ErrorCode to 1 and fills s_ErrorDescr
        /// for the caller to show. A save failure instead shows its own prompt and closes the form,
        /// leaving i_ErrorCode at 0.
        /// </summary>
        private void BuildBlankEnvironment(String s_LicenseeName, 
            ref Int32 i_ErrorCode,
            ref String s_ErrorDescr)
        {
            // Reset first so the caller sees 0 whenever no folder step failed, whatever it passed
            // in.
            i_ErrorCode = 0;
            //ROOT
            try
            {
                // Directory.CreateDirectory returns without change when the folder already exists,
                // so running over a partly built tree only adds what is missing.
                Directory.CreateDirectory(s_RootPath);
            }
            catch
            {
                i_ErrorCode = 1;
                s_ErrorDescr = "Unable to create Root Folder.";
                return;
            }
            //CONFIG
            try
            {
                Directory.CreateDirectory(s_ConfigPath);
            }
            catch
            {
                i_ErrorCode = 1;
                s_ErrorDescr = "Unable to create Config Folder.";
                return;
            }
            //ARCHIVE
            try
            {
                Directory.CreateDirectory(s_ArchivePath);
            }
            catch
            {
                i_ErrorCode = 1;
                s_ErrorDescr = "Unable to create Archive Folder.";
                return;
            }

            //CURRENT
            i_ErrorCode = BuildBlankCurrentEnvironment();
            if (i_ErrorCode == 1)
            {
                s_ErrorDescr = "Unable to create Blank Current Folder(s).";
                return;
            }
            //SETTINGS
            globals.settings = new cls_Settings();
            globals.settings.s_FN = s_SettingsFN;
            globals.settings.s_LicenseeName = s_LicenseeName;
            // These default paths repeat the folders from BuildFolderPaths, each with the trailing
            // slash that the path-plus-name joins rely on.
            globals.settings.s_Input_FN = "DOWNLOAD.DAT";
            globals.settings.s_Input_FN_Path = @"c:/Boson/current/input/";
            globals.settings.s_CopyInputSource = "NO";
            globals.settings.s_Input_Source_FN = "";
            globals.settings.s_Input_Source_FN_Path = "";
            globals.settings.s_WorkFile_FN = "workfile.xml";
            globals.settings.s_WorkFile_FN_Path = @"c:/Boson/current/work/";
            globals.settings.s_LoadFile_FN = "load.xml";
            globals.settings.s_LoadFile_FN_Path = @"c:/Boson/current/load/";
            globals.settings.s_UnloadFile_FN = "unload.xml";
            globals.settings.s_UnloadFile_FN_Path = @"c:/Boson/current/unload/";
            globals.settings.s_Output_FN = "UPLOAD.DAT";
            globals.settings.s_Output_FN_Path = @"c:/Boson/current/output/";
            globals.settings.s_Exception_FN = "exceptions.csv";
            // The exception file goes to the input folder, not the output folder.
            globals.settings.s_Exception_FN_Path = @"c:/Boson/current/input/";
            globals.settings.s_CopyOutputDestination = "NO";
            globals.settings.s_Output_Destination_FN = "";
            globals.settings.s_Output_Destination_FN_Path = "";
            // No interface is selected and all ten device names start empty. They are filled in
            // later through the settings dialogs.
            globals.settings.s_Selected_Interface = "None";
            globals.settings.s_Device_Name_01 = "";
            globals.settings.s_Device_Name_02 = "";
            globals.settings.s_Device_Name_03 = "";
            globals.settings.s_Device_Name_04 = "";
            globals.settings.s_Device_Name_05 = "";
            globals.settings.s_Device_Name_06 = "";
            globals.settings.s_Device_Name_07 = "";
            globals.settings.s_Device_Name_08 = "";
            globals.settings.s_Device_Name_09 = "";
            globals.settings.s_Device_Name_10 = "";
            // Any result other than NoError is treated as fatal, whatever the specific error value
            // is.
            if (globals.settings.Save() != cls_Settings.e_SettingsError.SettingsError_NoError)
            {
                frmIonPrompt p1 = new frmIonPrompt();
                p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                p1.s_FormTitle = "Settings Save Error";
                p1.s_Prompt = "Unable to Save Settings.  Contact Support for resolution.";
                p1.s_Explain = "";
                p1.ShowDialog();
                // ExitApp only asks the form to close, so the return is what keeps the codes and
                // hhparams saves from running afterwards.
                ExitApp();
                return;
            }

            //CODES
            globals.codes = new cls_Codes();
            globals.codes.s_FN = s_CodesFN;
            if (globals.codes.Save() != cls_Codes.e_CodesError.CodesError_NoError)
            {
                frmIonPrompt p1 = new frmIonPrompt();
                p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                p1.s_FormTitle = "Codes Save Error";
                p1.s_Prompt = "Unable to Save Codes.  Contact Support for resolution.";
                p1.s_Explain = "";
                p1.ShowDialog();
                ExitApp();
                return;
            }
            //HHPARAMS
            globals.hhparams = new cls_HHParams();
            globals.hhparams.s_FN = s_HHParamsFN;
            if (globals.hhparams.Save() != cls_HHParams.e_HHParamsError.HHParamsError_NoError)
            {
                frmIonPrompt p1 = new frmIonPrompt();
                p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                p1.s_FormTitle = "HHParams Save Error";
                p1.s_Prompt = "Unable to Save HHParams.  Contact Support for resolution.";
                p1.s_Explain = "";
                p1.ShowDialog();
                ExitApp();
                return;
            }
        }//private void BuildBlankEnvironment()
        /// <summary>
        /// All seven folders sit in one try block, so the first failure skips the rest and returns
        /// 1. Creating a nested folder also creates its missing parents. This method is also called
        /// after a finished archive to recreate the current tree.
        /// </summary>
        private Int32 BuildBlankCurrentEnvironment()
        {
            Int32 i_ErrorCode = 0;
            try
            {
                Directory.CreateDirectory(s_CurrentPath);
                Directory.CreateDirectory(s_InputPath);
                Directory.CreateDirectory(s_OutputPath);
                Directory.CreateDirectory(s_LoadPath);
                Directory.CreateDirectory(s_UnloadPath);
                Directory.CreateDirectory(s_ReportsPath);
                Directory.CreateDirectory(s_WorkPath);
            }
            catch
            {
                i_ErrorCode = 1;
            }
            return (i_ErrorCode);
        }//private Int32 BuildBlankCurrentEnvironment()
        #endregion

        #region Private Methods
        /// <summary>
        /// F1 is caught at form level before the focused control sees it. Returning true marks the
        /// key as handled so it goes no further; every other key takes the base path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                ShowDTHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void ShowDTHelp()
        {
            String sAppPath = Path.GetDirectoryName(Application.ExecutablePath);
            String sCombHelpPath = "file://" +
                Path.Combine(sAppPath, "BosonCE-DT-Help.chm");
            Help.ShowHelp(this, sCombHelpPath);
        }
        /// <summary>
        /// Same lookup as ShowDTHelp, with a different file name.
        /// </summary>
        private void ShowWinCEHandheldHelp()
        {
            String sAppPath = Path.GetDirectoryName(Application.ExecutablePath);
            String sCombHelpPath = "file://" +
                Path.Combine(sAppPath, "BosonCE-Help.chm");
            Help.ShowHelp(this, sCombHelpPath);
        }
        /// <summary>
        /// Passes a fixed local service URL to Process.Start, which opens it with the system's
        /// default handler for that scheme.
        /// </summary>
        private void verifyBosonCEServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://localhost:8731/BosonCEComm/xml/ServiceIsRunning");
        }
        private void button1_Click(object sender, EventArgs e)
        {
            frmIonPrompt p1 = new frmIonPrompt();
            p1.s_FormTitle = "Testing Ion Prompt Form";
            p1.s_Prompt = "Are you going to get ice cream?";
            p1.s_Explain = "The question is trying to ask you if you want ice cream.";
            p1.Show();
        }
        /// <summary>
        /// Close does not end the calling method, so callers follow ExitApp with return wherever
        /// later steps must not run.
        /// </summary>
        private void ExitApp()
        {
            this.Close();            
        }
        #endregion

        #region BUTTONS
        private void buttonVerifyEnvironment_Click(object sender, EventArgs e)
        {
            VerifyBuildEnvironment();
        }
        /// <summary>
        /// Called from Shown. It acts on the single result of VerifyEnvironment: it loads
        /// everything and fills the grid, reports the missing settings file, closes on a missing
        /// config folder, or runs the root creation dialogs.
        /// </summary>
        private void VerifyBuildEnvironment()
        {
            e_BosonVerifyError res = e_BosonVerifyError.BosonVerifyError_NoError;
            //VERIFY ENVIRONMENT
            res = VerifyEnvironment();
            // Returns with only a status message; settings, codes and hhparams are not loaded in
            // this branch.
            if (res == e_BosonVerifyError.BosonVerifyError_SettingsFileMissing)
            {
                UpdateStatusMessage("Settings file is missing.");
                return;
            }
            // Settings, codes and hhparams are opened in that order into new objects on globals.
            // Any open failure shows a notification and closes the application before the grid is
            // filled.
            if (res == e_BosonVerifyError.BosonVerifyError_NoError)
            {
                UpdateStatusMessage("Environment Verified");
                //LOAD Settings
                globals.settings = new cls_Settings();
                globals.settings.s_FN = this.s_SettingsFN;
                if (globals.settings.Open() != cls_Settings.e_SettingsError.SettingsError_NoError)
                {
                    frmIonPrompt p1 = new frmIonPrompt();
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "Settings Open Error";
                    p1.s_Prompt = "Unable to Open Settings.  Contact Support for resolution.";
                    p1.s_Explain = "";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }

                //CODES
                this.globals.codes = new cls_Codes();         //Codes file is global and stored in this object globals.codes
                this.globals.codes.s_FN = this.s_CodesFN;
                cls_Codes.e_CodesError e_Err = this.globals.codes.Open();
                if (e_Err != cls_Codes.e_CodesError.CodesError_NoError)
                {
                    frmIonPrompt p1 = new frmIonPrompt();
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "Codes Open Error";
                    p1.s_Prompt = "Unable to Open Codes.  Contact Support for resolution.";
                    p1.s_Explain = "";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }
                //HHPARAMS

                this.globals.hhparams = new cls_HHParams();
                this.globals.hhparams.s_FN = this.s_HHParamsFN;
                if (this.globals.hhparams.Open() != cls_HHParams.e_HHParamsError.HHParamsError_NoError)
                {
                    frmIonPrompt p1 = new frmIonPrompt();
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "HHParams Open Error";
                    p1.s_Prompt = "Unable to Open HHParams.  Contact Support for resolution.";
                    p1.s_Explain = "";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }

                // The wait cursor covers the grid fill, which reads the work file and the unloaded
                // data.
                Cursor.Current = Cursors.WaitCursor;
                PopulateRouteTable();
                Cursor.Current = Cursors.Default;
            }
            // A missing config folder with the root present is not repaired; the application
            // closes after the notice.
            if (res == e_BosonVerifyError.BosonVerifyError_ConfigFolderMissing)
            {
                frmIonPrompt p1 = new frmIonPrompt();
                p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                p1.s_FormTitle = "Config Folder";
                p1.s_Prompt = "The Config folder is missing.  Contact Support for resolution.";
                p1.s_Explain = "";
                p1.ShowDialog();
                ExitApp();
            }
            // A single prompt form, p1, is reused for every dialog in this branch by switching
            // PromptFormType and its texts before each ShowDialog. The text box value is reset
            // before each text prompt.
            if (res == e_BosonVerifyError.BosonVerifyError_RootFolderMissing)
            {
                frmIonPrompt p1 = new frmIonPrompt();
                p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                p1.s_FormTitle = "Root Operating Folder not defined";
                p1.s_Prompt = "The Root Operating folder is not defined.  You will be prompted on the next screen to enter the correct location of the Root Operating Folder.";
                p1.s_Explain = "";
                p1.ShowDialog();
                //OBTAIN INFO FROM CALLER
                p1.PromptFormType = ePromptFT.ePromptFT_TextBox;
                p1.s_TextBoxText = "";
                p1.ClearTextBoxText();
                p1.s_FormTitle = "Create Root Operating Folder";
                p1.s_Prompt = "The Root Operating folder does not exist.  Please enter location of the Root Operating Folder.";
                p1.s_Explain = "Upon startup, the Root Operating folder is verified.  It is not defined or does not exist. Please enter the location as c:\\Boson -or- another location.  UNC paths are useful.  i.e. \\\\Server\\Boson";
                p1.ShowDialog();
                // This local shadows the field of the same name, so the typed value is only
                // compared and never changes the paths built in the constructor.
                String s_RootPath = p1.s_TextBoxText;
                // Only c:\Boson is accepted, in any letter case. Any other entry, including a
                // trailing backslash or a UNC path, closes the application. This matches the fixed
                // c:/Boson root in BuildFolderPaths.
                if (s_RootPath.ToUpper() != @"C:\BOSON")
                {
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "Root Operating Folder Incorrect Value";
                    p1.s_Prompt = "The only supported value for Root Operating folder is c:\\Boson";
                    p1.s_Explain = "";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }
                Int32 i_ErrorCode = 0;
                String s_ErrorDescr = "";
                p1.s_TextBoxText = "";
                p1.ClearTextBoxText();
                p1.PromptFormType = ePromptFT.ePromptFT_TextBox;
                p1.s_FormTitle = "Enter Licensee name";
                p1.s_Prompt = "Enter the licensee of this installation. (i.e. City of XXX, MO)";
                p1.s_Explain = "The licensee name is retained and shown each time the software is loaded.  Licensing is required for accurate use.";
                p1.ShowDialog();
                // Any text, including an empty entry, goes on to the confirmation prompt.
                String s_LicenseeName = p1.s_TextBoxText;
                p1.PromptFormType = ePromptFT.ePromptFT_AreYouSure;
                p1.s_FormTitle = "Licensee Confirmation";
                p1.s_Prompt = "Licensing is set as: " + s_LicenseeName;
                p1.s_Explain = "Confirm the licensee name is correct.  If modification is required, support assistance will be required.";
                p1.ShowDialog();
                // Only a Yes result continues. Any other result, including closing the dialog,
                // ends the application before anything is created.
                if (p1.dlg_Result != DialogResult.Yes)
                {
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "Licensee name invalid";
                    p1.s_Prompt = "The Licensee name was determined to be incorrect.  The Application will now close.  Open again to retry.";
                    p1.s_Explain = "You answered other than YES to the confirmation question.  The program will close and must be restarted.";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }

                // s_LicenseeName is written into the new settings file. i_ErrorCode comes back as
                // 1 only when a folder step failed.
                BuildBlankEnvironment(s_LicenseeName, ref i_ErrorCode, ref s_ErrorDescr);
                if (i_ErrorCode != 0)
                {
                    p1.PromptFormType = ePromptFT.ePromptFT_Notification;
                    p1.s_FormTitle = "Failed to Build Blank Environment";
                    p1.s_Prompt = s_ErrorDescr;
                    p1.s_Explain = "";
                    p1.ShowDialog();
                    ExitApp();
                    return;
                }
                // The grid is not filled in this branch; it stays empty until a later step or the
                // Refresh button repopulates it.
                UpdateStatusMessage("Root Operating folder built successfully.");
            }
        }
        private void UpdateStatusMessage(String s_Message)
        {
            this.toolStripStatusLabel.Text = s_Message;
        }
        /// <summary>
        /// The text starts with a prefix, and the state is appended for five known statuses. Other
        /// statuses, such as pending pause or continue, leave only the prefix. Reading Status
        /// throws when the service cannot be found, and the catch then replaces the whole label
        /// text.
        /// </summary>
        private void UpdateServiceStatusMessage()
        {
            this.toolStripServiceStatus.Text = "Comm Server: ";
            try
            {
                // The service is looked up by this fixed name on the local machine.
                ServiceController sc = new ServiceController("PriteTra-CommServer");
                switch (sc.Status)
                {
                    case ServiceControllerStatus.Running:
                        this.toolStripServiceStatus.Text += "Running";
                        break;
                    case ServiceControllerStatus.Stopped:
                        this.toolStripServiceStatus.Text += "Stopped";
                        break;
                    case ServiceControllerStatus.Paused:
                        this.toolStripServiceStatus.Text += "Paused";
                        break;
                    case ServiceControllerStatus.StopPending:
                        this.toolStripServiceStatus.Text += "Stopping";
                        break;
                    case ServiceControllerStatus.StartPending:
                        this.toolStripServiceStatus.Text += "Starting";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                this.toolStripServiceStatus.Text = "Service Status: Not available";
            }
        }
        private void ClearStatusMessage(String s_Message)
        {
            this.toolStripStatusLabel.Text = "";
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitApp();
        }
        #endregion

        #region FORM EVENTS
        /// <summary>
        /// Shown runs after Load, so the route tables and grid columns already exist when
        /// VerifyBuildEnvironment fills them. The archive button is then highlighted as the first
        /// step.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            VerifyBuildEnvironment();
            this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }
        #endregion

        /// <summary>
        /// Checks the work file through GetWorkFileInfo, then deserializes it and counts, for each
        /// route, the readings found in the unloaded data. dtRouteProgress gets one row per route.
        /// Only an error from GetWorkFileInfo is returned, and that returns early before the table
        /// is touched.
        /// </summary>
        private BosonCommonInterface.e_FileInfoError CalcCompleted()
        {
            System.IO.FileInfo fi = null;
            BosonCommonInterface.e_FileInfoError err;
            cls_Processed_Meter pm;
            Int32 i_Completed = 0;
            Int32 i_Skipped = 0;
            Int32 i_Audit = 0;
            Int32 i_Trouble = 0;
            // The path setting is joined to the file name with no separator, so it must end with a
            // separator. Example: c:/Boson/current/work/ plus workfile.xml.
            s_WorkFileFN = globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN;
            BosonCommonInterface bci = new BosonCommonInterface();
            bci.SetWorkFileFN(s_WorkFileFN);
            err = bci.GetWorkFileInfo(ref fi);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return err;
            }
            cls_WorkFile work = new cls_WorkFile();
            BosonCommonInterface.e_FileInfoError errWork = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            // The route list comes from its own deserialization of the work file, separate from
            // the one in PopulateRouteTable.
            work = work.DeSerializeObjectFromFile(ref errWork, s_WorkFileFN);
            pm = new cls_Processed_Meter();
            BosonCommonProcessedData processed = new BosonCommonProcessedData();
            // The unloaded files must be loaded before LookupReading is called for any meter.
            processed.LoadUnloadedFiles();
            // Cleared so a rerun replaces the counts instead of adding to them.
            dtRouteProgress.Rows.Clear();
            DataRow rp;
            // Each route gets a row even when none of its meters has a reading, and its counts are
            // then all zero.
            foreach (cls_Route route in work.Route_List)
            {
                i_Completed = 0;
                i_Skipped = 0;
                i_Audit = 0;
                i_Trouble = 0;
                // Meters with no reading found add nothing. For a found reading, status R counts
                // as completed and S as skipped; a non-blank audit code adds one audit; each of
                // the six trouble codes that is not blank adds one trouble. For example, status R,
                // audit A1 and trouble codes T1 and T3 give completed 1, audit 1 and trouble 2. A
                // single meter can add up to six to the trouble count.
                foreach (cls_Meter meter in route.Meter_List)
                {
                    if (processed.LookupReading(ref pm, meter.s_AccountID, meter.s_Service_No))
                    {
                        if (pm.s_Read_Status == "R")
                            i_Completed++;
                        if (pm.s_Read_Status == "S")
                            i_Skipped++;
                        if (pm.s_Audit_Code.Trim().Length > 0)
                            i_Audit++;
                        if (pm.s_Trouble_Code01.Trim().Length > 0)
                            i_Trouble++;
                        if (pm.s_Trouble_Code02.Trim().Length > 0)
                            i_Trouble++;
                        if (pm.s_Trouble_Code03.Trim().Length > 0)
                            i_Trouble++;
                        if (pm.s_Trouble_Code04.Trim().Length > 0)
                            i_Trouble++;
                        if (pm.s_Trouble_Code05.Trim().Length > 0)
                            i_Trouble++;
                        if (pm.s_Trouble_Code06.Trim().Length > 0)
                            i_Trouble++;
                    }
                }
                rp = dtRouteProgress.NewRow();
                rp["s_RouteNo"] = route.s_RouteNo;
                rp["i_Completed_Count"] = i_Completed;
                rp["i_Skipped_Count"] = i_Skipped;
                rp["i_Trouble_Count"] = i_Trouble;
                rp["i_Audit_Count"] = i_Audit;
                dtRouteProgress.Rows.Add(rp);
            }
            // At this point err still holds GetWorkFileInfo's NoError result.
            return err;
        }

        /// <summary>
        /// The settings dialogs are modal and share globals. The grid is not refreshed after they
        /// close.
        /// </summary>
        private void applicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmApplicationSettings form = new frmApplicationSettings()
            {
                globals = globals
            };
            form.ShowDialog();
        }

        private void dataCollectorSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmDataCollectorSettings()
            {
                globals = globals
            }.ShowDialog();
        }
        private void dataCollectorCodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmDataCollectorCodes()
            {
                globals = globals
            }.ShowDialog();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            frmAbout f = new frmAbout();
            // s_App_Version is static on frmAbout, so it is set through the class name, after
            // construction and before the dialog shows.
            frmAbout.s_App_Version = this.s_App_Version;
            f.ShowDialog();
        }

        /// <summary>
        /// Hands the current folder and a new timestamped archive folder to the archive dialog.
        /// Only a finished result rebuilds the current tree, moves the highlight to step 2 and
        /// reloads the grid.
        /// </summary>
        private void buttonArchivePreviousCycle_Click(object sender, EventArgs e)
        {
            // The format gives a 12-hour time with the current culture's AM/PM designator. For
            // example, 14:05:09 ends in _02-05-09-PM after the yyyy-MM-dd part, and the name is
            // joined to the archive path with a forward slash.
            String dir = s_ArchivePath + String.Format("/{0:yyyy-MM-dd_hh-mm-ss-tt}", DateTime.Now);

            frmArchivePreviousCycle f = new frmArchivePreviousCycle(s_CurrentPath, dir);
            f.ShowDialog();
            switch (f.res)
            {
                case frmArchivePreviousCycle.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Archive Previous Cycle cancelled by operator.");
                    break;
                case frmArchivePreviousCycle.r_Results.Results_Finished:
                    // The current folder tree is rebuilt after a finished archive. If that fails,
                    // the code breaks out before the button colours or the grid change.
                    if (BuildBlankCurrentEnvironment() == 1)
                    {
                        UpdateStatusMessage("Unable to create Blank Current Folder(s).");
                        break;
                    }
                    UpdateStatusMessage("Archive Previous Cycle finished.");
                    // Every step button follows the same pattern: all step buttons are reset to
                    // Control and the next step gets ControlLightLight as the highlight.
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    Cursor.Current = Cursors.WaitCursor;
                    // Reloads the grid so it reflects the rebuilt current folder.
                    PopulateRouteTable();
                    Cursor.Current = Cursors.Default;
                    break;
                case frmArchivePreviousCycle.r_Results.Results_Failed:
                    UpdateStatusMessage("Archive Previous Cycle failed.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On a finished result the highlight moves to Create Assignments and the grid is reloaded,
        /// since the input step feeds the work file.
        /// </summary>
        private void buttonAcceptInputFile_Click(object sender, EventArgs e)
        {
            frmAcceptInputFile f = new frmAcceptInputFile()
            {
                globals = globals
            };
            f.ShowDialog();
            switch(f.res)
            {
                case frmAcceptInputFile.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Accept Input File cancelled by operator.");
                    break;
                case frmAcceptInputFile.r_Results.Results_Finished:
                    UpdateStatusMessage("Accept Input File finished.");
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor= System.Drawing.SystemColors.ControlLightLight;
                    Cursor.Current = Cursors.WaitCursor;
                    PopulateRouteTable();
                    Cursor.Current = Cursors.Default;
                    break;
                case frmAcceptInputFile.r_Results.Results_Failed:
                    UpdateStatusMessage("Accept Input File failed.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This dialog gets no globals. A finished result moves the highlight to Build Routes
        /// without reloading the grid.
        /// </summary>
        private void buttonCreateAssignments_Click(object sender, EventArgs e)
        {
            frmCreateAssignments f = new frmCreateAssignments();
            f.ShowDialog();
            switch (f.res)
            {
                case frmCreateAssignments.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Create Assignments cancelled by operator.");
                    break;
                case frmCreateAssignments.r_Results.Results_Finished:
                    UpdateStatusMessage("Create Assignments finished.");
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    break;
                case frmCreateAssignments.r_Results.Results_Failed:
                    UpdateStatusMessage("Create Assignments failed.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The result is compared with the shared Constants.r_Results, not an enum nested in the
        /// dialog. A finished result highlights View Unloaded Data; the grid is not reloaded.
        /// </summary>
        private void buttonBuildRoutes_Click(object sender, EventArgs e)
        {
            frmBuildRoutes f = new frmBuildRoutes()
            {
                globals = globals
            };
            f.ShowDialog();
            switch (f.res)
            {
                case Constants.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Build Routes cancelled by operator.");
                    break;
                case Constants.r_Results.Results_Finished:
                    UpdateStatusMessage("Build Routes finished.");
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    break;
                case Constants.r_Results.Results_Failed:
                    UpdateStatusMessage("Build Routes failed.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A finished result highlights Create Reports. This handler writes the same status texts
        /// as the Build Routes handler.
        /// </summary>
        private void buttonViewUnloadedData_Click(object sender, EventArgs e)
        {
            frmViewUnloadedData f = new frmViewUnloadedData();
            f.ShowDialog();
            switch (f.res)
            {
                case frmViewUnloadedData.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Build Routes cancelled by operator.");
                    break;
                case frmViewUnloadedData.r_Results.Results_Finished:
                    UpdateStatusMessage("Build Routes finished.");
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    break;
                case frmViewUnloadedData.r_Results.Results_Failed:
                    UpdateStatusMessage("Build Routes failed.");
                    break;
                default:
                    break;
            }
        }

        private void buttonCreateReports_Click(object sender, EventArgs e)
        {
            frmCreateReports f = new frmCreateReports();
            // The work file path is joined the same way as in CalcCompleted and
            // PopulateRouteTable, so the path setting must end with a separator.
            f.SetWorkFileFN(globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN);
            f.ShowDialog();
            switch (f.res)
            {
                case frmCreateReports.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Build Routes cancelled by operator.");
                    break;
                case frmCreateReports.r_Results.Results_Finished:
                    UpdateStatusMessage("Build Routes finished.");
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    // This second assignment to the Write Output button overrides the Control set
                    // above, so Write Output ends up highlighted.
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    break;
                case frmCreateReports.r_Results.Results_Failed:
                    UpdateStatusMessage("Build Routes failed.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A finished result resets every step button to Control and highlights none. The archive
        /// button is highlighted again only by Shown at the next start.
        /// </summary>
        private void buttonWriteOutputFile_Click(object sender, EventArgs e)
        {
            frmWriteOutputFile f = new frmWriteOutputFile()
            {
                globals = globals
            };
            f.ShowDialog();
            switch (f.res)
            {
                case frmWriteOutputFile.r_Results.Results_Cancelled:
                    UpdateStatusMessage("Write Output cancelled by operator.");
                    break;
                case frmWriteOutputFile.r_Results.Results_Finished:
                    UpdateStatusMessage("Write Output finished.");
                    this.buttonArchivePreviousCycle.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateAssignments.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonBuildRoutes.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonViewUnloadedData.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonCreateReports.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonAcceptInputFile.BackColor = System.Drawing.SystemColors.Control;
                    this.buttonWriteOutputFile.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case frmWriteOutputFile.r_Results.Results_Failed:
                    UpdateStatusMessage("Build Routes failed.");
                    break;
                default:
                    break;
            }
        }

        private void buttonExitProgram_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds dtRoute and dtRouteProgress, adds them to ds and then sets up the grid columns.
        /// The column names must match the keys used in PopulateRouteTable and CalcCompleted, and
        /// the DataPropertyName values in ConfigureGrid.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ds = new ReportDataSet();
            dtRoute = new System.Data.DataTable();
            dtRoute.TableName = "Route";
            //Create DataTable columns
            DataColumn IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.String");
            IDColumn.ColumnName = "s_RouteNo";
            // ReadOnly columns reject changes once a row is in the table, so every value must be
            // set on the new row before Rows.Add. PopulateRouteTable and CalcCompleted both follow
            // that order.
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.DateTime");
            IDColumn.ColumnName = "d_Created";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Meter_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Keyed_Read_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Probe_Read_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_RF_Read_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Completed_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Skipped_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Trouble_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Audit_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRoute.Columns.Add(IDColumn);

            ds.Tables.Add(dtRoute);

            // Only route number plus the four counts that CalcCompleted computes; route details
            // come from the work file in PopulateRouteTable.
            dtRouteProgress = new System.Data.DataTable();
            dtRouteProgress.TableName = "RouteProgress";

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.String");
            IDColumn.ColumnName = "s_RouteNo";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRouteProgress.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Completed_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRouteProgress.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Skipped_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRouteProgress.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Trouble_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRouteProgress.Columns.Add(IDColumn);

            IDColumn = new DataColumn();
            IDColumn.DataType = System.Type.GetType("System.Int32");
            IDColumn.ColumnName = "i_Audit_Count";
            IDColumn.ReadOnly = true;
            IDColumn.Unique = false;
            this.dtRouteProgress.Columns.Add(IDColumn);

            ds.Tables.Add(dtRouteProgress);
            // Called last because it binds the grid to dtRoute, which must already exist with its
            // columns.
            ConfigureGrid();
        }
        /// <summary>
        /// Deserializes the work file, then runs CalcCompleted. If the work file fails, the grid is
        /// emptied and false is returned. If CalcCompleted fails, false is returned and the
        /// previous rows are kept. Otherwise dtRoute is rebuilt with one row per route.
        /// </summary>
        private Boolean PopulateRouteTable()
        {
            Boolean res = true;
            DataRow r;
            // Depends on globals.settings already being loaded, which VerifyBuildEnvironment does
            // before its first call.
            String workFileFN = globals.settings.s_WorkFile_FN_Path + globals.settings.s_WorkFile_FN;

            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile work = new cls_WorkFile();
            work = work.DeSerializeObjectFromFile(ref err, workFileFN);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                res = false;
                dtRoute.Rows.Clear();
                return res;
            }
            err=CalcCompleted();

            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                res = false;
                return res;
            }
            dtRoute.Rows.Clear();
            foreach (cls_Route route in work.Route_List)
            {
                r = dtRoute.NewRow();
                r["s_RouteNo"] = route.s_RouteNo;
                r["d_Created"] = route.d_Created;
                r["i_Meter_Count"] = route.i_Meter_Count;
                r["i_Keyed_Read_Count"] = route.i_Keyed_Read_Count;
                r["i_Probe_Read_Count"] = route.i_Probe_Read_Count;
                r["i_RF_Read_Count"] = route.i_RF_Read_Count;
                // Only the completed count has a default. When no progress row matches, the
                // skipped, trouble and audit cells stay empty rather than zero.
                r["i_Completed_Count"] = 0;
                // Every progress row is scanned for every route and matched on the route number
                // text. If two progress rows share a route number, the later one's counts win.
                foreach (DataRow rp in dtRouteProgress.Rows)
                {
                    if (rp["s_RouteNo"].ToString() == r["s_RouteNo"].ToString())
                    {
                        r["i_Completed_Count"] = rp["i_Completed_Count"];
                        r["i_Skipped_Count"] = rp["i_Skipped_Count"];
                        r["i_Trouble_Count"] = rp["i_Trouble_Count"];
                        r["i_Audit_Count"] = rp["i_Audit_Count"];
                    }
                }
                dtRoute.Rows.Add(r);
            }
                    
            return res;
        }
        /// <summary>
        /// Called once from Load; calling it again would add a second set of columns. Only the nine
        /// columns added here are shown, so i_RF_Read_Count stays in the table but has no grid
        /// column.
        /// </summary>
        private Boolean ConfigureGrid()
        {
            Boolean res = true;
            // Must be false before DataSource is set; otherwise binding would generate a column
            // for every table column alongside the ones added below.
            this.dataGridRoutes.AutoGenerateColumns = false;
            this.dataGridRoutes.DataSource = dtRoute;
            this.dataGridRoutes.AllowUserToResizeColumns = false;
            DataGridViewTextBoxColumn dgtbcColumn;

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Route";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "s_RouteNo";
            dgtbcColumn.Name = "s_RouteNo";
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Created";
            dgtbcColumn.Width = 120;
            dgtbcColumn.DataPropertyName = "d_Created";
            dgtbcColumn.Name = "d_Created";
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Meter Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Meter_Count";
            dgtbcColumn.Name = "i_Meter_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Keyed Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Keyed_Read_Count";
            dgtbcColumn.Name = "i_Keyed_Read_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Probe Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Probe_Read_Count";
            dgtbcColumn.Name = "i_Probe_Read_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Compltd Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Completed_Count";
            dgtbcColumn.Name = "i_Completed_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Skip Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Skipped_Count";
            dgtbcColumn.Name = "i_Skipped_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Trouble Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Trouble_Count";
            dgtbcColumn.Name = "i_Trouble_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);

            dgtbcColumn = new DataGridViewTextBoxColumn();
            dgtbcColumn.HeaderText = "Audit Count";
            dgtbcColumn.Width = 60;
            dgtbcColumn.DataPropertyName = "i_Audit_Count";
            dgtbcColumn.Name = "i_Audit_Count";
            dgtbcColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridRoutes.Columns.Add(dgtbcColumn);
            return res;
        }
        private void helpGuideDesktop_Click(object sender, EventArgs e)
        {
            ShowDTHelp();
        }

        private void helpGuideWinCEHandheld_Click(object sender, EventArgs e)
        {
            ShowWinCEHandheldHelp();
        }

        /// <summary>
        /// Rereads the work file and unloaded data on demand, the same reload the archive and input
        /// steps run after finishing.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            PopulateRouteTable();
            Cursor.Current = Cursors.Default;
        }
    }
}
