/*
 * Lets the user view and edit application settings in a PropertyGrid, with the settings split into
 * two editable objects that a one-column category grid switches between. When the form is shown,
 * it copies string values from globals.settings into those objects as enums and strings, then
 * builds the category grid. Save turns the edited values back into strings, writes them to
 * globals.settings, calls its Save and closes the form. The caller must set globals before the
 * form is shown, because loading reads globals.settings directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DynamicTypeDescriptor;


namespace GarbeVel
{
    public partial class frmApplicationSettings : Form
    {
        #region Fields

        /// <summary>
        /// Built fresh by LoadGridCategory, keyed by category name, and holds one
        /// cls_Settings_Category object per key.
        /// </summary>
        private Hashtable ht_SettingsCategory;
        /// <summary>
        /// Each StandardValueAttribute pairs a display text with a description for that enum
        /// member, so the property grid can show friendly choices in its dropdown.
        /// </summary>
        public enum eInterfaceType
        {
            [StandardValueAttribute("Not Selected", "Not Interface chosen.")]
            None,
            [StandardValueAttribute("Boson Standard", "Original Boson Interface")]
            BosonStandard,
            [StandardValueAttribute("CalteRix", "CalteRix Interface")]
            CalteRix,
            [StandardValueAttribute("Badger Beacon", "Badger Beacon Interface")]
            BadgerBeacon
        }
        public enum eJustificationAccountID
        {
            [StandardValueAttribute("Left", "AccountID to be left justified in Output file.")]
            Left,
            [StandardValueAttribute("Right", "AccountID to be right justified in Output file.")]
            Right
        }
        public enum eJustificationServiceNo
        {
            [StandardValueAttribute("Left", "Service_No to be left justified in Output file.")]
            Left,
            [StandardValueAttribute("Right", "Service_No to be right justified in Output file.")]
            Right
        }
        public enum eYesNoCopyInputSource
        {
            [StandardValueAttribute("No", "Do not copy Input file from a different folder.")]
            No,
            [StandardValueAttribute("Yes", "Copy Input file from a different folder.")]
            Yes
        }
        public enum eYesNoCopyOutputDestination
        {
            [StandardValueAttribute("No", "Do not copy Output file to a different folder.")]
            No,
            [StandardValueAttribute("Yes", "Copy Output file to a  different folder.")]
            Yes
        }

        /// <summary>
        /// These statics seed the four path fields of Settings_FilePaths_PropertyGrid when it is
        /// constructed; LoadSettings then overwrites those fields from globals.settings.
        /// </summary>
        private static string s_Input_Source_Folder = "";
        private static string s_Input_Source_FN = "";
        private static string s_Output_Destination_Folder = "";
        private static string s_Output_Destination_FN = "";
        private static string s_AccountID_Justification = "";
        private static string s_Service_No_Justification = "";

        /// <summary>
        /// Holds the interface type and the two justification choices shown under the "Interface"
        /// category row; the form shows it in propertyGrid1 by default and when the first grid row
        /// is clicked.
        /// </summary>
        public class Settings_Interface_PropertyGrid
        {
            public DynamicCustomTypeDescriptor m_dctd;
            public eInterfaceType m_InterfaceType;
            private eJustificationAccountID m_JustificationAccountID;
            private eJustificationServiceNo m_JustificationServiceNo;

            public Settings_Interface_PropertyGrid()
            {
                // Installs the dynamic type descriptor provider for this instance and keeps the
                // returned descriptor in m_dctd.
                m_dctd = ProviderInstaller.Install(this);
            }
            /// <summary>
            /// Backed by the public m_InterfaceType field, which LoadSettings and SaveSettings read
            /// and write directly, skipping this property.
            /// </summary>
            [Id(1, 1), DisplayName("Interface Type")]
            [Category("Interface"), Description("Select interface type from available list.")]
            public eInterfaceType PropInterfaceType
            {
                set { m_InterfaceType = value; }
                get { return m_InterfaceType; }
            }
            [Id(7, 1), DisplayName("AccountID")]
            [Category("Justification"), Description("AccountID field justification in output file.")]
            public eJustificationAccountID PropAccountIDJustification
            {
                set { m_JustificationAccountID = value; }
                get { return m_JustificationAccountID; }
            }
            [Id(7, 1), DisplayName("Service_No")]
            [Category("Justification"), Description("Service_No field justification in output file.")]
            public eJustificationServiceNo PropServiceNoJustification
            {
                set { m_JustificationServiceNo = value; }
                get { return m_JustificationServiceNo; }
            }
        }
        /// <summary>
        /// Created once in the constructor and kept for the life of the form, so edits made in the
        /// property grid persist when the user switches categories and back.
        /// </summary>
        private Settings_Interface_PropertyGrid sipg;

        public class Settings_FilePaths_PropertyGrid
        {
            public DynamicCustomTypeDescriptor m_dctd;
            /// <summary>
            /// Field initializers run on construction, so each instance starts with whatever the
            /// static s_ fields hold at that moment.
            /// </summary>
            public string m_Input_Source_Folder = s_Input_Source_Folder;
            public string m_Input_Source_FN = s_Input_Source_FN;
            eYesNoCopyInputSource m_CopyInputSource;
            public string m_Output_Destination_Folder = s_Output_Destination_Folder;
            public string m_Output_Destination_FN = s_Output_Destination_FN;
            eYesNoCopyOutputDestination m_CopyOutputDestination;

            /// <summary>
            /// Like the interface object, registers itself with ProviderInstaller so the property
            /// grid uses the dynamic descriptor.
            /// </summary>
            public Settings_FilePaths_PropertyGrid()
            {
                this.m_dctd = ProviderInstaller.Install(this);
            }
            [Id(1, 1), DisplayName("Source Input Folder Name")]
            [Category("Input"), Description("File accepted as Input to reading cycle containing empty routes.")]
            public string PropInputSourceFolder
            {
                get { return m_Input_Source_Folder; }
                set { m_Input_Source_Folder = value; }
            }
            [Id(2, 1), DisplayName("Copy from Input Source")]
            [Category("Input"), Description("Input file can be copied from a different folder.")]
            public eYesNoCopyInputSource PropCopyInputSource
            {
                get { return m_CopyInputSource; }
                set { m_CopyInputSource = value; }
            }
            [Id(3, 1), DisplayName("Source Input File Name")]
            [Category("Input"), Description("File copied as Input file from a different folder, if needed.")]
            public string PropInputSourceFN
            {
                get { return m_Input_Source_FN; }
                set { m_Input_Source_FN = value; }
            }
            [Id(4, 1), DisplayName("Destination Output Folder")]
            [Category("Output"), Description("Folder copied to copy readings file name.")]
            public string PropOuputDestinationFolder
            {
                get { return m_Output_Destination_Folder; }
                set { m_Output_Destination_Folder = value; }
            }
            [Id(5, 1), DisplayName("Copy to Output Destination")]
            [Category("Output"), Description("Output file can be copied to a different folder.")]
            public eYesNoCopyOutputDestination PropCopyOutputDestination
            {
                get { return m_CopyOutputDestination; }
                set { m_CopyOutputDestination = value; }
            }
            [Id(6, 1), DisplayName("Destination Output File Name")]
            [Category("Output"), Description("Copy of the Output file copied to a different folder, if needed.")]
            public string PropOutputDestinationFN
            {
                get { return m_Output_Destination_FN; }
                set { m_Output_Destination_FN = value; }
            }
        }

        /// <summary>
        /// Shown in propertyGrid1 when the second category row ("File Paths") is clicked.
        /// </summary>
        private Settings_FilePaths_PropertyGrid sfppg;

        /// <summary>
        /// Must be assigned by the caller before the form is shown; LoadSettings and SaveSettings
        /// dereference globals.settings with no null check.
        /// </summary>
        public Globals globals;
        /// <summary>
        /// Checked in the Shown handler; any value other than SettingsError_NoError triggers the
        /// error prompt.
        /// </summary>
        private cls_Settings.e_SettingsError err_settings;
		private eInterfaceType mm_InterfaceType;

        #endregion

        #region Constructors

        public frmApplicationSettings()
        {
            InitializeComponent();
            // Both setting objects exist before Shown fires, so LoadSettings only has to fill them
            // in.
            sipg = new Settings_Interface_PropertyGrid();
            sfppg = new Settings_FilePaths_PropertyGrid();
        }
        /// <summary>
        /// Load settings tags and values from globals using Settings_Interface_PropertyGrid 
        /// class to get display in the pgSettings_Interface_PropertyGrid.
        /// </summary>
        private bool LoadSettings(ref Settings_Interface_PropertyGrid sipg)
        {
            // Nothing in this method sets this to false, so callers always get true.
            bool success = true;

            // configure settings from globals to local sipg from settings menu
            switch (globals.settings.s_Selected_Interface)
            {
                // Case-sensitive match on the stored name; an unmatched value, such as
                // "bosonstandard", leaves m_InterfaceType at its current value, which is None for
                // a new object.
                case "BosonStandard":
                    sipg.m_InterfaceType = eInterfaceType.BosonStandard;
                    break;
                case "CalteRix":
                    sipg.m_InterfaceType = eInterfaceType.CalteRix;
                    break;
                case "BadgerBeacon":
                    sipg.m_InterfaceType = eInterfaceType.BadgerBeacon;
                    break;
            }
            // ToUpper makes the match case-insensitive, so "left" and "Left" both map to Left; a
            // null setting string throws NullReferenceException here; an unmatched string keeps
            // the current enum value.
            switch (globals.settings.s_AccountID_Justification.ToUpper())
            {
                case "LEFT":
                    sipg.PropAccountIDJustification = eJustificationAccountID.Left;
                    break;
                case "RIGHT":
                    sipg.PropAccountIDJustification = eJustificationAccountID.Right;
                    break;
            }
            switch (globals.settings.s_Service_No_Justification.ToUpper())
            {
                case "LEFT":
                    sipg.PropServiceNoJustification = eJustificationServiceNo.Left;
                    break;
                case "RIGHT":
                    sipg.PropServiceNoJustification = eJustificationServiceNo.Right;
                    break;
            }
            // These two copy flags go into sfppg, the field, not the ref parameter; they get the
            // same treatment as the justification strings.
            switch (globals.settings.s_CopyInputSource.ToUpper())
            {
                case "YES":
                    sfppg.PropCopyInputSource = eYesNoCopyInputSource.Yes;
                    break;
                case "NO":
                    sfppg.PropCopyInputSource = eYesNoCopyInputSource.No;
                    break;
            }
            switch (globals.settings.s_CopyOutputDestination.ToUpper())
            {
                case "YES":
                    sfppg.PropCopyOutputDestination = eYesNoCopyOutputDestination.Yes;
                    break;
                case "NO":
                    sfppg.PropCopyOutputDestination = eYesNoCopyOutputDestination.No;
                    break;
            }
            // Folder and file name strings are copied as-is, without checking whether the paths
            // exist.
            sfppg.m_Input_Source_FN = globals.settings.s_Input_Source_FN;
            sfppg.m_Input_Source_Folder = globals.settings.s_Input_Source_FN_Path;
            sfppg.m_Output_Destination_Folder = globals.settings.s_Output_Destination_FN_Path;
            sfppg.m_Output_Destination_FN = globals.settings.s_Output_Destination_FN;

            return success;
        }
        private bool SaveSettings()
        {
            // Always returned as true; SaveSettings has no failure path of its own.
            bool success = true;

            // configure settings to globals from local sipg from settings menu
            switch (sipg.m_InterfaceType)
            {
                // There is no case for None, so choosing "Not Selected" leaves
                // s_Selected_Interface as it was; for example, a stored "CalteRix" stays
                // "CalteRix" after saving.
                case eInterfaceType.BosonStandard:
                    globals.settings.s_Selected_Interface = "BosonStandard";
                    break;
                case eInterfaceType.CalteRix:
                    globals.settings.s_Selected_Interface = "CalteRix";
                    break;
                case eInterfaceType.BadgerBeacon:
                    globals.settings.s_Selected_Interface = "BadgerBeacon";
                    break;
            }
            // The values are written in upper case so they match the ToUpper comparisons in
            // LoadSettings and round-trip unchanged.
            switch (sipg.PropAccountIDJustification)
            {
                case eJustificationAccountID.Left:
                    globals.settings.s_AccountID_Justification = "LEFT";
                    break;
                case eJustificationAccountID.Right:
                    globals.settings.s_AccountID_Justification = "RIGHT";
                    break;
            }
            switch (sipg.PropServiceNoJustification)
            {
                case eJustificationServiceNo.Left:
                    globals.settings.s_Service_No_Justification = "LEFT";
                    break;
                case eJustificationServiceNo.Right:
                    globals.settings.s_Service_No_Justification = "RIGHT";
                    break;
            }
            switch (sfppg.PropCopyInputSource)
            {
                case eYesNoCopyInputSource.No:
                    globals.settings.s_CopyInputSource = "NO";
                    break;
                case eYesNoCopyInputSource.Yes:
                    globals.settings.s_CopyInputSource = "YES";
                    break;
            }
            switch (sfppg.PropCopyOutputDestination)
            {
                case eYesNoCopyOutputDestination.No:
                    globals.settings.s_CopyOutputDestination = "NO";
                    break;
                case eYesNoCopyOutputDestination.Yes:
                    globals.settings.s_CopyOutputDestination = "YES";
                    break;
            }
            // This mirrors LoadSettings: Input_Source_Folder maps to s_Input_Source_FN_Path and
            // Output_Destination_Folder maps to s_Output_Destination_FN_Path.
            globals.settings.s_Input_Source_FN = sfppg.m_Input_Source_FN;
            globals.settings.s_Input_Source_FN_Path = sfppg.m_Input_Source_Folder;
            globals.settings.s_Output_Destination_FN_Path = sfppg.m_Output_Destination_Folder;
            globals.settings.s_Output_Destination_FN = sfppg.m_Output_Destination_FN;

            // globals.settings is only persisted after every field above has been copied in, so
            // the save always sees a full set of values.
            globals.settings.Save();
            // The form closes after saving, so each Save click ends the editing session.
            Close();
            return success;
        }
        private void LoadGridCategory()
        {
            // One array is reused for every row; Rows.Add takes its values when each row is
            // created, so overwriting row[0] later does not change rows already added.
            string[] row = new string[] { "1" };

            // load all categories in header and populate local category container, ht_SettingsCategory
            ht_SettingsCategory = new Hashtable();
            cls_Settings_Category scc;
            // index = 1
            string s_Category = "Interface";
            string s_CategoryDescription = "Billing System Interface";
            // The order of rows sets their index: Interface is row 0 and File Paths is row 1,
            // which is the mapping dataGridSettingsCategories_CellClick switches on. Reordering
            // these blocks would show the wrong object.
            row[0] = s_Category; dataGridSettingsCategories.Rows.Add(row);
            scc = new cls_Settings_Category(s_Category, s_CategoryDescription);
            ht_SettingsCategory.Add(s_Category, scc);
            // index = 2
            s_Category = "File Paths";
            s_CategoryDescription = "Configure File Paths";
            // This row is added to the grid only; no cls_Settings_Category is created for it, so
            // ht_SettingsCategory holds just the "Interface" key.
            row[0] = s_Category; dataGridSettingsCategories.Rows.Add(row);
            s_Category = "";
        }
        private void SetupDataGridSettingsCategory()
        {
            // Clearing the columns first means calling this method again rebuilds a single column
            // instead of adding another.
            dataGridSettingsCategories.ColumnCount = 0;

            // column 0
            DataGridViewCell cell0 = new DataGridViewTextBoxCell();
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.BackColor = Color.Navy;
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridSettingsCategories.Font, FontStyle.Bold);
            dataGridSettingsCategories.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridSettingsCategories.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridSettingsCategories.GridColor = Color.Black;
            dataGridSettingsCategories.RowHeadersVisible = false;
            dataGridSettingsCategories.AllowUserToAddRows = false;  // this is the blank row at bottom of columns
            dataGridSettingsCategories.AllowUserToDeleteRows = false;
            dataGridSettingsCategories.AllowUserToOrderColumns = false;
            dataGridSettingsCategories.AllowUserToResizeColumns = false;
            dataGridSettingsCategories.AllowUserToResizeRows = false;

            // This is the grid's only column, and it must exist before LoadGridCategory adds rows,
            // because DataGridView refuses rows when it has no columns.
            DataGridViewColumn dgvColumn0 = new DataGridViewColumn();
            dgvColumn0.HeaderText = "Category";
            dgvColumn0.DataPropertyName = "Category";
            dgvColumn0.Name = "Category";
            dgvColumn0.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvColumn0.CellTemplate = cell0;
            dataGridSettingsCategories.Columns.Add(dgvColumn0);

            // Full-row, single selection means one click selects one category row as a whole.
            dataGridSettingsCategories.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridSettingsCategories.MultiSelect = false;
        }

        #endregion
        #region Event Handlers
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void dataGridSettingsCategories_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, which matches no case and leaves the
            // property grid unchanged.
            switch (e.RowIndex)
            {
                case 0:
                    // The wait cursor covers the property grid's rebuild of its rows when
                    // SelectedObject changes.
                    Cursor.Current = Cursors.WaitCursor;
                    propertyGrid1.SelectedObject = sipg;
                    Cursor.Current = Cursors.Default;
                    break;
                case 1:
                    Cursor.Current = Cursors.WaitCursor;
                    propertyGrid1.SelectedObject = sfppg;
                    Cursor.Current = Cursors.Default;
                    break;
            }
        }
        /// <summary>
        /// The designer wires the Close button's Click event to this handler.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void frmApplicationSettings_Shown(object sender, EventArgs e)
        {   // to test any errors with settings file

            // On a settings error the user sees a notification prompt and the form is closed.
            if (err_settings != cls_Settings.e_SettingsError.SettingsError_NoError)
            {
                frmIonPrompt p = new frmIonPrompt();
                p.PromptFormType = ePromptFT.ePromptFT_Notification;
                p.s_FormTitle = "Settings Open Error";
                p.s_Prompt = "Unable to Open Settings.  Contact Support for resolution.";
                p.s_Explain = "";
                p.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so the prompt is
                // released explicitly.
                p.Dispose();
                Close();
            }
            // Fills both setting objects from globals.settings before either can be displayed.
            bool success = LoadSettings(ref sipg);

            // load settings category
            propertyGrid1.SelectedObject = sipg;

            // Must run before LoadGridCategory so the Category column exists when rows are added.
            SetupDataGridSettingsCategory();
            LoadGridCategory();
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SaveSettings also closes the form, so no further handling is needed here.
            SaveSettings();
        }
        #endregion
    }
}
