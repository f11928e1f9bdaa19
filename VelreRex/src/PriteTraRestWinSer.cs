/*
 * Runs the BosonCEServiceLibrary class as a WCF WebServiceHost endpoint at a fixed localhost
 * address for as long as the Windows service runs. OnStart creates and opens the host. OnStop
 * closes it and clears the field, so a second stop does nothing.
 */
using System;
using System.ServiceModel.Web;
using System.ServiceProcess;

namespace VelreRex
{
    /// <summary>
    /// The Windows service that hosts the BosonCE comm library for the handheld readers.
    /// </summary>
    public class PriteTraRestWinSer : ServiceBase
    {
        private WebServiceHost host;

        public PriteTraRestWinSer()
        {
            ServiceName = "PriteTra-CommServer";
        }

        protected override void OnStart(string[] args)
        {
            host = new WebServiceHost(typeof(BosonCEServiceLibrary.BosonCEServiceLibrary), new Uri("http://localhost:8731/BosonCEComm/"));
            host.Open();
        }

        protected override void OnStop()
        {
            if (host != null)
            {
                host.Close();
                host = null;
            }
        }
    }
}
