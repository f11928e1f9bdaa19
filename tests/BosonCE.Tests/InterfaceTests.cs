/*
 * Exercises two meter-reading interfaces end to end through files in a per-test temp folder. Each
 * accept class turns an input file into a serialized work file of routes and meters. Each
 * create-output class reads that work file, plus readings loaded from a handheld unload XML, and
 * writes an output file for the chosen routes. Tests write inputs with the TestFolder helpers and
 * call the setters before the action method. They then reload the work file or read the output
 * text to check fields, error codes and side files.
 */
using System.IO;
using System.Linq;
using GarbeVel;
using Xunit;
using FileInfoError = GarbeVel.BosonCommonInterface.e_FileInfoError;

namespace BosonCE.Tests
{
    public class CalteRixTests : TestFolder
    {
        /// <summary>
        /// Deserializes a work file and fails the test unless the reported error is still NoError,
        /// so callers can use the result directly.
        /// </summary>
        private static cls_WorkFile ReadWorkFile(string s_FN)
        {
            // err starts at NoError and is passed by ref, so the assert below checks what the
            // deserializer left in it.
            FileInfoError err = FileInfoError.FileInfoError_NoError;
            cls_WorkFile wf = new cls_WorkFile().DeSerializeObjectFromFile(ref err, s_FN);
            Assert.Equal(FileInfoError.FileInfoError_NoError, err);
            return wf;
        }

        /// <summary>
        /// Runs a CalteRix accept with the order every test here uses: input name, then work file
        /// name, then CreateOrAppendWorkFile, whose error code is returned as is.
        /// </summary>
        private static FileInfoError Accept(string s_Input, string s_Work)
        {
            var ci = new CalteRix_AcceptInputFile();
            ci.SetInputFN(s_Input);
            ci.SetWorkFileFN(s_Work);
            return ci.CreateOrAppendWorkFile();
        }

        [Fact]
        public void AcceptInput_ReadsFixedWidthLines_AndMergesIntoExistingWorkFile()
        {
            // Seeds the work file with route 7 so the test can show the accepted input is added
            // after it rather than replacing the file.
            var existing = new cls_WorkFile();
            existing.AddOrReplaceRoute(new cls_Route("7"));
            existing.SerializeObjectToFile("work.xml");
            // The third line is cut to 120 columns, before the read type at column 123, to check
            // that a short line still becomes a meter and that its missing read type is treated
            // like a blank one.
            Write("in1.dat", CalteRixLine("ACC1", "42", "1 MAIN ST", "SMITH", "B", 1234, 555),
                             CalteRixLine("ACC2", "42", "2 MAIN ST", "JONES", "M", 99, 0),
                             CalteRixLine("ACC3", "42", "3 MAIN ST", "BROWN", " ", 0, 0).Substring(0, 120));

            Assert.Equal(FileInfoError.FileInfoError_NoError, Accept("in1.dat", "work.xml"));

            cls_WorkFile wf = ReadWorkFile("work.xml");
            // All three lines carry "42" in the route field, yet the new route is expected as
            // 0000, and the 42 turns up as the ERT ID checked below.
            Assert.Equal(new[] { "7", "0000" }, wf.Route_List.Select(r => r.s_RouteNo));
            cls_Route route = wf.Route_List[1];
            Assert.Equal(3, route.i_Meter_Count);
            cls_Meter m = route.Meter_List[0];
            Assert.Equal("ACC1", m.s_AccountID);
            Assert.Equal("SMITH", m.s_Name);
            Assert.Equal("1 MAIN ST", m.s_Address1);
            // The high reading comes from the nine digits put at column 45 and the previous
            // reading from the eight digits after the read type: 1234 and 555 here.
            Assert.Equal(1234, m.i_High_Reading);
            Assert.Equal(555, m.i_Previous_Reading);
            Assert.Equal("42", m.s_ERT_ID);
            // Read type B is stored as P, M and blank as S.
            Assert.Equal(new[] { "P", "S", "S" }, route.Meter_List.Select(x => x.s_Read_Method));
            // Only ACC1 has read type B, so one probe read is counted.
            Assert.Equal(1, route.i_Probe_Read_Count);

            // A second accept into the same work file is expected to leave route 0000 holding only
            // ACC9, so a route seen again replaces the earlier one instead of gaining meters,
            // while route 7 stays first.
            Write("in2.dat", CalteRixLine("ACC9", "42", "9 MAIN ST", "GREEN", "B", 1, 1));
            Assert.Equal(FileInfoError.FileInfoError_NoError, Accept("in2.dat", "work.xml"));
            wf = ReadWorkFile("work.xml");
            Assert.Equal(new[] { "7", "0000" }, wf.Route_List.Select(r => r.s_RouteNo));
            Assert.Equal(new[] { "ACC9" }, wf.Route_List[1].Meter_List.Select(x => x.s_AccountID));
        }

