/*
 * Serves XML documents between a caller and a file drop folder whose locations come from
 * c:/Boson/config/settings.xml. Each of the three file operations starts with LoadSettings, which
 * checks that the root folder, config folder and settings file exist and then reads the settings
 * into a fresh cls_Settings. If a check fails, the operation answers a fixed failure text.
 * XMLLoadFileExist reports whether the configured load file is waiting, XMLLoadFile hands over its
 * text and renames it to a free numbered name, and XMLPutUnLoadFile writes a posted document to a
 * free numbered unload name. Nothing is kept between calls, so settings are reread on every
 * request.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using GarbeVel;

namespace BosonCEServiceLibrary
{
    /// <summary>
    /// An empty namespace lets a posted request carry its xmldoc element without any XML namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class XmlRequestData
    {
        /// <summary>
        /// Holds the document with braces in place of angle brackets; XMLPutUnLoadFile turns them
        /// back.
        /// </summary>
        [DataMember]
        public string xmldoc { get; set; }
    }

    [DataContract]
    public class XMLUnLoadFileResult
    {
        [DataMember]
        public string Response { get; set; }
    }

    public class BosonCEServiceLibrary : IBosonCEServiceLibrary
    {
        public string XMLData(string id)
        {
            return Data(id);
        }

        public string JSONData(string id)
        {
            return Data(id);
        }

        /// <summary>
        /// Shared by XMLData and JSONData, so both answer the same text, e.g. id "7" gives "Data:
        /// 7".
        /// </summary>
        private string Data(string id)
        {
            return string.Format("Data: {0}", id);
        }

        /// <summary>
        /// Returns false with a message naming the first missing path, checked from root folder to
        /// file, and leaves settings untouched in that case. True means all three paths existed and
        /// settings now holds a new object filled by Open.
        /// </summary>
        public Boolean LoadSettings(ref cls_Settings settings, ref String s_Error_Msg)
        {
            Boolean b_Result = true;
            // Windows accepts forward slashes as separators, so these paths resolve as
            // c:\Boson\config\settings.xml.
            String s_Root_Folder = "c:/Boson";
            String s_Config_Folder = s_Root_Folder + @"/config";
            String s_Settings_FN = s_Config_Folder + @"/settings.xml";

            if (!System.IO.Directory.Exists(s_Root_Folder))
            {
                s_Error_Msg = "Root Folder missing: " + s_Root_Folder;
                b_Result = false;
                return b_Result;
            }

            if (!System.IO.Directory.Exists(s_Config_Folder))
            {
                s_Error_Msg = "Config Folder missing: " + s_Config_Folder;
                b_Result = false;
                return b_Result;
            }

            if (!System.IO.File.Exists(s_Settings_FN))
            {
                s_Error_Msg = "Settings file missing: " + s_Settings_FN;
                b_Result = false;
                return b_Result;
            }

            settings = new cls_Settings();
            settings.s_FN = s_Settings_FN;
            settings.Open();

            return b_Result;
        }

        public string XMLLoadFile()
        {
            string s_Error_Msg = "";
            int i_Next;
            Boolean b_Exists;
            String s_File_Name, s_Result;

            cls_Settings settings = new cls_Settings();
            // On failure the detail in s_Error_Msg is not passed on; the caller only gets the
            // fixed text below.
            if (!LoadSettings(ref settings, ref s_Error_Msg))
            {
                s_Result = "Failed to load settings.";
                return s_Result;
            }

            String s_Load_FN_Path = settings.s_LoadFile_FN_Path;
            // Joined by plain concatenation, so the configured folder must end with a separator.
            String s_Load_FN = settings.s_LoadFile_FN_Path + settings.s_LoadFile_FN;

            String[] s_Load_Files = System.IO.Directory.GetFiles(s_Load_FN_Path, "load??.xml");

            // Finds the lowest number from 01 to 99 with no archive file yet, e.g. i_Next stops at
            // 3 when load01 and load02 exist; if all 99 exist the loop runs out with i_Next at
            // 100.
            for (i_Next = 1; i_Next < 100; i_Next++)
            {
                s_File_Name = "load" + i_Next.ToString("D2") + ".xml";
                b_Exists = false;

                foreach (string s_File in s_Load_Files)
                {
                    // An exact, case-sensitive string match, so it only hits when the folder
                    // setting is spelled the way GetFiles returns it.
                    if (s_Load_FN_Path + s_File_Name == s_File)
                    {
                        b_Exists = true;
                        break;
                    }
                }
                if (!b_Exists)
                {
                    break;
                }
            }

            // Reads the load file before archiving it; the caller gets its text only when the move
            // succeeds. A missing load file throws here, since this method never checks that it
            // exists.
            s_Result = System.IO.File.ReadAllText(s_Load_FN);

            s_File_Name = "load" + i_Next.ToString("D2") + ".xml";

            try
            {
                // Renames the load file to the free numbered name, e.g. load03.xml when load01 and
                // load02 exist, so the next poll sees no waiting file. A failed move leaves the
                // file waiting and answers a failure instead of its text, so it is not taken twice.
                System.IO.File.Move(s_Load_FN, s_Load_FN_Path + s_File_Name);
            }
            catch
            {
                s_Result = "Failed to archive load file.";
            }

            return s_Result;

        }


        public string XMLLoadFileExist()
        {
            string s_Error_Msg = "";
            string s_Result;

            cls_Settings settings = new cls_Settings();
            if (!LoadSettings(ref settings, ref s_Error_Msg))
            {
                s_Result = "Failed to load settings.";
                return s_Result;
            }

            String s_Load_FN_Path = settings.s_LoadFile_FN_Path;
            String s_Load_FN = settings.s_LoadFile_FN_Path + settings.s_LoadFile_FN;

            // Only the configured file name counts; numbered archive files are not looked at.
            if (File.Exists(s_Load_FN))
            {
                s_Result = "FileExist:true";
            }
            else
            {
                s_Result = "FileExist:false";
            }

            return s_Result;
        }


        public XMLUnLoadFileResult XMLPutUnLoadFile(XmlRequestData rData)
        {
            XMLUnLoadFileResult result = new XMLUnLoadFileResult();

            int i_Next;
            String s_File_Name, s_Result;
            Boolean b_Exists;
            string s_Error_Msg = "";

            cls_Settings settings = new cls_Settings();
            if (!LoadSettings(ref settings, ref s_Error_Msg))
            {
                s_Result = "Failed to load settings.";
                result.Response = s_Result;
                return result;
            }

            String s_Unload_FN_Path = settings.s_UnloadFile_FN_Path;
            // Restores markup from the brace form, e.g. "{a}1{/a}" becomes "<a>1</a>"; every brace
            // is replaced, including any in text content.
            s_Result = rData.xmldoc.Replace("{", "<");
            s_Result = s_Result.Replace("}", ">");

            String[] s_Unload_Files = System.IO.Directory.GetFiles(s_Unload_FN_Path, "unload??.xml");

            // Same free-number search as in XMLLoadFile, over unload names in the unload folder.
            for (i_Next = 1; i_Next < 100; i_Next++)
            {
                s_File_Name = "unload" + i_Next.ToString("D2") + ".xml";
                b_Exists = false;

                foreach (string s_File in s_Unload_Files)
                {
                    if (s_Unload_FN_Path + s_File_Name == s_File)
                    {
                        b_Exists = true;
                        break;
                    }
                }

                if (!b_Exists)
                {
                    break;
                }
            }
            
            // With unload01 to unload99 all present there is no free name, and the document is
            // refused rather than written over another one.
            if (i_Next == 100)
            {
                result.Response = "Failed: no free unload file name.";
                return result;
            }

            s_File_Name = "unload" + i_Next.ToString("D2") + ".xml";

            // The name was absent from the listing taken above, so no existing numbered file is
            // expected to be replaced.
            System.IO.File.WriteAllText(s_Unload_FN_Path + s_File_Name, s_Result);

            // Tells the caller which number was used, e.g. "OK.03" for unload03.xml.
            s_Result = "OK." + i_Next.ToString("D2");
            result.Response = s_Result;

            return result;
        }
    }
}
