/*
 * Collects validation problems as if_Exception records and writes them to a comma-separated
 * exceptions file. if_Exception_List keeps the records in a static list, so every instance shares
 * one list and each new instance empties it. A run erases the old file at its start, adds records
 * as it finds problems, then calls WriteExceptionsToFile to write them all at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace GarbeVel
{
    /// <summary>
    /// One row of the exceptions file: a description, whether it is a warning or an error, the
    /// offending value, and six qualifier and value pairs giving context. WriteExceptionsToFile
    /// writes the fields in this order.
    /// </summary>
    public class if_Exception
    {
       public string descr = "";
       /// <summary>
       /// True writes Warning in the second column and false writes Error; the column check for a
       /// missing Read_Sequence is the only one here that passes true.
       /// </summary>
       public bool just_warning;
       public string data_value = "";
       public string ref_qual1;
       public string ref_dv1;
       public string ref_qual2;
       public string ref_dv2;
       public string ref_qual3;
       public string ref_dv3;
       public string ref_qual4;
       public string ref_dv4;
       public string ref_qual5;
       public string ref_dv5;
       public string ref_qual6;
       public string ref_dv6;

       public if_Exception(string s_descr,
                                bool   b_just_warning,
                                string s_data_value,
                                string s_ref_qual1,
                                string s_ref_dv1,
                                string s_ref_qual2,
                                string s_ref_dv2,
                                string s_ref_qual3,
                                string s_ref_dv3,
                                string s_ref_qual4,
                                string s_ref_dv4,
                                string s_ref_qual5,
                                string s_ref_dv5,
                                string s_ref_qual6,
                                string s_ref_dv6)
       {
           descr = s_descr;
           just_warning = b_just_warning;
           data_value = s_data_value;
           ref_qual1 = s_ref_qual1;
           ref_dv1 = s_ref_dv1;
           ref_qual2 = s_ref_qual2;
           ref_dv2 = s_ref_dv2;
           ref_qual3 = s_ref_qual3;
           ref_dv3 = s_ref_dv3;
           ref_qual4 = s_ref_qual4;
           ref_dv4 = s_ref_dv4;
           ref_qual5 = s_ref_qual5;
           ref_dv5 = s_ref_dv5;
           ref_qual6 = s_ref_qual6;
           ref_dv6 = s_ref_dv6;
       }

    }

    public class if_Exception_List
    {
        /// <summary>
        /// Static, so it is shared by all instances and replaced by every constructor; creating a
        /// second list discards the records gathered so far.
        /// </summary>
        public static List<if_Exception> except_list;
        string s_Output_FN = "";

        public if_Exception_List()
        {
            except_list = new List<if_Exception>();
        }
        public bool Set_Output_FN(string s_output_fn)
        {
            bool b_retval;
            b_retval = true;
            s_Output_FN = s_output_fn;
            return b_retval;
        }

        /// <summary>
        /// A missing file is not an error and returns NoError. Only IOException maps to
        /// FileInfoError_CannotEraseExceptionFile; other exception types thrown by File.Delete are
        /// not caught here.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError EraseExceptionsFile()
        {
            try
            {
                if (System.IO.File.Exists(s_Output_FN) == true)
                {
                    System.IO.File.Delete(s_Output_FN);
                    System.Console.WriteLine("File\u00A0deleted.");
                }
                else
                {
                    System.Console.WriteLine("File\u00A0not\u00A0found");
                }
            }
            catch (System.IO.IOException iox)
            {
                System.Console.WriteLine(iox.Message);
                return BosonCommonInterface.e_FileInfoError.FileInfoError_CannotEraseExceptionFile;
            }
            return BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
        }

         /// <summary>
         /// Records are kept in the order added, and WriteExceptionsToFile writes them in that
         /// order.
         /// </summary>
         public void Add_To_Exception_List(if_Exception if_ex)
         {
             except_list.Add(if_ex);
         }

         /// <summary>
         /// Rows are joined with commas; a cell holding a comma or a quote is put in quotes, with
         /// its quotes doubled, so it stays in its own column.
         /// </summary>
         public BosonCommonInterface.e_FileInfoError WriteExceptionsToFile()
         {
             BosonCommonInterface.e_FileInfoError err ;
             string[] arr_out;
             string[] exception_header = { "Description",
                                           "Error or Warning",
                                           "Data Value",
                                           "Qual1",
                                           "DataValue1",
                                           "Qual2",
                                           "DataValue2",
                                           "Qual3",
                                           "DataValue3",
                                           "Qual4",
                                           "DataValue4",
                                           "Qual5",
                                           "DataValue5",
                                           "Qual6",
                                           "DataValue6" };
             err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

             try
             {
                 // StreamWriter on a path creates or overwrites the file, and the header row is
                 // written even when the list holds no records.
                 System.IO.StreamWriter writer = new System.IO.StreamWriter(s_Output_FN);
                 using (writer)
                 {
                     //write header row

                     writer.WriteLine(String.Join(",", exception_header));

                     foreach (if_Exception if_ex in except_list)
                     {
                         arr_out = new string[0];
                         // Builds the 15 cells in the same order as the 15 header names, one per
                         // column.
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.descr;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.just_warning == true ? "Warning" : "Error" ;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.data_value;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual1;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv1;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual2;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv2;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual3;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv3;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual4;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv4;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual5;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv5;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_qual6;
                         Array.Resize(ref arr_out, arr_out.Length + 1);
                         arr_out[arr_out.Length - 1] = if_ex.ref_dv6;
                         // Example: a description of a,b is written as "a,b", and say "x" is
                         // written as "say ""x""". Null cells, such as qualifiers left unset, come
                         // out empty.
                         writer.WriteLine(String.Join(",", Array.ConvertAll(arr_out, c => c != null && (c.Contains(",") || c.Contains("\""))
                             ? "\"" + c.Replace("\"", "\"\"") + "\"" : c)));

                     };
                 }
             }
             catch (Exception)
             {
                 // Any failure, including a failure to open the file, is reported as
                 // FileInfoError_WriteFileFailure and is not thrown to the caller.
                 err = BosonCommonInterface.e_FileInfoError.FileInfoError_WriteFileFailure;
             }
             return err;
         }
    }




}