        [Fact]
        public void AcceptInput_MissingInputOrUnreadableWorkFile_ReturnsTheError_AndWritesNoWorkFile()
        {
            // With no input file, FileNotFound is returned and no work file is created.
            Assert.Equal(FileInfoError.FileInfoError_FileNotFound, Accept("none.dat", "work.xml"));
            Assert.False(File.Exists("work.xml"));

            Write("in.dat", CalteRixLine("ACC1", "42", "1 MAIN ST", "SMITH", "B", 1, 1));
            // A truncated XML work file cannot be read back for the merge; the test then checks
            // its text is unchanged, so the accept does not overwrite a work file it cannot parse.
            Write("work.xml", "<cls_WorkFile><Route_List>");
            Assert.Equal(FileInfoError.FileInfoError_ReadFileFailure, Accept("in.dat", "work.xml"));
            Assert.Equal("<cls_WorkFile><Route_List>", File.ReadAllText("work.xml").Trim());
        }

        [Fact]
        public void CreateOutput_WritesListedRoutesInInputLayoutWithTheNewReading_AndMapsReadMethodBack()
        {
            // NUÑEZ carries a non-ASCII letter to check the output encoding keeps it.
            Write("in.dat", CalteRixLine("ACC1", "42", "1 MAIN ST", "SMITH", "B", 1234, 555),
                            CalteRixLine("ACC2", "42", "2 MAIN ST", "NUÑEZ", "M", 99, 7));
            Accept("in.dat", "work.xml");
            // One unload record: route 0000, account ACC1, no service number, status R, reading
            // 1300. ACC2 gets no record.
            WriteUnload("c:/Boson/current/unload/unload01.xml", new[] { "0000", "ACC1", "", "R", "1300", "", "", "" });
            var pd = new BosonCommonProcessedData();
            pd.LoadUnloadedFiles();

            var co = new CalteRix_CreateOutputFile();
            co.SetWorkFileFN("work.xml");
            co.SetOutputFN("out.dat");
            // Only routes named in the filter are written.
            co.SetRouteFilter(new[] { "0000" });
            Assert.Equal(FileInfoError.FileInfoError_NoError, co.CreateOutputFile(pd));

            string[] lines = File.ReadAllLines("out.dat");
            Assert.Equal(2, lines.Length);
            // The expected line rebuilds the input layout with SEQACC1 and ADDR2 carried through.
            // The reading 1300 appears as nine digits where the input had the high reading 1234,
            // and read method P maps back to B ahead of the previous reading 555.
            Assert.Equal("  ACC1           00000042" + "1 MAIN ST".PadRight(18) + "WW 000001300000000010" + "SMITH".PadRight(20)
                + "SEQACC1".PadRight(20) + "ADDR2".PadRight(20) + "B00000555", lines[0]);
            // A meter without a reading carries zeros; the name keeps its non-ASCII letter.
            Assert.Contains("WW 000000000000000010NUÑEZ ", lines[1]);
            // ACC2 was stored with read method S and is written back as M, followed by its
            // previous reading 7.
            Assert.EndsWith("M00000007", lines[1]);

            // Route 42 is not in the work file, so out.dat is rewritten with nothing in it.
            co.SetRouteFilter(new[] { "42" });
            co.CreateOutputFile(pd);
            Assert.Equal("", File.ReadAllText("out.dat"));

            // A missing work file is reported as ReadFileFailure, not FileNotFound as with a
            // missing input.
            co.SetWorkFileFN("none.xml");
            Assert.Equal(FileInfoError.FileInfoError_ReadFileFailure, co.CreateOutputFile(pd));
        }
    }

