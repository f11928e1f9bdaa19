/*
 * Checks the shared load/unload library on small files in the working folder. Route and BuildLoad
 * serialize a three-route work file, fill sparse code tables and run BuildLoadFile through a route
 * filter. The resulting load file is then read back and checked. The unload test builds on
 * BuildLoad's output file. Other tests cover collecting numbered unload files, looking up readings
 * and skips in them, and saving and reopening codes and handheld parameters by file name.
 */
using System.Linq;
using GarbeVel;
using Xunit;
using FileInfoError = GarbeVel.BosonCommonInterface.e_FileInfoError;
using r_Results = GarbeVel.Constants_Interface_Common.Constants.r_Results;

namespace BosonCE.Tests
{
    public class CommonTests : TestFolder
    {
        /// <summary>
        /// Each account adds one meter on the given route, with every other constructor value
        /// fixed. The trailing non-empty strings let the load test show that those original values
        /// are blanked. UpdateStats runs once, after all meters are in.
        /// </summary>
        private static cls_Route Route(string s_RouteNo, params string[] accounts)
        {
            var r = new cls_Route(s_RouteNo);
            foreach (string a in accounts)
                r.AddMeter(new cls_Meter(s_RouteNo, a, "1", "", "N", "A1", "A2", "", "", "W", 1, "", "", "", 6, 0, "K", 100,
                    0, 0, 0, 0, "", "", "", "", "M" + a, "", "HDR", "ORIG"));
            r.UpdateStats();
            return r;
        }

        private static cls_LoadFile BuildLoad(params string[] filter)
        {
            var wf = new cls_WorkFile();
            wf.AddOrReplaceRoute(Route("1", "A"));
            wf.AddOrReplaceRoute(Route("2", "B"));
            wf.AddOrReplaceRoute(Route("3", "C", "D"));
            // BuildLoadFile reads the work file by the name given to SetWorkFileFN, not from this
            // object, so the object must be written to disk first.
            wf.SerializeObjectToFile("work.xml");
            var codes = new cls_Codes();
            // Only skip slots 0 and 2 and trouble slot 1 are filled. The load file carries just
            // the filled entries in slot order, giving skip codes 01 and 03 and the single trouble
            // description.
            codes.a_SkipEntryCode[0] = new cls_EntryCode { s_Code = "01", s_Descr = "Dog" };
            codes.a_SkipEntryCode[2] = new cls_EntryCode { s_Code = "03", s_Descr = "Locked" };
            codes.a_TroubleEntryCode[1] = new cls_EntryCode { s_Code = "02", s_Descr = "Leak" };
            var hh = new cls_HHParams { b_AutoFillZeroReading = false, b_PromptForPartialUploads = true };

            var lu = new SelneroCommonLoadUnload();
            lu.SetWorkFileFN("work.xml");
            lu.SetLoadFileFN("load.xml");
            // The filter may list routes in any order: BuildLoad("3", "1") yields routes 1 then 3.
            // A filter naming no existing route still succeeds but gives an empty route list.
            lu.SetRouteFilter(filter);
            Assert.Equal(r_Results.Results_Success, lu.BuildLoadFile(codes, hh));

            FileInfoError err = FileInfoError.FileInfoError_NoError;
            // err starts as no-error and is passed by ref so the deserializer can report a read
            // problem, which the next assert checks.
            cls_LoadFile lf = new cls_LoadFile().DeSerializeObjectFromFile(ref err, "load.xml");
            Assert.Equal(FileInfoError.FileInfoError_NoError, err);
            return lf;
        }

        [Fact]
        public void BuildLoadFile_TakesSelectedRoutesCodesAndHandheldFlags()
        {
            cls_LoadFile lf = BuildLoad("3", "1");
            Assert.Equal(new[] { "1", "3" }, lf.Route_List.Select(r => r.s_RouteNo));
            Assert.Equal(new[] { "01", "03" }, lf.Skip_Code_List.Select(c => c.s_Code));
            Assert.Equal(new[] { "Leak" }, lf.Trouble_Code_List.Select(c => c.s_Descr));
            Assert.False(lf.hhparams.b_AutoFillZeroReading);
            Assert.True(lf.hhparams.b_PromptForPartialUploads);
            // The original mainframe values are not sent to the handheld.
            Assert.All(lf.Route_List.SelectMany(r => r.Meter_List), m => Assert.Equal("", m.s_OrigInput + m.s_OrigHeader));
            Assert.Empty(BuildLoad("9").Route_List);
        }

        [Fact]
        public void BuildUnloadFile_WritesEveryLoadFileMeterAsRead()
        {
            // The load file written by BuildLoad with routes 1 and 3 is the only input here;
            // BuildUnloadFile turns each of its meters into a processed meter marked R.
            BuildLoad("1", "3");
            var lu = new SelneroCommonLoadUnload();
            lu.SetLoadFileFN("load.xml");
            lu.SetUnloadFileFN("unload.xml");
            Assert.Equal(r_Results.Results_Success, lu.BuildUnloadFile());

            FileInfoError err = FileInfoError.FileInfoError_NoError;
            cls_UnloadFile uf = new cls_UnloadFile().DeSerializeObjectFromFile(ref err, "unload.xml");
            Assert.Equal(FileInfoError.FileInfoError_NoError, err);
            Assert.Equal(new[] { "1", "3" }, uf.Processed_Route_List.Select(r => r.s_RouteNo));
            cls_Processed_Route pr = uf.Processed_Route_List[1];
            // Route 3 was built with accounts C and D, so it counts two meters, both processed and
            // none skipped.
            Assert.Equal(new[] { 2, 2, 0 }, new[] { pr.i_Meter_Count, pr.i_Processed_Count, pr.i_Skipped_Count });
            Assert.Equal(new[] { "C", "D" }, pr.Processed_Meter_List.Select(m => m.s_AccountID));
            Assert.Equal("R", pr.Processed_Meter_List[0].s_Read_Status);
            Assert.Equal(101, pr.Processed_Meter_List[0].i_Reading);
        }

