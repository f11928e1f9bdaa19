/*
 * Shows a form where the user edits two fixed lists of ten code descriptions, one for skip codes
 * and one for trouble codes, and writes them back to the shared globals.codes store. When the form
 * is shown, LoadCodes copies each stored description into one of two nested holder objects. The
 * PropertyGrid is then pointed at the skip-code holder, and the left DataGridView gets one
 * Category column and two rows. Clicking row 0 or row 1 switches the PropertyGrid between the two
 * holders, whose fields take the user's edits through their properties. The Save button copies all
 * twenty fields into slots 0 to 9 of the two globals.codes arrays, creating an entry wherever a
 * slot is null, then calls Save on the store and closes the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DynamicTypeDescriptor;


namespace GarbeVel
{
        public class frmDataCollectorCodes : System.Windows.Forms.Form
        {
            /// <summary>
            /// Left-hand list of categories; its row order, set by LoadGridCategory, is what
            /// dataGridCodesCatgories_CellClick switches on.
            /// </summary>
            DataGridView dataGridCodesCategories;
            /// <summary>
            /// Editor on the right; this form only ever assigns dcscg or dctcg to its
            /// SelectedObject.
            /// </summary>
            PropertyGrid propertyGrid1;
            private Button buttonSave;
            private Button buttonClose;

            /// <summary>
            /// Shared application state; only its codes member is used here, as the source for
            /// LoadCodes and the target for SaveCodes. Nothing in this form assigns it, so whoever
            /// opens the form must set it first. If it is null, loading blanks every field and
            /// saving throws.
            /// </summary>
            public Globals globals;

            /// <summary>
            /// Static seeds for the ten skip-code fields; each new holder copies these in its field
            /// initializers. LoadCodes overwrites every holder field when the form is shown, so
            /// these only decide what a holder contains before that point.
            /// </summary>
            private static string s_Skip_Code_01 = "";
            private static string s_Skip_Code_02 = "";
            private static string s_Skip_Code_03 = "";
            private static string s_Skip_Code_04 = "";
            private static string s_Skip_Code_05 = "";
            private static string s_Skip_Code_06 = "";
            private static string s_Skip_Code_07 = "";
            private static string s_Skip_Code_08 = "";
            private static string s_Skip_Code_09 = "";
            private static string s_Skip_Code_10 = "";

            /// <summary>
            /// Static seeds for the ten trouble-code fields, read the same way by each new trouble
            /// holder.
            /// </summary>
            private static string s_Trouble_Code_01 = "";
            private static string s_Trouble_Code_02 = "";
            private static string s_Trouble_Code_03 = "";
            private static string s_Trouble_Code_04 = "";
            private static string s_Trouble_Code_05 = "";
            private static string s_Trouble_Code_06 = "";
            private static string s_Trouble_Code_07 = "";
            private static string s_Trouble_Code_08 = "";
            private static string s_Trouble_Code_09 = "";
            private static string s_Trouble_Code_10 = "";

            //The class that stores the settings.
            public class Data_Collector_Skip_Code_Grid
            {
                /// <summary>
                /// Handle returned by ProviderInstaller.Install for this instance, kept for the
                /// life of the holder.
                /// </summary>
                public DynamicCustomTypeDescriptor m_dctd;

                /// <summary>
                /// C# runs the field initializers below before this body, so the ten code fields
                /// already hold the static seed values when Install receives the object.
                /// </summary>
                public Data_Collector_Skip_Code_Grid()
                {
                    this.m_dctd = ProviderInstaller.Install(this);
                }

                /// <summary>
                /// Backing fields for the properties below. They are public, which lets LoadCodes
                /// and SaveCodes read and write them directly instead of going through the
                /// properties.
                /// </summary>
                public string m_Skip_Code_01 = s_Skip_Code_01;
                public string m_Skip_Code_02 = s_Skip_Code_02;
                public string m_Skip_Code_03 = s_Skip_Code_03;
                public string m_Skip_Code_04 = s_Skip_Code_04;
                public string m_Skip_Code_05 = s_Skip_Code_05;
                public string m_Skip_Code_06 = s_Skip_Code_06;
                public string m_Skip_Code_07 = s_Skip_Code_07;
                public string m_Skip_Code_08 = s_Skip_Code_08;
                public string m_Skip_Code_09 = s_Skip_Code_09;
                public string m_Skip_Code_10 = s_Skip_Code_10;

                /// <summary>
                /// The PropertyGrid labels each row with DisplayName and groups rows by Category,
                /// so the user sees 01 to 10 under Skip Codes rather than the property names. Code
                /// 01 maps to slot 0 of globals.codes.a_SkipEntryCode.
                /// </summary>
                [System.ComponentModel.DisplayName("01"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 01"),
				Id(1, 1)]
                public string PropDataSkipCode01
                {
                    get { return m_Skip_Code_01; }
                    // An edit made in the PropertyGrid lands in m_Skip_Code_01 and stays only in
                    // memory until SaveCodes copies it out.
                    set { m_Skip_Code_01 = value; }
                }
                [System.ComponentModel.DisplayName("02"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 02."),
				Id(1, 1)]
                public string PropDataSkipCode02
                {
                    get { return m_Skip_Code_02; }
                    set { m_Skip_Code_02 = value; }
                }
                [System.ComponentModel.DisplayName("03"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 03."),
				Id(1, 1)]
                public string PropDataSkipCode03
                {
                    get { return m_Skip_Code_03; }
                    set { m_Skip_Code_03 = value; }
                }
                [System.ComponentModel.DisplayName("04"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 04."),
				Id(1, 1)]
                public string PropDataSkipCode04
                {
                    get { return m_Skip_Code_04; }
                    set { m_Skip_Code_04 = value; }
                }
                [System.ComponentModel.DisplayName("05"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 05."),
				Id(1, 1)]
                public string PropDataSkipCode05
                {
                    get { return m_Skip_Code_05; }
                    set { m_Skip_Code_05 = value; }
                }
                [System.ComponentModel.DisplayName("06"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 06."),
				Id(1, 1)]
                public string PropDataSkipCode06
                {
                    get { return m_Skip_Code_06; }
                    set { m_Skip_Code_06 = value; }
                }
                [System.ComponentModel.DisplayName("07"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 07."),
				Id(1, 1)]
                public string PropDataSkipCode07
                {
                    get { return m_Skip_Code_07; }
                    set { m_Skip_Code_07 = value; }
                }
                [System.ComponentModel.DisplayName("08"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 08."),
				Id(1, 1)]
                public string PropDataSkipCode08
                {
                    get { return m_Skip_Code_08; }
                    set { m_Skip_Code_08 = value; }
                }
                [System.ComponentModel.DisplayName("09"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Codes 09."),
				Id(1, 1)]
                public string PropDataSkipCode09
                {
                    get { return m_Skip_Code_09; }
                    set { m_Skip_Code_09 = value; }
                }
                /// <summary>
                /// Code 10 is the last skip slot, index 9; both LoadCodes and SaveCodes stop there.
                /// </summary>
                [System.ComponentModel.DisplayName("10"),
                System.ComponentModel.Category("Skip Codes"),
                System.ComponentModel.Description("Skip Code 10."),
				Id(1, 1)]
                public string PropDataSkipCode10
                {
                    get { return m_Skip_Code_10; }
                    set { m_Skip_Code_10 = value; }
                }
            }
            /// <summary>
            /// Skip-code holder, created once in the constructor and kept for the form's lifetime,
            /// so unsaved edits survive switching between categories.
            /// </summary>
            Data_Collector_Skip_Code_Grid dcscg;

            //The class that stores the settings.
            public class Data_Collector_Trouble_Code_Grid
            {
                /// <summary>
                /// Same role as m_dctd in the skip holder, for the trouble-code instance.
                /// </summary>
                public DynamicCustomTypeDescriptor m_dctd;

                public Data_Collector_Trouble_Code_Grid()
                {
                    // Same construction order as the skip holder: the ten trouble fields are
                    // seeded from the statics before Install gets the object.
                    this.m_dctd = ProviderInstaller.Install(this);
                }

                /// <summary>
                /// Backing fields for the trouble properties, read and written directly by
                /// LoadCodes and SaveCodes; code 01 maps to slot 0 of
                /// globals.codes.a_TroubleEntryCode.
                /// </summary>
                public string m_Trouble_Code_01 = s_Trouble_Code_01;
                public string m_Trouble_Code_02 = s_Trouble_Code_02;
                public string m_Trouble_Code_03 = s_Trouble_Code_03;
                public string m_Trouble_Code_04 = s_Trouble_Code_04;
                public string m_Trouble_Code_05 = s_Trouble_Code_05;
                public string m_Trouble_Code_06 = s_Trouble_Code_06;
                public string m_Trouble_Code_07 = s_Trouble_Code_07;
                public string m_Trouble_Code_08 = s_Trouble_Code_08;
                public string m_Trouble_Code_09 = s_Trouble_Code_09;
                public string m_Trouble_Code_10 = s_Trouble_Code_10;

                /// <summary>
                /// The user sees only DisplayName and Category, not these property names.
                /// </summary>
                [System.ComponentModel.DisplayName("01"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 01"),
				Id(1, 1)]
                public string PropDataTroubleCode01
                {
                    get { return m_Trouble_Code_01; }
                    // Setter the PropertyGrid calls when the user edits trouble code 01; SaveCodes
                    // later reads the backing field, not this property.
                    set { m_Trouble_Code_01 = value; }
                }
                [System.ComponentModel.DisplayName("02"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 02."),
				Id(1, 1)]
                public string PropDataTroubleCode02
                {
                    get { return m_Trouble_Code_02; }
                    set { m_Trouble_Code_02 = value; }
                }
                [System.ComponentModel.DisplayName("03"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 03."),
				Id(1, 1)]
                public string PropDataTroubleCode03
                {
                    get { return m_Trouble_Code_03; }
                    set { m_Trouble_Code_03 = value; }
                }
                [System.ComponentModel.DisplayName("04"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 04."),
				Id(1, 1)]
                public string PropDataTroubleCode04
                {
                    get { return m_Trouble_Code_04; }
                    set { m_Trouble_Code_04 = value; }
                }
                [System.ComponentModel.DisplayName("05"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 05."),
				Id(1, 1)]
                public string PropDataTroubleCode05
                {
                    get { return m_Trouble_Code_05; }
                    set { m_Trouble_Code_05 = value; }
                }
                [System.ComponentModel.DisplayName("06"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 06."),
				Id(1, 1)]
                public string PropDataTroubleCode06
                {
                    get { return m_Trouble_Code_06; }
                    set { m_Trouble_Code_06 = value; }
                }
                [System.ComponentModel.DisplayName("07"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 07."),
				Id(1, 1)]
                public string PropDataTroubleCode07
                {
                    get { return m_Trouble_Code_07; }
                    set { m_Trouble_Code_07 = value; }
                }
                [System.ComponentModel.DisplayName("08"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 08."),
				Id(1, 1)]
                public string PropDataTroubleCode08
                {
                    get { return m_Trouble_Code_08; }
                    set { m_Trouble_Code_08 = value; }
                }
                [System.ComponentModel.DisplayName("09"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Codes 09."),
				Id(1, 1)]
                public string PropDataTroubleCode09
                {
                    get { return m_Trouble_Code_09; }
                    set { m_Trouble_Code_09 = value; }
                }
                /// <summary>
                /// Trouble code 10 maps to index 9, the last slot LoadCodes and SaveCodes touch in
                /// a_TroubleEntryCode.
                /// </summary>
                [System.ComponentModel.DisplayName("10"),
                System.ComponentModel.Category("Trouble Codes"),
                System.ComponentModel.Description("Trouble Code 10."),
				Id(1, 1)]
                public string PropDataTroubleCode10
                {
                    get { return m_Trouble_Code_10; }
                    set { m_Trouble_Code_10 = value; }
                }
            }
            /// <summary>
            /// Trouble-code holder, kept alongside dcscg for the form's lifetime so its edits
            /// persist while the skip list is shown.
            /// </summary>
            Data_Collector_Trouble_Code_Grid dctcg;

            /// <summary>
            /// Maps each category name to a cls_Settings_Category; LoadGridCategory replaces it
            /// with a new table each time it runs.
            /// </summary>
            Hashtable ht_SettingsCategory;

            /// <summary>
            /// The controls must exist before anything else uses them. The holders start with the
            /// static seed values and get stored data only when the Shown handler calls LoadCodes.
            /// </summary>
            public frmDataCollectorCodes()
            {
                InitializeComponent();
                dcscg = new Data_Collector_Skip_Code_Grid();
                dctcg = new Data_Collector_Trouble_Code_Grid();
            }

            /// <summary>
            /// Adds the two category rows, Skip Codes at row 0 and Trouble Codes at row 1, and
            /// records each in a fresh hashtable. It needs the Category column from
            /// SetupDataGridSettingsCategory to exist first, and its row order must match the cases
            /// in dataGridCodesCatgories_CellClick.
            /// </summary>
            void LoadGridCategory()
            {
                //Create an array and load all categories and descriptions.
                string[] sa_Row_Value = { "1" };
                // A new table per call means Hashtable.Add, which throws on a duplicate key, never
                // meets a key left over from an earlier call; within one call the two names
                // differ.
                ht_SettingsCategory = new Hashtable();
                cls_Settings_Category settings_category;
				
                //Build Skip Codes Commmon sub-group.
                string s_cat = "Skip Codes"; string desc = "Group of Skip Codes";
                // The one-element array fills the single Category column of the new row; its
                // initial "1" is replaced before any row is added.
                sa_Row_Value[0] = s_cat;
                dataGridCodesCategories.Rows.Add(sa_Row_Value);
                settings_category = new cls_Settings_Category(s_cat, desc);
                ht_SettingsCategory.Add(s_cat, settings_category);

                //Build Trouble Codes Commmon sub-group.
                s_cat = "Trouble Codes"; desc = "Group of Trouble Codes";
                sa_Row_Value[0] = s_cat;
                // Second row, index 1, which the cell-click handler pairs with the trouble-code
                // holder.
                dataGridCodesCategories.Rows.Add(sa_Row_Value);
                settings_category = new cls_Settings_Category(s_cat, desc);
                ht_SettingsCategory.Add(s_cat, settings_category);

                s_cat = "";
            }

            /*
             * DataGrid Settings Category
             * DataGridView settings category is a look-up table with a single
             * category column; selecting a row shows that category's codes.
             * @parameter none.
             * @returns nothing.
             **/
            void SetupDataGridSettingsCategory()
            {
                // Clear the columns.
                dataGridCodesCategories.ColumnCount = 0;

                //Create a text box cell template so we can indidcator each cell should 
                //be formatted like a text box.
                DataGridViewCell text_box_cell_template = new DataGridViewTextBoxCell();

                dataGridCodesCategories.ColumnHeadersDefaultCellStyle.BackColor = Color.Navy;
                dataGridCodesCategories.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                dataGridCodesCategories.ColumnHeadersDefaultCellStyle.Font =
                    new Font(dataGridCodesCategories.Font, FontStyle.Bold);

                // Resize the height of the rows.
                dataGridCodesCategories.AutoSizeRowsMode =
                    DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;

                // Adjust the border style of the column headers.
                dataGridCodesCategories.ColumnHeadersBorderStyle =
                    DataGridViewHeaderBorderStyle.Single;

                // Set the borders of the individual cells
                dataGridCodesCategories.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dataGridCodesCategories.GridColor = Color.Black;

                // Disable RowHeader.
                dataGridCodesCategories.RowHeadersVisible = false;

                // Set Category Header Name.
                DataGridViewColumn category_column = new DataGridViewColumn();
                // DataPropertyName only matters when the grid is data-bound. Here rows are added
                // by hand, so values land in this column by position.
                category_column.HeaderText = "Category";
                category_column.DataPropertyName = "Category";
                category_column.Name = "Category";
                category_column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // A DataGridViewColumn made with the plain constructor has no cell template, and
                // Columns.Add rejects a column without one. The text box template makes every cell
                // in the column a text cell.
                category_column.CellTemplate = text_box_cell_template;
                dataGridCodesCategories.Columns.Add(category_column);
                
                // set selection mode to select entire row
                dataGridCodesCategories.SelectionMode =
                    DataGridViewSelectionMode.FullRowSelect;

                // Combined with FullRowSelect above, only one category row is highlighted at a
                // time.
                dataGridCodesCategories.MultiSelect = false;

            }
            void buttonSave_Click(object sender, EventArgs e)
            {

                // SaveCodes closes the form itself, so nothing else is needed here.
                SaveCodes();
            }

            void buttonClose_Click(object sender, EventArgs e)
            {
                // Closes without writing anything back; edits held in the two holders are not
                // copied to globals.codes.
                this.Close();
            }

            void dataGridCodesCategories_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {

            }

            /// <summary>
            /// Writes the twenty holder fields into slots 0 to 9 of globals.codes.a_SkipEntryCode
            /// and a_TroubleEntryCode. Each entry gets its two-digit number in s_Code and the
            /// edited text in s_Descr. The store is then saved and the form closed. A null slot is
            /// replaced by a new cls_EntryCode. If globals, codes or an array is null, the catch
            /// block's own assignment throws again, and that exception leaves the method.
            /// </summary>
            bool SaveCodes()
            {
                //Set the default return value to success.
                bool b_return = true;
                // Reused for every slot that turns out to be null; each catch block builds a fresh
                // instance, so no two slots end up sharing one object.
                cls_EntryCode EntryCode;

                //Save the skip codes nicely.
                try
                {
                    // Existing entry: update it in place. If slot 0 is null, the s_Code assignment
                    // throws NullReferenceException before s_Descr is touched, and control jumps
                    // to the catch block.
                    globals.codes.a_SkipEntryCode[0].s_Code = "01";
                    globals.codes.a_SkipEntryCode[0].s_Descr = dcscg.m_Skip_Code_01;
                }
                catch (System.NullReferenceException) {
                    // Slot 0 was null, so a replacement is built with the same code and text and
                    // stored in the slot. Example: with a_SkipEntryCode[0] null and m_Skip_Code_01
                    // holding the user's text, slot 0 ends up as a new entry with s_Code "01" and
                    // that text.
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "01";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_01;

                    globals.codes.a_SkipEntryCode[0] = EntryCode;
                }

                // Same pattern for slot 1 with code "02"; each later block shifts both by one, so
                // slot n gets code n+1 written as two digits.
                try
                {
                    globals.codes.a_SkipEntryCode[1].s_Code = "02";
                    globals.codes.a_SkipEntryCode[1].s_Descr = dcscg.m_Skip_Code_02;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "02";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_02;

                    globals.codes.a_SkipEntryCode[1] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[2].s_Code = "03";
                    globals.codes.a_SkipEntryCode[2].s_Descr = dcscg.m_Skip_Code_03;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "03";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_03;

                    globals.codes.a_SkipEntryCode[2] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[3].s_Code = "04";
                    globals.codes.a_SkipEntryCode[3].s_Descr = dcscg.m_Skip_Code_04;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "04";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_04;

                    globals.codes.a_SkipEntryCode[3] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[4].s_Code = "05";
                    globals.codes.a_SkipEntryCode[4].s_Descr = dcscg.m_Skip_Code_05;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "05";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_05;

                    globals.codes.a_SkipEntryCode[4] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[5].s_Code = "06";
                    globals.codes.a_SkipEntryCode[5].s_Descr = dcscg.m_Skip_Code_06;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "06";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_06;

                    globals.codes.a_SkipEntryCode[5] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[6].s_Code = "07";
                    globals.codes.a_SkipEntryCode[6].s_Descr = dcscg.m_Skip_Code_07;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "07";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_07;

                    globals.codes.a_SkipEntryCode[6] = EntryCode;
                }

                try
                {
                    globals.codes.a_SkipEntryCode[7].s_Code = "08";
                    globals.codes.a_SkipEntryCode[7].s_Descr = dcscg.m_Skip_Code_08;

                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "08";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_08;

                    globals.codes.a_SkipEntryCode[7] = EntryCode;
                    
                }

                try
                {
                    globals.codes.a_SkipEntryCode[8].s_Code = "09";
                    globals.codes.a_SkipEntryCode[8].s_Descr = dcscg.m_Skip_Code_09;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "09";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_09;

                    globals.codes.a_SkipEntryCode[8] = EntryCode;
                    
                }

                try
                {
                    // Slot 9 gets code "10". No slot past index 9 is written, so entries beyond it
                    // stay as they were. An array shorter than ten raises
                    // IndexOutOfRangeException, which these catch clauses do not handle.
                    globals.codes.a_SkipEntryCode[9].s_Code = "10";
                    globals.codes.a_SkipEntryCode[9].s_Descr = dcscg.m_Skip_Code_10;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "10";
                    EntryCode.s_Descr = dcscg.m_Skip_Code_10;

                    globals.codes.a_SkipEntryCode[9] = EntryCode;
                }

                //Save the trouble codes nicely.
                try
                {
                    // Trouble codes use the same slot-to-code mapping in a_TroubleEntryCode,
                    // reading from the trouble holder dctcg.
                    globals.codes.a_TroubleEntryCode[0].s_Code = "01";
                    globals.codes.a_TroubleEntryCode[0].s_Descr = dctcg.m_Trouble_Code_01;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "01";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_01;

                    globals.codes.a_TroubleEntryCode[0] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[1].s_Code = "02";
                    globals.codes.a_TroubleEntryCode[1].s_Descr = dctcg.m_Trouble_Code_02;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "02";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_02;

                    globals.codes.a_TroubleEntryCode[1] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[2].s_Code = "03";
                    globals.codes.a_TroubleEntryCode[2].s_Descr = dctcg.m_Trouble_Code_03;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "03";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_03;

                    globals.codes.a_TroubleEntryCode[2] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[3].s_Code = "04";
                    globals.codes.a_TroubleEntryCode[3].s_Descr = dctcg.m_Trouble_Code_04;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "04";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_04;

                    globals.codes.a_TroubleEntryCode[3] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[4].s_Code = "05";
                    globals.codes.a_TroubleEntryCode[4].s_Descr = dctcg.m_Trouble_Code_05;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "05";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_05;

                    globals.codes.a_TroubleEntryCode[4] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[5].s_Code = "06";
                    globals.codes.a_TroubleEntryCode[5].s_Descr = dctcg.m_Trouble_Code_06;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "06";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_06;

                    globals.codes.a_TroubleEntryCode[5] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[6].s_Code = "07";
                    globals.codes.a_TroubleEntryCode[6].s_Descr = dctcg.m_Trouble_Code_07;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "07";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_07;

                    globals.codes.a_TroubleEntryCode[6] = EntryCode;
                }

                try
                {
                    globals.codes.a_TroubleEntryCode[7].s_Code = "08";
                    globals.codes.a_TroubleEntryCode[7].s_Descr = dctcg.m_Trouble_Code_08;

                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "08";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_08;

                    globals.codes.a_TroubleEntryCode[7] = EntryCode;

                }

                try
                {
                    globals.codes.a_TroubleEntryCode[8].s_Code = "09";
                    globals.codes.a_TroubleEntryCode[8].s_Descr = dctcg.m_Trouble_Code_09;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "09";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_09;

                    globals.codes.a_TroubleEntryCode[8] = EntryCode;

                }

                try
                {
                    globals.codes.a_TroubleEntryCode[9].s_Code = "10";
                    globals.codes.a_TroubleEntryCode[9].s_Descr = dctcg.m_Trouble_Code_10;
                }
                catch (System.NullReferenceException)
                {
                    EntryCode = new cls_EntryCode();
                    EntryCode.s_Code = "10";
                    EntryCode.s_Descr = dctcg.m_Trouble_Code_10;

                    globals.codes.a_TroubleEntryCode[9] = EntryCode;
                }


                // Persist only after all twenty slots are set. If Save throws, Close is skipped
                // and the form stays open with the edits still in the holders.
                globals.codes.Save();
                Close();

                // b_return is never changed, so every normal return is true.
                return b_return;
            }


            /// <summary>
            /// Copies s_Descr from slots 0 to 9 of both globals.codes arrays into the holder
            /// fields. A NullReferenceException on a slot, from a null globals, codes, array or
            /// entry, leaves that field as an empty string. A missing store therefore yields a
            /// blank editor rather than an error. A non-null entry whose s_Descr is null is copied
            /// as null, since reading the field does not throw. The ref parameters receive the
            /// form's own dcscg and dctcg and are never reassigned, so the writes land on the
            /// holders the grid shows.
            /// </summary>
            bool LoadCodes(ref Data_Collector_Skip_Code_Grid dcscg, ref Data_Collector_Trouble_Code_Grid dctcg)
            {
                bool b_return = true;

                try
                {
                    dcscg.m_Skip_Code_01 = globals.codes.a_SkipEntryCode[0].s_Descr;
                }catch 
                (System.NullReferenceException){
                    // Fallback for slot 0: the field becomes an empty string rather than keeping
                    // the value it was seeded with.
                    dcscg.m_Skip_Code_01 = "";
                }
                
                try{dcscg.m_Skip_Code_02 = globals.codes.a_SkipEntryCode[1].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_02 = "";
                }

                try{dcscg.m_Skip_Code_03 = globals.codes.a_SkipEntryCode[2].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_03 = "";
                }

                try{dcscg.m_Skip_Code_04 = globals.codes.a_SkipEntryCode[3].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_04 = "";
                }

                try{dcscg.m_Skip_Code_05 = globals.codes.a_SkipEntryCode[4].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_05 = "";
                }
                
                try{dcscg.m_Skip_Code_06 = globals.codes.a_SkipEntryCode[5].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_06 = "";
                }
                
                try{dcscg.m_Skip_Code_07 = globals.codes.a_SkipEntryCode[6].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_07 = "";
                }
                
                try{dcscg.m_Skip_Code_08 = globals.codes.a_SkipEntryCode[7].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_08 = "";
                }
                
                try{dcscg.m_Skip_Code_09 = globals.codes.a_SkipEntryCode[8].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_09 = "";
                }
                
                // Last skip slot, index 9; an array with fewer than ten entries throws
                // IndexOutOfRangeException, which none of these catch clauses handles.
                try{dcscg.m_Skip_Code_10 = globals.codes.a_SkipEntryCode[9].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dcscg.m_Skip_Code_10 = "";
                }
                
                // Trouble fields are filled from a_TroubleEntryCode with the same numbering, code
                // 01 from index 0 through code 10 from index 9.
                try{dctcg.m_Trouble_Code_01 = globals.codes.a_TroubleEntryCode[0].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_01 = "";
                }

                try{dctcg.m_Trouble_Code_02 = globals.codes.a_TroubleEntryCode[1].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_02 = "";
                }

                try{dctcg.m_Trouble_Code_03 = globals.codes.a_TroubleEntryCode[2].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_03 = "";
                }
                
                try{dctcg.m_Trouble_Code_04 = globals.codes.a_TroubleEntryCode[3].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_04 = "";
                }

                try{dctcg.m_Trouble_Code_05 = globals.codes.a_TroubleEntryCode[4].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_05 = "";
                }

                try{dctcg.m_Trouble_Code_06 = globals.codes.a_TroubleEntryCode[5].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_06 = "";
                }

                try{dctcg.m_Trouble_Code_07 = globals.codes.a_TroubleEntryCode[6].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_07 = "";
                }

                try{dctcg.m_Trouble_Code_08 = globals.codes.a_TroubleEntryCode[7].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_08 = "";
                }

                try{dctcg.m_Trouble_Code_09 = globals.codes.a_TroubleEntryCode[8].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_09 = "";
                }

                try{dctcg.m_Trouble_Code_10 = globals.codes.a_TroubleEntryCode[9].s_Descr;}
                catch (System.NullReferenceException)
                {
                    dctcg.m_Trouble_Code_10 = "";
                }

                return b_return;
            }

            /// <summary>
            /// Shows the holder that matches the clicked row: row 0 (Skip Codes) or row 1 (Trouble
            /// Codes), as laid out by LoadGridCategory. A click on the column header arrives with
            /// RowIndex -1 and falls to the default case, so the PropertyGrid keeps its current
            /// object.
            /// </summary>
            void dataGridCodesCatgories_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                switch (e.RowIndex)
                {
                    case 0:

                        // A wait cursor is shown while SelectedObject is assigned, because the
                        // PropertyGrid rebuilds its rows from the new object's properties at that
                        // point.
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        propertyGrid1.SelectedObject = dcscg;
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        break;
                    case 1:
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        propertyGrid1.SelectedObject = dctcg;
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        break;
                    default:
                        break;
                }
            }

            //When the form is shown
            void frmDataCollectorCodes_Shown(object sender, EventArgs e)
            {
                // Order matters here. The stored descriptions are loaded first, so the
                // PropertyGrid reads current values when dcscg is selected. The Category column is
                // also added before LoadGridCategory puts rows into it.
                LoadCodes(ref dcscg, ref dctcg);
                this.propertyGrid1.SelectedObject = dcscg;
                SetupDataGridSettingsCategory();
                LoadGridCategory();
            }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in InitializeComponent assigns components, so it stays null and only
            // base.Dispose does any work here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the four controls and wires the Click, CellClick, CellContentClick and Shown
		/// handlers; the Shown handler is what loads data and fills the category grid. The category
		/// grid is read-only, so names cannot be edited in place, and the PropertyGrid toolbar is
		/// hidden.
		/// </summary>
		void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataCollectorCodes));
            this.dataGridCodesCategories = new System.Windows.Forms.DataGridView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCodesCategories)).BeginInit();
            this.SuspendLayout();
			
            // dataGridCodesCategories
            this.dataGridCodesCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCodesCategories.Location = new System.Drawing.Point(3, 41);
            this.dataGridCodesCategories.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridCodesCategories.Name = "dataGridCodesCategories";
            this.dataGridCodesCategories.ReadOnly = true;
            this.dataGridCodesCategories.RowTemplate.Height = 24;
            this.dataGridCodesCategories.Size = new System.Drawing.Size(173, 123);
            this.dataGridCodesCategories.TabIndex = 5;
            this.dataGridCodesCategories.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCodesCatgories_CellClick);
            this.dataGridCodesCategories.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCodesCategories_CellContentClick);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(180, 41);
            this.propertyGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(365, 331);
            this.propertyGrid1.TabIndex = 6;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(93, 354);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(83, 43);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(3, 354);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(83, 43);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // frmDataCollectorCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 405);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.dataGridCodesCategories);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDataCollectorCodes";
            this.Text = "Data Collector Codes";
            this.Shown += new System.EventHandler(this.frmDataCollectorCodes_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCodesCategories)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        }
}