    public class BadgerBeaconTests : TestFolder
    {
        /// <summary>
        /// Names every column the CSV input may have; tests remove a column with Replace to
        /// exercise missing-column handling.
        /// </summary>
        private const string Header = "Account_ID,Account_Full_Name,Location_ID,Location_Address_Line1,Service_Point_ID,Service_Point_Type,Service_Point_Route,Service_Point_Cycle,Meter_ID,Read_Sequence,Previous_Read,High_Read_Limit,Low_Read_Limit,Endpoint_Type";

        /// <summary>
        /// Writes the lines as in.csv and runs an accept with fixed work and exceptions file names.
        /// With no lines it writes an empty input file.
        /// </summary>
        private static FileInfoError Accept(params string[] lines)
        {
            Write("in.csv", lines);
            var bi = new BadgerBeacon_AcceptInputFile();
            bi.SetInputFN("in.csv");
            bi.SetWorkFileFN("work.xml");
            bi.SetExceptionFN("exceptions.csv");
            return bi.CreateOrAppendWorkFile();
        }

        /// <summary>
        /// Unlike ReadWorkFile above, this ignores the error code, so tests that expect no work
        /// file check File.Exists instead.
        /// </summary>
        private static cls_WorkFile WorkFile()
        {
            FileInfoError err = FileInfoError.FileInfoError_NoError;
            return new cls_WorkFile().DeSerializeObjectFromFile(ref err, "work.xml");
        }

        [Fact]
        public void AcceptInput_GroupsByRoute_FallsBackToCycle_AndWritesExceptionsFile()
        {
            // A1 and A2 use route 12. A3's route 00 and A4's empty route are expected to fall back
            // to their cycles, 5 and 6, giving routes 12, 5, 6 in order of first appearance.
            Assert.Equal(FileInfoError.FileInfoError_NoError, Accept(Header,
                "A1,Name One,L1,1 Main,SP1,W,12,5,M1,3,100,200,50,C",
                "A2,Name Two,L2,2 Main,SP2,W,12,5,M2,4,100,200,50,C",
                "A3,Name Three,L3,3 Main,SP3,W,00,5,M3,1,100,200,50,C",
                "A4,Name Four,L4,4 Main,SP4,W,,6,M4,1,100,200,50,C"));

            cls_WorkFile wf = WorkFile();
            Assert.Equal(new[] { "12", "5", "6" }, wf.Route_List.Select(r => r.s_RouteNo));
            cls_Meter m = wf.Route_List[0].Meter_List[1];
            // The second meter of route 12 is A2, checked field by field against its CSV columns.
            Assert.Equal(new object[] { "A2", "SP2", "Name Two", 4, 100, 200, 50, "M2" },
                new object[] { m.s_AccountID, m.s_Service_No, m.s_Name, m.i_Meter_Read_Sequence, m.i_Previous_Reading, m.i_High_Reading, m.i_Low_Reading, m.s_MeterID });
            // Each meter keeps the header and its raw input line, which the output test expects
            // echoed back.
            Assert.Equal(Header, m.s_OrigHeader);
            Assert.Equal("A2,Name Two,L2,2 Main,SP2,W,12,5,M2,4,100,200,50,C", m.s_OrigInput);
            // The exceptions file gets its header even when every row is accepted.
            Assert.StartsWith("Description,Error or Warning,Data Value", File.ReadAllText("exceptions.csv"));
        }

