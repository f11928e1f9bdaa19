/*
 * Base class and file helpers for the interface tests. Each test runs with the process current
 * directory set to its own new temp folder, so relative file names resolve there. The helpers
 * build CalteRix fixed-width lines and handheld unload XML. Because the current directory is
 * process-wide, the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BosonCE.Tests
{
    /// <summary>
    /// Runs each test in a fresh working folder, so the programs' c:/Boson/... paths land in it.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        /// <summary>
        /// Saved at construction so Dispose can restore it before deleting the temp folder.
        /// </summary>
        private readonly string s_OldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// A GUID in the name gives each test its own folder.
        /// </summary>
        protected readonly string s_Dir = Path.Combine(Path.GetTempPath(), "bosonce-" + Guid.NewGuid().ToString("N"));

        protected TestFolder()
        {
            Directory.CreateDirectory(s_Dir);
            Directory.SetCurrentDirectory(s_Dir);
        }

        public virtual void Dispose()
        {
            // Leaves the folder before deleting it recursively along with every file the test
            // wrote.
            Directory.SetCurrentDirectory(s_OldDir);
            Directory.Delete(s_Dir, true);
        }

        protected static string Write(string s_FN, params string[] lines)
        {
            // Creates parent folders first so nested paths such as the unload file can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(s_FN)));
            File.WriteAllLines(s_FN, lines);
            return s_FN;
        }

        /// <summary>A 204-column CalteRix line with the fields the interface reads.</summary>
        protected static string CalteRixLine(string account, string route, string addr1, string name, string readType, int high, int economy)
        {
            // Every column not set below stays a space, so the line is always 204 characters.
            char[] line = new string(' ', 204).ToCharArray();
            // put overwrites from a zero-based column; a value longer than the space left makes
            // CopyTo throw.
            Action<int, string> put = (at, s) => s.CopyTo(0, line, at, s.Length);
            put(2, account.PadRight(15));
            // The route is zero-padded to eight columns: 42 becomes 00000042.
            put(17, route.PadLeft(8, '0'));
            put(25, addr1);
            put(43, "W");
            // D9 pads to nine digits: 1234 becomes 000001234.
            put(45, high.ToString("D9"));
            put(54, "000000010");
            put(63, name);
            put(83, "SEQ" + account);
            put(103, "ADDR2");
            put(123, readType);
            // The economy value follows the one-column read type at 123 as eight digits: 555
            // becomes 00000555.
            put(124, economy.ToString("D8"));
            return new string(line);
        }

        /// <summary>An unload file in the layout the handheld returns: (route, account, service, status, reading, skip, audit, trouble1).</summary>
        protected static void WriteUnload(string s_FN, params string[][] meters)
        {
            var xml = new System.Text.StringBuilder("<UnloadFile>");
            // Meters are grouped by their first field, giving one Route element per distinct route
            // in order of first appearance.
            foreach (var route in meters.GroupBy(m => m[0]))
            {
                xml.Append("<Route><s_RouteNo>" + route.Key + "</s_RouteNo>");
                foreach (string d in new[] { "d_Created", "d_Sent_To_Collector", "d_Returned_From_Collector" })
                    xml.Append("<" + d + ">2026-01-02T03:04:05</" + d + ">");
                foreach (string i in new[] { "i_Meter_Count", "i_Keyed_Read_Count", "i_Probe_Read_Count", "i_RF_Read_Count", "i_Processed_Count", "i_Skipped_Count", "i_Missed_Count" })
                    xml.Append("<" + i + ">0</" + i + ">");
                xml.Append("<Meter_List>");
                foreach (string[] m in route)
                {
                    // The reading fills both i_Reading and i_Raw_Reading; the reading time and
                    // reader ID are fixed.
                    var f = new Dictionary<string, string>
                    {
                        ["s_RouteNo"] = m[0], ["s_AccountID"] = m[1], ["s_Service_No"] = m[2], ["s_Read_Status"] = m[3],
                        ["i_Reading"] = m[4], ["i_Raw_Reading"] = m[4], ["s_Skip_Code"] = m[5], ["s_Audit_Code"] = m[6],
                        ["s_Trouble_Code01"] = m[7], ["d_ReadingDateTime"] = "2026-03-05T14:07:09", ["s_ReaderID"] = "RDR",
                    };
                    // Every other string element is written as empty text unless already set
                    // above.
                    foreach (string e in new[] { "s_Name", "s_Address1", "s_Address2", "s_Customer_Information", "s_Meter_Status", "s_Meter_Type",
                        "s_Meter_Category", "s_Text_Prompt", "s_Read_Direction", "s_Read_Method", "s_Read_Type", "s_ERT_ID", "s_Tag_ID",
                        "s_Reader_Note", "s_MeterID", "s_Audit_Image", "s_Trouble_Code02", "s_Trouble_Code03", "s_Trouble_Code04",
                        "s_Trouble_Code05", "s_Trouble_Code06" })
                        if (!f.ContainsKey(e)) f[e] = "";
                    // All numeric elements are written as zero.
                    foreach (string e in new[] { "i_Meter_Read_Sequence", "i_Number_Of_Dials", "i_Number_Of_Decimals", "i_Previous_Reading",
                        "i_High_Consumption", "i_Low_Consumption", "i_High_Reading", "i_Low_Reading" })
                        f[e] = "0";
                    xml.Append("<Meter>");
                    foreach (var kv in f) xml.Append("<" + kv.Key + ">" + kv.Value + "</" + kv.Key + ">");
                    xml.Append("</Meter>");
                }
                xml.Append("</Meter_List></Route>");
            }
            Write(s_FN, xml.Append("</UnloadFile>").ToString());
        }
    }
}
