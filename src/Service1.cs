using System;
using System.ServiceProcess;

namespace K2ConfigurationHostsvc
{
    public partial class Service1 : ServiceBase
    {
        private Atlas.SoftwareConfiguration.DataServer.Shared.DataPluginManager pm = null;

        public Service1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start the service up
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Exceptions are passed on, so the service fails to start, and the failure is logged, when
            // plugin loading fails.
            try
            {
                pm = Atlas.SoftwareConfiguration.DataServer.Shared.DataPluginManager.GetInstance();
                if(pm != null)
                {
                    pm.LoadPlugins();
                }                
            }
            catch (Exception){ throw; }
        }

        protected override void OnStop()
        {
            try
            {
                // pm stays null if GetInstance threw in OnStart, so this check is still needed.
                if (pm != null)
                {
                    pm.UnloadPlugins();
                }
            }
            catch (Exception) { }
        }
    }
}
