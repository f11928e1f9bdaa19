/*
 * Holds the service's folder and file-name settings as public string fields and stores them as XML
 * in the file named by s_FN. Save serializes the object to that file. Open deserializes the file
 * into a temporary instance and copies each field across, s_FN included. Both report failure
 * through e_SettingsError instead of throwing, so s_FN must be set before either is called.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GarbeVel
{
    public class cls_Settings
    {
        public enum e_SettingsError
        {
            SettingsError_NoError,
            SettingsError_OpenError,
            SettingsError_SaveError
        };
        public String s_LicenseeName;
        public String s_Input_FN;
        public String s_Input_FN_Path;
        public String s_Input_Source_FN;
        public String s_Input_Source_FN_Path;
        public String s_WorkFile_FN;
        public String s_WorkFile_FN_Path;
        public String s_LoadFile_FN;
        public String s_LoadFile_FN_Path;
        public String s_UnloadFile_FN;
        public String s_UnloadFile_FN_Path;
        public String s_Output_FN;
        public String s_Output_FN_Path;
        public String s_Output_Destination_FN;
        public String s_Output_Destination_FN_Path;
        public String s_FN;

        /// <summary>
        /// Every field starts as an empty string, so a setting absent from the file stays "" after
        /// Open, because the serializer builds its instance through this constructor.
        /// </summary>
        public cls_Settings()
        {
            s_LicenseeName = "";
            s_Input_FN = "";
            s_Input_FN_Path = "";
            s_Input_Source_FN = "";
            s_Input_Source_FN_Path = "";
            s_WorkFile_FN = "";
            s_WorkFile_FN_Path = "";
            s_LoadFile_FN = "";
            s_LoadFile_FN_Path = "";
            s_UnloadFile_FN = "";
            s_UnloadFile_FN_Path = "";
            s_Output_FN = "";
            s_Output_FN_Path = "";
            s_Output_Destination_FN = "";
            s_Output_Destination_FN_Path = "";
            s_FN = "";
        }

        public e_SettingsError Save()
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(cls_Settings));

                TextWriter writer;

                // Creates or overwrites the file at s_FN; an empty or unreachable path throws and
                // is answered as SaveError.
                writer = new StreamWriter(s_FN);

                xmlSerializer.Serialize(writer, this);

                writer.Close();
            }
            catch (Exception)
            {
                return e_SettingsError.SettingsError_SaveError;
            }
            return e_SettingsError.SettingsError_NoError;
        }

        public e_SettingsError Open()
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(cls_Settings));

                cls_Settings theSettings;

                // A missing file or malformed XML throws before any field is copied, so the call
                // answers OpenError and leaves every field as it was.
                using (StreamReader reader = new StreamReader(s_FN))
                {
                    theSettings = (cls_Settings)xmlSerializer.Deserialize(reader);
                    
                    s_LicenseeName = theSettings.s_LicenseeName;
                    s_Input_FN = theSettings.s_Input_FN;
                    s_Input_FN_Path = theSettings.s_Input_FN_Path;
                    s_Input_Source_FN = theSettings.s_Input_Source_FN;
                    s_Input_Source_FN_Path = theSettings.s_Input_Source_FN_Path;
                    s_WorkFile_FN = theSettings.s_WorkFile_FN;
                    s_WorkFile_FN_Path = theSettings.s_WorkFile_FN_Path;
                    s_LoadFile_FN = theSettings.s_LoadFile_FN;
                    s_LoadFile_FN_Path = theSettings.s_LoadFile_FN_Path;
                    s_UnloadFile_FN = theSettings.s_UnloadFile_FN;
                    s_UnloadFile_FN_Path = theSettings.s_UnloadFile_FN_Path;
                    s_Output_FN = theSettings.s_Output_FN;
                    s_Output_FN_Path = theSettings.s_Output_FN_Path;
                    s_Output_Destination_FN = theSettings.s_Output_Destination_FN;
                    s_Output_Destination_FN_Path = theSettings.s_Output_Destination_FN_Path;
                    // s_FN is replaced by the value stored in the file, so after Open it names
                    // whatever path was saved there rather than the one just read, and it is ""
                    // when the file holds none.
                    s_FN = theSettings.s_FN;

                    reader.Close();
                }
            }
            catch (Exception)
            {
                return e_SettingsError.SettingsError_OpenError;
            }
            return e_SettingsError.SettingsError_NoError;
        }
    }
}
