/*
 * Drives the desktop forms through reflection: private handlers are invoked by name and private
 * fields are read back to check results. StartedMain mimics two launches. The first builds the
 * blank c:/Boson tree and saves the chosen interface; the second loads and verifies it. Its
 * globals are then handed to the wizard forms. Tests chain on that state: accepting an input file
 * fills the work file that route building, reports and output writing read. Unload files written
 * alongside feed the progress counts. The unreadable-settings test closes error prompts with a
 * timer because verification waits on them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using GarbeVel;
using Xunit;
using r_Results = GarbeVel.Constants_Interface_Common.Constants.r_Results;

namespace BosonCE.Tests
{
    /// <summary>
    /// Drives the desktop's forms through their own handlers, without modal dialogs.
    /// </summary>
    public class DesktopTests : TestFolder
    {
        /// <summary>
        /// The flags cover public and non-public instance members, so one lookup reaches private
        /// handlers and fields; static members are not found this way.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Lookup is by name alone, so the named method must not be overloaded (GetMethod throws on
        /// an ambiguous match), and a misspelled name fails with a null reference at Invoke.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>
        /// The form itself is passed as sender with EventArgs.Empty, which fits the standard
        /// (object, EventArgs) handler signature.
        /// </summary>
        private static void Handler(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        private static string Status(frmMain main)
        {
            // frmMain reports environment checks on its status strip label, so tests read that
            // text instead of watching for dialogs.
            return Field<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text;
        }

        /// <summary>Builds the c:/Boson tree as the first start does, then starts again.</summary>
        private static frmMain StartedMain(string s_Interface = "CalteRix")
        {
            var first = new frmMain();
            // Invoke copies by-ref results back into this array, so args[1] is read after the
            // call, and the test requires it to hold 0.
            object[] args = { "City of Test, MO", 0, "" };
            Call(first, "BuildBlankEnvironment", args);
            Assert.Equal(0, args[1]);
            // The interface choice is saved before disposal so the second frmMain picks it up from
            // settings.xml when it loads.
            first.globals.settings.s_Selected_Interface = s_Interface;
            first.globals.settings.Save();
            first.Dispose();

            // A fresh instance runs its Load handler and then verification against the tree just
            // built, as a restart would.
            var main = new frmMain();
            Handler(main, "frmMain_Load");
            Call(main, "VerifyBuildEnvironment");
            return main;
        }

        private static void ShowAndSelectAll(Form form)
        {
            // Show raises the form's Load event, so anything it fills is in place before the
            // select-all handler runs.
            form.Show();
            Handler(form, "buttonSelectAll_Click");
        }

        [Fact]
        public void FirstStart_BuildsTheBosonTree_AndTheNextStartVerifiesIt()
        {
            frmMain main = StartedMain();

            foreach (string dir in new[] { "config", "archive", "current/input", "current/output", "current/load", "current/unload", "current/reports", "current/work" })
                Assert.True(Directory.Exists("c:/Boson/" + dir), dir);
            foreach (string file in new[] { "settings.xml", "codes.xml", "hhparams.xml" })
                Assert.True(File.Exists("c:/Boson/config/" + file), file);
            Assert.Equal("Environment Verified", Status(main));
            Assert.Equal("City of Test, MO", main.globals.settings.s_LicenseeName);
            Assert.Equal("c:/Boson/current/work/", main.globals.settings.s_WorkFile_FN_Path);
            // The freshly built codes file gives the skip table 100 slots.
            Assert.Equal(100, main.globals.codes.a_SkipEntryCode.Length);
        }

        [Fact]
        public void SettingsFileMissing_IsReportedWithoutRebuilding()
        {
            // A complete tree is built and then only settings.xml is removed. Verification must
            // report it missing and must not recreate it, which the last assert checks.
            StartedMain().Dispose();
            File.Delete("c:/Boson/config/settings.xml");
            var main = new frmMain();
            Handler(main, "frmMain_Load");
            Call(main, "VerifyBuildEnvironment");
            Assert.Equal("Settings file is missing.", Status(main));
            Assert.False(File.Exists("c:/Boson/config/settings.xml"));
        }

        [Fact]
        public void HHParamsFileUnreadable_IsReportedAndEndsTheStart()
        {
            StartedMain().Dispose();
            // Replacing hhparams.xml with non-XML text makes its Open fail during verification.
            File.WriteAllText("c:/Boson/config/hhparams.xml", "not xml");
            var main = new frmMain();
            Handler(main, "frmMain_Load");
            var titles = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks through the message loop that a modal prompt runs, so it
            // can close each frmIonPrompt while VerifyBuildEnvironment waits. Every title is
            // recorded, and exactly one prompt is expected.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (frmIonPrompt p in Application.OpenForms.OfType<frmIonPrompt>().ToList())
                {
                    titles.Add(p.s_FormTitle);
                    p.Close();
                }
            };
            closer.Start();
            Call(main, "VerifyBuildEnvironment");
            closer.Stop();
            Assert.Equal(new[] { "HHParams Open Error" }, titles);
        }

        [Fact]
        public void RouteGrid_ShowsWorkFileRoutesWithUnloadedProgress_AndRefreshRereads()
        {
            StartedMain().Dispose();
            // The input is turned into a work file directly through the interface class. One
            // unload file then marks ACC1 read with audit and trouble codes before a fresh frmMain
            // fills the route grid.
            Write("c:/Boson/current/input/DOWNLOAD.DAT", CalteRixLine("ACC1", "1", "A", "N", "B", 0, 0), CalteRixLine("ACC2", "1", "B", "N", "M", 0, 0));
            var ci = new CalteRix_AcceptInputFile();
            ci.SetInputFN("c:/Boson/current/input/DOWNLOAD.DAT");
            ci.SetWorkFileFN("c:/Boson/current/work/workfile.xml");
            ci.CreateOrAppendWorkFile();
            WriteUnload("c:/Boson/current/unload/unload01.xml", new[] { "0000", "ACC1", "", "R", "5", "", "AU", "T1" });

            var main = new frmMain();
            Handler(main, "frmMain_Load");
            Call(main, "VerifyBuildEnvironment");
            DataRow row = Field<DataTable>(main, "dtRoute").Rows.Cast<DataRow>().Single();
            // The single route row combines the work file's two meters with the one unloaded
            // reading, giving one completed, one trouble and one audit entry and no skips.
            Assert.Equal(new object[] { "0000", 2, 1, 1, 1, 0, 1, 1 }, new[] { "s_RouteNo", "i_Meter_Count", "i_Keyed_Read_Count", "i_Probe_Read_Count",
                "i_Completed_Count", "i_Skipped_Count", "i_Trouble_Count", "i_Audit_Count" }.Select(c => row[c]));

            // A second unload file skips ACC2, and the refresh handler rereads the folder.
            // Completed stays at 1 while skipped rises to 1.
            WriteUnload("c:/Boson/current/unload/unload02.xml", new[] { "0000", "ACC2", "", "S", "0", "07", "", "" });
            Handler(main, "buttonRefresh_Click");
            row = Field<DataTable>(main, "dtRoute").Rows[0];
            Assert.Equal(new object[] { 1, 1 }, new[] { row["i_Completed_Count"], row["i_Skipped_Count"] });
        }

        [Fact]
        public void ArchivePreviousCycle_MovesTheCurrentFolder_OrFails()
        {
            Write("c:/Boson/current/work/workfile.xml", "<x/>");
            // The form receives source and target folders at construction. The archive parent
            // exists before Next runs, and the move carries the whole current tree under the
            // target name.
            var f = new frmArchivePreviousCycle("c:/Boson/current", "c:/Boson/archive/2026-01-01");
            Directory.CreateDirectory("c:/Boson/archive");
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmArchivePreviousCycle.r_Results.Results_Finished, f.res);
            Assert.True(File.Exists("c:/Boson/archive/2026-01-01/work/workfile.xml"));
            Assert.False(Directory.Exists("c:/Boson/current"));

            // The second run has no current folder left to move, so it ends Failed and the label
            // begins with the failure prefix followed by the reason.
            f = new frmArchivePreviousCycle("c:/Boson/current", "c:/Boson/archive/2026-01-02");
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmArchivePreviousCycle.r_Results.Results_Failed, f.res);
            Assert.StartsWith("Archive failed: ", Field<Label>(f, "labelResults").Text);
        }

        [Fact]
        public void AcceptInputFile_CopiesFromSource_AndRunsTheSelectedInterface()
        {
            frmMain main = StartedMain("BadgerBeacon");
            // With copying on, the source path and name are joined and the file is copied into
            // input as DOWNLOAD.DAT before the selected interface reads it. The route from the CSV
            // row shows up in the work file.
            main.globals.settings.s_CopyInputSource = "YES";
            main.globals.settings.s_Input_Source_FN_Path = "billing/";
            main.globals.settings.s_Input_Source_FN = "export.csv";
            Write("billing/export.csv", "Account_ID,Account_Full_Name,Location_ID,Location_Address_Line1,Service_Point_ID,Service_Point_Type,Service_Point_Route,Service_Point_Cycle,Meter_ID,Read_Sequence,Previous_Read,High_Read_Limit,Low_Read_Limit",
                "A1,N,L1,1 Main,SP1,W,12,5,M1,1,0,0,0");

            var f = new frmAcceptInputFile { globals = main.globals };
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmAcceptInputFile.r_Results.Results_Finished, f.res);
            Assert.True(File.Exists("c:/Boson/current/input/DOWNLOAD.DAT"));
            Assert.Contains("<s_RouteNo>12</s_RouteNo>", File.ReadAllText("c:/Boson/current/work/workfile.xml"));
            Assert.True(File.Exists("c:/Boson/current/input/exceptions.csv"));
        }

        [Fact]
        public void AcceptInputFile_FailsOnBadInput_MissingSource_OrNoInterface()
        {
            frmMain main = StartedMain("BadgerBeacon");
            // A one-column file fails the column check, and the label shows the error value's name
            // after the failure prefix.
            Write("c:/Boson/current/input/DOWNLOAD.DAT", "Account_ID");
            var f = new frmAcceptInputFile { globals = main.globals };
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmAcceptInputFile.r_Results.Results_Failed, f.res);
            Assert.Equal("Accept Input File failed: FileInfoError_NotValidColumns", Field<Label>(f, "labelResults").Text);

            // Copying is now on but no source file was written in this test, so the copy step
            // fails before any interface runs.
            main.globals.settings.s_CopyInputSource = "YES";
            f = new frmAcceptInputFile { globals = main.globals };
            Handler(f, "buttonNext_Click");
            Assert.StartsWith("Unable to copy the input source file", Field<Label>(f, "labelResults").Text);

            main.globals.settings.s_CopyInputSource = "NO";
            // With this interface selected the form ends Failed and asks for an interface to be
            // picked in settings.
            main.globals.settings.s_Selected_Interface = "BosonStandard";
            f = new frmAcceptInputFile { globals = main.globals };
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmAcceptInputFile.r_Results.Results_Failed, f.res);
            Assert.EndsWith("Pick an interface in Application Settings.", Field<Label>(f, "labelResults").Text);
        }

        /// <summary>
        /// The lines become the input file and are accepted with main's globals. Finished is
        /// required so later steps have a work file to read.
        /// </summary>
        private static void AcceptCalteRix(frmMain main, params string[] lines)
        {
            Write("c:/Boson/current/input/DOWNLOAD.DAT", lines);
            var f = new frmAcceptInputFile { globals = main.globals };
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmAcceptInputFile.r_Results.Results_Finished, f.res);
        }

        [Fact]
        public void BuildRoutes_WritesTheLoadFileForTheSelectedRoutes()
        {
            frmMain main = StartedMain();
            AcceptCalteRix(main, CalteRixLine("ACC1", "1", "A", "N", "B", 0, 0));
            // The trouble code is set only in memory; it still reaches load.xml because the form
            // reads codes from the shared globals.
            main.globals.codes.a_TroubleEntryCode[0] = new cls_EntryCode { s_Code = "01", s_Descr = "Leak" };

            var f = new frmBuildRoutes { globals = main.globals };
            ShowAndSelectAll(f);
            Handler(f, "buttonNext_Click");
            Assert.Equal(r_Results.Results_Finished, f.res);
            string load = File.ReadAllText("c:/Boson/current/load/load.xml");
            Assert.Contains("<s_AccountID>ACC1</s_AccountID>", load);
            Assert.Contains("<s_Descr>Leak</s_Descr>", load);
            f.Close();
        }

        [Fact]
        public void CreateReports_EachStyleShowsTheAccountRowsInTheViewer_AndNeedsAStyle()
        {
            frmMain main = StartedMain();
            AcceptCalteRix(main, CalteRixLine("ACC1", "1", "A", "N", "B", 1234, 0), CalteRixLine("ACC2", "1", "B", "N", "B", 0, 0));
            WriteUnload("c:/Boson/current/unload/unload01.xml", new[] { "0000", "ACC1", "", "S", "0", "07", "", "" });

            // With no style chosen, Next stops at a prompt to select one, before any report is
            // made.
            var guard = new frmCreateReports();
            guard.SetWorkFileFN("c:/Boson/current/work/workfile.xml");
            ShowAndSelectAll(guard);
            Handler(guard, "buttonNext_Click");
            Assert.Equal("Select a Report Style.", Field<Label>(guard, "labelResults").Text);
            guard.Close();

            // Each of the five style indexes must finish and show the same account table. ACC1
            // comes from the unload file as skipped, and ACC2 has no unloaded entry.
            for (int style = 0; style < 5; style++)
            {
                var f = new frmCreateReports();
                f.SetWorkFileFN("c:/Boson/current/work/workfile.xml");
                ShowAndSelectAll(f);
                Field<ComboBox>(f, "comboBoxReportChoice").SelectedIndex = style;
                Handler(f, "buttonNext_Click");
                Assert.Equal(frmCreateReports.r_Results.Results_Finished, f.res);
                // The viewer holds exactly one grid whose data source is the account table, so
                // rows are checked there.
                DataGridView shown = Field<CrystalReportViewer>(f, "reportViewer").Controls.OfType<DataGridView>().Single();
                DataTable table = (DataTable)shown.DataSource;
                Assert.Equal("dtAccount", table.TableName);
                Assert.Equal(new[] { "S", "N" }, table.Rows.Cast<DataRow>().Select(r => (string)r["s_Read_Status"]));
                Assert.Equal(new[] { 1234, 0 }, table.Rows.Cast<DataRow>().Select(r => (int)r["i_High_Reading"]));
                Assert.Equal(new[] { 0, 0 }, table.Rows.Cast<DataRow>().Select(r => (int)r["i_High_Consumption"]));
                f.Close();
            }
        }

        [Fact]
        public void WriteOutputFile_WritesSelectedRoutesAndCopiesToDestination()
        {
            frmMain main = StartedMain();
            AcceptCalteRix(main, CalteRixLine("ACC1", "1", "A", "N", "B", 0, 0));
            // With copying on, UPLOAD.DAT is also copied to the joined destination path, whose
            // folder has to exist beforehand.
            main.globals.settings.s_CopyOutputDestination = "YES";
            main.globals.settings.s_Output_Destination_FN_Path = "billing/";
            main.globals.settings.s_Output_Destination_FN = "readings.dat";
            Directory.CreateDirectory("billing");

            var f = new frmWriteOutputFile { globals = main.globals };
            ShowAndSelectAll(f);
            Handler(f, "buttonNext_Click");
            Assert.Equal(frmWriteOutputFile.r_Results.Results_Finished, f.res);
            Assert.StartsWith("  ACC1", File.ReadAllText("c:/Boson/current/output/UPLOAD.DAT"));
            Assert.Equal(File.ReadAllText("c:/Boson/current/output/UPLOAD.DAT"), File.ReadAllText("billing/readings.dat"));
            f.Close();
        }

        [Fact]
        public void HiddenSteps_CreateAssignmentsAndViewUnloadedData_RecordFinished()
        {
            // These two forms need no globals or setup: Next alone records Finished.
            var assignments = new frmCreateAssignments();
            Handler(assignments, "buttonNext_Click");
            Assert.Equal(frmCreateAssignments.r_Results.Results_Finished, assignments.res);
            var unloaded = new frmViewUnloadedData();
            Handler(unloaded, "buttonNext_Click");
            Assert.Equal(frmViewUnloadedData.r_Results.Results_Finished, unloaded.res);
        }

        [Fact]
        public void ConfigureForms_ShowStoredValues_AndSaveChanges()
        {
            frmMain main = StartedMain("BadgerBeacon");

            var app = new frmApplicationSettings { globals = main.globals };
            // The Shown handler fills the property grid object from globals, and changes made to
            // that object are what the save handler writes to file.
            Handler(app, "frmApplicationSettings_Shown");
            var sipg = Field<frmApplicationSettings.Settings_Interface_PropertyGrid>(app, "sipg");
            Assert.Equal(frmApplicationSettings.eInterfaceType.BadgerBeacon, sipg.PropInterfaceType);
            sipg.PropInterfaceType = frmApplicationSettings.eInterfaceType.CalteRix;
            Handler(app, "buttonSave_Click");
            Assert.Contains("<s_Selected_Interface>CalteRix</s_Selected_Interface>", File.ReadAllText("c:/Boson/config/settings.xml"));

            var dcs = new frmDataCollectorSettings { globals = main.globals };
            Handler(dcs, "frmDataCollectorSettings_Shown");
            var sepg = Field<frmDataCollectorSettings.Settings_EntryParameters_Grid>(dcs, "sepg");
            Assert.Equal(frmDataCollectorSettings.eYesNoAutoFillZeroRead.Yes, sepg.PropDataAutoFillZeroReading);
            sepg.PropDataAutoFillZeroReading = frmDataCollectorSettings.eYesNoAutoFillZeroRead.No;
            Handler(dcs, "buttonSave_Click");
            Assert.Contains("<b_AutoFillZeroReading>false</b_AutoFillZeroReading>", File.ReadAllText("c:/Boson/config/hhparams.xml"));

            var codes = new frmDataCollectorCodes { globals = main.globals };
            Handler(codes, "frmDataCollectorCodes_Shown");
            object dcscg = Field<object>(codes, "dcscg");
            // GetField with a name alone finds only public instance fields, so m_Skip_Code_01 is
            // set directly on the grid object before saving.
            dcscg.GetType().GetField("m_Skip_Code_01").SetValue(dcscg, "Dog in yard");
            Handler(codes, "buttonSave_Click");
            Assert.Contains("<s_Descr>Dog in yard</s_Descr>", File.ReadAllText("c:/Boson/config/codes.xml"));

            // A second form shows the saved description, so what save writes and what Shown reads
            // agree.
            codes = new frmDataCollectorCodes { globals = main.globals };
            Handler(codes, "frmDataCollectorCodes_Shown");
            dcscg = Field<object>(codes, "dcscg");
            Assert.Equal("Dog in yard", dcscg.GetType().GetField("m_Skip_Code_01").GetValue(dcscg));
        }

        [Fact]
        public void About_ShowsTheProgramAndInterfaceVersions()
        {
            // The application version is a static set before construction. The interface labels
            // come from the libraries themselves and are checked in label order.
            frmAbout.s_App_Version = "1.5.4";
            var about = new frmAbout();
            Handler(about, "frmAbout_Load");
            Assert.Equal(new[] { "1.5.4", "1.0.2", "1.0.0", "1.0.4", "1.0.1" }, new[] { "labelVersionGarbeVel", "labelVersionBosonCEInterfaceCommon",
                "labelVersionBosonCEInterfaceBosonStandard", "labelVersionBosonCEInterfaceBadgerBeacon", "labelVersionBosonCEInterfaceCalteRix" }
                .Select(l => Field<Label>(about, l).Text));
        }
    }
}
