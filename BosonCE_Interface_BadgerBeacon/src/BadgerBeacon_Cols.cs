/*
 * Defines the expected input columns and maps header names to field positions. if_Col_Dict fills a
 * dictionary of if_Col entries keyed by column name, each starting unassigned.
 * DetermineColumnIndex reads the header row, stores the position of every recognized name, and
 * reports required columns that are still unassigned. SplitLine breaks a line into fields; it is
 * used for the header here and for the data lines when they are loaded, so positions agree on both
 * sides.
 */
using System;
using System.Collections.Generic;


namespace GarbeVel
{
    /// <summary>
    /// One column's definition: its header name, its position in the line, whether the header must
    /// contain it, default values, and a flag that only Read_Method, Read, Read_Time and Meter_Note
    /// set.
    /// </summary>
    class if_Col
    {
        public if_Col(string name, int idx, bool required, string string_default, int int_default, bool bool_col_for_output)
        {
            col_name           = name ;
            col_idx            = idx ;
            col_required       = required ;
            col_string_default = string_default ;
            col_int_default    = int_default;
            col_for_output     = bool_col_for_output ;
        }

        public string  col_name  = "";
        /// <summary>
        /// Holds col_idx_not_assigned until DetermineColumnIndex finds the name in the header;
        /// after that it holds the zero-based field position.
        /// </summary>
        public int     col_idx ;
        public bool    col_required  = true ;
        public string  col_string_default = "";
        public int     col_int_default;
        public bool    col_for_output;
    }

    class if_Col_Dict
    {
        public const string col_name_AccountID               = "Account_ID";
        public const string col_name_AccountFullName         = "Account_Full_Name";
        public const string col_name_LocationID              = "Location_ID";
        public const string col_name_Location_Address_Line1  = "Location_Address_Line1";
        public const string col_name_Location_Address_Line2  = "Location_Address_Line2";
        public const string col_name_Service_PointID         = "Service_Point_ID";
        public const string col_name_ServicePointType        = "Service_Point_Type";
        public const string col_name_ServicePointRoute       = "Service_Point_Route";
        public const string col_name_ServicePointCycle       = "Service_Point_Cycle";
        public const string col_name_MeterID                 = "Meter_ID";
        public const string col_name_Dials                   = "Dials";
        public const string col_name_EndpointSN              = "Endpoint_SN";
        public const string col_name_EndpointType            = "Endpoint_Type";
        public const string col_name_PreviousRead            = "Previous_Read";
        public const string col_name_ReadSequence            = "Read_Sequence";
        public const string col_name_HighReadLimit           = "High_Read_Limit";
        public const string col_name_LowReadLimit            = "Low_Read_Limit";
        public const string col_name_Meter_Note              = "Meter_Note";
        public const string col_name_ReadMethod              = "Read_Method";
        public const string col_name_Read                    = "Read";
        public const string col_name_Read_Time               = "Read_Time";

        /// <summary>
        /// Marks a column absent from the header; LoadContentsFromTextList skips any column that
        /// still holds it.
        /// </summary>
        public const int col_idx_not_assigned = -1;

        public if_Col_Dict()
        {
            col_dict = new Dictionary<string, if_Col>();
            Build_ColDict();
        }

