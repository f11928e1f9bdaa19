/*
 * Checks that the root folder, its config subfolder and the settings file exist, registers the
 * event log source if it is absent, then either logs the first missing item as an error or runs
 * the service. Once one check fails, the later checks are skipped, so only the first missing path
 * is reported.
 */
using System.ServiceProcess;
using System.Diagnostics;
using System.IO;

namespace VelreRex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            string strErrMsg = "";
            string strRootPath = "c:/Boson";
            string strConfigPath = strRootPath + "/config";
            string strConfigFilePath = strConfigPath + "/settings.xml";

            string strEventLogSource = "GalteZa";
            string strEventLogDest = "Application";

            bool blnTest = true;

            if (!Directory.Exists(strRootPath))
            {
                strErrMsg = "Root Folder missing: " + strRootPath;
                blnTest = false;
            }

            // The & operator still calls Directory.Exists, but blnTest stops a later check from
            // overwriting the earlier message.
            if (!Directory.Exists(strConfigPath) & blnTest)
            {
                strErrMsg = "Config Folder missing: " + strConfigPath;
                blnTest = false;
            }
            if (!File.Exists(strConfigFilePath) & blnTest)
            {
                strErrMsg = "Settings file missing: " + strConfigFilePath;
                blnTest = false;
            }

            // The source is registered before the error entry below is written, whether or not the
            // checks passed.
            if (!EventLog.SourceExists(strEventLogSource))
            {
                EventLog.CreateEventSource(strEventLogSource,
                                           strEventLogDest);
            }
         


            if (blnTest == false)
            {
                byte[] bwterr = new byte[10];
                for (int i = 0; i < 10; i++)
                {
                    bwterr[i] = 0;
                }
                // The entry uses event ID 1001 and category 0, with the ten-byte array attached as
                // raw data.
                EventLog.WriteEntry(strEventLogSource,
                  strErrMsg,
                  EventLogEntryType.Error,
                  1001,
                  0,
                  bwterr);
            }


            // If any check failed, the process ends here without starting the service.
            if (blnTest)
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[]
                {
                new PriteTraRestWinSer()
                };
                ServiceBase.Run(ServicesToRun);
            }
        }
    }
}
