using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace GarbeVel
{
    /// <summary>
    /// Common Library for the Load/Unload process.
    /// </summary>
    public class SelneroCommonLoadUnload
    {
        #region Variables
        string s_WorkFileFN = "";
        string s_LoadFileFN = "";
        string s_UnloadFileFN = "";

        /// <summary>
        /// The filter stays null until SetRouteFilter is called, and BuildLoadFile iterates over it
        /// without a null check.
        /// </summary>
        string[] a_RouteNo;

        #endregion


        #region Set Functions

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public  SelneroCommonLoadUnload()
        {
            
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
        /// Sets the Load File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetLoadFileFN(string s_FN)
        {
            bool b_Results = true;

            s_LoadFileFN = s_FN;
            return b_Results;
        }


        /// <summary>
        /// Sets the Route No. filter.
        /// </summary>
        /// <param name="a_Route_No_Filter">The array of Route No. to be set</param>
        public void SetRouteFilter(string[] a_Route_No_Filter)
        {
            a_RouteNo = a_Route_No_Filter;
        }


        /// <summary>
        /// Sets the Unload File File Name.
        /// </summary>
        /// <param name="s_FN">The File Name to be set</param>
        /// <returns>True = Valid Input, False = Invalid Input</returns>
        public bool SetUnloadFileFN(string s_FN)
        {
            bool b_Results = true;

            s_UnloadFileFN = s_FN;
            return b_Results;
        }
        #endregion


        #region GET Functions

        /// <summary>
        /// Returns the WorkFile File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetWorkFileFN()
        {
            return s_WorkFileFN;
        }


        /// <summary>
        /// Returns the Load File File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetLoadFileFN()
        {
            return s_LoadFileFN;
        }


        /// <summary>
        /// Returns the Unload File File File Name
        /// </summary>
        /// <returns>File Name</returns>
        public string GetUnloadFileFN()
        {
            return s_UnloadFileFN;
        }


        /// <summary>
        /// Builds the LoadFile
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="hhparams"></param>
        /// <returns></returns>
        public Constants_Interface_Common.Constants.r_Results BuildLoadFile(cls_Codes codes, cls_HHParams hhparams)
        {
            // A work file that cannot be read, or a load file that cannot be written, reports
            // Failed; nothing is written from an unreadable work file.
            Constants_Interface_Common.Constants.r_Results res = Constants_Interface_Common.Constants.r_Results.Results_Success;
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            // create the new classes
            GarbeVel.cls_WorkFile WorkFile = new cls_WorkFile();
            // Get it ...
            WorkFile = WorkFile.DeSerializeObjectFromFile(ref err, s_WorkFileFN);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return Constants_Interface_Common.Constants.r_Results.Results_Failed;
            }
            
            // Create new lf item
            GarbeVel.cls_LoadFile LoadFile = new cls_LoadFile();

            // Put the skip codes together
            foreach (cls_EntryCode ec in codes.a_SkipEntryCode)
            {
                // Null entries in the code arrays are skipped, so gaps in the arrays do not reach
                // the load file.
                if (ec != null)
                {
                    LoadFile.Skip_Code_List.Add(ec);
                }
            }

            // Put the trouble codes together
            foreach (cls_EntryCode ec in codes.a_TroubleEntryCode)
            {
                if (ec != null)
                {
                    LoadFile.Trouble_Code_List.Add(ec);
                }
            }

            // Put The HHParams together
            LoadFile.hhparams.b_AutoFillZeroReading = hhparams.b_AutoFillZeroReading;
            // Only these two handheld settings are copied; every other field of the new
            // cls_HHParams keeps its default.
            LoadFile.hhparams.b_PromptForPartialUploads = hhparams.b_PromptForPartialUploads;

            // Let's look for the routes that they selected.

            bool inroute;

            foreach (cls_Route r in WorkFile.Route_List)
            {
                inroute = false;
                // let's check the routes to see if they are in our filter list
                foreach (string rt in a_RouteNo)
                {
                    // Route numbers must match exactly and are compared case-sensitively. A number
                    // listed twice in the filter still adds the route only once.
                    if (rt == r.s_RouteNo)
                    {
                        inroute = true;
                    }
                }

                // Do route stuff here
                if (inroute)
                {
                    // Stamp the current date and drop the original values cloned from the mainframe file
                    r.d_Sent_To_Collector = DateTime.Now;

                    // The route object comes from the deserialized work file and is changed in
                    // place before it is added to the load file.
                    r.ClearMeterOrigValue();

                    // Add This
                    LoadFile.Route_List.Add(r);
                }
            }

            // Add this into the load file and save it....
            err = LoadFile.SerializeObjectToFile(s_LoadFileFN);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                res = Constants_Interface_Common.Constants.r_Results.Results_Failed;
            }
            
            return res;
        }

        /// <summary>
        /// Builds a cls_UnloadFile serialized class
        /// </summary>
        /// <returns></returns>
        public Constants_Interface_Common.Constants.r_Results BuildUnloadFile()
        {
            // A load file that cannot be read, or an unload file that cannot be written, reports
            // Failed; nothing is written from an unreadable load file.
            Constants_Interface_Common.Constants.r_Results res = Constants_Interface_Common.Constants.r_Results.Results_Success;
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            // Create new lf item
            GarbeVel.cls_LoadFile LoadFile = new cls_LoadFile();

            // Put the file together
            LoadFile = LoadFile.DeSerializeObjectFromFile(ref err, s_LoadFileFN);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                return Constants_Interface_Common.Constants.r_Results.Results_Failed;
            }

            // Setup for the route conversion
            cls_Processed_Route pr;
            cls_Processed_Meter pm;
            cls_UnloadFile uf = new cls_UnloadFile();

            foreach (cls_Route r in LoadFile.Route_List)
            {
                pr = new cls_Processed_Route(r.s_RouteNo);
                pr.d_Created = r.d_Created;
                pr.d_Sent_To_Collector = r.d_Sent_To_Collector;
                // The return time is the moment the unload file is built, not any time recorded by
                // the device.
                pr.d_Returned_From_Collector = DateTime.Now;

                foreach (cls_Meter m in r.Meter_List)
                {
                    // The reading values come from the previous reading and constant codes rather
                    // than from any device data: for a previous reading of 100, the new values are
                    // 102 and 101.
                    pm = new cls_Processed_Meter(m.s_RouteNo, m.s_AccountID, m.s_Service_No, m.s_LocationID, m.s_Name,
                        m.s_Address1, m.s_Address2, m.s_Customer_Information, m.s_Meter_Status, m.s_Meter_Type, m.i_Meter_Read_Sequence,
                        m.s_Meter_Category, m.s_Text_Prompt, m.s_Read_Direction, m.i_Number_Of_Dials, m.i_Number_Of_Decimals,
                        m.s_Read_Method, m.i_Previous_Reading, m.i_High_Consumption,
                        m.i_Low_Consumption, m.i_High_Reading, m.i_Low_Reading, m.s_Read_Type,
                        m.s_ERT_ID, m.s_Tag_ID, m.s_Reader_Note, m.s_MeterID, "R", m.i_Previous_Reading + 2, m.i_Previous_Reading + 1, DateTime.Now,
                        "SWP", "01", "Y", "", "51", "52", "53", "54", "55", "56");


                    // Add that meter to the processed route object
                    pr.Processed_Meter_List.Add(pm);
                }

                // update the stats for this route and put it in the file
                pr.UpdateStats();
                // UpdateStats runs before the route is added, so the stored route already carries
                // its totals for the meters added above.
                uf.Processed_Route_List.Add(pr);
            }

            // Serilaize this file...
            err = uf.SerializeObjectToFile(s_UnloadFileFN);
            if (err != BosonCommonInterface.e_FileInfoError.FileInfoError_NoError)
            {
                res = Constants_Interface_Common.Constants.r_Results.Results_Failed;
            }

            return res;
        }

        #endregion
    }
}
