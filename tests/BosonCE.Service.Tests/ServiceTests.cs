/*
 * Exercises the service layer's file handoff against fixed folders under c:/Boson. The hosted
 * service is started and stopped through its non-public lifecycle methods and probed over HTTP,
 * while the library class is called directly. The file tests call WriteSettings before building a
 * Service, because each operation needs the saved settings. The missing-settings test skips it and
 * expects every call to fail with one message. A load file is handed out once and archived under a
 * two-digit counter, and each unload upload takes the next free two-digit number.
 */
using System.IO;
using System.Net;
using System.Reflection;
using BosonCEServiceLibrary;
using GarbeVel;
using VelreRex;
using Xunit;
using Service = BosonCEServiceLibrary.BosonCEServiceLibrary;

namespace BosonCE.Tests
{
    public class ServiceTests : TestFolder
    {
        /// <summary>
        /// Both paths end in a slash because file names are concatenated straight onto them, and
        /// WriteSettings stores the same strings, so files written here are the ones the service
        /// reads and writes.
        /// </summary>
        private const string LoadPath = "c:/Boson/current/load/";
        private const string UnloadPath = "c:/Boson/current/unload/";

        /// <summary>
        /// The folders are created before Save because Save writes into config and the service
        /// works in load and unload. The assert stops the test on a failed save, before any service
        /// call can report a misleading settings error.
        /// </summary>
        private static void WriteSettings()
        {
            Directory.CreateDirectory("c:/Boson/config");
            Directory.CreateDirectory(LoadPath);
            Directory.CreateDirectory(UnloadPath);
            var settings = new cls_Settings
            {
                s_FN = "c:/Boson/config/settings.xml",
                s_LoadFile_FN = "load.xml",
                s_LoadFile_FN_Path = LoadPath,
                s_UnloadFile_FN_Path = UnloadPath,
            };
            Assert.Equal(cls_Settings.e_SettingsError.SettingsError_NoError, settings.Save());
        }

        [Fact]
        public void HostedService_AnswersServiceIsRunning()
        {
            var service = new PriteTraRestWinSer();
            // OnStart and OnStop are non-public instance methods, so they are looked up with
            // matching binding flags; a wrong name would leave null and fail at Invoke.
            MethodInfo start = typeof(PriteTraRestWinSer).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo stop = typeof(PriteTraRestWinSer).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance);
            // The outer array is Invoke's parameter list, and its single element is the empty
            // argument array that OnStart receives.
            start.Invoke(service, new object[] { new string[0] });
            // Stopping in finally shuts the service down even when the request or the assertion
            // throws.
            try
            {
                string answer = new WebClient().DownloadString("http://localhost:8731/BosonCEComm/xml/ServiceIsRunning");
                // Only a fragment bounded by angle brackets is matched, so the element text is
                // checked without depending on the surrounding XML.
                Assert.Contains(">Data: ServiceIsRunning<", answer);
            }
            finally
            {
                stop.Invoke(service, null);
            }
        }

        [Fact]
        public void LoadFile_ReturnsTextAndArchivesToTheNextFreeNumber()
        {
            WriteSettings();
            var service = new Service();
            // Before load.xml exists the check reports false, and writing the file flips it to
            // true.
            Assert.Equal("FileExist:false", service.XMLLoadFileExist());
            File.WriteAllText(LoadPath + "load.xml", "<first/>");
            Assert.Equal("FileExist:true", service.XMLLoadFileExist());

            // Reading hands back the content and moves the file away, which is why the existence
            // check drops back to false straight after.
            Assert.Equal("<first/>", service.XMLLoadFile());
            Assert.Equal("FileExist:false", service.XMLLoadFileExist());
            File.WriteAllText(LoadPath + "load.xml", "<second/>");
            Assert.Equal("<second/>", service.XMLLoadFile());
            // Archive numbers count up from 01: the first read went to load01.xml, and the second
            // found 01 taken and used load02.xml.
            Assert.Equal("<first/>", File.ReadAllText(LoadPath + "load01.xml"));
            Assert.Equal("<second/>", File.ReadAllText(LoadPath + "load02.xml"));

            // When the archive name is taken the move fails: the file stays and is not handed out.
            for (int i = 3; i <= 100; i++)
                File.WriteAllText(LoadPath + "load" + i.ToString("D2") + ".xml", "<old/>");
            File.WriteAllText(LoadPath + "load.xml", "<third/>");
            // The return is an error string instead of file content, and load.xml stays where it
            // was, so the existence check still reports true.
            Assert.Equal("Failed to archive load file.", service.XMLLoadFile());
            Assert.Equal("FileExist:true", service.XMLLoadFileExist());
        }

        [Fact]
        public void PutUnloadFile_WritesNumberedFilesWithAngleBrackets()
        {
            WriteSettings();
            var service = new Service();
            // The request carries braces, and the file on disk holds angle brackets. The response
            // names the two-digit number used, so successive calls answer OK.01 and OK.02.
            Assert.Equal("OK.01", service.XMLPutUnLoadFile(new XmlRequestData { xmldoc = "{UnloadFile}{Route/}{/UnloadFile}" }).Response);
            Assert.Equal("OK.02", service.XMLPutUnLoadFile(new XmlRequestData { xmldoc = "{UnloadFile/}" }).Response);
            Assert.Equal("<UnloadFile><Route/></UnloadFile>", File.ReadAllText(UnloadPath + "unload01.xml"));
            Assert.Equal("<UnloadFile/>", File.ReadAllText(UnloadPath + "unload02.xml"));

            // Filling 03 through 99 leaves no two-digit name free. The service then refuses
            // instead of going to three digits, which the check for unload100.xml confirms.
            for (int i = 3; i <= 99; i++)
                File.WriteAllText(UnloadPath + "unload" + i.ToString("D2") + ".xml", "<UnloadFile/>");
            Assert.Equal("Failed: no free unload file name.", service.XMLPutUnLoadFile(new XmlRequestData { xmldoc = "{UnloadFile/}" }).Response);
            Assert.False(File.Exists(UnloadPath + "unload100.xml"));
        }

        [Fact]
        public void MissingSettings_EveryFileOperationFails()
        {
            // Only the config folder exists and no settings file is saved, so every service entry
            // point fails at the settings step.
            Directory.CreateDirectory("c:/Boson/config");
            var service = new Service();
            Assert.Equal("Failed to load settings.", service.XMLLoadFile());
            Assert.Equal("Failed to load settings.", service.XMLLoadFileExist());
            Assert.Equal("Failed to load settings.", service.XMLPutUnLoadFile(new XmlRequestData { xmldoc = "{x/}" }).Response);
            string s_Error = "";
            cls_Settings settings = null;
            // LoadSettings reports through its ref parameters: it returns false and fills s_Error
            // with the full path of the file it looked for.
            Assert.False(service.LoadSettings(ref settings, ref s_Error));
            Assert.Equal("Settings file missing: c:/Boson/config/settings.xml", s_Error);
        }
    }
}
