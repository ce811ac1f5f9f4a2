// Stand-in for the data server's shared library, which is not part of this project: hosts the
// plugins in the Plugins folder beside this assembly, one instance of each public IDisposable class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Atlas.SoftwareConfiguration.DataServer.Shared
{
    public class DataPluginManager
    {
        private static DataPluginManager instance;
        private List<IDisposable> plugins = new List<IDisposable>();

        public static DataPluginManager GetInstance()
        {
            return instance ?? (instance = new DataPluginManager());
        }

        public void LoadPlugins()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(DataPluginManager).Assembly.Location), "Plugins");
            foreach (string file in Directory.GetFiles(Directory.CreateDirectory(folder).FullName, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes()
                    .Where(t => t.IsClass && !t.IsAbstract && typeof(IDisposable).IsAssignableFrom(t)))
                {
                    plugins.Add((IDisposable)Activator.CreateInstance(type));
                }
            }
        }

        public void UnloadPlugins()
        {
            plugins.ForEach(p => p.Dispose());
            plugins.Clear();
        }
    }
}
