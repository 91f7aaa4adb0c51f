// Stand-in for the .NET Framework's InstallUtil.exe, the host that runs the setup's installer class.
// Mono's installutil hands no /name=value parameters to the installer's Context and runs Install for
// /u too, so this host does what InstallUtil does: it runs every [RunInstaller(true)] installer of
// the assembly - Install, then Commit - keeping the saved state in <assembly>.InstallState, and with
// /u runs Uninstall with that state. Values reach the Context as typed (Mono's InstallContext parser
// lower-cases them). Mono's Installer.Install/Commit/Uninstall raise none of the
// OnBefore/OnAfter events, so the host calls those methods itself, as Mono's installutil does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

static class Program
{
    static int Main(string[] args)
    {
        bool uninstall = false;
        string assemblyPath = null;
        List<string> parameters = new List<string>();
        foreach (string arg in args)
        {
            if (arg == "/u" || arg == "/uninstall") uninstall = true;
            else if (arg.StartsWith("/")) parameters.Add(arg.Substring(1));
            else assemblyPath = Path.GetFullPath(arg);
        }
        if (assemblyPath == null)
        {
            Console.Error.WriteLine("Usage: InstallUtil [/u] [/name=value ...] assembly.dll");
            return 2;
        }

        string stateFile = Path.ChangeExtension(assemblyPath, ".InstallState");
        BinaryFormatter formatter = new BinaryFormatter();
        Hashtable state = new Hashtable();
        if (uninstall && File.Exists(stateFile))
            using (FileStream stream = File.OpenRead(stateFile)) state = (Hashtable)formatter.Deserialize(stream);

        try
        {
            foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (!typeof(Installer).IsAssignableFrom(type) || run == null || !run.RunInstaller) continue;

                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = new InstallContext();
                foreach (string parameter in parameters)
                {
                    int equals = parameter.IndexOf('=');
                    installer.Context.Parameters[equals < 0 ? parameter : parameter.Substring(0, equals)] = equals < 0 ? "true" : parameter.Substring(equals + 1);
                }
                Hashtable saved = state.ContainsKey(type.FullName) ? (Hashtable)state[type.FullName] : new Hashtable();
                state[type.FullName] = saved;
                Console.WriteLine((uninstall ? "Uninstall: " : "Install: ") + type.FullName);
                if (uninstall)
                {
                    step(installer, "OnBeforeUninstall", saved);
                    installer.Uninstall(saved);
                    step(installer, "OnAfterUninstall", saved);
                    continue;
                }
                step(installer, "OnBeforeInstall", saved);
                installer.Install(saved);
                step(installer, "OnAfterInstall", saved);
                using (FileStream stream = File.Create(stateFile)) formatter.Serialize(stream, state);
                Console.WriteLine("Commit: " + type.FullName);
                step(installer, "OnCommitting", saved);
                installer.Commit(saved);
                step(installer, "OnCommitted", saved);
            }
            if (uninstall) File.Delete(stateFile);
            Console.WriteLine("Done.");
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.GetBaseException().GetType().FullName + ": " + e.Message);
            return 1;
        }
    }

    static void step(Installer installer, string method, IDictionary savedState)
    {
        typeof(Installer).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { savedState });
    }
}
