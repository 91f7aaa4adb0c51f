/*
 * COM-creatable administration object that keeps a settings file (Main.config) and a cached dials
 * file (Dials.xml) in the Lorbenia\EkrInterface folder under CommonApplicationData. The
 * constructor deserializes Main.config into the config field. Callers then read or change that
 * object through the ConfigParameters property and persist it with ConfigSave, or replace it with
 * ConfigImport. DialsGet uses the same object for the portal URL, proxy and certificate handling,
 * sends a SHA-256 checksum of the cached file, and rewrites the cache only when the portal returns
 * new compressed content. Failures in the config and dials methods are caught, logged and left as
 * text in ErrorMessage instead of being thrown.
 */
using Lorbenia.MelvoBex.EkrInterface.Portal;
using Lorbenia.MelvoBex.EkrInterface.Utils;
using System;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;

namespace Lorbenia.MelvoBex.EkrInterface.Admin
{
    /// <summary>
    /// ProgId is the name late-bound clients use to create the object, AutoDual generates a dual
    /// class interface, and the Guid is the CLSID under which RegisterClass and UnregisterClass
    /// edit the registry, so changing it orphans existing registrations.
    /// </summary>
    [ProgId("EkrInterface.Admin")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A28FE177-EE2B-4cee-9B84-36DA435568DA")]
    public class Admin : IAdmin, IObjectSafety
    {
        //konstruktor
        public Admin()
        {
            // Field initializers have already run, so pathToFolder and a default config exist
            // before the load. A failed load does not throw out of the constructor: the defaults
            // stay in use and ErrorMessage holds the reason.
            configLoad();
        }

        //registrace a vypnuti COM objektu. pribyl Control a CodeBase
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            // The key arrives as a full registry path, for example
            // "HKEY_CLASSES_ROOT\CLSID\{A28FE177-...}". Stripping the prefix leaves
            // "CLSID\{A28FE177-...}", which is the form OpenSubKey on ClassesRoot expects.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            // Only the presence of the Control subkey matters, so it is created empty and closed
            // at once.
            regKey.CreateSubKey("Control").Close();

            Microsoft.Win32.RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true);
            // Writes the assembly's CodeBase URI under InprocServer32 so the runtime can locate
            // the file when COM activates the class.
            inprocServer32.SetValue(@"CodeBase", Assembly.GetExecutingAssembly().CodeBase);

            inprocServer32.Close();
            regKey.Close();

        }

