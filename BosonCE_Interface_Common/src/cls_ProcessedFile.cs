/*
 * Models meter-reading routes in two XML forms: work files, which hold routes of meters, and
 * unload files, which hold processed routes whose meters carry read results.
 * BosonCommonProcessedData gathers the unload files in a fixed directory through
 * cls_UnloadFile.RetrieveFromUnloadXML, which walks the XML by hand, and then searches the loaded
 * routes for a meter by account and service number. cls_Processed_Route and cls_Route recompute
 * their counters from their meter lists in UpdateStats. cls_UnloadFile and cls_WorkFile write and
 * read themselves whole with XmlSerializer and report through
 * BosonCommonInterface.e_FileInfoError.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GarbeVel
{
    // Used to create or open Unload Files xml files

    public class BosonCommonProcessedData
    {

        #region Member Variables
        
        /// <summary>
        /// Only LoadUnloadedFiles fills this list, and it appends without clearing, so calling it
        /// twice lists every file twice.
        /// </summary>
        public List<cls_UnloadFile> UnloadFile_List = new List<cls_UnloadFile>();

        #endregion

        #region Constructor

        public BosonCommonProcessedData()
            {

            }

        #endregion

        /// <summary>
        /// Each ? wildcard in the pattern matches zero or one character, so names such as
        /// unload1.xml or unload12.xml are picked up. Files are loaded in the order GetFiles
        /// returns them, and that order decides which match the lookups find first. err is passed
        /// to each read but not checked here, and an exception from a malformed file stops the loop
        /// with the earlier files already in the list.
        /// </summary>
        public void LoadUnloadedFiles()
        {
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;

            string[] s_ProcessedFileArr = Directory.GetFiles("c:/Boson/current/unload/", "unload??.xml");

            foreach (string UnloadFile in s_ProcessedFileArr)
            {
                cls_UnloadFile uf = new cls_UnloadFile();
                // RetrieveFromUnloadXML builds and returns a new object, so the instance created
                // on the previous line is only used to make the call.
                uf = uf.RetrieveFromUnloadXML(ref err, UnloadFile);
                this.UnloadFile_List.Add(uf);
            }

        }

        /// <summary>
        /// Searches files, then routes, then meters in list order and returns the first meter whose
        /// account and service match and whose status is R or S. A match with any other status is
        /// passed over and the search continues. pm_found is set only on success, so on a false
        /// return it keeps whatever the caller passed in. Example: if the first file holds the
        /// meter with status M and the second holds it with R, the one in the second file is
        /// returned.
        /// </summary>
        public bool LookupReading(ref cls_Processed_Meter pm_found, string s_AccountID, string s_Service_No)
        {
            bool b_foundit = false;

            foreach (cls_UnloadFile uf in this.UnloadFile_List)
                {
                foreach (cls_Processed_Route pr in uf.Processed_Route_List)
                    {
                    foreach (cls_Processed_Meter pm in pr.Processed_Meter_List)
                        {
                            if (pm.s_AccountID == s_AccountID && pm.s_Service_No == s_Service_No)
                            {
                                if (pm.s_Read_Status == "R" || pm.s_Read_Status == "S")
                                    {
                                    pm_found = pm;
                                    b_foundit = true;
                                    // This break leaves only the meter loop. The b_foundit checks
                                    // after the route and file loops carry the exit outward, so a
                                    // later match cannot overwrite the first one.
                                    break;
                                    }
                            }
                        }
                        if (b_foundit) break;
                    }
                if (b_foundit) break;
                }

            return b_foundit;

        }

        /// <summary>
        /// Same search as LookupReading but accepts only status S, so a meter read as R is never
        /// returned here even though LookupReading would return it.
        /// </summary>
        public bool LookupSkip(ref cls_Processed_Meter pm_found, string s_AccountID, string s_Service_No)
        {
            bool b_foundit = false;

            foreach (cls_UnloadFile uf in this.UnloadFile_List)
                {
                foreach (cls_Processed_Route pr in uf.Processed_Route_List)
                    {
                    foreach (cls_Processed_Meter pm in pr.Processed_Meter_List)
                        {
                            if (pm.s_AccountID == s_AccountID && pm.s_Service_No == s_Service_No && pm.s_Read_Status == "S")
                            {
                                pm_found = pm;
                                b_foundit = true;
                                break;
                            }
                        }
                        if (b_foundit) break;
                    }
                if (b_foundit) break;
                }

            return b_foundit;

        }
    }

    /// <summary>
    /// One meter record of a processed route, with each property mapped to an XML element of the
    /// same name. The account and service numbers, s_Read_Status and s_Read_Type drive the lookups
    /// and counters in this file.
    /// </summary>
    public class cls_Processed_Meter
        {
        [XmlElement("s_RouteNo")]
        public string s_RouteNo { get; set; }

        [XmlElement("s_AccountID")]
        public string s_AccountID { get; set; }

        [XmlElement("s_Service_No")]
        public string s_Service_No { get; set; }

        [XmlElement("s_LocationID")]
        public string s_LocationID { get; set; }

        [XmlElement("s_Name")]
        public string s_Name { get; set; }

        [XmlElement("s_Address1")]
        public string s_Address1 { get; set; }

        [XmlElement("s_Address2")]
        public string s_Address2 { get; set; }

        [XmlElement("s_Customer_Information")]
        public string s_Customer_Information { get; set; }

        [XmlElement("s_Meter_Status")]
        public string s_Meter_Status { get; set; }

        [XmlElement("s_Meter_Type")]
        public string s_Meter_Type { get; set; }

        [XmlElement("i_Meter_Read_Sequence")]
        public int i_Meter_Read_Sequence { get; set; }

        [XmlElement("s_Meter_Category")]
        public string s_Meter_Category { get; set; }

        [XmlElement("s_Text_Prompt")]
        public string s_Text_Prompt { get; set; }

        [XmlElement("s_Read_Direction")]
        public string s_Read_Direction { get; set; }

        [XmlElement("i_Number_Of_Dials")]
        public int i_Number_Of_Dials { get; set; }

        [XmlElement("i_Number_Of_Decimals")]
        public int i_Number_Of_Decimals { get; set; }

        [XmlElement("s_Read_Method")]
        public string s_Read_Method { get; set; }

        [XmlElement("i_Previous_Reading")]
        public int i_Previous_Reading { get; set; }

        [XmlElement("i_High_Consumption")]
        public int i_High_Consumption { get; set; }

        [XmlElement("i_Low_Consumption")]
        public int i_Low_Consumption { get; set; }

        [XmlElement("i_High_Reading")]
        public int i_High_Reading { get; set; }

        [XmlElement("i_Low_Reading")]
        public int i_Low_Reading { get; set; }

        [XmlElement("s_Read_Type")]
        public string s_Read_Type { get; set; }

        [XmlElement("s_ERT_ID")]
        public string s_ERT_ID { get; set; }

        [XmlElement("s_Tag_ID")]
        public string s_Tag_ID { get; set; }

        [XmlElement("s_Reader_Note")]
        public string s_Reader_Note { get; set; }

        [XmlElement("s_MeterID")]
        public string s_MeterID { get; set; }

        /// <summary>
        /// The lookups compare this with R and S, and UpdateStats compares it with R, S and M. Any
        /// other value counts toward none of the status counters.
        /// </summary>
        [XmlElement("s_Read_Status")]
        public string s_Read_Status { get; set; }

        [XmlElement("i_Raw_Reading")]
        public int i_Raw_Reading { get; set; }

        [XmlElement("i_Reading")]
        public int i_Reading { get; set; }

        [XmlElement("d_ReadingDateTime")]
        public DateTime d_ReadingDateTime { get; set; }

        [XmlElement("s_ReaderID")]
        public string s_ReaderID { get; set; }

        [XmlElement("s_Skip_Code")]
        public string s_Skip_Code { get; set; }

        [XmlElement("s_Audit_Code")]
        public string s_Audit_Code { get; set; }

        [XmlElement("s_Audit_Image")]
        public string s_Audit_Image { get; set; }

        [XmlElement("s_Trouble_Code01")]
        public string s_Trouble_Code01 { get; set; }
        [XmlElement("s_Trouble_Code02")]
        public string s_Trouble_Code02 { get; set; }
        [XmlElement("s_Trouble_Code03")]
        public string s_Trouble_Code03 { get; set; }
        [XmlElement("s_Trouble_Code04")]
        public string s_Trouble_Code04 { get; set; }
        [XmlElement("s_Trouble_Code05")]
        public string s_Trouble_Code05 { get; set; }
        [XmlElement("s_Trouble_Code06")]
        public string s_Trouble_Code06 { get; set; }


        /// <summary>
        /// XmlSerializer needs this parameterless constructor. RetrieveFromUnloadXML also uses it
        /// and then fills the properties one by one, so any property it skips stays null or zero.
        /// </summary>
        public cls_Processed_Meter() // Constructor
            {
            }

        // Constructor
        public cls_Processed_Meter(string s_routeNo, string s_accountid, string s_service_no, string s_locationid, string s_name, string s_address1, string s_address2, string s_customer_information, string s_meter_status, string s_meter_type, int
                                   i_meter_read_sequence,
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

                                   string s_read_status,
                                   int i_raw_reading,
                                   int i_reading,
                                   DateTime d_readingdatetime,
                                   string s_readerid,
                                   string s_skip_code,
                                   string s_audit_code,
                                   string s_audit_image,
                                   string s_trouble_code01,
                                   string s_trouble_code02,
                                   string s_trouble_code03,
                                   string s_trouble_code04,
                                   string s_trouble_code05,
                                   string s_trouble_code06
            )
        {
            // Each argument is copied as given, with no checks. Most parameters are strings, so
            // two swapped positional arguments still compile.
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
            this.s_Read_Status = s_read_status;
            this.i_Raw_Reading = i_raw_reading;
            this.i_Reading = i_reading;
            this.d_ReadingDateTime = d_readingdatetime;
            this.s_ReaderID = s_readerid;
            this.s_Skip_Code = s_skip_code;
            this.s_Audit_Code = s_audit_code;
            this.s_Audit_Image = s_audit_image;
            this.s_Trouble_Code01 = s_trouble_code01;
            this.s_Trouble_Code02 = s_trouble_code02;
            this.s_Trouble_Code03 = s_trouble_code03;
            this.s_Trouble_Code04 = s_trouble_code04;
            this.s_Trouble_Code05 = s_trouble_code05;
            this.s_Trouble_Code06 = s_trouble_code06;
        }


        }

    /// <summary>
    /// A route inside an unload file: its dates, its meters with their results, and counters
    /// summarizing them, which UpdateStats recomputes from Processed_Meter_List.
    /// </summary>
    public class cls_Processed_Route
        {
        [XmlElement("s_RouteNo")]
        public string s_RouteNo { get; set; }

        [XmlElement("d_Created")]
        public DateTime d_Created { get; set; }

        [XmlElement("d_Sent_To_Collector")]
        public DateTime d_Sent_To_Collector { get; set; }

        [XmlElement("d_Returned_From_Collector")]
        public DateTime d_Returned_From_Collector { get; set; }

        [XmlElement("i_Meter_Count")]
        public int i_Meter_Count { get; set; }

        [XmlElement("i_Keyed_Read_Count")]
        public int i_Keyed_Read_Count { get; set; }

        [XmlElement("i_Probe_Read_Count")]
        public int i_Probe_Read_Count { get; set; }

        [XmlElement("i_RF_Read_Count")]
        public int i_RF_Read_Count { get; set; }

        [XmlElement("i_Processed_Count")]
        public int i_Processed_Count { get; set; }

        [XmlElement("i_Skipped_Count")]
        public int i_Skipped_Count { get; set; }

        [XmlElement("i_Missed_Count")]
        public int i_Missed_Count { get; set; }

        [XmlElement("Meter_List")]
        public List<cls_Processed_Meter> Processed_Meter_List { get; set; }

        /// <summary>
        /// Leaves Processed_Meter_List null. RetrieveFromUnloadXML assigns a new list right after
        /// calling it, and UpdateStats would throw on a route left in this state.
        /// </summary>
        public cls_Processed_Route() // Constructor
            {
            }

        /// <summary>
        /// Sets all three dates to the current time and the meter list to empty. i_Processed_Count,
        /// i_Skipped_Count and i_Missed_Count are not assigned here but start at zero as int
        /// defaults.
        /// </summary>
        public cls_Processed_Route(string s_routeno)
            {
            this.s_RouteNo = s_routeno;
            this.d_Created = System.DateTime.Now;
            this.d_Sent_To_Collector = System.DateTime.Now;
            this.d_Returned_From_Collector = System.DateTime.Now;
            this.i_Meter_Count = 0;
            this.i_Keyed_Read_Count = 0;
            this.i_Probe_Read_Count = 0;
            this.i_RF_Read_Count = 0;
            this.Processed_Meter_List = new List<cls_Processed_Meter>();
            }

        /// <summary>
        /// Rebuilds every counter from the meter list, so counts read from a file are replaced by
        /// the counts of the meters actually held. Read type P counts as probe, R as RF, and
        /// anything else, including null, as keyed. Status R or S counts as processed, M as missed,
        /// and S also as skipped. Example: meters (P,R), (R,S), (X,M) give 3 meters, probe 1, RF 1,
        /// keyed 1, processed 2, skipped 1, missed 1.
        /// </summary>
        public void UpdateStats()
            {
            // Reset all of the stat counters.
            this.i_Meter_Count = 0;
            this.i_Keyed_Read_Count = 0;
            this.i_Probe_Read_Count = 0;
            this.i_RF_Read_Count = 0;
            this.i_Processed_Count = 0;
            this.i_Skipped_Count = 0;
            this.i_Missed_Count = 0;

            foreach (cls_Processed_Meter meter in this.Processed_Meter_List)
                {
                this.i_Meter_Count++;

                // Count the read type
                switch (meter.s_Read_Type)
                    {
                    case "P": // Probe
                        this.i_Probe_Read_Count++;
                        break;
                    case "R": // MXU
                        this.i_RF_Read_Count++;
                        break;
                    default: // Keyed
                        this.i_Keyed_Read_Count++;
                        break;
                    }

                // Count the read status
                switch (meter.s_Read_Status)
                    {
                    case "R": // Read
                    case "S": // Skip
                        this.i_Processed_Count++;
                        break;
                    case "M": // Miss
                        this.i_Missed_Count++;
                        break;
                    default:
                        break;
                    }

                // Kept apart from the status switch because an S meter is counted twice: once as
                // processed above and once as skipped here.
                if (meter.s_Read_Status == "S") this.i_Skipped_Count++;

                }
            }
        }

    /// <summary>
    /// A route in a work file, holding cls_Meter objects rather than processed meters. UpdateStats
    /// computes only the meter count and the read-method counters, and i_Completed_Count is only
    /// ever set to zero in this code.
    /// </summary>
    public class cls_Route
        {
        [XmlElement("s_RouteNo")]
        public string s_RouteNo { get; set; }

        [XmlElement("d_Created")]
        public DateTime d_Created { get; set; }

        [XmlElement("d_Sent_To_Collector")]
        public DateTime d_Sent_To_Collector { get; set; }

        [XmlElement("d_Returned_From_Collector")]
        public DateTime d_Returned_From_Collector { get; set; }

        [XmlElement("i_Meter_Count")]
        public int i_Meter_Count { get; set; }

        [XmlElement("i_Keyed_Read_Count")]
        public int i_Keyed_Read_Count { get; set; }

        [XmlElement("i_Probe_Read_Count")]
        public int i_Probe_Read_Count { get; set; }

        [XmlElement("i_RF_Read_Count")]
        public int i_RF_Read_Count { get; set; }

        [XmlElement("i_Completed_Count")]
        public int i_Completed_Count { get; set; }






        [XmlElement("Meter_List")]
        public List<cls_Meter> Meter_List { get; set; }



        public cls_Route() // Constructor
            {
            }

        /// <summary>
        /// Unlike cls_Processed_Route, the return date starts at DateTime.MinValue rather than the
        /// current time.
        /// </summary>
        public cls_Route(string s_routeno)
            {
            this.s_RouteNo = s_routeno;
            this.d_Created = System.DateTime.Now;
            this.d_Sent_To_Collector = System.DateTime.Now;
            this.d_Returned_From_Collector = System.DateTime.MinValue;
            this.i_Meter_Count = 0;
            this.i_Keyed_Read_Count = 0;
            this.i_Probe_Read_Count = 0;
            this.i_RF_Read_Count = 0;
            this.i_Completed_Count = 0;
            this.Meter_List = new List<cls_Meter>();
            }

        /// <summary>
        /// Appends without checking for a duplicate meter. Meter_List must already exist, and only
        /// the route-number constructor creates it.
        /// </summary>
        public void AddMeter(cls_Meter m)
            {
            this.Meter_List.Add(m);
            }

        /// <summary>
        /// Calls ClearOrigValues on each meter in list order. An empty list does nothing.
        /// </summary>
        public void ClearMeterOrigValue()
            {
            foreach (cls_Meter m in this.Meter_List)
                {
                m.ClearOrigValues();
                }
            }

        /// <summary>
        /// Resets the counters and recounts from Meter_List, classing each meter by s_Read_Method:
        /// P as probe, R as RF, and anything else as keyed. i_Completed_Count is reset but never
        /// incremented.
        /// </summary>
        public void UpdateStats()
            {
            // Reset all of the stat counters.
            this.i_Meter_Count = 0;
            this.i_Keyed_Read_Count = 0;
            this.i_Probe_Read_Count = 0;
            this.i_RF_Read_Count = 0;
            this.i_Completed_Count = 0;

            foreach (cls_Meter meter in this.Meter_List)
                {
                this.i_Meter_Count++;

                switch (meter.s_Read_Method)
                    {
                    case "P":
                        this.i_Probe_Read_Count++;
                        break;
                    case "R":
                        this.i_RF_Read_Count++;
                        break;
                    default:
                        this.i_Keyed_Read_Count++;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A processed unload file: an identifier, a description and its routes. It can be written
        /// and read whole with XmlSerializer, or read from the UnloadFile/Route/Meter_List/Meter
        /// layout through RetrieveFromUnloadXML.
        /// </summary>
        public class cls_UnloadFile
        {

        [XmlElement("s_Unload_File_ID")]
        public string s_Unload_File_ID { get; set; }

        [XmlElement("s_Unload_File_Descr")]
        public string s_Unload_File_Descr { get; set; }

        [XmlElement("Processed_Route_List")]
        public List<cls_Processed_Route> Processed_Route_List = new List<cls_Processed_Route>();

        /// <summary>
        /// Fixed default ID and description. RetrieveFromUnloadXML keeps them, because it reads
        /// neither value from the file.
        /// </summary>
        public cls_UnloadFile() // Constructor
            {
            this.s_Unload_File_Descr = "ULFID Decription";
            this.s_Unload_File_ID = "ULFID";
            }

        /// <summary>
        /// Writes this object through an XmlSerializer built from its runtime type. Any failure,
        /// from opening the path to writing, returns FileInfoError_WriteFileFailure instead of
        /// throwing. The using block disposes the writer on both paths.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError SerializeObjectToFile(string s_XML_FN)
            {
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            try
                {
                using (StreamWriter sw = new StreamWriter(s_XML_FN))
                    {
                    XmlSerializer xmls = new XmlSerializer(this.GetType());
                    xmls.Serialize(sw, this);
                    sw.Flush();
                    }
                }
            catch
                {
                err = BosonCommonInterface.e_FileInfoError.FileInfoError_WriteFileFailure;
                }

            return err;
            }

        /// <summary>
        /// Ignores the instance it is called on and returns a new cls_UnloadFile. err is never
        /// assigned here. A missing file, malformed XML, a missing required element, or an
        /// unparsable number or date throws out to the caller.
        /// </summary>
        public cls_UnloadFile RetrieveFromUnloadXML(ref BosonCommonInterface.e_FileInfoError err, string s_XML_FN)
            {

            cls_UnloadFile UnloadFile = new cls_UnloadFile();
            UnloadFile.Processed_Route_List = new List<cls_Processed_Route>();

            // Load Unload file XML document
            XmlDocument UnloadFileXML = new XmlDocument();
            // With no resolver, the document cannot fetch external DTDs or entities while loading.
            UnloadFileXML.XmlResolver = null;
            UnloadFileXML.Load(s_XML_FN);

            // Loop through each Route in the UnloadFile document
            foreach (XmlNode Route in UnloadFileXML.SelectNodes("/UnloadFile/Route"))
                {
                cls_Processed_Route ProcessedRouteObj = new cls_Processed_Route();
                ProcessedRouteObj.Processed_Meter_List = new List<cls_Processed_Meter>();

                // Each required child is looked up by name. A missing child gives a null node, and
                // the InnerText access then throws NullReferenceException.
                ProcessedRouteObj.s_RouteNo = Route["s_RouteNo"].InnerText;
                // DateTime.Parse uses the current culture, so dates written in another culture's
                // format may fail or parse differently.
                ProcessedRouteObj.d_Created = DateTime.Parse(Route["d_Created"].InnerText);
                ProcessedRouteObj.d_Sent_To_Collector = DateTime.Parse(Route["d_Sent_To_Collector"].InnerText);
                ProcessedRouteObj.d_Returned_From_Collector = DateTime.Parse(Route["d_Returned_From_Collector"].InnerText);
                // The counters are copied from the file as written and not recomputed. Call
                // UpdateStats to recount them from the meters.
                ProcessedRouteObj.i_Meter_Count = Convert.ToInt32(Route["i_Meter_Count"].InnerText);
                ProcessedRouteObj.i_Keyed_Read_Count = Convert.ToInt32(Route["i_Keyed_Read_Count"].InnerText);
                ProcessedRouteObj.i_Probe_Read_Count = Convert.ToInt32(Route["i_Probe_Read_Count"].InnerText);
                ProcessedRouteObj.i_RF_Read_Count = Convert.ToInt32(Route["i_RF_Read_Count"].InnerText);
                ProcessedRouteObj.i_Processed_Count = Convert.ToInt32(Route["i_Processed_Count"].InnerText);
                ProcessedRouteObj.i_Skipped_Count = Convert.ToInt32(Route["i_Skipped_Count"].InnerText);
                ProcessedRouteObj.i_Missed_Count = Convert.ToInt32(Route["i_Missed_Count"].InnerText);

                //
                // Add Processed_Meter_List from Unload File to Route Object
                foreach (XmlNode MeterArray in Route.SelectSingleNode("Meter_List").SelectNodes("Meter"))
                    {
                    // One meter is created per Meter element under Meter_List. A route without
                    // Meter_List throws at the SelectNodes call, while an empty Meter_List gives
                    // an empty meter list.
                    cls_Processed_Meter ProcessedMeter = new cls_Processed_Meter();

                    ProcessedMeter.s_AccountID = MeterArray["s_AccountID"].InnerText;
                    ProcessedMeter.s_RouteNo = MeterArray["s_RouteNo"].InnerText;
                    ProcessedMeter.s_Service_No = MeterArray["s_Service_No"].InnerText;
                    // s_LocationID is optional: when it is absent the property stays null, unlike
                    // s_Audit_Code and s_Audit_Image below, which fall back to an empty string.
                    if (MeterArray["s_LocationID"] != null)
                        {
                        ProcessedMeter.s_LocationID = MeterArray["s_LocationID"].InnerText;
                        }
                    ProcessedMeter.s_Name = MeterArray["s_Name"].InnerText;
                    ProcessedMeter.s_Address1 = MeterArray["s_Address1"].InnerText;
                    ProcessedMeter.s_Address2 = MeterArray["s_Address2"].InnerText;
                    ProcessedMeter.s_Customer_Information = MeterArray["s_Customer_Information"].InnerText;
                    ProcessedMeter.s_Meter_Status = MeterArray["s_Meter_Status"].InnerText;
                    ProcessedMeter.s_Meter_Type = MeterArray["s_Meter_Type"].InnerText;
                    // Convert.ToInt32 on the element text throws FormatException for empty or
                    // non-numeric text and OverflowException for values outside the int range.
                    ProcessedMeter.i_Meter_Read_Sequence = Convert.ToInt32(MeterArray["i_Meter_Read_Sequence"].InnerText);
                    ProcessedMeter.s_Meter_Category = MeterArray["s_Meter_Category"].InnerText;
                    ProcessedMeter.s_Text_Prompt = MeterArray["s_Text_Prompt"].InnerText;
                    ProcessedMeter.s_Read_Direction = MeterArray["s_Read_Direction"].InnerText;
                    ProcessedMeter.i_Number_Of_Dials = Convert.ToInt32(MeterArray["i_Number_Of_Dials"].InnerText);
                    ProcessedMeter.i_Number_Of_Decimals = Convert.ToInt32(MeterArray["i_Number_Of_Decimals"].InnerText);

                    ProcessedMeter.s_Read_Method = MeterArray["s_Read_Method"].InnerText;
                    ProcessedMeter.i_Previous_Reading = Convert.ToInt32(MeterArray["i_Previous_Reading"].InnerText);
                    ProcessedMeter.i_High_Consumption = Convert.ToInt32(MeterArray["i_High_Consumption"].InnerText);
                    ProcessedMeter.i_Low_Consumption = Convert.ToInt32(MeterArray["i_Low_Consumption"].InnerText);
                    ProcessedMeter.i_High_Reading = Convert.ToInt32(MeterArray["i_High_Reading"].InnerText);
                    ProcessedMeter.i_Low_Reading = Convert.ToInt32(MeterArray["i_Low_Reading"].InnerText);
                    ProcessedMeter.s_Read_Type = MeterArray["s_Read_Type"].InnerText;
                    ProcessedMeter.s_ERT_ID = MeterArray["s_ERT_ID"].InnerText;
                    ProcessedMeter.s_Tag_ID = MeterArray["s_Tag_ID"].InnerText;
                    ProcessedMeter.s_Reader_Note = MeterArray["s_Reader_Note"].InnerText;
                    ProcessedMeter.s_MeterID = MeterArray["s_MeterID"].InnerText;

                    ProcessedMeter.s_Read_Status = MeterArray["s_Read_Status"].InnerText;
                    ProcessedMeter.i_Raw_Reading = Convert.ToInt32(MeterArray["i_Raw_Reading"].InnerText);
                    ProcessedMeter.i_Reading = Convert.ToInt32(MeterArray["i_Reading"].InnerText);
                    ProcessedMeter.d_ReadingDateTime = DateTime.Parse(MeterArray["d_ReadingDateTime"].InnerText);
                    ProcessedMeter.s_ReaderID = MeterArray["s_ReaderID"].InnerText;
                    ProcessedMeter.s_Skip_Code = MeterArray["s_Skip_Code"].InnerText;
                    if (MeterArray["s_Audit_Code"] == null)
                        {
                        ProcessedMeter.s_Audit_Code = "";
                        }
                    else
                        {
                        ProcessedMeter.s_Audit_Code = MeterArray["s_Audit_Code"].InnerText;
                        }
                    if (MeterArray["s_Audit_Image"] == null)
                        {
                        ProcessedMeter.s_Audit_Image = "";
                        }
                    else
                        {
                        ProcessedMeter.s_Audit_Image = MeterArray["s_Audit_Image"].InnerText;
                        }
                    ProcessedMeter.s_Trouble_Code01 = MeterArray["s_Trouble_Code01"].InnerText;
                    ProcessedMeter.s_Trouble_Code02 = MeterArray["s_Trouble_Code02"].InnerText;
                    ProcessedMeter.s_Trouble_Code03 = MeterArray["s_Trouble_Code03"].InnerText;
                    ProcessedMeter.s_Trouble_Code04 = MeterArray["s_Trouble_Code04"].InnerText;
                    ProcessedMeter.s_Trouble_Code05 = MeterArray["s_Trouble_Code05"].InnerText;
                    ProcessedMeter.s_Trouble_Code06 = MeterArray["s_Trouble_Code06"].InnerText;

                    ProcessedRouteObj.Processed_Meter_List.Add(ProcessedMeter);

                    }
                // Add Route to Unload File Object
                UnloadFile.Processed_Route_List.Add(ProcessedRouteObj);
                }

            return UnloadFile;
            }

        /// <summary>
        /// Reads a file written by SerializeObjectToFile. On failure, err becomes
        /// FileInfoError_ReadFileFailure and a freshly constructed cls_UnloadFile with no routes is
        /// returned, so callers must test err rather than check the result for null.
        /// </summary>
        public cls_UnloadFile DeSerializeObjectFromFile(ref BosonCommonInterface.e_FileInfoError err, string s_XML_FN)
            {
            err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_UnloadFile o = new cls_UnloadFile();
            try
                {
                XmlSerializer xmls = new XmlSerializer(this.GetType());
                using (System.IO.StreamReader file = new System.IO.StreamReader(s_XML_FN))
                    {
                    o = (cls_UnloadFile)xmls.Deserialize(file);
                    file.Close();
                    }
                }
            catch
                {

                err = BosonCommonInterface.e_FileInfoError.FileInfoError_ReadFileFailure;
                }
            return o;
            }
        }

    /// <summary>
    /// A work file: an ID, a description and the routes it carries, written and read whole with
    /// XmlSerializer.
    /// </summary>
    public class cls_WorkFile
        {
        [XmlElement("s_Work_File_ID")]
        public string s_Work_File_ID { get; set; }

        [XmlElement("s_Work_File_Descr")]
        public string s_Work_File_Descr { get; set; }

        [XmlElement("Route_List")]
        public List<cls_Route> Route_List = new List<cls_Route>();

        public cls_WorkFile() // Constructor
            {
            this.s_Work_File_Descr = "WFID Decription";
            this.s_Work_File_ID = "WFID";
            }

        /// <summary>
        /// Removes the first route with the same number, then appends the new one, so a replaced
        /// route moves to the end of the list. The break is required because removing from
        /// Route_List inside the foreach would make the enumerator's next step throw
        /// InvalidOperationException. Example: routes A, B, C plus a new B give A, C, B.
        /// </summary>
        public void AddOrReplaceRoute(cls_Route route)
            {
            foreach (cls_Route r in this.Route_List)
                {
                if (r.s_RouteNo == route.s_RouteNo)
                    {
                    this.Route_List.Remove(r);
                    break;
                    }
                }
            this.Route_List.Add(route);
            }

        /// <summary>
        /// Same write path as cls_UnloadFile: any failure becomes FileInfoError_WriteFileFailure.
        /// </summary>
        public BosonCommonInterface.e_FileInfoError SerializeObjectToFile(string s_XML_FN)
            {
            BosonCommonInterface.e_FileInfoError err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            try
                {
                using (StreamWriter sw = new StreamWriter(s_XML_FN))
                    {
                    XmlSerializer xmls = new XmlSerializer(this.GetType());
                    xmls.Serialize(sw, this);
                    sw.Flush();
                    }
                }
            catch
                {
                err = BosonCommonInterface.e_FileInfoError.FileInfoError_WriteFileFailure;
                }

            return err;
            }

        /// <summary>
        /// On failure, err is set to FileInfoError_ReadFileFailure and a default cls_WorkFile with
        /// an empty route list is returned rather than null.
        /// </summary>
        public cls_WorkFile DeSerializeObjectFromFile(ref BosonCommonInterface.e_FileInfoError err, string s_XML_FN)
            {

            err = BosonCommonInterface.e_FileInfoError.FileInfoError_NoError;
            cls_WorkFile o = new cls_WorkFile();
            try
                {
                XmlSerializer xmls = new XmlSerializer(this.GetType());
                using (System.IO.StreamReader file = new System.IO.StreamReader(s_XML_FN))
                    {
                    o = (cls_WorkFile)xmls.Deserialize(file);
                    file.Close();
                    }
                }
            catch
                {

                err = BosonCommonInterface.e_FileInfoError.FileInfoError_ReadFileFailure;
                }
            return o;
            }
        }
    }
