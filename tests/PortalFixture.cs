using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EkrPortal;
using Xunit;

// Starts the EKR portal stand-in (stubs/EkrPortal) in-process on a free local port and points the library's
// Main.config at it; the files it replaces in the library folder are restored on Dispose. The stand-in's
// Dials.xml and Users.xml lie in the test output folder (BaseDirectory; the test assemblies run shadow-copied).
[CollectionDefinition("Portal")]
public class PortalCollection : ICollectionFixture<PortalFixture> { }

public class PortalFixture : IDisposable
{
    // a user of the stand-in's Users.xml
    public const string UserName = "colnik1";
    public const string Password = "Heslo.Colnik1";

    public static readonly string LibraryFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorbenia", "EkrInterface");
    static readonly string[] kept = { "Main.config", "Dials.xml" };

    readonly byte[][] backup = new byte[kept.Length][];
    public PortalServer Server { get; }
    public string Url { get; }

    public PortalFixture()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://localhost:" + port + "/PortalService.asmx";
        Server = new PortalServer(Url, TimeSpan.FromHours(1), AppDomain.CurrentDomain.BaseDirectory).Start();

        Directory.CreateDirectory(LibraryFolder);
        for (int i = 0; i < kept.Length; i++)
        {
            string path = Path.Combine(LibraryFolder, kept[i]);
            if (File.Exists(path)) backup[i] = File.ReadAllBytes(path);
        }
        string config = File.ReadAllText(FindUp(Path.Combine("Lorbenia.MelvoBex.EkrInterfaceSetupInstallerClass", "Main.config")));
        File.WriteAllText(Path.Combine(LibraryFolder, "Main.config"), config.Replace("http://localhost:8731/PortalService.asmx", Url));
    }

    internal static string FindUp(string relative)
    {
        for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            if (File.Exists(Path.Combine(dir.FullName, relative))) return Path.Combine(dir.FullName, relative);
        throw new FileNotFoundException(relative);
    }

    public void Dispose()
    {
        Server.Stop();
        for (int i = 0; i < kept.Length; i++)
        {
            string path = Path.Combine(LibraryFolder, kept[i]);
            if (backup[i] != null) File.WriteAllBytes(path, backup[i]);
            else if (File.Exists(path)) File.Delete(path);
        }
    }
}