        /// <summary>
        /// Undoes RegisterClass. The false arguments make a missing Control key or CodeBase value a
        /// no-op instead of an exception, so repeated or partial unregistration does not fail on
        /// those two steps.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            regKey.DeleteSubKey(@"Control", false);
            Microsoft.Win32.RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true);
            inprocServer32.DeleteValue(@"CodeBase", false);

            inprocServer32.Close();

            regKey.Close();
        }

        //interface zabezpeceni: objekt se nehlasi jako bezpecny pro neduveryhodne volajici ani data
        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;
            return NativeMethods.S_OK;

        }

        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // Succeeds only when no requested option is being turned on. Mask 3 with enabled 0
            // gives 0, so S_OK. Mask 1 with enabled 1 gives 1, so E_FAIL.
            return (dwOptionSetMask & dwEnabledOptions) == 0 ? NativeMethods.S_OK : NativeMethods.E_FAIL;
        }

        //privatni atributy
        private string errorMessage;
        /// <summary>
        /// Replaced by configLoad or ConfigImport. If neither succeeds, this default stays in use,
        /// with null strings and false flags.
        /// </summary>
        private ConfigParameters config = new ConfigParameters();
        /// <summary>
        /// Nothing in this class creates the folder, so writes into it fail and return false until
        /// it exists.
        /// </summary>
        private string pathToFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorbenia\\EkrInterface");


        //public metody

        /// <summary>
        /// save config to folder
        /// </summary>
        /// <returns>success status</returns>
        public bool ConfigSave()
        {
            errorMessage = "";
            try
            {
                // Serializing into this writer makes XmlSerializer declare encoding="utf-8". With
                // a plain StringWriter the declaration would say utf-16, which would not match the
                // UTF-8 bytes File.WriteAllText produces.
                StringWriterWithEncoding stringW = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
                XmlSerializer xml = new XmlSerializer(config.GetType());
                xml.Serialize(stringW, config);
                stringW.Close();
                File.WriteAllText(Path.Combine(pathToFolder, "Main.config"), stringW.ToString());

            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.ConfigSave : " + e.Message, ErrorLog.LogType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the file as it is on disk, not the in-memory config, so changes not yet saved
        /// are missing. On failure it returns "". errorMessage is not cleared first, so after a
        /// success it still holds any earlier message.
        /// </summary>
        public string ConfigExport()
        {
            
            try
            {
                return File.ReadAllText(Path.Combine(pathToFolder, "Main.config"));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.ConfigExport -1: " + e.Message, ErrorLog.LogType.Error);
                return "";
            }
        }

        /// <summary>
        /// path may point to any readable file, but its contents must deserialize as
        /// ConfigParameters or nothing changes and false is returned.
        /// </summary>
        public bool ConfigImport(string path)
        {
            try
            {
                XmlSerializer xml = new XmlSerializer(config.GetType());
                StringReader rdr = new StringReader(File.ReadAllText(path));
                // The in-memory config is replaced before the stored file is touched, so a
                // deserialization error leaves both the old object and Main.config intact.
                config = (ConfigParameters)xml.Deserialize(rdr);

                // File.Delete does not throw on a missing file. If the write below then fails,
                // Main.config is gone while config already holds the imported values.
                File.Delete(Path.Combine(pathToFolder, "Main.config"));

                StringWriterWithEncoding stringW = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
                xml = new XmlSerializer(config.GetType());
                // Re-serializing instead of copying the source text stores the imported values in
                // the serializer's own UTF-8 form, the same form ConfigSave writes.
                xml.Serialize(stringW, config);
                stringW.Close();
                File.WriteAllText(Path.Combine(pathToFolder, "Main.config"), stringW.ToString());
                return true;

            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.ConfigImport : " + e.Message, ErrorLog.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true both when the cache is already current and when it was replaced, and false
        /// on any failure, including an empty reply from the portal.
        /// </summary>
        public bool DialsGet()
        {
            try
            {
                PortalService portal = new PortalService();

                //nastaveni URL adresy
                portal.Url = config.Url;
                // ServerCertificateValidationCallback is process-wide, so the handler affects
                // every request made while it is attached. The finally block detaches it on both
                // success and failure.
                if (config.AcceptInvalidSSL)
                {
                    ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(SslCertClass.CertValidation);
                }

                //kontrola nastaveni proxy serveru a nastaveni autentizace
                if (config.ProxyServer != "")
                {
                    // The true argument makes requests to local addresses bypass the proxy.
                    WebProxy proxy = new WebProxy(config.ProxyServer, true);

                    // With no proxy name the current user's default credentials go to the proxy;
                    // with a name, a domain is added only when ProxyDomain is non-empty.
                    // ConfigParameters here is this class's property, which clears errorMessage
                    // and returns the same config object.
                    if (config.ProxyName != "")
                    {
                        if (ConfigParameters.ProxyDomain != "")
                            proxy.Credentials = new NetworkCredential(ConfigParameters.ProxyName, ConfigParameters.ProxyPassword, ConfigParameters.ProxyDomain);
                        else
                            proxy.Credentials = new NetworkCredential(ConfigParameters.ProxyName, ConfigParameters.ProxyPassword);
                    }
                    else
                        proxy.Credentials = CredentialCache.DefaultCredentials;

                    portal.Proxy = proxy;
                }
                

                // "0" is sent when no cache exists. Otherwise the value is the Base64 SHA-256 of
                // the cached text's UTF-8 bytes, which always comes out as 44 characters.
                string checksum = "0";
                if (File.Exists(Path.Combine(pathToFolder, "Dials.xml")))
                {
                    string dials = File.ReadAllText(Path.Combine(pathToFolder, "Dials.xml"));
                    SHA256Managed sha = new SHA256Managed();
                    checksum = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(dials)));
                }
                string ret = portal.DialsGet(checksum);
                // "" is turned into an exception so it takes the logging path. "1" means the cache
                // is current, and the file is left as it is.
                if (ret == "") throw (new Exception("Can't get dials."));
                if (ret == "1") return true;

                // Any other reply is Base64 of gzip data. Malformed Base64 or gzip throws, is
                // caught below and yields false without touching Dials.xml.
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(ret));
                MemoryStream decompressedStream = new MemoryStream();
                using (GZipStream stream = new GZipStream(ms, CompressionMode.Decompress))
                {

                    // Copies in 16 KB chunks until Read returns 0, so output size is bounded only
                    // by the data sent.
                    byte[] buffer = new byte[16 * 1024];
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        decompressedStream.Write(buffer, 0, read);
                    }
                }

                // MemoryStream.ToArray still works after Close, so the bytes are read on the next
                // line.
                decompressedStream.Close();
                ret = Encoding.UTF8.GetString(decompressedStream.ToArray());
                // Overwrites the cache. The checksum for the next DialsGet call is computed from
                // this text.
                File.WriteAllText(Path.Combine(pathToFolder, "Dials.xml"), ret);
                return true;

            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.DialsGet" + errorMessage, ErrorLog.LogType.Error);
                return false;
            }
            finally
            {
                // A new delegate for the same static method compares equal to the one added, so
                // this removes that handler.
                if (config.AcceptInvalidSSL)
                {
                    //odstrani handler na povoleni vsech sll certifikatu pod danym endpointem.
                    ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(SslCertClass.CertValidation);
                }
            }
        }

        /// <summary>
        /// Returns the cached text, or "" if it cannot be read, for example before the first
        /// successful DialsGet.
        /// </summary>
        public string DialsGetData()
        {
            try
            {
                return File.ReadAllText(Path.Combine(pathToFolder, "Dials.xml"));
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.DialsGetData -1: " + e.Message, ErrorLog.LogType.Error);
                return "";
            }
        }

        /// <summary>
        /// Only builds the path; it does not check that the file exists.
        /// </summary>
        public string DialsGetPath()
        {
            try
            {
                return Path.Combine(pathToFolder, "Dials.xml");
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Admin.DialsGetPath -1: " + e.Message, ErrorLog.LogType.Error);
                return "";
            }
        }

        //private metody
        /// <summary>
        /// load config from folder
        /// </summary>
        private void configLoad()
        {
            // Clears errorMessage so that, right after construction, ErrorMessage reflects only
            // this load.
            errorMessage = "";
            try
            {
                XmlSerializer xml = new XmlSerializer(config.GetType());
                StringReader rdr = new StringReader(File.ReadAllText(Path.Combine(pathToFolder, "Main.config")));
                config = (ConfigParameters)xml.Deserialize(rdr);
            }
            catch (Exception e)
            {
                // A missing or malformed Main.config ends here, leaving config at its default.
                ErrorLog.LogToSystem(e, ErrorLog.LogType.Error);
                errorMessage = e.Message;
            }

        }

        //atributy
        public string ErrorMessage
        {
            // Text of the most recent failure. Only ConfigSave, configLoad and the
            // ConfigParameters getter clear it, so other successful calls can leave an older
            // message in place.
            get { return errorMessage; }
        }

        public ConfigParameters ConfigParameters
        {
            get
            {
                // Returns the live object, not a copy. Changes made through it apply to the next
                // DialsGet at once and reach Main.config only after ConfigSave.
                errorMessage = "";
                return config;
            }
        }
    }

    //trida pro zapis konfiguracni souboru v utf8
    public class StringWriterWithEncoding : StringWriter
    {
        /// <summary>
        /// XmlSerializer reads the writer's Encoding to write the XML declaration, so overriding it
        /// here changes the declared encoding while the text stays a .NET string.
        /// </summary>
        private Encoding encoding;

        public StringWriterWithEncoding(StringBuilder builder, Encoding encoding) : base(builder) => this.encoding = encoding;

        public override Encoding Encoding => encoding;
    }
}
