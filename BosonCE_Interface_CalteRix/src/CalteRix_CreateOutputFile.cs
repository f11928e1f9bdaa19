/*
 * Produces a fixed-width text output file from the stored work file, one line per meter in the
 * selected routes. SetRouteFilter must be called first with the route numbers to write, and the
 * file names must be set through the setters. CreateOutputFile loads the work file, and
 * BuildTextListFromWorkFile walks its routes and keeps those whose number is in the filter.
 * AssembleOutputLine builds each meter's line using any processed reading from pd, and the whole
 * list is then written through PutFileContents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GarbeVel
{
    public class CalteRix_CreateOutputFile
    {
        /// <summary>
        /// Set only by SetRouteFilter. It must be non-null before BuildTextListFromWorkFile runs,
        /// because the loop there iterates it directly.
        /// </summary>
        private string[] a_RouteNo;
        private string s_InputFN = "";
        private string s_OutputFN = "";
        private string s_WorkFileFN = "";
        //---------------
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
        /// Loads the stored work file and writes one fixed-width line per meter of the filtered
        /// routes; a work file that cannot be read, or a failed write, returns its error.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError CreateOutputFile(BosonCommonProcessedData pd)
        {
            BosonCommonInterface.e_FileInfoError eRetval = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            //-------------------

            BosonCommonInterface bci = new BosonCommonInterface();
            //---------------------

            bci.SetOutputFN(s_OutputFN);
            bci.SetWorkFileFN(s_WorkFileFN);

            List<string> outLines = new List<string>();

            //------------------------------
            cls_WorkFile cwf = new cls_WorkFile();

            //-------------------------------
            cwf = cwf.DeSerializeObjectFromFile(ref eRetval, s_WorkFileFN);
            // Any error from reading the work file returns before anything is written.
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return eRetval;
            }

            // The result of building is ignored; the returned status comes only from the write.
            BuildTextListFromWorkFile(ref outLines, cwf, pd);

            eRetval = bci.PutFileContents(outLines);
            if (eRetval != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                System.Console.WriteLine("error on PutFileContents");
            }

            return eRetval;
        }

        public void SetRouteFilter(string[] a_Route_No_Filter)
        {
            a_RouteNo = a_Route_No_Filter;
        }

        public bool BuildTextListFromWorkFile(ref List<string> list, cls_WorkFile wf, BosonCommonProcessedData pd)
        {
            bool bRetVal = true;
            string line;
            bool bRouteListed;

            // Routes come out in work file order, not filter order. Matching is exact string
            // comparison, so "0123" does not match a stored "123", and a route listed twice in the
            // filter is still written once.
            foreach (cls_Route aRoute in wf.Route_List)
            {
                bRouteListed = false;
                foreach (string s_RouteNo in a_RouteNo)
                {
                    if (s_RouteNo == aRoute.s_RouteNo)
                    {
                        bRouteListed = true;
                    }
                }
                if (bRouteListed)
                {
                    foreach (cls_Meter aMeter in aRoute.Meter_List)
                    {
                        line = "";
                        // AssembleOutputLine returns true on every path, so every meter of a
                        // listed route produces a line.
                        if (AssembleOutputLine(ref line, aMeter, pd))
                        {
                            list.Add(line);
                        }
                    }
                }
            }

            return bRetVal;
        }

        private bool AssembleOutputLine(ref string s, cls_Meter m, BosonCommonProcessedData pd)
        {
            bool bRetValue = true;

            cls_Processed_Meter cpm = null;
            // 204 is only the starting capacity; the line built below is 133 characters when every
            // value fits its width.
            StringBuilder s_build = new StringBuilder("", 204);

            string s_Service_No = "";
            string s_Name = "";
            string s_Address1 = "";
            string s_Address2 = "";
            string s_MeterID = "";
            string s_Read_Status = "";
            string s_Reader_Note = "";
            string s_Meter_Type = "";

            string s_E_Total = "";

            //--------------
            string s_D_RHIS = "";
            string s_C_RLOW = "";

            string s_Read_Method = "";
            string s_Reading = "";

            // The processed reading is looked up by account and service number; the line below
            // carries it in the first 9-digit reading field, or zeros when there is none.
            bool readingOK = pd.LookupReading(ref cpm, m.s_AccountID, m.s_Service_No);

            bRetValue = true;

            if (readingOK)
            {
                s_Read_Status = cpm.s_Read_Status;
                //-----------------------
                string s_Year = cpm.d_ReadingDateTime.Year.ToString();
                string s_Date = string.Format("{0:00}{1:00}{2:00}", cpm.d_ReadingDateTime.Month, cpm.d_ReadingDateTime.Day, s_Year.Substring(2, 2));
                // The reading is zero-padded to nine digits, so 1234 becomes "000001234"; a
                // negative value gains a leading minus and is one character wider.
                s_Reading = string.Format("{0:000000000}", cpm.i_Reading);
                string s_Reader_ID = cpm.s_ReaderID;

                string s_Time = string.Format("{0:00}{1:00}{2:00}", cpm.d_ReadingDateTime.Hour, cpm.d_ReadingDateTime.Minute, cpm.d_ReadingDateTime.Second);
                s_MeterID = cpm.s_MeterID;
                string s_Trouble_Code01 = cpm.s_Trouble_Code01;
                //-------------------
            }

            if (!readingOK)
            {
                string s_Date = string.Format("{0:00}{1:00}{2:00}", 0, 0, 0);

                s_Reading = string.Format("{0:000000000}", 0);

                string s_Time = string.Format("{0:00}{1:00}{2:00}", 0, 0, 0);

                s_MeterID = m.s_MeterID;
            }


            // Layout by zero-based column: two spaces, account 2 to 16, meter ID 17 to 24, address
            // 25 to 42, meter type at 43 and again at 44, a space at 45, reading 46 to 54, low
            // reading 55 to 63, name 64 to 83, reader note 84 to 103, second address 104 to 123,
            // read method 124, previous reading 125 to 132. PadRight never truncates, so any
            // longer value pushes every later field right.
            s_build.Append("  ");
            s_Service_No = m.s_AccountID.PadRight(15);
            s_build.Append(s_Service_No);
            // The meter ID written is always the work file's own value, whatever the lookup
            // returned.
            s_MeterID = m.s_MeterID;
            s_MeterID = s_MeterID.PadRight(8);
            s_build.Append(s_MeterID);

            s_Address1 = m.s_Address1.PadRight(18);
            s_build.Append(s_Address1);
            s_Meter_Type = m.s_Meter_Type.PadRight(1);
            s_build.Append(s_Meter_Type);
            s_Meter_Type = m.s_Meter_Type.PadRight(1);
            s_build.Append(s_Meter_Type);
            s_build.Append(" ");
            s_D_RHIS = s_Reading;
            s_build.Append(s_D_RHIS);
            s_C_RLOW = string.Format("{0:000000000}", m.i_Low_Reading);
            s_build.Append(s_C_RLOW);
            s_Name = m.s_Name.PadRight(20);
            s_build.Append(s_Name);
            s_Reader_Note = m.s_Reader_Note.PadRight(20);
            s_build.Append(s_Reader_Note);
            s_Address2 = m.s_Address2.PadRight(20);
            s_build.Append(s_Address2);
            s_Read_Method = m.s_Read_Method.PadRight(1);
            // P and S are mapped back to B and M, the reverse of the input side's mapping, so a
            // meter read in as B leaves as B.
            if (s_Read_Method == "P")
            {
                // another egregious hack   :(
                s_Read_Method = "B";
            }

            if (s_Read_Method == "S")
            {
                // another egregious hack   :(
                s_Read_Method = "M";
            }


            s_build.Append(s_Read_Method);
            // Eight digits, so 42 becomes "00000042"; values above 99,999,999 print wider and
            // lengthen the line.
            s_E_Total = string.Format("{0:00000000}", m.i_Previous_Reading);
            s_build.Append(s_E_Total);
            s = s_build.ToString();

            return bRetValue;
        }
    }
}
