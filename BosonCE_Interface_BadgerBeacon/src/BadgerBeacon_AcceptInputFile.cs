/*
 * Turns a comma-separated meter input file into route records, merges them into a serialized work
 * file, and logs rejected or doubtful lines to an exceptions file. CreateOrAppendWorkFile drives
 * the run: it clears the old exceptions file, reads the input lines, and maps header names to
 * column positions through a fresh if_Col_Dict. It then loads any existing work file and hands the
 * lines to LoadContentsFromTextList. That method builds one cls_Meter per data line and groups
 * consecutive lines with the same route into cls_Route objects added to the work file. The column
 * dictionary is kept in a field, so LoadContentsFromTextList relies on CreateOrAppendWorkFile
 * having built it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GarbeVel
{
    /// <summary>
    /// Filenames are set through the setters before CreateOrAppendWorkFile runs, which passes the
    /// input, exception and work-file names on to BosonCommonInterface and if_Exception_List; the
    /// output name is only stored and returned by this class.
    /// </summary>
    public class BadgerBeacon_AcceptInputFile

    {
        const string s_VersionString = "1.0.4";

        public string GetVersionString()
        {
             return s_VersionString;
        }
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

        public bool SetExceptionFN(string s_FN)
        {
            bool b_retval;
            b_retval = true;
            s_ExceptionFN = s_FN;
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
        public string GetExceptionFN()
        {
            return s_ExceptionFN;
        }
        public string GetWorkFileFN()
        {
            return s_WorkFileFN;
        }

        /// <summary>
        /// Returns the first error it meets. Otherwise it returns NoError, or InputFileErrors when
        /// any line failed a length check; in that case the work file is not rewritten but the
        /// exceptions are still written. Each call builds a new column dictionary and exception
        /// list, so column positions and exceptions from an earlier call do not carry over.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError CreateOrAppendWorkFile()
        {

            BosonCommonInterface if_process = new BosonCommonInterface();
            if_process.SetInputFN(s_InputFN);
            if_process.SetExceptionFN(s_ExceptionFN);
            if_process.SetWorkFileFN(s_WorkFileFN);
            // DetermineColumnIndex sets this when the header has no Read_Sequence column, and
            // LoadContentsFromTextList then numbers the lines itself.
            bool b_auto_assign_sequence = false;

            if_col_dict = new if_Col_Dict();
            excl = new if_Exception_List();
            // Constructing the list also empties the static exception list shared by all
            // if_Exception_List instances; exceptions go to the exception filename.
            excl.Set_Output_FN(s_ExceptionFN);

            BosonCommonInterface.e_FileInfoError errrc;

            /************************************************************************/
            /* Clear any exceptions that occured on previous attempts to process    */
            /************************************************************************/
            BosonCommonInterface.e_FileInfoError err = excl.EraseExceptionsFile();
            // Erasing first means a run that stops early does not leave an earlier run's
            // exceptions file behind. A failure to erase ends the call before the input is
            // touched.
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
                return err;

            /************************************************************************/
            /* Open the input file for reading                                      */
            /************************************************************************/

            FileInfo fileInfo = null;
            // GetFileInfo acts on the input name given to if_process above; an error here ends the
            // call without writing an exceptions file.
            errrc = if_process.GetFileInfo(ref fileInfo);
            if ( errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
                return errrc;

            /************************************************************************/
            /* Check input file for required header columns                         */
            /************************************************************************/
            /* 1.  Get all the strings in an input array                            */
            /************************************************************************/
            List<string> if_list = new List<string>();
            // A read error is only logged and processing goes on with whatever if_list holds;
            // DetermineColumnIndex turns an empty list into FileInfoError_EmptyFile.
            errrc = if_process.GetFileContents(ref if_list);
            if (errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                System.Console.WriteLine("error on GetFileContents");
            }
             
            /************************************************************************/
            /* 2.  Assign column indexes from the header row using the column       */
            /*     dictionary that contains all the possible col names              */
            /************************************************************************/
            if (if_col_dict.DetermineColumnIndex(if_list, ref errrc, ref excl, ref b_auto_assign_sequence)== false)
            {
                // Missing required columns stop the load, but the exceptions that describe them
                // are still written. A failure to write them is returned in place of the column
                // error held in errrc.
                err = excl.WriteExceptionsToFile();
                if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
                    return err;
                else
                    return errrc;
            }

            cls_WorkFile wf = new cls_WorkFile();
            // DetermineColumnIndex can leave FileInfoError_NotValidColumns in errrc while still
            // returning true, when it falls back to auto-numbering. Resetting errrc here keeps
            // that value from being read as a work-file load failure below.
            errrc = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            // Loads the existing work file so new routes are merged into it rather than starting
            // over. Only a missing work file starts over; one that cannot be read returns its error.
            wf = wf.DeSerializeObjectFromFile(ref errrc, s_WorkFileFN);
            if (errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError && File.Exists(s_WorkFileFN))
            {
                return errrc;
            }

            // The merged work file is serialized only when every line passed the length checks;
            // otherwise nothing is saved and the call reports InputFileErrors.
            if (LoadContentsFromTextList(if_list, wf, excl, b_auto_assign_sequence))
            {
                // if_process was given s_WorkFileFN above, so this writes the routes loaded from
                // the old work file together with the ones just added.
                errrc = if_process.SerializeInputFileObjectToFile(wf);
                if (errrc != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
                {
                    System.Console.WriteLine("Error when serializing workfile to file.");
                    return errrc;
                }
            }
            else
            {
                errrc = BosonCommonInterface.e_FileInfoError.FileInfoError_InputFileErrors;
            }


            // Exceptions are written on both paths, so warnings such as the auto-numbering notice
            // reach the file even on success. A failure here replaces the result held in errrc.
            err = excl.WriteExceptionsToFile();
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
                return err;


            return errrc;
        }

        /// <summary>
        /// Strips single quotes, double quotes and ampersands from a field. "&amp;amp;" is removed
        /// before "&amp;", because removing "&amp;" first would leave "amp;" behind. Example: Smith
        /// &amp;amp; Jones becomes Smith  Jones, with two spaces.
        /// </summary>
        public string CleanString(string s_Input_String)
        {
            return s_Input_String.Replace("'", "")
                .Replace("\"", "")
                .Replace("&amp;", "")
                .Replace("&", "");
        }
        /// <summary>
        /// Expects the first entry of list to be the header row and every later entry to be one
        /// data line. Fields are located using the column positions already stored in if_col_dict.
        /// Returns false when any line failed an ID length check. Those lines are still added as
        /// meters, so wf holds them either way.
        /// </summary>
        public bool LoadContentsFromTextList(List<string> list,
                                             cls_WorkFile wf,
                                             if_Exception_List excl,
                                             bool b_Auto_Assign_Sequence)
        {

            bool b_retval = true;

            string s_text;
            int col_idx;
            // Counts data lines when auto-numbering is on, so sequence numbers run 1, 2, 3 across
            // the whole file and do not restart when the route changes.
            int i_Auto_Assign_Sequence = 0;
            int lines_processed = 0;
            // Incremented once per failed length check, so a line that fails two checks counts
            // twice; any nonzero value makes the method return false.
            int lines_skipped = 0;

            if_Exception if_ex;


            /* Build Col Vars */
            string s_service_point_route = "";
            string s_service_point_cycle = "";
            string s_account_id = "";
            string s_service_point_id = "";
            string s_location_id = "";
            string s_account_full_name = "";
            string s_location_address_1 = "";
            string s_location_address_2 = "";
            string s_meter_id = "";
            string s_record_type = "";
            string s_service_type = "";
            int i_read_sequence = 0;
            string s_service_point_type = "";
            string s_read_code = "";
            string s_read_method = "";
            int i_dials = 0;
            int i_reading_val = 0;
            string s_endpoint_type = "";
            int i_previous_read = 0;
            int i_reading_time_val = 0;
            int i_reading_code_val = 0;
            int i_high_read_limit = 0;
            int i_low_read_limit = 0;
            string s_reader_init = "";
            string s_endpoint_sn = "";
            string s_comment = "";
            string s_id = "";
            string s_source_filename = "";

            /* Various Inits */
            bool b_first_line = true;
            bool b_first_detail = true;
            bool b_found_one = false;
            // Holds the route value of the line before, so a change of route can be detected.
            string last_route = "";
            // The route being filled. It is handed to the work file when the route value changes,
            // and once more after the loop.
            cls_Route route = new cls_Route();
            cls_Meter m;

            foreach (string s in list)
            {
                /* Skim off the header row */
               if (b_first_line)
               {
                   b_first_line = false;
                   // The header line is kept and passed to every cls_Meter built below, together
                   // with that meter's own raw line s.
                   s_source_filename = s;
                   continue;
               }

               lines_processed++;
               // Every field is reset for each line so that values from the previous line never
               // carry over. The route starts at "00", which the cycle fallback below treats as
               // unset.
               s_service_point_route = "00";
               s_service_point_cycle = "";
               s_account_id = "";
               s_service_point_id = "";
               s_location_id = "";
               s_account_full_name = "";
               s_location_address_1 = "";
               s_location_address_2 = "";
               s_meter_id = "";
               s_record_type = "A";
               s_service_type = "W";
               s_service_point_type = "";
               s_read_code = "RDG";
               s_read_method = "L";
               // A Dials column, when present, overwrites this default of 6, but an unparsable
               // Dials value becomes 0, not 6.
               i_dials = 6;
               i_reading_val = 0;
               s_endpoint_type = "S";
               i_previous_read = 0;
               i_reading_time_val = 0;
               i_reading_code_val = 0;
               i_high_read_limit = 0;
               i_low_read_limit = 0;
               s_reader_init = "";
               s_endpoint_sn = "";
               s_comment = "";
               s_id = "";

               i_read_sequence = 0;

               // The number is set before the columns are read. When the flag comes from
               // DetermineColumnIndex, the Read_Sequence column is unassigned, so nothing below
               // overwrites it.
               if (b_Auto_Assign_Sequence)
               {
                   i_Auto_Assign_Sequence++;
                   i_read_sequence = i_Auto_Assign_Sequence;
               }

               /* Parse out the comma-delimited fields in the Input String; a quoted field keeps its commas */
               string[] line_strings = if_Col_Dict.SplitLine(s);

                
               /* Loop through all the columns but process only those which have an assigned column index */
               foreach (KeyValuePair<string, if_Col> pair in if_col_dict.col_dict)
               {
                   // Columns that found no header match still hold col_idx_not_assigned and are
                   // skipped, leaving the per-line defaults set above.
                   col_idx = pair.Value.col_idx;

                   if (col_idx != if_Col_Dict.col_idx_not_assigned)
                   {
                       /* verify there is data at that column index */
                       if (col_idx < line_strings.Length)
                       {
                           // Fields are trimmed and cleaned of quotes and ampersands. A line with
                           // fewer fields than the column position gets the marker !idx! instead,
                           // which the numeric columns below parse to 0.
                           s_text = CleanString(line_strings[col_idx].Trim());
                       }
                       else
                       {
                           s_text = "!idx!";
                       }

                       if (pair.Value.col_name == if_Col_Dict.col_name_ServicePointRoute)
                       {
                           s_service_point_route = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_ServicePointCycle)
                       {
                           s_service_point_cycle = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_AccountID)
                       {
                           s_account_id = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_LocationID)
                       {
                           s_location_id = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_Service_PointID)
                       {
                           s_service_point_id = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_AccountFullName)
                       {
                           s_account_full_name = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_Location_Address_Line1)
                       {
                           s_location_address_1 = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_Location_Address_Line2)
                       {
                           s_location_address_2 = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_ServicePointType)
                       {
                           // Service_Point_Type feeds both the service type, which otherwise stays
                           // W, and the service point type.
                           s_service_type = s_text.Trim();
                           s_service_point_type = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_ReadSequence)
                       {
                           /* Sequence Number */
                           try
                           {
                               // Any parse failure, including the !idx! marker or an empty field,
                               // gives 0 instead of rejecting the line; the other numeric columns
                               // below follow the same rule.
                               i_read_sequence = int.Parse(s_text);
                           }
                           catch
                           {
                               i_read_sequence = 0;
                           }

                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_Dials)
                       {
                           try
                           {
                               i_dials = int.Parse(s_text);
                           }
                           catch
                           {
                               i_dials = 0;
                           }
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_PreviousRead)
                       {
                           try
                           {
                               i_previous_read = int.Parse(s_text);
                           }
                           catch
                           {
                               i_previous_read = 0;
                           }
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_LowReadLimit)
                       {
                           try
                           {
                               i_low_read_limit = int.Parse(s_text);
                           }
                           catch
                           {
                               i_low_read_limit = 0;
                           }
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_HighReadLimit)
                       {
                           try
                           {
                               i_high_read_limit = int.Parse(s_text);
                           }
                           catch
                           {
                               i_high_read_limit = 0;
                           }
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_EndpointSN)
                       {
                           s_endpoint_sn = s_text.Trim();

                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_EndpointType)
                       {
                           // Endpoint type codes are remapped: C becomes S, D becomes P, and Z and
                           // N both become R. Any other value passes through unchanged, and a file
                           // without this column keeps S.
                           s_endpoint_type = s_text.Trim();
                           if (s_endpoint_type == "C")
                           {
                               s_endpoint_type = "S";
                           }
                           if (s_endpoint_type == "D")
                           {
                               s_endpoint_type = "P";
                           }
                           if (s_endpoint_type == "Z")
                           {
                               s_endpoint_type = "R";
                           }
                           if (s_endpoint_type == "N")
                           {
                               s_endpoint_type = "R";
                           }

                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_Meter_Note)
                       {
                           s_comment = s_text.Trim();
                       }
                       if (pair.Value.col_name == if_Col_Dict.col_name_MeterID)
                       {
                           s_id = s_text.Trim();
                       }


                       // This check runs after every column, so the order in which route and cycle
                       // are read does not matter. Once both are read, a route of empty, 0 or 00
                       // takes the cycle value when the cycle is not empty. Example: route 0 with
                       // cycle 12 gives route 12, while route 0 with an empty cycle stays 0.
                       if ((s_service_point_route.Length == 0 || s_service_point_route == "0" || s_service_point_route == "00") )
                       {
                           if(s_service_point_cycle.Length > 0)
                           {
                               s_service_point_route = s_service_point_cycle;
                           }
                       }

                   }
               }
               // The first data line opens the first route here, so the change-of-route handling
               // below does not fire for it.
               if (b_first_detail)
               {
                   last_route = s_service_point_route;
                   route = new cls_Route(s_service_point_route);
                   b_found_one = true;
                   b_first_detail = false;
               }

               /********************************************************/
               /* Change of Route, create, update, or replace           */
               /*********************************************************/
               if (s_service_point_route != last_route)
               {
                   // Lines are grouped in consecutive runs: when the route value changes, the
                   // finished route has its stats updated and goes to AddOrReplaceRoute, and a new
                   // route starts. A route value that appears again later in the file starts a
                   // fresh cls_Route, which is passed to AddOrReplaceRoute again.
                   if (b_found_one)
                   {
                       route.UpdateStats();
                       wf.AddOrReplaceRoute(route);
                       b_found_one = false;
                   }
                   route = new cls_Route(s_service_point_route);
                   b_found_one = true;
                   last_route = s_service_point_route;

               }
               /********************************************************/
               /* Validate input data                                   */
               /*********************************************************/

               if (s_account_id.Length > 15)
               {
                   // Each length check records an error-level exception that carries the line
                   // number, account, location, name, first address line and meter ID for context.
                   // The limits are 15 characters for account and location IDs, 5 for the service
                   // point ID and 10 for the endpoint serial.
                   if_ex = new if_Exception("Account_ID len > 15 characters", false, s_account_id,
                                                   "Line#", lines_processed.ToString(),
                                                   "Account_ID", s_account_id,
                                                   "Location_ID", s_location_id,
                                                   "Name", s_account_full_name,
                                                   "Addr1", s_location_address_1,
                                                   "Meter_ID", s_id);
                   excl.Add_To_Exception_List(if_ex);
                   lines_skipped++;
               }
               if (s_location_id.Length > 15)
               {
                   if_ex = new if_Exception("Location_ID len > 15 characters", false, s_location_id,
                                                   "Line#", lines_processed.ToString(),
                                                   "Account_ID", s_account_id,
                                                   "Location_ID", s_location_id,
                                                   "Name", s_account_full_name,
                                                   "Addr1", s_location_address_1,
                                                   "Meter_ID", s_id);
                   excl.Add_To_Exception_List(if_ex);
                   lines_skipped++;
               }

               if (s_service_point_id.Length > 5)
               {
                   if_ex = new if_Exception("ServicePointID len > 5 characters", false, s_service_point_id,
                                                   "Line#", lines_processed.ToString(),
                                                   "Account_ID", s_account_id,
                                                   "Location_ID", s_location_id,
                                                   "Name", s_account_full_name,
                                                   "Addr1", s_location_address_1,
                                                   "Meter_ID", s_id);
                   excl.Add_To_Exception_List(if_ex);
                   lines_skipped++;
               }

               if (s_endpoint_sn.Length > 10)
               {
                   if_ex = new if_Exception("Endpoint_SN len > 10 characters", false, s_endpoint_sn,
                                                   "Line#", lines_processed.ToString(),
                                                   "Account_ID", s_account_id,
                                                   "Location_ID", s_location_id,
                                                   "Name", s_account_full_name,
                                                   "Addr1", s_location_address_1,
                                                   "Meter_ID", s_id);
                   excl.Add_To_Exception_List(if_ex);
                   lines_skipped++;
               }
               if (s_account_full_name.Length > 30)
               {
                   // Names and address lines over 30 characters and meter IDs over 20 are cut
                   // without raising an exception; for example, a 35-character name keeps its
                   // first 30 characters.
                   s_account_full_name = s_account_full_name.Substring(0, 30);
               }
               if (s_location_address_1.Length > 30)
               {
                   s_location_address_1 = s_location_address_1.Substring(0, 30);
               }
               if (s_location_address_2.Length > 30)
               {
                   s_location_address_2 = s_location_address_2.Substring(0, 30);
               }
               if (s_id.Length > 20)
               {
                   s_id = s_id.Substring(0, 20);
               }
               /* Add a meter to the current route */ 
               m = new cls_Meter(s_service_point_route
                                    , s_account_id
                                    , s_service_point_id
                                    , s_location_id
                                    , s_account_full_name
                                    , s_location_address_1
                                    , s_location_address_2
                                    , s_meter_id
                                    , s_record_type
                                    , s_service_type
                                    , i_read_sequence
                                    , s_service_point_type
                                    , s_read_code
                                    , s_read_method
                                    , i_dials
                                    , i_reading_val
                                    , s_endpoint_type
                                    , i_previous_read
                                    , i_reading_time_val
                                    , i_reading_code_val
                                    , i_high_read_limit
                                    , i_low_read_limit
                                    , s_reader_init
                                    , s_endpoint_sn
                                    , s_endpoint_sn
                                    , s_comment
                                    , s_id
                                    , ""
                                    , s_source_filename
                                    , s);
               
               // The meter is added whether or not it failed a length check above.
               route.AddMeter(m);


            } /* next line */

            
            // Flushes the last route, which the change-of-route check never reaches. With no data
            // lines b_found_one is still false, and nothing is added.
            if (b_found_one)
            {
                route.UpdateStats();
                wf.AddOrReplaceRoute(route);
                b_found_one = false;
            }

            if (lines_skipped > 0)
            {
                b_retval = false;
            }

            return b_retval;
        }

        string s_InputFN = "";
        string s_OutputFN = "";
        string s_ExceptionFN = "";
        string s_WorkFileFN = "";

        /// <summary>
        /// Built anew by CreateOrAppendWorkFile on each call and read by LoadContentsFromTextList;
        /// it stays null until CreateOrAppendWorkFile has run.
        /// </summary>
        if_Col_Dict if_col_dict ;
        if_Exception_List excl ;

    }
}
