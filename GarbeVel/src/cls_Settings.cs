/*
 * Holds the application's settings as public string fields and stores them in an XML file at the
 * path held in s_FN. Save serializes the whole object with XmlSerializer. Open deserializes into a
 * fresh instance and copies every field back onto this one. Both methods report the outcome
 * through e_SettingsError instead of throwing. A separate small class pairs a category string with
 * its description.
 */
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace GarbeVel
{
    /// <summary>
    /// XmlSerializer needs this type to be public and to have a parameterless constructor. It
    /// writes each public field as an element named after that field, so renaming a field means
    /// older files no longer fill it.
    /// </summary>
    public class cls_Settings
    {
        #region variables
        // Personalization
            public string s_LicenseeName;

        // Input Files
            public string s_Input_FN;
            public string s_Input_FN_Path;
            public string s_Input_Source_FN;
            public string s_Input_Source_FN_Path;
            public string s_CopyInputSource;

            public string s_WorkFile_FN;
            public string s_WorkFile_FN_Path;
            public string s_LoadFile_FN;
            public string s_LoadFile_FN_Path;
            public string s_UnloadFile_FN;
            public string s_UnloadFile_FN_Path;

        // Output Files
            public string s_Output_FN;
            public string s_Output_FN_Path;
            public string s_Exception_FN;
            public string s_Exception_FN_Path;
            public string s_Output_Destination_FN;
            public string s_Output_Destination_FN_Path;
            public string s_CopyOutputDestination;

            /// <summary>
            /// This is the path that Save and Open use, and it is also saved as a setting in the
            /// file.
            /// </summary>
            public string s_FN;

        // Device Names
            public string s_Device_Name_01;
            public string s_Device_Name_02;
            public string s_Device_Name_03;
            public string s_Device_Name_04;
            public string s_Device_Name_05;
            public string s_Device_Name_06;
            public string s_Device_Name_07;
            public string s_Device_Name_08;
            public string s_Device_Name_09;
            public string s_Device_Name_10;

        // Selected_Interface
            public string s_Selected_Interface;

        // Placeholder
            public string s_AccountID_Justification = "";
            public string s_Service_No_Justification = "";
        #endregion

        #region Settings

        /// <summary>
        /// Open depends on this constructor. XmlSerializer calls it before reading elements, so a
        /// field that is set here but missing from the file ends up as an empty string rather than
        /// null.
        /// </summary>
        public cls_Settings()
        {
            // Personalization
                s_LicenseeName = "";

            // Input Files
                s_Input_FN = "";
                s_Input_FN_Path = "";
                s_Input_Source_FN = "";
                s_Input_Source_FN_Path = "";
                s_CopyInputSource = "";

                s_WorkFile_FN = "";
                s_WorkFile_FN_Path = "";
                s_LoadFile_FN = "";
                s_LoadFile_FN_Path = "";
                s_UnloadFile_FN = "";
                s_UnloadFile_FN_Path = "";

            // Output Files
                s_Output_FN = "";
                s_Output_FN_Path = "";
                s_Exception_FN = "";
                s_Exception_FN_Path = "";

                s_FN = "";

            // Device Names
                s_Device_Name_01 = "";
                s_Device_Name_02 = "";
                s_Device_Name_03 = "";
                s_Device_Name_04 = "";
                s_Device_Name_05 = "";
                s_Device_Name_06 = "";
                s_Device_Name_07 = "";
                s_Device_Name_08 = "";
                s_Device_Name_09 = "";
                s_Device_Name_10 = "";

            // Selected_Interface
                s_Selected_Interface = "";

            // Placeholder
                s_AccountID_Justification = "";
                s_Service_No_Justification = "";
        }

        /// <summary>
        /// Set s_FN before calling. StreamWriter creates or overwrites the file, and an empty or
        /// invalid path throws, which is returned as SaveError.
        /// </summary>
        public e_SettingsError Save()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(cls_Settings));
                TextWriter TW = new StreamWriter(s_FN);
                serializer.Serialize(TW, this);
                TW.Close();
            }
            catch
            {
                // Every exception is caught here, so callers get only the error code and no detail
                // about what failed.
                return e_SettingsError.SettingsError_SaveError;
            }

            return e_SettingsError.SettingsError_NoError;
        }

        /// <summary>
        /// Deserialize returns a new object rather than filling this one, so its values are copied
        /// across field by field. The copying happens only after deserialization succeeds, so a
        /// failed Open leaves this instance unchanged.
        /// </summary>
        public e_SettingsError Open()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(cls_Settings));

                cls_Settings tempSettings;

                using (StreamReader reader = new StreamReader(s_FN))
                {            
                    tempSettings = (cls_Settings)serializer.Deserialize(reader);

                    // Each field needs its own copy line in this list. A field that is declared
                    // and saved but left out here is never loaded.
                    s_LicenseeName = tempSettings.s_LicenseeName;

                    s_Input_FN = tempSettings.s_Input_FN;
                    s_Input_FN_Path = tempSettings.s_Input_FN_Path;
                    s_Input_Source_FN = tempSettings.s_Input_Source_FN;
                    s_Input_Source_FN_Path = tempSettings.s_Input_Source_FN_Path;
                    s_CopyInputSource = tempSettings.s_CopyInputSource;

                    s_WorkFile_FN = tempSettings.s_WorkFile_FN;
                    s_WorkFile_FN_Path = tempSettings.s_WorkFile_FN_Path;
                    s_LoadFile_FN = tempSettings.s_LoadFile_FN;
                    s_LoadFile_FN_Path = tempSettings.s_LoadFile_FN_Path;
                    s_UnloadFile_FN = tempSettings.s_UnloadFile_FN;
                    s_UnloadFile_FN_Path = tempSettings.s_UnloadFile_FN_Path;

                    s_Output_FN = tempSettings.s_Output_FN;
                    s_Output_FN_Path = tempSettings.s_Output_FN_Path;
                    s_Exception_FN = tempSettings.s_Exception_FN;
                    s_Exception_FN_Path = tempSettings.s_Exception_FN_Path;
                    s_CopyOutputDestination = tempSettings.s_CopyOutputDestination;
                    s_Output_Destination_FN = tempSettings.s_Output_Destination_FN;
                    s_Output_Destination_FN_Path = tempSettings.s_Output_Destination_FN_Path;

                    // This replaces the current path with the one stored in the file. For example,
                    // reading a file at path A whose stored s_FN is B makes the next Save write to
                    // B.
                    s_FN = tempSettings.s_FN;

                    s_Device_Name_01 = tempSettings.s_Device_Name_01;
                    s_Device_Name_02 = tempSettings.s_Device_Name_02;
                    s_Device_Name_03 = tempSettings.s_Device_Name_03;
                    s_Device_Name_04 = tempSettings.s_Device_Name_04;
                    s_Device_Name_05 = tempSettings.s_Device_Name_05;
                    s_Device_Name_06 = tempSettings.s_Device_Name_06;
                    s_Device_Name_07 = tempSettings.s_Device_Name_07;
                    s_Device_Name_08 = tempSettings.s_Device_Name_08;
                    s_Device_Name_09 = tempSettings.s_Device_Name_09;
                    s_Device_Name_10 = tempSettings.s_Device_Name_10;

                    s_Selected_Interface = tempSettings.s_Selected_Interface;

                    s_AccountID_Justification = tempSettings.s_AccountID_Justification;
                    s_Service_No_Justification = tempSettings.s_Service_No_Justification;

                    reader.Close();
                }
            }
            catch
            {
                // A missing file, an unreadable path or malformed XML all end up here.
                return e_SettingsError.SettingsError_OpenError;
            }

            return e_SettingsError.SettingsError_NoError;
        }

        #endregion

        #region Enums

        /// <summary>
        /// The values are explicit (0, 1, 2), and only SettingsError_NoError means success.
        /// </summary>
        public enum e_SettingsError
        {
            SettingsError_NoError = 0,
            SettingsError_OpenError = 1,
            SettingsError_SaveError = 2
        }

        #endregion
    }



    /// <summary>
    /// Holds a category string and its description, both set once by the constructor. cls_Settings
    /// has no field of this type, so it is not part of the saved XML.
    /// </summary>
    class cls_Settings_Category
    {
        public string s_Category;
        public string s_CategoryDescription;

        public cls_Settings_Category(string s_category, string s_categorydescription)
        {
            s_Category = s_category;
            s_CategoryDescription = s_categorydescription;
        }
    }


}
