/*
 * Checks that the service's non-public OnStart and OnStop start and stop plugins, using a fresh
 * Plugins folder and a static instance counter; an unreadable DLL there must make OnStart fail.
 */
using System;
using System.IO;
using System.Reflection;
using K2ConfigurationHostsvc;
using Xunit;

public class Plugin : IDisposable
{
    /// <summary>
    /// Live instances: constructions minus disposals, so 1 after OnStart and 0 after OnStop.
    /// </summary>
    public static int Running;
    public Plugin() { Running++; }
    public void Dispose() { Running--; }
}

public class Service1Tests
{
    static string Plugins()
    {
        string folder = Path.Combine(Path.GetDirectoryName(typeof(Service1).Assembly.Location), "Plugins");
        // Deleting first keeps one test's DLL out of the other test's run.
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
        Directory.CreateDirectory(folder);
        return folder;
    }

    static void Call(Service1 service, string name, params object[] args)
    {
        // Invoke wraps any exception the method throws in TargetInvocationException, which the
        // second test expects.
        typeof(Service1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
    }

    [Fact]
    public void OnStartStartsPluginsAndOnStopStopsThem()
    {
        File.Copy(typeof(Plugin).Assembly.Location, Path.Combine(Plugins(), "Plugin.dll"));
        var service = new Service1();
        // A bare string[] would be taken as the params array itself and pass zero arguments, so it
        // is wrapped.
        Call(service, "OnStart", new object[] { new string[0] });
        Assert.Equal(1, Plugin.Running);
        Call(service, "OnStop");
        Assert.Equal(0, Plugin.Running);
    }

    [Fact]
    public void OnStartFailsOnAPluginThatCannotBeLoaded()
    {
        File.WriteAllText(Path.Combine(Plugins(), "Bad.dll"), "not an assembly");
        Assert.Throws<TargetInvocationException>(() => Call(new Service1(), "OnStart", new object[] { new string[0] }));
    }
}
