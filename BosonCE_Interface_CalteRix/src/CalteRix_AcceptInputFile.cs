/*
 * Turns a fixed-width text input file into meter records grouped into routes, and stores them in a
 * serialized work file. The file names are plain fields and must be set through the setters before
 * CreateOrAppendWorkFile runs, because that method hands them to a BosonCommonInterface helper. It
 * reads the input lines and the existing work file, and passes both to LoadContentsFromTextList.
 * That method slices each line into fields and adds the resulting route to the work file object,
 * which is then serialized through the helper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace GarbeVel
{
    public class CalteRix_AcceptInputFile
    {
        private const string s_VersionString = "1.0.1";
        private string s_InputFN = "";
        private string s_OutputFN = "";
        private string s_WorkFileFN = "";
        public string GetVersionString()
        {
            return s_VersionString;
        }
        /// <summary>
        /// Each setter stores the name exactly as given and returns true in every case; no path is
        /// checked here.
        /// </summary>
        public bool SetInputFN(string s_FN)
        {
            bool bRetVal = true;
            s_InputFN = s_FN;

            return bRetVal;
        }
        public bool SetOutputFN(string s_FN)
        {
            bool bRetVal = true;
            s_OutputFN = s_FN;

            return bRetVal;
        }
        public bool SetWorkFileFN(string s_FN)
        {
            bool bRetVal = true;
            s_WorkFileFN = s_FN;

            return bRetVal;
        }
        public string GetInputFN()
        {
            return s_InputFN;
        }
        public string GetOutputFN()
        {
            return s_OutputFN;
        }
        public string GetWorkFileFN()
        {
            return s_WorkFileFN;
        }
        /// <summary>
        /// Reads the input file, merges its lines into the existing work file and writes the work
        /// file back. A missing or unreadable input, or a work file that exists but cannot be
        /// read, returns its error before anything is written.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError CreateOrAppendWorkFile()
        {
            BosonCommonInterface bci = new BosonCommonInterface();
            FileInfo fi = null;
            BosonCommonInterface.e_FileInfoError eRetval;
            List<string> lines = new List<string>();

            // The helper gets both names before GetFileInfo and GetFileContents are called on this
            // same instance.
            bci.SetInputFN(s_InputFN);
            bci.SetWorkFileFN(s_WorkFileFN);

            // Both input checks run before the work file is touched, so a bad input returns
            // without reading or writing it.
            eRetval = bci.GetFileInfo(ref fi);
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return eRetval;
            }
            eRetval = bci.GetFileContents(ref lines);
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                System.Console.WriteLine("error on GetFileContents");
                return eRetval;
            }

            //-------------------------------------------
            // register likely key fields for the run
            // to marry up etc
            // first go and find out if a work file exists already,
            // if it does then grab it into the recordset as new 
            //   <Meter> to be slurped in.
            //-------------------------------------------
            cls_WorkFile cwf = new cls_WorkFile();

            eRetval = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            //-------------------------------
            cwf = cwf.DeSerializeObjectFromFile(ref eRetval, s_WorkFileFN);
            // A failed read is fatal only when a work file exists at that path. When none exists,
            // the error is ignored and the run goes on with whatever object the call returned, as
            // on a first run.
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError && File.Exists(s_WorkFileFN))
            {
                return eRetval;
            }

            // Its boolean result is ignored; the status returned comes only from the serialization
            // step.
            LoadContentsFromTextList(lines, cwf);

            eRetval = bci.SerializeInputFileObjectToFile(cwf);
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                System.Console.WriteLine("Error when serializing workfile to file.");
            }

            return eRetval;
        }
        public string CleanString(string s_Input_String)
        {
            // Quotes and ampersands are removed, "&amp;" before "&" so the entity leaves no stray
            // "amp;" behind.
            return s_Input_String.Replace("'", "").Replace("\"", "").Replace("&amp;", "").Replace("&", "");
        }
        /// <summary>
        /// Every list entry becomes one cls_Meter, and meters are gathered into a cls_Route.
        /// UpdateStats is called on the route before it is handed to wf.AddOrReplaceRoute. An empty
        /// list creates no route and adds nothing to wf, and the method returns true in every case.
        /// </summary>
        public bool LoadContentsFromTextList(List<string> list, cls_WorkFile wf)
        {
            bool bRetVal = true;
            string line;
            string hrName = "0000";
            string s_AccountID = "";
            string s_Name = "";
            string s_Address1 = "";
            string s_Address2 = "";
            string s_Service_No = "";
            string s_HighTariff = "";
            string s_LowTariff = "";
            string s_TariffType = "";
            string s_Note = "";
            int i_CustomerNumber = 0;
            string s_IsRemote = "";
            string s_MeterID = "";
            string s_Meter_Type = "";
            int i_Digit_Length = 0;
            int i_Digit_High = 0;
            string s_Read_Type = "";
            int i_Economy = 0;
            int i_Scale_Factor = 0;
            int i_Unit_Factor = 0;
            int i_High_Reading = 0;
            int i_Low_Reading = 0;
            string s_AlarmFlags = "";
            string s_Route_Number = "";
            string s_Sequence = "";
            string s_Extra_Seq = "";
            string s_Notes = "";
            string s_RouteSortOrder = "";
            // bNewRun opens the first route on the first line. routeUnstored records that the
            // current route holds meters not yet handed to wf.
            bool bNewRun = true;

            bool routeUnstored = false;

            string curHRName = "";

            cls_Route currRoute = new cls_Route();

            foreach (string line1 in list)
            {
                // Every field is reset for each line, so no value from the previous line can carry
                // into this meter.
                hrName = "0000";
                s_AccountID = "";
                s_Name = "";
                s_Address1 = "";
                s_Address2 = "";
                s_Service_No = "";
                s_HighTariff = "";
                s_LowTariff = "";
                s_TariffType = "";
                s_Note = "";
                i_CustomerNumber = 0;
                s_IsRemote = "";
                s_MeterID = "";
                s_Meter_Type = "";
                i_Digit_Length = 0;
                i_Digit_High = 0;
                s_Read_Type = "";
                i_Economy = 0;
                i_Scale_Factor = 0;
                i_Unit_Factor = 0;
                i_High_Reading = 0;
                i_Low_Reading = 0;
                s_AlarmFlags = "";
                s_Route_Number = "";
                s_Sequence = "";
                s_Extra_Seq = "";
                s_Notes = "";
                s_RouteSortOrder = "";

                // Padding and then cutting to 204 characters keeps every fixed Substring below in
                // range. A 50-character line gains spaces, so fields that start past its end come
                // out empty after Trim, and text beyond column 204 is dropped.
                line = (line1).PadRight(204).Substring(0, 204);
                //-------------------------
                hrName = "0000";

                // Field layout by zero-based column: account 2 to 16, route 17 to 24, address 25
                // to 42, tariff code 43, high reading 45 to 53, low reading 54 to 62, name 63 to
                // 82, sequence 83 to 102, second address 103 to 122, read type 123, economy 124 to
                // 131.
                s_AccountID = CleanString(line.Substring(2, 15).Trim());
                //--------------------------
                s_Service_No = "";

                s_Name = CleanString(line.Substring(63, 20).Trim());

                s_Address1 = CleanString(line.Substring(25, 18).Trim());

                s_Address2 = CleanString(line.Substring(103, 20).Trim());

                s_HighTariff = "";

                s_LowTariff = "A";

                s_TariffType = CleanString(line.Substring(43, 1).Trim());
                //-------------------------
                try
                {
                    // The customer number is the last six columns of the account field, 11 to 16.
                    // int.Parse accepts surrounding spaces, so "  4711" gives 4711, while blanks
                    // or letters throw and fall back to 0.
                    i_CustomerNumber = int.Parse(line.Substring(11, 6));
                }
                catch
                {
                    i_CustomerNumber = 0;
                }
                //-------------------------
                s_Note = CleanString(line.Substring(43, 1).Trim());

                s_IsRemote = "RDG";

                s_MeterID = "L";

                try
                {
                    i_Digit_Length = 8;
                }
                catch
                {
                    i_Digit_Length = 0;
                }

                i_Digit_High = 0;

                s_Read_Type = CleanString(line.Substring(123, 1).Trim());

                // A blank read type defaults to "S", which the output side writes back as "M".
                if (s_Read_Type.Length == 0)
                {
                    s_Read_Type = "S";
                }
                if (s_Read_Type == "M")
                {
                    // expedient hack because possible imported converted DCI sourced files
                    // produce "M" for manual.
                    s_Read_Type = "S";
                }
                if (s_Read_Type == "B")
                {
                    // another expedient hack.  Same deal.
                    s_Read_Type = "P";
                }

                try
                {
                    // Economy reads eight columns, 124 to 131; blank or non-numeric text gives 0.
                    i_Economy = int.Parse(line.Substring(124, 8));
                }
                catch
                {
                    i_Economy = 0;
                }

                i_Scale_Factor = 0;

                i_Unit_Factor = 0;
                //-------------------------
                try
                {
                    // Nine digits always fit an int, since 999,999,999 is below int.MaxValue. Only
                    // blank or non-numeric text reaches the catch and yields 0.
                    i_High_Reading = int.Parse(line.Substring(45, 9));
                }
                catch
                {
                    i_High_Reading = 0;
                }
                //-------------------------
                try
                {
                    i_Low_Reading = int.Parse(line.Substring(54, 9));
                }
                catch
                {
                    i_Low_Reading = 0;
                }

                s_AlarmFlags = "";
                //-------------------------
                s_Route_Number = CleanString(line.Substring(17, 8).Trim());
                // Leading zeros are dropped: "00012345" becomes "12345", and an all-zero route
                // field becomes an empty string. The sort order gets the same treatment from the
                // same columns, while the notes keep the zeros.
                s_Route_Number = s_Route_Number.TrimStart(new Char[] { '0' });
                //-------------------------
                s_RouteSortOrder = CleanString(line.Substring(17, 8).Trim());
                s_RouteSortOrder = s_RouteSortOrder.TrimStart(new Char[] { '0' });

                s_Sequence = CleanString(line.Substring(83, 20).Trim());
                //-------------------------

                s_Extra_Seq = "";

                s_Notes = CleanString(line.Substring(17, 8).Trim());

                // The first line opens a route named with hrName and marks it unstored. A later
                // line closes the current route and opens another only when hrName differs from
                // curHRName. Because hrName is "0000" on every line, the name never changes after
                // the first line, and every meter of one call lands in the same route.
                if (bNewRun)
                {
                    curHRName = hrName;
                    bNewRun = false;

                    //---------------------
                    currRoute = new cls_Route(hrName);
                    //---------------------
                    routeUnstored = true;
                    //---------------------
                }
                //------------------------

                if (hrName != curHRName)
                {
                    // now off to a new Route
                    //   save the previous one
                    if (routeUnstored)
                    {
                        //--------------------
                        currRoute.UpdateStats();
                        //--------------------
                        wf.AddOrReplaceRoute(currRoute);
                        //--------------------
                        routeUnstored = false;
                        //--------------------
                    }

                    //--------------------
                    currRoute = new cls_Route(hrName);
                    //--------------------
                    routeUnstored = true;
                    //--------------------
                    curHRName = hrName;
                    //--------------------
                }

                // The arguments are positional and must follow the cls_Meter constructor's order.
                // The meter type is empty, and the last two arguments are empty strings.
                cls_Meter aMeter = new cls_Meter(hrName, s_AccountID, s_Service_No, s_Extra_Seq, s_Name, s_Address1, s_Address2,
                                s_HighTariff, s_LowTariff, s_TariffType, i_CustomerNumber, s_Note, s_IsRemote, s_MeterID,
                                i_Digit_Length, i_Digit_High, s_Read_Type, i_Economy, i_Scale_Factor, i_Unit_Factor,
                                i_High_Reading, i_Low_Reading, s_AlarmFlags, s_Route_Number, s_RouteSortOrder, s_Sequence, s_Notes,
                                s_Meter_Type, "", "");

                currRoute.AddMeter(aMeter);
            }
            // The last route is stored only here, after the loop; without this step the final
            // group of meters would never reach wf.
            if (routeUnstored)
            {
                //--------------------
                currRoute.UpdateStats();
                //--------------------
                wf.AddOrReplaceRoute(currRoute);
                //--------------------
                routeUnstored = false;
                //--------------------
            }

            return bRetVal;
        }
    }
}
