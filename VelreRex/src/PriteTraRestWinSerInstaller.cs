using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

namespace VelreRex
{
    /// <summary>
    /// Picked up by installutil through this attribute, which registers the service account and the
    /// service entry together.
    /// </summary>
    [RunInstaller(true)]
    public class PriteTraRestWinSerInstaller : Installer
    {
        ServiceProcessInstaller process;
        ServiceInstaller service;

        public PriteTraRestWinSerInstaller()
        {
            process = new ServiceProcessInstaller();
            process.Account = ServiceAccount.LocalSystem;
            service = new ServiceInstaller();
            service.ServiceName = "PriteTra-CommServer";
            service.Description = "PriteTra Communication Service";
            // Delayed automatic start runs the service after the other automatic services have
            // started at boot; it takes effect only with the automatic start type.
            service.StartType = ServiceStartMode.Automatic;
            service.DelayedAutoStart = true;
            Installers.Add(process);   
            Installers.Add(service);
        }
    }
}
