/*
 * Shows a settings dialog: a one-column grid on the left lists three categories, and clicking a
 * row puts the matching settings object into the PropertyGrid for editing. The three objects are
 * created once per form and are shared by the grid clicks, the load step and the save step. When
 * the form is shown, values are copied from the `globals` object into them. Save copies them back,
 * turning the Yes/No enum choices into booleans, calls `globals.hhparams.Save()` and closes the
 * form. `globals` must be assigned before the form is shown, because the load step reads from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// Custom Namespaces
using DynamicTypeDescriptor;

namespace GarbeVel
{
    public partial class frmDataCollectorSettings : Form
    {
        // Class Objects
        System.Collections.Hashtable ht_SettingsCategory;
        /// <summary>
        /// One object per category. The PropertyGrid edits these same instances, so edits made in
        /// the grid are what SaveSettings later reads.
        /// </summary>
        private Settings_DataCollector_Grid sdcg;
        private Settings_EntryParameters_Grid sepg;
        private Settings_Synchronization_Grid ssg;

        /// <summary>
        /// Set by the caller after construction and before Show. LoadSettings and SaveSettings
        /// dereference it, so a null value fails as soon as the Shown handler runs.
        /// </summary>
        public Globals globals;

        /// <summary>
        /// The category grid is built here and again in the Shown handler, after LoadSettings has
        /// copied the saved values into the grid objects. Before Shown, the PropertyGrid displays
        /// the field defaults (empty names, No/No).
        /// </summary>
        public frmDataCollectorSettings()
        {            
            InitializeComponent();

            //Class DataGrid Object
            sdcg = new Settings_DataCollector_Grid();
            sepg = new Settings_EntryParameters_Grid();
            ssg = new Settings_Synchronization_Grid();

            // Property Grid
            propertyGrid1.SelectedObject = sdcg;

            // Fill Category using DataGrid object
            SetupDataGridSettingsCategory();

            // Load Category
            LoadGridCategory();
        }

        //*************************
        //*** Category Grid Code **
        //*************************
        private void LoadGridCategory()
        {
            // Setup Grid Object's Values
            string[] row = { "1" };
            // A new Hashtable is created on every call, so the second call from the Shown handler
            // does not fail on Hashtable.Add with keys already present.
            this.ht_SettingsCategory = new System.Collections.Hashtable();
            cls_Settings_Category sp;
            string cat_name;
            string cat_Descript;

            // DataCollector            
            cat_name = "Data Collector Names";
            cat_Descript = "Data Collector Device Names";
            // The same array is reused for each category. Rows.Add reads its contents at call
            // time, so overwriting row[0] does not change rows already added. The initial "1" is
            // always overwritten before use.
            row[0] = cat_name;
            dataGridSettingsCategories.Rows.Add(row);
            sp = new cls_Settings_Category(cat_name, cat_Descript);
            // Keys are the category names. Hashtable.Add throws on a duplicate key, so the three
            // names must stay distinct.
            ht_SettingsCategory.Add(cat_name, sp);

            // Entry Parameters
            cat_name = "Entry Parameters";
            cat_Descript = "Entry Parameters";
            row[0] = cat_name;
            // This row comes second, index 1, which the CellClick switch maps to the Entry
            // Parameters object. Reordering the adds here changes which object each row opens.
            dataGridSettingsCategories.Rows.Add(row);
            sp = new cls_Settings_Category(cat_name, cat_Descript);
            ht_SettingsCategory.Add(cat_name, sp);

            //Synchronization
            cat_name = "Synchronization";
            cat_Descript = "Options on handheld synchronizes";
            row[0] = cat_name;
            dataGridSettingsCategories.Rows.Add(row);
            sp = new cls_Settings_Category(cat_name, cat_Descript);
            ht_SettingsCategory.Add(cat_name, sp);
        }

        /// <summary>
        /// Setting ColumnCount to 0 first removes any existing columns, so the grid ends up with
        /// exactly one Category column even though this method runs twice.
        /// </summary>
        private void SetupDataGridSettingsCategory()
        {
            // Header Text / Name
            dataGridSettingsCategories.ColumnCount = 0;

            // Data Cell Style
            DataGridViewCell templateCell = new DataGridViewTextBoxCell();

            // Header Style
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.BackColor = Color.Navy;
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            // The bold header font is derived from the grid's own font, so it keeps that font's
            // family and size.
            dataGridSettingsCategories.ColumnHeadersDefaultCellStyle.Font = 
                 new Font(dataGridSettingsCategories.Font, FontStyle.Bold);

            // Border Style            
            dataGridSettingsCategories.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;            
            // Rows size only for the cells on screen; the header row is excluded from this sizing.
            dataGridSettingsCategories.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridSettingsCategories.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridSettingsCategories.GridColor = Color.Black;

            // No visible row headers
            dataGridSettingsCategories.RowHeadersVisible = false;            

            // Setup one Column
            DataGridViewColumn colCategory = new DataGridViewColumn();
            colCategory.HeaderText = "Category";
            // DataPropertyName only matters when the grid is data-bound. Here rows are added
            // directly, so it has no effect on the displayed values.
            colCategory.DataPropertyName = "Category";
            colCategory.Name = "Category";
            // Fill makes the single column take the full width of the grid.
            colCategory.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // A plain DataGridViewColumn has no cell template of its own. Without this line,
            // Columns.Add throws InvalidOperationException.
            colCategory.CellTemplate = templateCell;
            
            // Add To Data Grid            
            dataGridSettingsCategories.Columns.Add(colCategory);

            // Turn off MultiSelect and Single Row selection
            dataGridSettingsCategories.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With FullRowSelect and MultiSelect off, a click selects exactly one whole row at a
            // time, matching the one-row-per-category lookup in CellClick.
            dataGridSettingsCategories.MultiSelect = false;
        }

        //**********************
        //*** Save Settings ****
        //**********************
        private bool SaveSettings()
        {
            // The method never sets this to false, so it always returns true. An exception from
            // Save propagates out instead.
            bool boolSuccessFull = true;

           
            //**************************
            // * Data Collector Names **
            //**************************                                     
            globals.settings.s_Device_Name_01 = sdcg.m_Collector_Name_01;
            // The ten names are copied into globals.settings one to one. Only
            // globals.hhparams.Save() is called here.
            globals.settings.s_Device_Name_02 = sdcg.m_Collector_Name_02;
            globals.settings.s_Device_Name_03 = sdcg.m_Collector_Name_03;
            globals.settings.s_Device_Name_04 = sdcg.m_Collector_Name_04;
            globals.settings.s_Device_Name_05 = sdcg.m_Collector_Name_05;
            globals.settings.s_Device_Name_06 = sdcg.m_Collector_Name_06;
            globals.settings.s_Device_Name_07 = sdcg.m_Collector_Name_07;
            globals.settings.s_Device_Name_08 = sdcg.m_Collector_Name_08;
            globals.settings.s_Device_Name_09 = sdcg.m_Collector_Name_09;
            globals.settings.s_Device_Name_10 = sdcg.m_Collector_Name_10;

            //********************************
            // *** Entry Paramaters Grid ***
            //********************************
            switch (sepg.PropDataAutoFillZeroReading)
            {
                // A switch with no default: a value other than Yes or No leaves
                // b_AutoFillZeroReading as it was.
                case eYesNoAutoFillZeroRead.Yes:
                    globals.hhparams.b_AutoFillZeroReading = true;
                    break;
                case eYesNoAutoFillZeroRead.No:
                    globals.hhparams.b_AutoFillZeroReading = false;
                    break;
            }

            // The synchronization flag is read from the Synchronization object ssg, even though it
            // sits under the Entry Parameters banner. The same no-default rule applies.
            switch (ssg.PropDataPromptForPartialUploads)
            {
                case eYesNoPromptForPartialUploads.Yes:
                    globals.hhparams.b_PromptForPartialUploads = true;
                    break;
                case eYesNoPromptForPartialUploads.No:
                    globals.hhparams.b_PromptForPartialUploads = false;
                    break;
            }

            // Save
            globals.hhparams.Save();


            // The form closes after saving, so Save also ends the dialog. Close is called before
            // the return value is handed back.
            this.Close();
            return boolSuccessFull;
        }

        //**********************
        //*** Load Settings ****
        //**********************
        private bool LoadSettings(ref Settings_DataCollector_Grid sdcg)
        {
            // The parameter shadows the sdcg field. Because the field itself is passed by ref,
            // writes through it land on the object the PropertyGrid shows. sepg and ssg are
            // reached through their fields directly.
            bool boolSuccessFull = true;

            //**************************
            // * Data Collector Names **
            //**************************
            sdcg.m_Collector_Name_01 = globals.settings.s_Device_Name_01;
            sdcg.m_Collector_Name_02 = globals.settings.s_Device_Name_02;
            sdcg.m_Collector_Name_03 = globals.settings.s_Device_Name_03;
            sdcg.m_Collector_Name_04 = globals.settings.s_Device_Name_04;
            sdcg.m_Collector_Name_05 = globals.settings.s_Device_Name_05;
            sdcg.m_Collector_Name_06 = globals.settings.s_Device_Name_06;
            sdcg.m_Collector_Name_07 = globals.settings.s_Device_Name_07;
            sdcg.m_Collector_Name_08 = globals.settings.s_Device_Name_08;
            sdcg.m_Collector_Name_09 = globals.settings.s_Device_Name_09;
            sdcg.m_Collector_Name_10 = globals.settings.s_Device_Name_10;

            //********************************
            // *** Entry Paramaters Grid ***
            //********************************
            if (globals.hhparams.b_AutoFillZeroReading)
                sepg.PropDataAutoFillZeroReading = eYesNoAutoFillZeroRead.Yes;
            else
                sepg.PropDataAutoFillZeroReading = eYesNoAutoFillZeroRead.No;

            // Each boolean maps to Yes when true and No when false, the inverse of the switches in
            // SaveSettings, so a save followed by a load round-trips each flag.
            if (globals.hhparams.b_PromptForPartialUploads)
                ssg.PropDataPromptForPartialUploads = eYesNoPromptForPartialUploads.Yes;
            else
                ssg.PropDataPromptForPartialUploads = eYesNoPromptForPartialUploads.No;

            // Always true, matching SaveSettings.
            return boolSuccessFull;
        }


        //************************
        // **** Button Event(s) ***
        //************************        
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closes without copying anything back, so edits made in the PropertyGrid since the
            // last save are not written to globals.
            this.Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The returned bool is not checked; SaveSettings itself closes the form.
            SaveSettings();
        }

        //***********************
        // **** Form Event ***
        //***********************
        private void frmDataCollectorSettings_Shown(object sender, EventArgs e)
        {
            // Load saved values
            LoadSettings(ref sdcg);

            // Property Grid
            propertyGrid1.SelectedObject = sdcg;

            // Fill Category using DataGrid object
            SetupDataGridSettingsCategory();

            // Load Category
            LoadGridCategory();
        }

        //***********************
        // **** DataGrid Event ***
        //***********************
        private void dataGridSettingsCategories_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row index selects the object by position, so it depends on the add order in
            // LoadGridCategory: 0 Data Collector Names, 1 Entry Parameters, 2 Synchronization. A
            // click on the column header arrives with RowIndex -1 and matches no case, so the
            // PropertyGrid is left unchanged.
            switch (e.RowIndex)
            {
                case 0: // Data Collector Names
                    // The wait cursor covers only the SelectedObject assignment, during which the
                    // PropertyGrid rebuilds its rows for the new object. The cursor is reset right
                    // after.
                    Cursor.Current = Cursors.WaitCursor;
                    propertyGrid1.SelectedObject = sdcg;
                    Cursor.Current = Cursors.Default;
                    break;
                case 1: // Entry Parameters
                    Cursor.Current = Cursors.WaitCursor;
                    propertyGrid1.SelectedObject = sepg;
                    Cursor.Current = Cursors.Default;
                    break;
                case 2: // Synchronization
                    Cursor.Current = Cursors.WaitCursor;
                    propertyGrid1.SelectedObject = ssg;
                    Cursor.Current = Cursors.Default;
                    break;
            }
        }


        // ******************
        // **** Categories **
        // ******************
        public class Settings_DataCollector_Grid
        {
            // DynamicTypeDescriptor
            public DynamicCustomTypeDescriptor m_dctd;

            // Variables & Property(s)
            static string s_Collector_Name_01 = "";
            /// <summary>
            /// These statics start empty and are never reassigned in this class, so every new
            /// instance starts with ten empty names.
            /// </summary>
            static string s_Collector_Name_02 = "";
            static string s_Collector_Name_03 = "";
            static string s_Collector_Name_04 = "";
            static string s_Collector_Name_05 = "";
            static string s_Collector_Name_06 = "";
            static string s_Collector_Name_07 = "";
            static string s_Collector_Name_08 = "";
            static string s_Collector_Name_09 = "";
            static string s_Collector_Name_10 = "";

            /// <summary>
            /// The PropertyGrid edits these fields through the PropDataCollector properties, and
            /// LoadSettings and SaveSettings read and write them directly.
            /// </summary>
            public string m_Collector_Name_01 = s_Collector_Name_01;
            public string m_Collector_Name_02 = s_Collector_Name_02;
            public string m_Collector_Name_03 = s_Collector_Name_03;
            public string m_Collector_Name_04 = s_Collector_Name_04;
            public string m_Collector_Name_05 = s_Collector_Name_05;
            public string m_Collector_Name_06 = s_Collector_Name_06;
            public string m_Collector_Name_07 = s_Collector_Name_07;
            public string m_Collector_Name_08 = s_Collector_Name_08;
            public string m_Collector_Name_09 = s_Collector_Name_09;
            public string m_Collector_Name_10 = s_Collector_Name_10;



            /// <summary>
            /// The value returned by ProviderInstaller.Install for this instance is kept in m_dctd.
            /// </summary>
            public Settings_DataCollector_Grid()
            {
                // Alternative Installation method:
                m_dctd = ProviderInstaller.Install(this);
            }


            // Property Tags
            [DisplayName("Collector 01")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 01.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector01
            {
                // Each of the ten properties reads and writes its own matching field, with no
                // validation, so any string, including null or empty, is stored as given.
                get { return m_Collector_Name_01; }
                set { m_Collector_Name_01 = value; }                
            }

            [DisplayName("Collector 02")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 02.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector02
            {
                get { return m_Collector_Name_02; }
                set { m_Collector_Name_02 = value; }
            }

            [DisplayName("Collector 03")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 03.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector03
            {
                get { return m_Collector_Name_03; }
                set { m_Collector_Name_03 = value; }
            }

            [DisplayName("Collector 04")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 04.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector04
            {
                get { return m_Collector_Name_04; }
                set { m_Collector_Name_04 = value; }
            }

            [DisplayName("Collector 05")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 05.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector05
            {
                get { return m_Collector_Name_05; }
                set { m_Collector_Name_05 = value; }
            }

            [DisplayName("Collector 06")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 06.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector06
            {
                get { return m_Collector_Name_06; }
                set { m_Collector_Name_06 = value; }
            }

            [DisplayName("Collector 07")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 07.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector07
            {
                get { return m_Collector_Name_07; }
                set { m_Collector_Name_07 = value; }
            }

            [DisplayName("Collector 08")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 08.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector08
            {
                get { return m_Collector_Name_08; }
                set { m_Collector_Name_08 = value; }
            }

            [DisplayName("Collector 09")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 09.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector09
            {
                get { return m_Collector_Name_09; }
                set { m_Collector_Name_09 = value; }
            }

            [DisplayName("Collector 10")]
            [Category("Data Collector Names")]
            [Description("Name of Data Collector 10.")]
            [IdAttribute(1, 1)]
            public string PropDataCollector10
            {
                get { return m_Collector_Name_10; }
                set { m_Collector_Name_10 = value; }
            }
        }

        /// <summary>
        /// Holds the Entry Parameters category shown when row 1 is clicked.
        /// </summary>
        public class Settings_EntryParameters_Grid
        {
            // DynamicTypeDescriptor
            public DynamicCustomTypeDescriptor m_dctd;

            /// <summary>
            /// Enum fields default to their first member, No (0), until LoadSettings sets them.
            /// </summary>
            public eYesNoAutoFillZeroRead m_AutoFillZeroReading;



            /// <summary>
            /// Installs through ProviderInstaller the same way as the Data Collector object.
            /// </summary>
            public Settings_EntryParameters_Grid()
            {
                // Alternative Installation method:
                m_dctd = ProviderInstaller.Install(this);
            }

            // Property Tags
            [DisplayName("Auto Fill Zero Reading")]
            [Category("Manual Reads")]
            [Description("Fill not entered dials with zeros.  (Replace spaces with zeros)")]
            [IdAttribute(1, 1)]
            public eYesNoAutoFillZeroRead PropDataAutoFillZeroReading 
            {
                // Plain pass-through to the field. The Yes/No to boolean mapping is done in
                // LoadSettings and SaveSettings, not here.
                get { return m_AutoFillZeroReading; }
                set { m_AutoFillZeroReading = value; }                
            }

        }

        /// <summary>
        /// Holds the Synchronization category shown when row 2 is clicked.
        /// </summary>
        public class Settings_Synchronization_Grid
        {
            // DynamicTypeDescriptor
            public DynamicCustomTypeDescriptor m_dctd;
            
            /// <summary>
            /// Defaults to No (0) until LoadSettings runs.
            /// </summary>
            public eYesNoPromptForPartialUploads m_PromptForPartialUploads;

            public Settings_Synchronization_Grid()
            {
                // Alternative Installation method:
                m_dctd = ProviderInstaller.Install(this);                
            }

            // Property Tags
            [DisplayName("Prompt For Partial Uploads")]
            [Category("Uploads")]
            [Description("Upon uploading routes, prompts if this is partial or full unload.")]
            [IdAttribute(1, 1)]
            public eYesNoPromptForPartialUploads PropDataPromptForPartialUploads
            {
                // Plain pass-through to the field. SaveSettings turns Yes into true and No into
                // false for b_PromptForPartialUploads.
                get { return m_PromptForPartialUploads; }
                set { m_PromptForPartialUploads = value; }                
            }
        }
        // *** Enumeration types. *** *** Enumeration types. *** *** Enumeration types. ***  
        // Data Grid's Settings - Entry Parameters
        public enum eYesNoAutoFillZeroRead
        {
            /// <summary>
            /// The first string is the display text and the second a description for this choice.
            /// No is member 0, the default value of a new field.
            /// </summary>
            [StandardValue("No", "Do not auto fill not entered dials.")]
            No,
            /// <summary>
            /// Yes maps to b_AutoFillZeroReading = true in SaveSettings.
            /// </summary>
            [StandardValue("Yes", "Substitue not entered dials (spaces) with zeros.")]
            Yes
        }

        // Data Grid's Settings - Synchronization
        public enum eYesNoPromptForPartialUploads
        {
            /// <summary>
            /// No is member 0, so a new Settings_Synchronization_Grid starts at No until
            /// LoadSettings runs.
            /// </summary>
            [StandardValue("No", "Handheld operator will not be asked Full or Partial Unload upon unload.")]
            No,
            /// <summary>
            /// Yes maps to b_PromptForPartialUploads = true in SaveSettings.
            /// </summary>
            [StandardValue("Yes", "Handheld operator will be asked Full or Partial Unload upon unload.")]
            Yes
        }
    }
}