        /// <summary>
        /// Recreates the dictionary from scratch, which puts every column back to unassigned. Every
        /// column is required except Dials, Endpoint_SN, Endpoint_Type and the four added last.
        /// Dials carries an int default of 6.
        /// </summary>
        public void Build_ColDict()
        {
            col_dict = new Dictionary<string, if_Col>();

            //Input Columns
            if_Col IFC_AccountID = new if_Col(col_name_AccountID, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_AccountID, IFC_AccountID);

            if_Col IFC_AccountFullName = new if_Col(col_name_AccountFullName, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_AccountFullName, IFC_AccountFullName);

            if_Col IFC_LocationID = new if_Col(col_name_LocationID, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_LocationID, IFC_LocationID);

            if_Col IFC_Location_Address_Line1 = new if_Col(col_name_Location_Address_Line1, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_Location_Address_Line1, IFC_Location_Address_Line1);

            if_Col IFC_Service_PointID = new if_Col(col_name_Service_PointID, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_Service_PointID, IFC_Service_PointID);

            if_Col IFC_ServicePointType = new if_Col(col_name_ServicePointType, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_ServicePointType, IFC_ServicePointType);

            if_Col IFC_ServicePointRoute = new if_Col(col_name_ServicePointRoute, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_ServicePointRoute, IFC_ServicePointRoute);

            if_Col IFC_ServicePointCycle = new if_Col(col_name_ServicePointCycle, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_ServicePointCycle, IFC_ServicePointCycle);

            if_Col IFC_MeterID = new if_Col(col_name_MeterID, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_MeterID, IFC_MeterID);

            if_Col IFC_Dials = new if_Col(col_name_Dials, col_idx_not_assigned, false, "", 6, false);
            col_dict.Add(col_name_Dials, IFC_Dials);

            if_Col IFC_EndpointSN = new if_Col(col_name_EndpointSN, col_idx_not_assigned, false, "", 0, false);
            col_dict.Add(col_name_EndpointSN, IFC_EndpointSN);

            if_Col IFC_EndpointType = new if_Col(col_name_EndpointType, col_idx_not_assigned, false, "", 0, false);
            col_dict.Add(col_name_EndpointType, IFC_EndpointType);

            if_Col IFC_ReadSequence = new if_Col(col_name_ReadSequence, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_ReadSequence, IFC_ReadSequence);

            if_Col IFC_PreviousRead = new if_Col(col_name_PreviousRead, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_PreviousRead, IFC_PreviousRead);


            if_Col IFC_HighReadLimit = new if_Col(col_name_HighReadLimit, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_HighReadLimit, IFC_HighReadLimit);

            if_Col IFC_LowReadLimit = new if_Col(col_name_LowReadLimit, col_idx_not_assigned, true, "", 0, false);
            col_dict.Add(col_name_LowReadLimit, IFC_LowReadLimit);

            if_Col IFC_ReadMethod = new if_Col(col_name_ReadMethod, col_idx_not_assigned, false, "", 0, true);
            col_dict.Add(col_name_ReadMethod, IFC_ReadMethod);

            if_Col IFC_Read = new if_Col(col_name_Read, col_idx_not_assigned, false, "", 0, true);
            col_dict.Add(col_name_Read, IFC_Read);

            if_Col IFC_Read_Time = new if_Col(col_name_Read_Time, col_idx_not_assigned, false, "", 0, true);
            col_dict.Add(col_name_Read_Time, IFC_Read_Time);

            if_Col IFC_Meter_Note = new if_Col(col_name_Meter_Note, col_idx_not_assigned, false, "", 0, true);
            col_dict.Add(col_name_Meter_Note, IFC_Meter_Note);
        }


