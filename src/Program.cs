using System.ServiceProcess;

namespace K2ConfigurationHostsvc
{
   static class Program
    {
        /// <summary>
        /// Service main entry point
        /// </summary>
        static void Main()
        {
            // Blocks until the service stops; it must be launched by the Service Control Manager.
            ServiceBase.Run(new ServiceBase[] {new Service1()});
        }
    }
}