        [Fact]
        public void AcceptInput_QuotedFieldKeepsItsComma()
        {
            // The quoted name contains a comma; the later fields, still in their right places,
            // show the comma did not split the column.
            Assert.Equal(FileInfoError.FileInfoError_NoError, Accept(Header, "A1,\"Smith, John\",L1,1 Main,SP1,W,12,5,M1,3,100,200,50,C"));
            cls_Meter m = WorkFile().Route_List[0].Meter_List[0];
            Assert.Equal(new object[] { "Smith, John", "L1", "SP1", "12", 100, "M1" },
                new object[] { m.s_Name, m.s_LocationID, m.s_Service_No, m.s_RouteNo, m.i_Previous_Reading, m.s_MeterID });
        }

        [Fact]
        public void AcceptInput_UnreadableWorkFile_ReturnsReadFailure_AndKeepsIt()
        {
            // Same unreadable-work-file case as the CalteRix test: ReadFileFailure and the file
            // text left untouched.
            Write("work.xml", "<cls_WorkFile><Route_List>");
            Assert.Equal(FileInfoError.FileInfoError_ReadFileFailure, Accept(Header, "A1,N,L1,1 Main,SP1,W,12,5,M1,1,0,0,0,C"));
            Assert.Equal("<cls_WorkFile><Route_List>", File.ReadAllText("work.xml").Trim());
        }

        [Fact]
        public void AcceptInput_RouteSeenAgainLater_ReplacesTheEarlierRoute()
        {
            // Route 1 appears, then route 2, then route 1 again. The later group replaces the
            // first, so route 1 moves after route 2 and holds only A3.
            Accept(Header,
                "A1,N,L1,1 Main,SP1,W,1,5,M1,1,0,0,0,C",
                "A2,N,L2,2 Main,SP2,W,2,5,M2,1,0,0,0,C",
                "A3,N,L3,3 Main,SP3,W,1,5,M3,1,0,0,0,C");
            cls_WorkFile wf = WorkFile();
            Assert.Equal(new[] { "2", "1" }, wf.Route_List.Select(r => r.s_RouteNo));
            Assert.Equal(new[] { "A3" }, wf.Route_List[1].Meter_List.Select(x => x.s_AccountID));
        }

        [Fact]
        public void AcceptInput_MapsEndpointTypes()
        {
            Accept(Header,
                "A1,N,L,1 Main,SP1,W,1,5,M,1,0,0,0,C",
                "A2,N,L,1 Main,SP2,W,1,5,M,1,0,0,0,D",
                "A3,N,L,1 Main,SP3,W,1,5,M,1,0,0,0,Z",
                "A4,N,L,1 Main,SP4,W,1,5,M,1,0,0,0,N",
                "A5,N,L,1 Main,SP5,W,1,5,M,1,0,0,0,X");
            // Endpoint types C, D, Z, N and X are expected as read methods S, P, R, R and X, so X
            // is kept as given.
            Assert.Equal(new[] { "S", "P", "R", "R", "X" }, WorkFile().Route_List[0].Meter_List.Select(x => x.s_Read_Method));
        }

        [Fact]
        public void AcceptInput_MissingRequiredColumn_ReturnsNotValidColumns_AndListsIt()
        {
            // Dropping Meter_ID from the header gives NotValidColumns, an exceptions line naming
            // the column and no work file.
            Assert.Equal(FileInfoError.FileInfoError_NotValidColumns,
                Accept(Header.Replace("Meter_ID,", ""), "A1,N,L,1 Main,SP1,W,1,5,1,0,0,0,C"));
            Assert.Contains("Required column Meter_ID is not assigned a column index ,Error", File.ReadAllText("exceptions.csv"));
            Assert.False(File.Exists("work.xml"));
        }

