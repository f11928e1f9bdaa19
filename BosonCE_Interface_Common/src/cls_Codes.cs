/*
 * Holds two fixed-size tables of entry codes, skip codes and trouble codes, each entry pairing a
 * code with its description, and stores them as XML at the path in s_FN. Save writes the whole
 * object, s_FN included. Open reads a file of the same shape and copies only the two arrays into
 * this instance, so s_FN must be set before either call. Both methods report failure through
 * e_CodesError instead of throwing.
 */
using System.IO;
using System.Xml.Serialization;

namespace GarbeVel
{
    public class cls_Codes
    {


        #region Codes Properties and Member Variables
        // Data File FileName
        public string s_FN;

        /// <summary>
        /// Both members are 100, and C# allows the equal values. Each one sizes one of the two
        /// arrays below.
        /// </summary>
        public enum max_ArraySize
        {
            MaxArray_Skip = 100
            , MaxArray_Trouble = 100
        }; // Defines the size of all code arrays
        /// <summary>
        /// Starts as 100 null slots. Nothing in this class fills them, so they stay null until the
        /// caller sets them or Open replaces the array.
        /// </summary>
        public cls_EntryCode[] a_SkipEntryCode = new cls_EntryCode[(int)max_ArraySize.MaxArray_Skip];
        public cls_EntryCode[] a_TroubleEntryCode = new cls_EntryCode[(int)max_ArraySize.MaxArray_Trouble];

        #endregion

        #region Public Functions

        public cls_Codes()
        {
            } // Constructor

        #region File Properties and Member Variables.
        public enum e_CodesError
        {
            CodesError_NoError = 0
            , CodesError_OpenError = 1
            , CodesError_SaveError = 2
        };
        #endregion

        public e_CodesError Save()
        {
            try
            {
                XmlSerializer xsCodes = new XmlSerializer(typeof(cls_Codes));
                TextWriter twCodes = new StreamWriter(this.s_FN);
 
                // Write the Codes data file
                xsCodes.Serialize(twCodes, this);
                twCodes.Close();
            }
            catch
            {
                return e_CodesError.CodesError_SaveError;
            }

            return e_CodesError.CodesError_NoError;
            }
        /// <summary>
        /// The deserialized arrays replace the current ones outright, so after a successful read
        /// their length follows the file rather than the 100 set above. On any failure the current
        /// arrays are left unchanged and CodesError_OpenError is returned.
        /// </summary>
        public e_CodesError Open()
            {
            // Get Entry Code descriptions
            try
            {
                XmlSerializer xsCodes = new XmlSerializer(typeof(cls_Codes));

                cls_Codes readCodes;
                using (StreamReader file = new System.IO.StreamReader(s_FN))
                {
                    readCodes = (cls_Codes)xsCodes.Deserialize(file);

                    this.a_SkipEntryCode = readCodes.a_SkipEntryCode;
                    this.a_TroubleEntryCode = readCodes.a_TroubleEntryCode;

                    file.Close();
                }
                }
            catch
                {
                return e_CodesError.CodesError_OpenError;
                }

            return e_CodesError.CodesError_NoError;
            }

        #endregion

        }

    #region Miscellaneous Objects
    public class cls_EntryCode
        {
        [XmlElement("s_Code")]
        public string s_Code { get; set; }

        [XmlElement("s_Descr")]
        public string s_Descr { get; set; }

        #region Public Functions

        /// <summary>
        /// Empty strings rather than null, so a new entry has both elements present when it is
        /// serialized.
        /// </summary>
        public cls_EntryCode() // Constructor
            {
            this.s_Code = "";
            this.s_Descr = "";
            }

        #endregion

        }
    #endregion
    }
