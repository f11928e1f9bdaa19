using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace GarbeVel
{
    /// <summary>
    /// Class Common Library to be shared by both the desktop and the device
    /// </summary>
    public class BosonCommonInterface
    {
        #region variables
        // string constants to define Selnero Common Interface behavrior
        private const string s_VersionString = "1.0.2";

        // general variables
        private string s_InputFN = "";
        private string s_OutputFN = "";
        private string s_ExceptionFN = "";
        private string s_WorkFileFN = "";

        /// <summary>
        /// Selnero Common interface error definition.
        /// </summary>
        public enum e_FileInfoError
        {
            /// <summary>
            /// No Error
            /// </summary>
            FileInfoError_NoError = 0,

            /// <summary>
            /// File is not found
            /// </summary>
            FileInfoError_FileNotFound = 1,

            /// <summary>
            /// WorkFile is not set
            /// </summary>
            FileInfoError_WorkFileNotSet = 2,

            /// <summary>
            /// Failure retreiving file attributes
            /// </summary>
            FileInfoError_GetAttributeFailure = 3,

            /// <summary>
            /// File Name is not set
            /// </summary>
            FileInfoError_FileNameNotSet = 4,

            /// <summary>
            /// Object causing error is serialization
            /// </summary>
            FileInfoError_SerializationFailed = 5,

            /// <summary>
            /// Error Writing a given file
            /// </summary>
            FileInfoError_WriteFileFailure = 6,

            /// <summary>
            /// Error reading a given  file
            /// </summary>
            FileInfoError_ReadFileFailure = 7,

            /// <summary>
            /// Undefined Error
            /// </summary>
            FileInfoError_GeneralError = 8,

            /// <summary>
            /// File has no contents
            /// </summary>
            FileInfoError_EmptyFile = 9,

            /// <summary>
            /// The input file is not valid
            /// </summary>
            FileInfoError_NotValidColumns = 10,

            /// <summary>
            /// The exception file is not expectd to be erased, except at the begininng of a cycle
            /// </summary>
            FileInfoError_CannotEraseExceptionFile = 11,

            /// <summary>
            /// The given Input file contains errors, cannot be parsed properly
            /// </summary>
            FileInfoError_InputFileErrors = 12,
        };
        #endregion

        #region set-functions

        /// <summary>
        /// Sets the Input File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetInputFN(string s_FN)
        {
            // The setter never rejects a value, so the result is always true; an empty name is
            // caught later by the Length checks in the methods that use it.
            bool b_Results = true;

            s_InputFN = s_FN;
            return b_Results;
        }


        /// <summary>
        /// Sets the Output File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetOutputFN(string s_FN)
        {
            bool b_Results = true;

            s_OutputFN = s_FN;
            return b_Results;
        }


        /// <summary>
        /// Sets the Exception File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetExceptionFN(string s_FN)
        {
            bool b_Results = true;

            s_ExceptionFN = s_FN;
            return b_Results;
        }


        /// <summary>
        /// Sets the Work File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetWorkFileFN(string s_FN)
        {
            bool b_Results = true;

            s_WorkFileFN = s_FN;
            return b_Results;
        }


        /// <summary>
        /// Returns a Version Number
        /// </summary>
        /// <returns>Version Number</returns>
        public string GetVersionString()
        {
            return s_VersionString;
        }
        #endregion

        #region get-functions

        /// <summary>
        /// Returns the Input File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetInputFN()
        {
            return s_InputFN;
        }


        /// <summary>
        /// Returns the Output File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetOutputFN()
        {
            return s_OutputFN;
        }


        /// <summary>
        /// Returns the Exception File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetExceptionFN()
        {
            return s_ExceptionFN;
        }


        /// <summary>
        /// Returns the WorkFile File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetWorkFileFN()
        {
            return s_WorkFileFN;
        }


        /// <summary>
        /// Returns the LineCount of a File
        /// First Line = Line1
        /// </summary>
        /// <param name="i_LineCount">Line Count of file</param>
        /// <returns>Input File Validity</returns>
        public e_FileInfoError GetLineCount(ref int i_LineCount)
        {
            // The checks run in order: an unset name returns FileNameNotSet before the file system
            // is touched, then a missing file returns FileNotFound, and i_LineCount is left
            // unchanged on both early returns.
            e_FileInfoError e_Results = e_FileInfoError.FileInfoError_NoError;

            // Is The File File Name Set?
            if (s_InputFN.Length == 0)
            {
                // Nope
                e_Results = e_FileInfoError.FileInfoError_FileNameNotSet;
                return e_Results;
            }

            // Does the file exist?
            if (!System.IO.File.Exists(s_InputFN))
            {
                // Nope
                e_Results = e_FileInfoError.FileInfoError_FileNotFound;
                return e_Results;
            }

            // get data from the file
            i_LineCount = 0;
            try
            {
                using (System.IO.StreamReader SR = new System.IO.StreamReader(s_InputFN))
                {
                    // Every line counts, including blank ones, so a file of "a", "", "b" gives 3;
                    // an empty file gives 0 and still returns NoError.
                    while (SR.ReadLine() != null)
                        i_LineCount++;
                }
            }
            catch
            {
                // A read failure partway through leaves i_LineCount holding the lines counted so
                // far, so callers must check the result before using the count.
                e_Results = e_FileInfoError.FileInfoError_GeneralError;
            }

            return e_Results;
        }


        /// <summary>
        /// Gets the File Information for the Input File
        /// </summary>
        /// <param name="oFileInfo">The file object</param>
        /// <returns>the file info object</returns>
        public e_FileInfoError GetFileInfo(ref System.IO.FileInfo oFileInfo)
        {
            // oFileInfo is only assigned on success; on any error the caller's reference keeps
            // whatever it held before.
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // Is The File File Name Set?
            if (s_InputFN.Length == 0)
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNameNotSet;
                return err;
            }

            // Does the file exist?
            if (!System.IO.File.Exists(s_InputFN))
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNotFound;
                return err;
            }

            // get data from the file
            try
            {
                oFileInfo = new System.IO.FileInfo(s_InputFN);
            }
            catch
            {
                err = e_FileInfoError.FileInfoError_GetAttributeFailure;
            }

            return err;
        }


        /// <summary>
        /// Gets the File Information for the Work Input File
        /// </summary>
        /// <param name="oFileInfo">The file object</param>
        /// <returns>the file info object</returns>
        public e_FileInfoError GetWorkFileInfo(ref System.IO.FileInfo oFileInfo)
        {
            // This matches GetFileInfo but checks the work file name instead of the input file
            // name.
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // Is The File File Name Set?
            if (s_WorkFileFN.Length == 0)
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNameNotSet;
                return err;
            }

            // Does the file exist?
            if (!System.IO.File.Exists(s_WorkFileFN))
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNotFound;
                return err;
            }

            // get data from the file
            try
            {
                oFileInfo = new System.IO.FileInfo(s_WorkFileFN);
            }
            catch
            {
                err = e_FileInfoError.FileInfoError_GetAttributeFailure;
            }

            return err;
        }


        /// <summary>
        /// Gets the file information from the given input file. these are strings from the file
        /// </summary>
        /// <param name="list">string list read from file</param>
        /// <returns>returns an error if any encountered while trying toopen the inputfile denoted in the s_InputFN string</returns>
        public e_FileInfoError GetFileContents(ref List<string> list)
        {
            // Lines are appended to the caller's list without clearing it first, so passing a list
            // that already holds data mixes old and new lines.
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // Is The File File Name Set?
            if (s_InputFN.Length == 0)
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNameNotSet;
                return err;
            }

            // Does the file exist?
            if (!System.IO.File.Exists(s_InputFN))
            {
                // Nope
                err = e_FileInfoError.FileInfoError_FileNotFound;
                return err;
            }

            // get data from the file
            try
            {
                // The input is decoded as UTF8, and PutFileContents writes UTF8 back, so
                // characters outside ASCII survive a read and write round trip.
                using (StreamReader sr = new StreamReader(new FileStream(s_InputFN, System.IO.FileMode.Open, System.IO.FileAccess.Read), Encoding.UTF8))
                {
                    string sLine;

                    // Read them until the end of the file is reached.
                    while ((sLine = sr.ReadLine()) != null)
                    {
                        list.Add(sLine);
                    }

                }
            }
            catch
            {
                // A failure partway through leaves the lines read so far in the list, even though
                // the result reports GeneralError.
                err = e_FileInfoError.FileInfoError_GeneralError;
            }

            return err;
        }

        /// <summary>
        /// Puts the file contents into a file
        /// </summary>
        /// <param name="list">list of strings to save</param>
        /// <returns>an error if any encountered</returns>
        public e_FileInfoError PutFileContents(List<string> list)
        {
            // Only the output file name is checked; an empty list still writes an empty file and
            // returns NoError.
            string s_list = "";
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // does the given filename have a valid value
            if (s_OutputFN.Length == 0)
            {
                err = e_FileInfoError.FileInfoError_FileNameNotSet;
                return err;
            }

            try
            {
                // put the list into a string
                s_list = "";
                foreach (string s_line in list)
                {
                    // Each line, including the last, ends with Environment.NewLine, so two lines
                    // "a" and "b" become "a\r\nb\r\n" on Windows. Repeated concatenation copies
                    // the growing string for every line, so the cost grows with the square of the
                    // line count.
                    s_list = s_list + s_line + Environment.NewLine;
                }

                // write out the string
                // UTF8 without a byte order mark, so ASCII lines are written byte for byte.
                System.IO.File.WriteAllText(s_OutputFN, s_list, new UTF8Encoding(false));
            }
            catch
            {
                err = e_FileInfoError.FileInfoError_GeneralError;
            }

            return err;
        }

        /// <summary>
        /// Get Skip codes.. Trouble Codes, route list in a serialized fashion
        /// </summary>
        /// <param name="lf">load file object reference</param>
        /// <returns></returns>
        public e_FileInfoError SerializeLoadFileObjectToFile(cls_LoadFile lf)
        {
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // An unset work file name short-circuits to WorkFileNotSet, so the load file is never
            // serialized with an empty path.
            if (s_WorkFileFN.Length == 0)
            {
                err = e_FileInfoError.FileInfoError_WorkFileNotSet;
            }

            if (err == e_FileInfoError.FileInfoError_NoError)
            {
                err = lf.SerializeObjectToFile(s_WorkFileFN);
            }

            return err;
        }

        /// <summary>
        /// Get Skip codes.. Trouble Codes, route list in a serialized fashion
        /// </summary>
        /// <param name="wf">work file object reference</param>
        /// <returns></returns>
        public e_FileInfoError SerializeInputFileObjectToFile(cls_WorkFile wf)
        {
            e_FileInfoError err = e_FileInfoError.FileInfoError_NoError;

            // This matches the load file version, but the cls_WorkFile object is written to the
            // same work file path.
            if (s_WorkFileFN.Length == 0)
            {
                err = e_FileInfoError.FileInfoError_WorkFileNotSet;
            }

            if (err == e_FileInfoError.FileInfoError_NoError)
            {
                err = wf.SerializeObjectToFile(s_WorkFileFN);
            }

            return err;
        }

        #endregion
    }

    /// <summary>
    /// Class to hold the information regarding Load File
    /// </summary>
    public class cls_LoadFile
    {
        #region members
        /// <summary>
        /// Gets or sets the unique identifier for this load file PriteTra Profiler extension to sage
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Load_File_ID")]
        public string s_Load_File_ID { set; get; }

        /// <summary>
        /// Gets or sets the description for this load file PriteTra Profiler extension to Sage
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Load_File_Descr")]
        public string s_Load_File_Descr { set; get; }

        /// <summary>
        /// String array of skip codes
        /// </summary>
        [XmlElement("Skip_Code")]
        public System.Collections.Generic.List<cls_EntryCode> Skip_Code_List = new List<cls_EntryCode>();
        
        /// <summary>
        /// String of TroubleCodes
        /// </summary>
        [XmlElement("Trouble_Code")]
        public System.Collections.Generic.List<cls_EntryCode> Trouble_Code_List = new List<cls_EntryCode>();

        /// <summary>
        /// The HHParams for this extractor object
        /// </summary>
        [XmlElement("HHParams")]
        public cls_HHParams hhparams = new cls_HHParams();


        /// <summary>
        /// The Route List for this extractor object
        /// </summary>
        [XmlElement("Route_List")]
        public System.Collections.Generic.List<cls_Route> Route_List = new List<cls_Route>();
        #endregion

        #region methods

        /// <summary>
        /// Constructor, creates new instance of member variables
        /// </summary>
        public cls_LoadFile()
        {
            // These placeholder values appear in any load file whose caller does not overwrite
            // them, and they are also what a failed deserialize returns.
            s_Load_File_Descr = "LFID Decription";
            s_Load_File_ID = "LFID";
        }


        /// <summary>
        /// Serializes an object to a file
        /// </summary>
        /// <param name="s_XML_FN">The file name</param>
        /// <returns>e_FileInfoError object</returns>
        public BosonCommonInterface.e_FileInfoError SerializeObjectToFile(string s_XML_FN)
        {
            BosonCommonInterface.e_FileInfoError e_Error = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            try
            {
                // Open the file for writing
                using (StreamWriter oStream = new StreamWriter(s_XML_FN))
                {
                    // The serializer is built from the runtime type, so a derived instance is
                    // written with its own type and public members.
                    XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType());
                    oXmlSerializer.Serialize(oStream, this);
                    oStream.Flush();
                }
            }
            catch
            {
                // Any failure, whether opening the path or serializing, is reported as
                // WriteFileFailure, and a partly written file may be left on disk.
                e_Error = BosonCommonInterface.e_FileInfoError.FileInfoError_WriteFileFailure;
            }

            return e_Error;
        }


        /// <summary>
        /// Serializes an object from a file
        /// </summary>
        /// <param name="err">The main common interface object error to return</param>
        /// <param name="s_XML_FN">The File Name to serialize this object from</param>
        /// <returns>return the object with changes</returns>
        public cls_LoadFile DeSerializeObjectFromFile(ref BosonCommonInterface.e_FileInfoError err, string s_XML_FN)
        {
            // The instance the method is called on is not changed; the result is a new object, and
            // callers must use the return value.
            err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            // On failure this default object, with its placeholder ID and empty lists, is returned
            // along with ReadFileFailure, so callers must check err before trusting the contents.
            cls_LoadFile d_o = new cls_LoadFile();

            try
            {
                // Invoke the XmlSerializer object constructor for specified.
                XmlSerializer ox = new XmlSerializer(this.GetType());

                // De-serialize.
                using (StreamReader oReader = new StreamReader(s_XML_FN))
                {
                    // The cast assumes the XML root is a cls_LoadFile; any other content throws
                    // and ends up as ReadFileFailure.
                    d_o = (GarbeVel.cls_LoadFile)ox.Deserialize(oReader);
                    oReader.Close();
                }
            }
            catch
            {
                err = BosonCommonInterface.e_FileInfoError.FileInfoError_ReadFileFailure;
            }

            return d_o;
        }
        #endregion
    }


    /// <summary>
    /// Class that holds Meter data
    /// </summary>
    public class cls_Meter
    {
        #region members
        /// <summary>
        /// Gets or sets RouteNo
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_RouteNo")]
        public string s_RouteNo { set; get; }

        /// <summary>
        /// Gets or sets AccountID
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_AccountID")]
        public string s_AccountID { set; get; }

        /// <summary>
        /// Gets or sets Service Number
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Service_No")]
        public string s_Service_No { set; get; }

        /// <summary>
        /// Gets or sets LocationID
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_LocationID")]
        public string s_LocationID { set; get; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Name")]
        public string s_Name { set; get; }

        /// <summary>
        /// Gets or sets Address1
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Address1")]
        public string s_Address1 { set; get; }

        /// <summary>
        /// Gets or sets Address2
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Address2")]
        public string s_Address2 { set; get; }

        /// <summary>
        /// Gets or sets Customer Information
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Customer_Information")]
        public string s_Customer_Information { set; get; }

        /// <summary>
        /// Gets or sets Meter Status
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Meter_Status")]
        public string s_Meter_Status { set; get; }

        /// <summary>
        /// Gets or sets Meter Type
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Meter_Type")]
        public string s_Meter_Type { set; get; }

        /// <summary>
        /// Gets or sets Meter Read Sequence
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Meter_Read_Sequence")]
        public int i_Meter_Read_Sequence { set; get; }

        /// <summary>
        /// Gets or sets Meter Category
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Meter_Category")]
        public string s_Meter_Category { set; get; }

        /// <summary>
        /// Gets or sets Text Prompt
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Text_Prompt")]
        public string s_Text_Prompt { set; get; }

        /// <summary>
        /// Gets or sets Read Direction
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Read_Direction")]
        public string s_Read_Direction { set; get; }

        /// <summary>
        /// Gets or sets Number Of Dials
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Number_Of_Dials")]
        public int i_Number_Of_Dials { set; get; }

        /// <summary>
        /// Gets or sets Number Of Decimals
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Number_Of_Decimals")]
        public int i_Number_Of_Decimals { set; get; }

        /// <summary>
        /// Gets or sets Read Method
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Read_Method")]
        public string s_Read_Method { set; get; }

        /// <summary>
        /// Gets or sets Previous Reading
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Previous_Reading")]
        public int i_Previous_Reading { set; get; }

        /// <summary>
        /// Gets or sets High Consumption
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_High_Consumption")]
        public int i_High_Consumption { set; get; }

        /// <summary>
        /// Gets or sets Low Consumption
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Low_Consumption")]
        public int i_Low_Consumption { set; get; }

        /// <summary>
        /// Gets or sets High Reading
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_High_Reading")]
        public int i_High_Reading { set; get; }

        /// <summary>
        /// Gets or sets Low Reading
        /// </summary>
        [System.Xml.Serialization.XmlElement("i_Low_Reading")]
        public int i_Low_Reading { set; get; }

        /// <summary>
        /// Gets or sets Read Type
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Read_Type")]
        public string s_Read_Type { set; get; }

        /// <summary>
        /// Gets or sets ERT Identifier
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_ERT_ID")]
        public string s_ERT_ID { set; get; }

        /// <summary>
        /// Gets or sets Tag Identifier
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Tag_ID")]
        public string s_Tag_ID { set; get; }

        /// <summary>
        /// Gets or sets Note from reader
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Reader_Note")]
        public string s_Reader_Note { set; get; }

        /// <summary>
        /// Gets or sets Meter Identifier
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_MeterID")]
        public string s_MeterID { set; get; }

        /// <summary>
        /// Gets or sets Meter Location
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_Location")]
        public string s_Location { set; get; }

        /// <summary>
        /// Gets or sets the OriginalHeader for Completed Work
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_OrigHeader")]
        public string s_OrigHeader { set; get; }

        /// <summary>
        /// Gets or sets the Original Input Data String
        /// </summary>
        [System.Xml.Serialization.XmlElement("s_OrigInput")]
        public string s_OrigInput { set; get; }
        #endregion

        #region methods
        /// <summary>
        /// Creates a New Instance of this object with no values set
        /// </summary>
        public cls_Meter ()
        {
        }

        /// <summary>
        /// Overloaded Method to create a New Instance of this object based on single values
        /// </summary>
        /// <param name="s_routeNo">RouteNo</param>
        /// <param name="s_accountid">AccountID</param>
        /// <param name="s_service_no">Service Number</param>
        /// <param name="s_locationid">LocationID</param>
        /// <param name="s_name">Name</param>
        /// <param name="s_address1">Address1</param>
        /// <param name="s_address2">Address2</param>
        /// <param name="s_customer_information">Customer Information</param>
        /// <param name="s_meter_status">Meter Status</param>
        /// <param name="s_meter_type">Meter Type</param>
        /// <param name="i_meter_read_sequence">Meter Read Sequence</param>
        /// <param name="s_meter_category">Meter Category</param>
        /// <param name="s_text_prompt">Text Prompt</param>
        /// <param name="s_read_direction">readdirection</param>
        /// <param name="i_number_of_dials">Number Of Dials</param>
        /// <param name="i_number_of_decimals">Number Of Decimals</param>
        /// <param name="s_read_method">Read Method</param>
        /// <param name="i_previous_reading">Previous Reading</param>
        /// <param name="i_high_consumption">High Consumption</param>
        /// <param name="i_low_consumption">Low Consumption</param>
        /// <param name="i_high_reading">High Reading</param>
        /// <param name="i_low_reading">Low Reading</param>
        /// <param name="s_read_type">Read Type</param>
        /// <param name="s_ert_id">ERT Identifier</param>
        /// <param name="s_tag_id">Tag Identifier</param>
        /// <param name="s_reader_note">Note from reader</param>
        /// <param name="s_meterid">Meter Identifier</param>
        /// <param name="s_location">Meter Location</param>
        /// <param name="s_origheader">The OriginalHeader for Completed Work</param>
        /// <param name="s_originput">The Original Input Data String</param>
        public cls_Meter(string s_routeNo,
            string s_accountid,
            string s_service_no,
            string s_locationid,
            string s_name,
            string s_address1,
            string s_address2,
            string s_customer_information,
            string s_meter_status,
            string s_meter_type,
            int i_meter_read_sequence,
            string s_meter_category,
            string s_text_prompt,
            string s_read_direction,
            int i_number_of_dials,
            int i_number_of_decimals,
            string s_read_method,
            int i_previous_reading,
            int i_high_consumption,
            int i_low_consumption,
            int i_high_reading,
            int i_low_reading,
            string s_read_type,
            string s_ert_id,
            string s_tag_id,
            string s_reader_note,
            string s_meterid,
            string s_location,
            string s_origheader,
            string s_originput)
        {
            this.s_RouteNo = s_routeNo;
            this.s_AccountID = s_accountid;
            this.s_Service_No = s_service_no;
            this.s_LocationID = s_locationid;
            this.s_Name = s_name;
            this.s_Address1 = s_address1;
            this.s_Address2 = s_address2;
            this.s_Customer_Information = s_customer_information;
            this.s_Meter_Status = s_meter_status;
            this.s_Meter_Type = s_meter_type;
            this.i_Meter_Read_Sequence = i_meter_read_sequence;
            this.s_Meter_Category = s_meter_category;
            this.s_Text_Prompt = s_text_prompt;
            this.s_Read_Direction = s_read_direction;
            this.i_Number_Of_Dials = i_number_of_dials;
            this.i_Number_Of_Decimals = i_number_of_decimals;
            this.s_Read_Method = s_read_method;
            this.i_Previous_Reading = i_previous_reading;
            this.i_High_Consumption = i_high_consumption;
            this.i_Low_Consumption = i_low_consumption;
            this.i_High_Reading = i_high_reading;
            this.i_Low_Reading = i_low_reading;
            this.s_Read_Type = s_read_type;
            this.s_ERT_ID = s_ert_id;
            this.s_Tag_ID = s_tag_id;
            this.s_Reader_Note = s_reader_note;
            this.s_MeterID = s_meterid;
            this.s_Location = s_location;
            this.s_OrigHeader = s_origheader;
            this.s_OrigInput = s_originput;
        }

        /// <summary>
        /// This is used so only the stored orig values are in the work file. Keeps it nice and clean. No side effects
        /// </summary>
        public void ClearOrigValues()
        {
            // Both fields are set to the empty string, not null, so the XML serializer still
            // writes them as empty elements.
            this.s_OrigHeader = this.s_OrigInput = "";
        }


        #endregion

    }

}