        /// <summary>
        /// Sets err and returns false for an empty list or for a missing required column, adding an
        /// error exception for each missing column. A missing Read_Sequence is only a warning: the
        /// method sets b_Auto_Assign_Sequence and still sets err to FileInfoError_NotValidColumns,
        /// yet can return true. Positions are not reset first, so repeated calls on one dictionary
        /// keep earlier matches.
        /// </summary>
        public bool DetermineColumnIndex(List<string> if_list,
                                         ref BosonCommonInterface.e_FileInfoError err,
                                         ref if_Exception_List excl,
                                         ref bool b_Auto_Assign_Sequence)
        {
            bool b_retval = true;
            string test_item;
            int col_idx;

            b_Auto_Assign_Sequence = false;

            // An empty list returns before any exception is added, so the exceptions file gets
            // only its header row.
            if (if_list.Count == 0)
            {
                System.Console.WriteLine("An empty file was discovered during AcceptInputFile.");
                err = BosonCommonInterface.e_FileInfoError.FileInfoError_EmptyFile;
                b_retval = false;
                return b_retval;
            }

            // Counts every header field, recognized or not, so positions line up with SplitLine's
            // output for the data lines.
            col_idx = 0;
            // Split on commas outside quotes, so a quoted header containing a comma keeps its
            // place. Example: for "Account_ID,X,Meter_ID", Account_ID gets 0 and Meter_ID gets 2.
            string[] arr_if_header = SplitLine(if_list[0]);
            foreach (string item in arr_if_header)
            {
                // Names must match exactly, including case and any surrounding spaces. Unknown
                // names are ignored but still advance the position, and a name that appears twice
                // keeps its later position.
                test_item = item.Replace("\"", "");

                if ( col_dict.ContainsKey(test_item))
                {
                    col_dict[test_item].col_idx = col_idx;
                }
                col_idx++;
            }
   
            foreach (KeyValuePair<string, if_Col> pair in col_dict)
            {
                // A column counts as missing only when it is both required and unassigned, so
                // optional columns such as Dials never produce an exception here.
                if (pair.Value.col_idx == col_idx_not_assigned && pair.Value.col_required == true)
                {
                    //Special case -  Read_Sequence may be omitted if the file was sorted in presequence.  
                    //Signal auto-assign of sequence numbers by using the flag.
                    if (pair.Value.col_name == col_name_ReadSequence)
                    {
                        // This branch leaves b_retval unchanged, so a file whose only gap is
                        // Read_Sequence still loads, with numbers assigned in line order.
                        b_Auto_Assign_Sequence = true;
                        string s = "Required column " + pair.Value.col_name + " is missing. Sequence numbers will be assigned. ";
                        System.Console.WriteLine(s); 
                        if_Exception if_ex = new if_Exception(s, true, "", "", "", "", "", "", "", "", "", "", "", "", "");
                        excl.Add_To_Exception_List(if_ex);
                        err = BosonCommonInterface.e_FileInfoError.FileInfoError_NotValidColumns;
                        //continue and do not set false on b_retval
                    }
                    else
                    {
                        b_retval = false;
                        string s = "Required column " + pair.Value.col_name + " is not assigned a column index ";
                        System.Console.WriteLine(s); 
                        if_Exception if_ex = new if_Exception(s, false, "", "", "", "", "", "", "", "", "", "", "", "", "");
                        excl.Add_To_Exception_List(if_ex);
                        err = BosonCommonInterface.e_FileInfoError.FileInfoError_NotValidColumns;
                    }
                }

            }

            return b_retval;
        }

        /// <summary>
        /// Splits one CSV line on the commas that stand outside double quotes. A field that starts
        /// with a quote runs to its closing quote, and a doubled quote inside it stands for one
        /// quote; quotes elsewhere are kept as text.
        /// </summary>
        public static string[] SplitLine(string s_Line)
        {
            // Fields are built character by character. b_quoted tracks whether the scan is inside
            // a quoted field, and b_field_start whether nothing has been read yet in the current
            // field.
            List<string> fields = new List<string>();
            System.Text.StringBuilder field = new System.Text.StringBuilder();
            bool b_quoted = false;
            bool b_field_start = true;

            for (int i = 0; i < s_Line.Length; i++)
            {
                char c = s_Line[i];
                // Inside quotes, a doubled quote adds a single quote and skips its partner; for
                // example, the field "say ""hi""" yields say "hi".
                if (b_quoted && c == '"' && i + 1 < s_Line.Length && s_Line[i + 1] == '"')
                {
                    field.Append(c);
                    i++;
                }
                else if (c == '"' && (b_quoted || b_field_start))
                {
                    // A quote opens a field only as the field's first character, or closes a field
                    // already open. Text after a closing quote is appended, so "ab"c gives abc,
                    // and a quote in mid-field is kept as text.
                    b_quoted = !b_quoted;
                }
                else if (c == ',' && !b_quoted)
                {
                    // Only commas outside quotes end a field. Example: a,"b,c",d gives the three
                    // fields a, b,c and d.
                    fields.Add(field.ToString());
                    field.Clear();
                    b_field_start = true;
                    continue;
                }
                else
                {
                    field.Append(c);
                }
                // Any character other than a field-ending comma, an opening quote included, ends
                // the field start, so a later quote in the same field is kept as text.
                b_field_start = false;
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing comma adds an empty last field. An unclosed quote takes the rest of the
            // line, commas included.
            fields.Add(field.ToString());

            return fields.ToArray();
        }

        /// <summary>
        /// Keyed by the column name constants. LoadContentsFromTextList iterates it per line and
        /// reads the col_idx values DetermineColumnIndex stored.
        /// </summary>
        public Dictionary<string, if_Col> col_dict;
    }

}