        [Fact]
        public void AcceptInput_EmptyFile_ReturnsEmptyFile()
        {
            // With no arguments the input file has zero lines.
            Assert.Equal(FileInfoError.FileInfoError_EmptyFile, Accept());
        }

        [Fact]
        public void AcceptInput_MissingReadSequence_NumbersMetersAndWarns()
        {
            // Without Read_Sequence the meters are numbered 1 and 2 in input order and a warning
            // is logged, but the accept still succeeds.
            Assert.Equal(FileInfoError.FileInfoError_NoError, Accept(Header.Replace("Read_Sequence,", ""),
                "A1,N,L,1 Main,SP1,W,1,5,M,0,0,0,C",
                "A2,N,L,1 Main,SP2,W,1,5,M,0,0,0,C"));
            Assert.Equal(new[] { 1, 2 }, WorkFile().Route_List[0].Meter_List.Select(x => x.i_Meter_Read_Sequence));
            Assert.Contains("Sequence numbers will be assigned. ,Warning", File.ReadAllText("exceptions.csv"));
        }

        [Fact]
        public void AcceptInput_AccountIdOver15_ReturnsInputFileErrors_AndLeavesWorkFileUnwritten()
        {
            // The account ID has 17 characters, over the limit of 15. The row is logged as an
            // error, the accept returns InputFileErrors, and no work file is written.
            Assert.Equal(FileInfoError.FileInfoError_InputFileErrors, Accept(Header,
                "A1234567890123456,N,L,1 Main,SP1,W,1,5,M,1,0,0,0,C"));
            Assert.False(File.Exists("work.xml"));
            Assert.Contains("Account_ID len > 15 characters,Error,A1234567890123456", File.ReadAllText("exceptions.csv"));
        }

        [Fact]
        public void CreateOutput_AddsReadingColumns_OrNoReadMarkers()
        {
            Accept(Header,
                "A1,N,L1,1 Main,SP1,W,12,5,M1,1,0,0,0,C",
                "A2,N,L2,2 Main,SP2,W,12,5,M2,2,0,0,0,C");
            // Only A1 gets a reading: 1234 with status R.
            WriteUnload("c:/Boson/current/unload/unload01.xml", new[] { "12", "A1", "SP1", "R", "1234", "", "", "" });
            var pd = new BosonCommonProcessedData();
            pd.LoadUnloadedFiles();

            var bo = new BadgerBeacon_CreateOutputFile();
            bo.SetWorkFileFN("work.xml");
            bo.SetOutputFN("out.csv");
            bo.SetRouteFilter(new[] { "12" });
            Assert.Equal(FileInfoError.FileInfoError_NoError, bo.CreateOutputFile(pd));

            // Each row is the original input line with ten columns added. A1 gets read code R,
            // method d, reading 1234, the unload's reading time and reader initials BosonCE rather
            // than the unload's RDR. A2 has no reading, so it gets N as code and method and blanks
            // elsewhere.
            Assert.Equal(new[] {
                Header + ",Tamper_Mode,Read_Code,Trouble_Code,Read_Method,Current_Read,Current_Read_Time,Reader_Initials,Read_Code_1,Read_Code_2,Read_Code_3",
                "A1,N,L1,1 Main,SP1,W,12,5,M1,1,0,0,0,C,,R,,d,1234,2026-03-05 14:07:09,BosonCE,,,",
                "A2,N,L2,2 Main,SP2,W,12,5,M2,2,0,0,0,C,,N,,N,,,,,," }, File.ReadAllLines("out.csv"));

            // Deleting out.csv first lets the last assert prove that a failed work file read
            // creates no output.
            File.Delete("out.csv");
            bo.SetWorkFileFN("none.xml");
            Assert.Equal(FileInfoError.FileInfoError_ReadFileFailure, bo.CreateOutputFile(pd));
            Assert.False(File.Exists("out.csv"));
        }
    }
}