        [Fact]
        public void BuildLoadAndUnload_UnreadableInputFile_FailsAndWritesNothing()
        {
            var codes = new cls_Codes();
            var hh = new cls_HHParams();
            var lu = new SelneroCommonLoadUnload();
            lu.SetWorkFileFN("work.xml");
            lu.SetLoadFileFN("load.xml");
            lu.SetUnloadFileFN("unload.xml");
            lu.SetRouteFilter(new[] { "1" });
            // The work file breaks off inside an element, so it cannot be deserialized.
            // BuildLoadFile returns Failed without creating load.xml.
            Write("work.xml", "<cls_WorkFile><Route_List>");
            Assert.Equal(r_Results.Results_Failed, lu.BuildLoadFile(codes, hh));
            Assert.False(System.IO.File.Exists("load.xml"));
            // With no load.xml on disk, BuildUnloadFile fails in the same way and leaves no
            // unload.xml behind.
            Assert.Equal(r_Results.Results_Failed, lu.BuildUnloadFile());
            Assert.False(System.IO.File.Exists("unload.xml"));

            // A valid empty work file rules out the input as the cause, so the second failure
            // comes from the output path, whose folders do not exist.
            new cls_WorkFile().SerializeObjectToFile("work.xml");
            lu.SetLoadFileFN("no/such/dir/load.xml");
            Assert.Equal(r_Results.Results_Failed, lu.BuildLoadFile(codes, hh));
        }

        [Fact]
        public void LoadUnloadedFiles_ReadsEveryUnloadFile_LookupReadingFindsReadOrSkip_LookupSkipOnlySkip()
        {
            // Only unload01 and unload02 are collected, as the count of two shows. The three-digit
            // unload123.xml is passed over, so account OTHER is never found.
            WriteUnload("c:/Boson/current/unload/unload01.xml",
                new[] { "1", "MISS", "1", "M", "0", "", "", "" },
                new[] { "1", "SKIP", "1", "S", "0", "07", "", "" });
            WriteUnload("c:/Boson/current/unload/unload02.xml", new[] { "2", "READ", "1", "R", "55", "", "A", "T1" });
            WriteUnload("c:/Boson/current/unload/unload123.xml", new[] { "3", "OTHER", "1", "R", "1", "", "", "" });
            var pd = new BosonCommonProcessedData();
            pd.LoadUnloadedFiles();
            Assert.Equal(2, pd.UnloadFile_List.Count);

            cls_Processed_Meter pm = null;
            // LookupReading matches on account and the third field, and finds entries with status
            // R or S. MISS has status M, and READ is stored with "1", not "2".
            Assert.False(pd.LookupReading(ref pm, "MISS", "1"));
            Assert.False(pd.LookupReading(ref pm, "OTHER", "1"));
            Assert.False(pd.LookupReading(ref pm, "READ", "2"));
            // On a match pm is replaced by the stored processed meter, so a skip counts as found
            // and brings its skip code with it.
            Assert.True(pd.LookupReading(ref pm, "SKIP", "1"));
            Assert.Equal("07", pm.s_Skip_Code);
            Assert.True(pd.LookupReading(ref pm, "READ", "1"));
            Assert.Equal(new object[] { 55, "A", "T1" }, new object[] { pm.i_Reading, pm.s_Audit_Code, pm.s_Trouble_Code01 });

            // LookupSkip is narrower: it matches the S entry but not the R one.
            Assert.True(pd.LookupSkip(ref pm, "SKIP", "1"));
            Assert.False(pd.LookupSkip(ref pm, "READ", "1"));
        }

        [Fact]
        public void CodesAndHHParams_SaveThenOpen_RoundTrip_AndMissingFileIsOpenError()
        {
            // s_FN decides where Save writes and Open reads, so a fresh object given the same name
            // reads back what was saved.
            var codes = new cls_Codes { s_FN = "codes.xml" };
            codes.a_SkipEntryCode[0] = new cls_EntryCode { s_Code = "01", s_Descr = "Dog" };
            Assert.Equal(cls_Codes.e_CodesError.CodesError_NoError, codes.Save());
            var read = new cls_Codes { s_FN = "codes.xml" };
            Assert.Equal(cls_Codes.e_CodesError.CodesError_NoError, read.Open());
            Assert.Equal("Dog", read.a_SkipEntryCode[0].s_Descr);

            var hh = new cls_HHParams { s_FN = "hh.xml", b_AutoFillZeroReading = false, b_PromptForPartialUploads = true };
            Assert.Equal(cls_HHParams.e_HHParamsError.HHParamsError_NoError, hh.Save());
            var hhRead = new cls_HHParams { s_FN = "hh.xml" };
            Assert.Equal(cls_HHParams.e_HHParamsError.HHParamsError_NoError, hhRead.Open());
            Assert.False(hhRead.b_AutoFillZeroReading);
            Assert.True(hhRead.b_PromptForPartialUploads);

            // A missing file yields OpenError and a path into absent folders yields SaveError,
            // returned as values and not thrown.
            Assert.Equal(cls_Codes.e_CodesError.CodesError_OpenError, new cls_Codes { s_FN = "none.xml" }.Open());
            Assert.Equal(cls_HHParams.e_HHParamsError.HHParamsError_OpenError, new cls_HHParams { s_FN = "none.xml" }.Open());
            Assert.Equal(cls_Codes.e_CodesError.CodesError_SaveError, new cls_Codes { s_FN = "no/such/dir/codes.xml" }.Save());
        }
    }
}
