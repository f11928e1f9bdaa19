/*
 * Writes an output file for selected routes from the serialized work file, appending reading
 * results to each meter's original input line. CreateOutputFile loads the work file and passes it,
 * with the processed readings, to BuildTextListFromWorkFile. That method keeps only the routes
 * listed by SetRouteFilter and builds a header plus one line per meter through AssembleOutputLine.
 * The lines are then written by BosonCommonInterface.PutFileContents. SetRouteFilter must run
 * before the build, since a_RouteNo starts out null.
 */
using System;
using System.Collections.Generic;

namespace GarbeVel
{
    public class BadgerBeacon_CreateOutputFile
    {
        public bool SetInputFN(string s_FN)
        {
            bool b_retval;
            b_retval = true;
            s_InputFN = s_FN;
            return b_retval;
        }
        public bool SetOutputFN(string s_FN)
        {
            bool b_retval;
            b_retval = true;
            s_OutputFN = s_FN;
            return b_retval;
        }
        public bool SetWorkFileFN(string s_FN)
        {
            bool b_retval;
            b_retval = true;
            s_WorkFileFN = s_FN;
            return b_retval;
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
          /// Returns the work-file load error without writing anything; otherwise returns the
          /// result of PutFileContents, which is also logged when it fails.
          /// </summary>
          public BosonCommonInterface.e_FileInfoError CreateOutputFile(BosonCommonProcessedData pd)
        {
            BosonCommonInterface.e_FileInfoError errrc = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            BosonCommonInterface bci = new BosonCommonInterface();
            bci.SetOutputFN(s_OutputFN);
            bci.SetWorkFileFN(s_WorkFileFN);

            List<string> list = new List<string>();
            cls_WorkFile wf = new cls_WorkFile();
            wf = wf.DeSerializeObjectFromFile(ref errrc, s_WorkFileFN);
            // A work file that cannot be read returns its error, and no output file is written.
            if (errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return errrc;
            }

            BuildTextListFromWorkFile(ref list, wf, pd);

            errrc = bci.PutFileContents(list);
            if (errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                System.Console.WriteLine("error on PutFileContents");
            }



            return errrc;
        }
        /// <summary>
        /// The header comes from the first meter of the first route that passes the filter, with
        /// ten result column names appended, and it is written only once. If no route matches, the
        /// list stays empty. The method always returns true.
        /// </summary>
        public bool BuildTextListFromWorkFile(ref List <string> list, cls_WorkFile wf, BosonCommonProcessedData pd)
        {
            bool b_retval = true;
            string s;
            bool b_write_header;
            bool  b_found;

            b_write_header = true;

            foreach (cls_Route route in wf.Route_List)
            {
                b_found = false;

                // A route is kept when its number equals any filter entry, by exact string
                // comparison.
                foreach (string sRouteNo in a_RouteNo)
                {
                    if (sRouteNo == route.s_RouteNo)
                    {
                        b_found = true;
                    };
 
                };
                if (!b_found)
                {
                    continue;
                };

                foreach (cls_Meter mtr in route.Meter_List)
                {
                    if (b_write_header)
                    {
                        s = mtr.s_OrigHeader;

                        //Tamper_Mode,Read_Code,Trouble_Code,
                        //Read_Method,Current_Read,Current_Read_Time,Reader_Initials,Read_Code_1,Read_Code_2,Read_Code_3
                        s += ",Tamper_Mode,Read_Code,Trouble_Code,";
                        s += "Read_Method,Current_Read,Current_Read_Time,Reader_Initials,Read_Code_1,Read_Code_2,Read_Code_3";
                       

                        list.Add(s);
                        b_write_header = false;
                     }
                    s = "";

                    if (AssembleOutputLine(ref s, mtr, pd))
                    {
                        list.Add(s);
                    }

                }
            }; /* next entry is route list */




            return b_retval;
        }
        private bool AssembleOutputLine(ref string s, cls_Meter m, BosonCommonProcessedData pd)
        {
            bool b_retval = true;

            cls_Processed_Meter cpRead = null;
 
            s = m.s_OrigInput;

            // Readings are matched by the meter's account ID and service number.
            if (!pd.LookupReading(ref cpRead, m.s_AccountID, m.s_Service_No))
            {
                // Each output line gains ten fields, matching the ten appended header names.
                // Without a matching reading, Read_Code and Read_Method are N and the other eight
                // fields are empty.
                s += ",,N,,N,,,,,,";  /* No match, no reading, and also skip match bits */
                return b_retval;
            }
            // With a matching reading the ten fields are: empty Tamper_Mode, R, empty
            // Trouble_Code, d, the reading, its timestamp, BosonCE as the reader initials, and
            // three empty read codes.
            s += ",";
            s += ",R";       /* R - read good */
            s += ",,d,";     /* d - read, L - manual keypad*/
            s += cpRead.i_Reading.ToString();
            s += ",";
            // The timestamp reads year-month-day hour:minute:second. The 00 format pads month
            // through second to two digits, while the year prints in full.
            s += 
                string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}",
                cpRead.d_ReadingDateTime.Year,
                cpRead.d_ReadingDateTime.Month,
                cpRead.d_ReadingDateTime.Day,
                cpRead.d_ReadingDateTime.Hour,
                cpRead.d_ReadingDateTime.Minute,
                cpRead.d_ReadingDateTime.Second);

            s += ",BosonCE";

            s += ",";

            s += ",";
            s += ",";

            return b_retval;
        }
        public void SetRouteFilter(string[] a_Route_No_Filter)
        {
             a_RouteNo = a_Route_No_Filter;
        }
        
        string s_InputFN = "";
        string s_OutputFN = "";
        string s_WorkFileFN = "";
        /// <summary>
        /// Null until SetRouteFilter is called, and BuildTextListFromWorkFile iterates it for every
        /// route.
        /// </summary>
        string[] a_RouteNo;

  


    }
}
