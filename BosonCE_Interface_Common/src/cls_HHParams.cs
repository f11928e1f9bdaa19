/*
 * Holds two handheld configuration flags, auto-filling zero readings and prompting on partial
 * uploads, and stores them as XML at the path in s_FN. Save serializes every public field, s_FN
 * included. Open deserializes the file and copies back only the two flags, so the caller's s_FN is
 * kept. Both methods catch every exception and return an e_HHParamsError code, and s_FN has to be
 * set first because the constructor leaves it empty.
 */
using System.IO;
using System.Xml.Serialization;

namespace GarbeVel
    {
    public class cls_HHParams
    {


        // <summary>
        // Class used to contain properties that are located in the parameters settings in the ERService
        // </summary>
        //
        #region HH Parameters Member Variables and Properities

        // Configuration Item Parameters

        [XmlElement("b_AutoFillZeroReading")]
        public bool b_AutoFillZeroReading;

        [XmlElement("b_PromptForPartialUploads")]
        public bool b_PromptForPartialUploads;

        // Data File FileName
        [XmlElement("s_FN")]
        public string s_FN;

        #endregion
        
        #region Public Functions
        public enum e_HHParamsError
        {
            HHParamsError_NoError = 0
            , HHParamsError_OpenError = 1
            , HHParamsError_SaveError = 2
        };

        /// <summary>
        /// A caller keeps these defaults if Open fails, because Open overwrites the flags only
        /// after a successful read.
        /// </summary>
        public cls_HHParams() // Constructor
        {
            this.b_AutoFillZeroReading = true;
            this.b_PromptForPartialUploads = false;
            this.s_FN = "";
        }
        #endregion

        #region Public Functions
        public e_HHParamsError Save()
            {
                try
                {
                    XmlSerializer xsParams = new XmlSerializer(typeof(cls_HHParams));
                    TextWriter twParams = new StreamWriter(this.s_FN);

                    // Write the Parameters data file
                    xsParams.Serialize(twParams, this);
                    twParams.Close();
                }
                catch
                {
                    return e_HHParamsError.HHParamsError_SaveError;
                }

                return e_HHParamsError.HHParamsError_NoError;
            }


        public e_HHParamsError Open()
        {
            // Get Load Configuration and Path items
            try
            {
                XmlSerializer xsParams = new XmlSerializer(typeof(cls_HHParams));

                cls_HHParams readParams;
                // Both flags are assigned only after Deserialize returns, so a malformed file
                // leaves neither flag changed.
                using (StreamReader file = new System.IO.StreamReader(this.s_FN))
                {
                    readParams = (cls_HHParams)xsParams.Deserialize(file);
                    this.b_AutoFillZeroReading = readParams.b_AutoFillZeroReading;
                    this.b_PromptForPartialUploads = readParams.b_PromptForPartialUploads;
                    file.Close();
                }
            }
            catch
            {
                return e_HHParamsError.HHParamsError_OpenError;
            }

            return e_HHParamsError.HHParamsError_NoError;
        }

        #endregion
        
        }
    }
