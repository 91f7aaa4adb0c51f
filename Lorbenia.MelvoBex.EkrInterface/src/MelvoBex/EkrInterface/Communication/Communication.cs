/*
 * Exposes a COM-visible client for a portal web service. It logs in, builds and signs XML
 * submissions, sends them, and fetches registration and consignment records. Failures come back as
 * result codes and through the ErrorMessage property, not as exceptions. Every web call builds a
 * fresh PortalService from the Admin configuration, applies an optional proxy, and attaches a
 * certificate-validation callback when invalid certificates are accepted, removing it again in
 * finally. Signing goes through two COM components resolved by ProgID and called by late binding.
 * Submissions are built in layers held on the instance: createMES merges queued envelopes into a
 * DataSignatures document, CreateRegistration wraps queued DataSignatures documents, and
 * CreateAndSend runs the whole chain after reading form metadata from Dials.xml, so interleaved
 * builds on one instance would mix their inputs.
 */
using Lorbenia.MelvoBex.EkrInterface.Admin;
using Lorbenia.MelvoBex.EkrInterface.Portal;
using Lorbenia.MelvoBex.EkrInterface.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;




namespace Lorbenia.MelvoBex.EkrInterface.Communication
{
  using DictS = Dictionary<string, string>; 
  using DictB = Dictionary<string, bool>;

  /// <summary>
  /// COM identity of the class: the ProgId and Guid give the names COM callers use to create it.
  /// AutoDual generates a dual class interface, so late-bound callers such as scripts can reach
  /// every public method and the ErrorMessage property by name.
  /// </summary>
  [ProgId("EkrInterface.Communication")]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid ("26F2D993-8632-4992-8A53-8F80BB756721")]
  public class Communication : ICommunication, IObjectSafety
  {
    /// <summary>
    /// Attributes of one input envelope, filled by parseXadesDocs. Id, URI and Description come
    /// from the envelope's DataEnvelope element, and IdSignature comes from the Id of its
    /// ds:Signature. A field stays null when the source has no such attribute, and
    /// addDispatchNotesData then omits the matching child element.
    /// </summary>
    private class DataEnvelopeAttrs
    {
      public string Id;
      public string URI;
      public string Description;
      public string IdSignature;

      public DataEnvelopeAttrs()
      {
        Id = null;
        URI = null;
        Description = null;
        IdSignature = null;
      }
    }

    /// <summary>
    /// Schema location and target namespace passed with the login object to the plugin's
    /// CreateObject in LoginCEx. The namespace is also written by createXml as the default
    /// namespace of the LoginRequest root.
    /// </summary>
    private const string xsdUri = "http://ekr.registry-portal.example/Formulare/xsd/Login.xsd";
    private const string xsdNSUri = "http://ekr.registry-portal.example/Formulare/Login";
    /// <summary>
    /// Stylesheet location passed to CreateObject in LoginCEx, together with the text of the
    /// embedded Login.xsl.
    /// </summary>
    private const string xsltUri = "http://ekr.registry-portal.example/Formulare/xslt/Login.xslt";
    private const string description = "desc ";

    /// <summary>
    /// Last error text, exposed through ErrorMessage. The web-service and lookup methods reset it
    /// to empty at entry. They then set it from a caught exception or from the signing component's
    /// message, so it describes only the most recent call that touched it.
    /// </summary>
    string errorMessage;
    /// <summary>
    /// Text of the embedded Login.xsd and Login.xsl. loadLoginResources fills these just before
    /// LoginCEx hands them to the plugin; they stay empty until the first LoginCEx.
    /// </summary>
    private string schema = "";
    private string transform = "";

    /// <summary>
    /// Queues for the assembly layers. dataSignature holds DataSignatures documents for
    /// CreateRegistration. dataEnvelope holds signed envelopes for createMES, and dataObject holds
    /// standalone ds:Object strings that createMES receives as well. initVariables replaces all
    /// three with new empty lists.
    /// </summary>
    private List<string> dataSignature = new List<string>();
    private List<string> dataEnvelope = new List<string>();
    private List<string> dataObject = new List<string>();

    /// <summary>
    /// Folder under the machine-wide common application data directory. findObjectAndDocument reads
    /// Dials.xml from here, so every user of the machine sees the same file.
    /// </summary>
    private string pathToFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorbenia\\EkrInterface");

    /// <summary>
    /// Builds the collections first, because createMES clears them without null checks. Then it
    /// creates the Admin whose ConfigParameters supply the URL, proxy, certificate and signature
    /// settings for every later call.
    /// </summary>
    public Communication()
    {
      initVariables();
      admin = new Admin.Admin();
    }

    /// <summary>
    /// Runs during COM registration with the class key path. It strips the HKEY_CLASSES_ROOT prefix
    /// so the rest can be opened under Registry.ClassesRoot, adds an empty Control subkey, and
    /// stores the assembly's CodeBase under InprocServer32 so COM can load the DLL from where it
    /// lies. Both keys must already exist; OpenSubKey returns null otherwise, and the next call on
    /// it throws.
    /// </summary>
    [ComRegisterFunction]
    public static void RegisterClass(string key)
    {
      StringBuilder sb = new StringBuilder(key);
      sb.Replace(@"HKEY_CLASSES_ROOT\", "");
      RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
      k.CreateSubKey("Control").Close();
      RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
      inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
      inprocServer32.Close();
      k.Close();
    }

    /// <summary>
    /// Reverses RegisterClass by removing the Control subkey and the CodeBase value. It passes
    /// false so that a missing subkey or value does not throw.
    /// </summary>
    [ComUnregisterFunction()]
    public static void UnregisterClass(string key)
    {
      StringBuilder sb = new StringBuilder(key);
      sb.Replace(@"HKEY_CLASSES_ROOT\", "");
      RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
      k.DeleteSubKey("Control", false);
      RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
      inprocServer32.DeleteValue("CodeBase", false);
      inprocServer32.Close();
      k.Close();
    }

    /// <summary>
    /// IObjectSafety query: reports zero supported and zero enabled options for any interface, and
    /// always returns S_OK.
    /// </summary>
    public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
    {
      pdwSupportedOptions = 0;
      pdwEnabledOptions = 0;

      return NativeMethods.S_OK;
    }

    /// <summary>
    /// Accepts a request only when it enables nothing: the result is S_OK when the option mask and
    /// the enabled bits share no set bit. For example, mask 3 with enabled 0 gives 0 and succeeds,
    /// while mask 1 with enabled 1 gives 1 and returns E_FAIL.
    /// </summary>
    public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
    {
      return (dwOptionSetMask & dwEnabledOptions) == 0 ? NativeMethods.S_OK : NativeMethods.E_FAIL;
    }

    /// <summary>
    /// Sends an already signed login document to the portal and returns the portal's result. The
    /// preset result (code -1, a generic internal-error text, empty token) is what the caller gets
    /// when anything throws; the exception text then sits only in ErrorMessage.
    /// </summary>
    public Portal.LoginResult LoginC(string signedDocument)
    {
      errorMessage = "";
      LoginResult loginResult = new LoginResult();
      loginResult.Code = -1;
      loginResult.Description = "Interná chyba";
      loginResult.Token = "";

      try
      {
        // Each call builds its own service proxy and points it at the configured URL; nothing is
        // cached between calls.
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        // ServicePointManager is process-wide, so while this callback is attached it governs every
        // HTTPS request in the process, not just this one. The finally block detaches it. Because
        // the handler is a static method, a freshly created delegate compares equal, and the -=
        // removes the one added here.
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        // An empty ProxyServer keeps the service's default proxy handling. Otherwise a WebProxy is
        // built that bypasses local addresses, and its credentials are chosen in order. No
        // ProxyName gives the process's default credentials. With a ProxyDomain, the name and
        // password are sent together with that domain; without one, only the name and password.
        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        // The portal's result replaces the preset one completely, including its own code and
        // description.
        loginResult = portal.LoginC(signedDocument);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginC" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        // Runs on both success and failure. Removing a delegate that was never added has no
        // effect, so this line also works when an exception happened before the += line.
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return loginResult;
    }

    /// <summary>
    /// Logs in with a login request that this class builds and signs itself. The steps run in
    /// order: resolve the two COM types, load the embedded schema and stylesheet into fields, build
    /// the LoginRequest XML, turn it into an object with the plugin, add and sign it with the
    /// signer, and send the signed envelope to the portal. A failure in a signing step returns code
    /// -3 with the component's message; an exception returns code -1 with the exception text.
    /// </summary>
    public Portal.LoginResult LoginCEx()
    {
      errorMessage = "";
      LoginResult loginResult = new LoginResult();
      loginResult.Code = -1;
      loginResult.Description = "Interná chyba";
      loginResult.Token = "";

      try
      {
        System.Type XadesSigType = null;
        System.Type XmlPluginType = null;
        object XmlPluginObject = null;
        object XadesSigObject = null;

        // Resolving by ProgID with throwOnError set to true turns an unregistered component into
        // an exception here. That case is reported as code -3 with a fixed message, rather than
        // falling through to the general handler.
        try
        {
          XadesSigType = Type.GetTypeFromProgID("DSig.XadesSig", true);
          XmlPluginType = Type.GetTypeFromProgID("DSig.XmlPlugin", true);
        }
        catch
        {
          errorMessage = "Niektorá komponenta potrebná pre podpisovanie dokumentov nie je nainštalovaná. Skontrolujte inštaláciu programu D.Signer/XAdES a D.Signer/XAdES XML Plugin. Podpisovanie dokumentov nie je možné.";
          loginResult = new LoginResult() { Code = -3, Description = errorMessage, Token = "" };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginCEx 1: " + errorMessage, ErrorLog.LogType.Error);
          return loginResult;
        }

        // Must run before CreateObject, which receives schema and transform. loadLoginResources
        // throws when a resource is missing, which ends in the general handler with code -1.
        loadLoginResources();

        XmlPluginObject = System.Activator.CreateInstance(XmlPluginType);
        XadesSigObject = System.Activator.CreateInstance(XadesSigType);

        // createXml returns an empty string on failure, and that empty text is still handed to
        // CreateObject, whose result then decides the outcome.
        string xmlData = createXml();

        // Eight positional arguments in the order CreateObject takes them: object Id, title, XML
        // content, schema text, schema namespace, schema location, stylesheet text and stylesheet
        // location. The Id is Object followed by 15 digits: four for the year, two each for month,
        // day, hour and minute, and three for the milliseconds.
        object[] paramsCreateObject = { "Object" + DateTime.Now.ToString("yyyyMMddHHmmfff"), "Žiadosť o prihlásenie do systému EKR", xmlData, schema, xsdNSUri, xsdUri, transform, xsltUri };
        object unsignedData = XmlPluginType.InvokeMember("CreateObject", BindingFlags.InvokeMethod, null, XmlPluginObject, paramsCreateObject);

        // A null return is the plugin's failure signal; its ErrorMessage property holds the
        // reason, which is returned with code -3.
        if (unsignedData == null)
        {
          errorMessage = XmlPluginType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XmlPluginObject, null).ToString();
          loginResult = new LoginResult() { Code = -3, Description = errorMessage, Token = "" };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginCEx 2: " + errorMessage, ErrorLog.LogType.Error);
          return loginResult;
        }

        Object[] paramsAddObjects = { unsignedData };

        // AddObject reports success as 0; any other value counts as failure, and the signer's
        // ErrorMessage is returned with code -3.
        if ((int)XadesSigType.InvokeMember("AddObject", BindingFlags.InvokeMethod, null, XadesSigObject, paramsAddObjects) != 0)
        {
          errorMessage = XadesSigType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();
          loginResult = new LoginResult() { Code = -3, Description = errorMessage, Token = "" };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginCEx 3: " + errorMessage, ErrorLog.LogType.Error);
          return loginResult;
        }

        object[] paramsSign = null;
        int sign = -1;

        // Both branches build the same three arguments: a Signature Id made from the current time
        // down to the millisecond, the configured digest algorithm, and the configured policy URI.
        // Both then invoke Sign, so whether the signer exposes a Sign11 member does not change the
        // call.
        if (XadesSigType.GetMember("Sign11").Length > 0)
        {
          paramsSign = new object[] { "Signature" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), admin.ConfigParameters.SignatureDigestAlg, admin.ConfigParameters.SignaturePolicyUri };
          sign = (int)XadesSigType.InvokeMember("Sign", BindingFlags.InvokeMethod, null, XadesSigObject, paramsSign);
        }
        else
        {
          paramsSign = new object[] { "Signature" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), admin.ConfigParameters.SignatureDigestAlg, admin.ConfigParameters.SignaturePolicyUri };
          sign = (int)XadesSigType.InvokeMember("Sign", BindingFlags.InvokeMethod, null, XadesSigObject, paramsSign);
        }

        // Sign returns 0 on success. Only then is SignedXmlWithEnvelope read; that text is what
        // goes to the portal's LoginC.
        if (sign == 0)
        {

          string signedXml = XadesSigType.InvokeMember("SignedXmlWithEnvelope", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();

          // The same portal, certificate and proxy setup as LoginC, repeated here because the
          // signed text is sent to the portal directly rather than through this class's LoginC.
          PortalService portal = new PortalService();
          portal.Url = admin.ConfigParameters.Url;

          if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

          if (admin.ConfigParameters.ProxyServer != "")
          {
            System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

            if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
            else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
            else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

            portal.Proxy = proxy;
          }
          loginResult = portal.LoginC(signedXml);
        }
        else
        {
          errorMessage = XadesSigType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();
          loginResult = new LoginResult() { Code = -3, Description = errorMessage, Token = "" };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginCEx 4: " + errorMessage, ErrorLog.LogType.Error);
          return loginResult;
        }
      }
      catch (Exception e)
      {
        // Unlike LoginC, this handler builds a fresh result, so the exception text reaches the
        // caller in Description as well as in ErrorMessage.
        errorMessage = e.Message;
        loginResult = new LoginResult() { Code = -1, Description = errorMessage, Token = "" };
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginCEx -1: " + errorMessage, ErrorLog.LogType.Error);
        return loginResult;
      }
      finally
      {
        // Also runs for every early return above, including those that happen before the callback
        // was added.
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return loginResult;
    }


    /// <summary>
    /// Login by identifier and password. The password is never sent in clear text: its UTF-8 bytes
    /// are hashed with SHA-256 and Base64 encoded. The portal therefore always receives 44
    /// characters, whatever the password's length, because 32 hash bytes encode to 44 Base64
    /// characters with one padding sign.
    /// </summary>
    public Portal.LoginResult LoginUP(string identifier, string password)
    {
      errorMessage = "";
      LoginResult loginResult = new LoginResult();
      loginResult.Code = -1;
      loginResult.Description = "Interná chyba";
      loginResult.Token = "";

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }
        // ComputeHash receives offset 0 and the full byte count, so the whole password is hashed.
        // A null password makes GetBytes throw, which ends in the handler with the preset code -1
        // result.
        SHA256Managed crypt = new SHA256Managed();
        String hash = Convert.ToBase64String(crypt.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password), 0, System.Text.Encoding.UTF8.GetBytes(password).Length));

        loginResult = portal.LoginUP(identifier, hash);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.LoginUP" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return loginResult;
    }

    #region documents

    /// <summary>
    /// Queues one signed XAdES envelope for the next CreateDocument. Entries stay until
    /// ClearDataEnvelopes or initVariables runs; CreateDocument does not remove them, so repeated
    /// calls merge earlier envelopes again.
    /// </summary>
    public void AddDataEnvelope(string dataEnvelope)
    {
      this.dataEnvelope.Add(dataEnvelope);
    }

    /// <summary>
    /// Empties only the envelope queue; queued data objects and DataSignatures documents are left
    /// as they are.
    /// </summary>
    public void ClearDataEnvelopes()
    {
      dataEnvelope.Clear();
    }

    /// <summary>
    /// Merges every queued envelope and any queued data objects into one DataSignatures document
    /// through createMES, and returns it, or an empty string on failure. uri, externalCode and
    /// description become the root's URI, Id and Description attributes. A MESError other than Ok
    /// is only logged by its name, so ErrorMessage keeps its earlier value in that case; an
    /// exception does set it.
    /// </summary>
    public string CreateDocument(string uri, string externalCode, string description)
    {
      string mesDocument = "";
      try
      {
        MESError result = createMES(dataEnvelope, dataObject, uri, externalCode, description, out mesDocument);
        if (result != MESError.Ok)
        {
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateDocument 1: " + result.ToString(), ErrorLog.LogType.Error);
          return "";
        }
      }
      catch (Exception e)
      {
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateDocument 2: " + e.Message, ErrorLog.LogType.Error);
        errorMessage = e.Message;
        return "";
      }

      return mesDocument;
    }


    #endregion //documents

    #region registration

    /// <summary>
    /// Queues one DataSignatures document, such as the output of CreateDocument, for the next
    /// CreateRegistration.
    /// </summary>
    public void AddDataSignature(string dataSignature)
    {
      this.dataSignature.Add(dataSignature);
    }

    public void ClearDataSignatures()
    {
      dataSignature.Clear();
    }

    /// <summary>
    /// Wraps every queued DataSignatures document in one Registration element and returns the text.
    /// A null argument omits its attribute, while an empty string still writes it with an empty
    /// value. The queued documents are written raw, without escaping, so they must already be
    /// well-formed fragments. No XML declaration is emitted, since WriteStartDocument is never
    /// called.
    /// </summary>
    public string CreateRegistration(string uri, string externalCode, string businessIdentifier, string description)
    {
      errorMessage = "";

      try
      {
        StringWriter sw = new StringWriter();
        XmlTextWriter xw = new XmlTextWriter(sw);

        xw.WriteStartElement("Registration");
        if (externalCode != null) xw.WriteAttributeString("Id", externalCode);
        if (uri != null) xw.WriteAttributeString("URI", uri);
        if (description != null) xw.WriteAttributeString("Description", description);
        if (businessIdentifier != null) xw.WriteAttributeString("BusinessIdentifier", businessIdentifier);
        // This becomes the default namespace declaration of Registration. Raw children with
        // unprefixed names and no declaration of their own fall into it when the result is parsed;
        // the prefixed DataSignatures root declares its own namespace.
        xw.WriteAttributeString("xmlns", "http://www.lorbenia.example/ekr/registration/v1.0");

        foreach (string s in dataSignature)
          xw.WriteRaw(s);

        xw.WriteEndElement();
        xw.Close();
        // The queue is cleared only after a successful build; when writing throws, the queued
        // documents stay in place.
        dataSignature.Clear();

        return sw.ToString();
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateRegistration: " + e.Message, ErrorLog.LogType.Error);

        return "";
      }
    }

    /// <summary>
    /// Sends a finished Registration document to the portal together with the licence, module and
    /// registration codes and the login token. The preset code -1 result comes back when the call
    /// throws.
    /// </summary>
    public Portal.SendRegistrationResult SendRegistration(string licenceNumber, string modulExternalCode, string registrationExternalCode, string registration, string token)
    {
      errorMessage = "";
      SendRegistrationResult result = new SendRegistrationResult();
      result.Code = -1;
      result.Description = "Interná chyba";

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.SendRegistration(licenceNumber, modulExternalCode, registrationExternalCode, registration, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.SendRegistration: " + e.Message, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Builds and sends a registration in one call. initVariables first discards anything queued
    /// earlier through the Add methods. The form metadata comes from Dials.xml, and the caller's
    /// xmlData is wrapped and signed by the COM components. The signed envelope then goes through
    /// CreateDocument, the result through CreateRegistration, and the registration is sent by
    /// SendRegistration under the possibly shortened code. Codes: -2 for a failed lookup, -3 for
    /// signing failures, -1 for assembly failures and exceptions.
    /// </summary>
    public Portal.SendRegistrationResult CreateAndSend(string registrationExternalCode, string xmlData, string businessIdentifier, string description, string licenceNumber, string modulExternalCode, string token)
    {
      errorMessage = "";
      initVariables();
      SendRegistrationResult result = new SendRegistrationResult();
      result.Code = -1;
      result.Description = "Interná chyba";

      try
      {
        //try find data
        string registrationExternalCodeMod = "";
        // Out values of findObjectAndDocument. The locals xsdUri, xsdNSUri and xsltUri hide the
        // class constants of the same names, so CreateObject below receives the looked-up values,
        // not the login ones.
        string documentExternalCode = "";
        string nazov = "";
        string xsdUri = "";
        string xsdData = "";
        string xsdNSUri = "";
        string xsltData = "";
        string xsltUri = "";

        // On success, registrationExternalCodeMod is either the input or the input without its
        // last two characters, and that form is used for the rest of the method.
        if (!findObjectAndDocument(registrationExternalCode, out registrationExternalCodeMod, out documentExternalCode, out nazov, out  xsdUri, out xsdData, out  xsdNSUri, out  xsltData, out  xsltUri))
        {
          result = new SendRegistrationResult() { Code = -2, Description = "Nepodarilo sa vyhľadať Typ dokumentu a Typ objektu." };
          return result;
        }


        System.Type XadesSigType = null;
        System.Type XmlPluginType = null;
        object XmlPluginObject = null;
        object XadesSigObject = null;

        try
        {
          XadesSigType = Type.GetTypeFromProgID("DSig.XadesSig", true);
          XmlPluginType = Type.GetTypeFromProgID("DSig.XmlPlugin", true);
        }
        catch
        {
          errorMessage = "Niektorá komponenta potrebná pre podpisovanie dokumentov nie je nainštalovaná. Skontrolujte inštaláciu programu D.Signer/XAdES a D.Signer/XAdES XML Plugin. Podpisovanie dokumentov nie je možné.";
          result = new SendRegistrationResult() { Code = -3, Description = errorMessage };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 1: " + errorMessage, ErrorLog.LogType.Error);
          return result;
        }

        XmlPluginObject = System.Activator.CreateInstance(XmlPluginType);
        XadesSigObject = System.Activator.CreateInstance(XadesSigType);

        // Same argument order as in LoginCEx, but the title, schema, namespace and stylesheet come
        // from the looked-up object row, so each form type is wrapped with its own schema and
        // stylesheet.
        object[] paramsCreateObject = { "Object" + DateTime.Now.ToString("yyyyMMddHHmmfff"), nazov, xmlData, xsdData, xsdNSUri, xsdUri, xsltData, xsltUri };
        object unsignedData = XmlPluginType.InvokeMember("CreateObject", BindingFlags.InvokeMethod, null, XmlPluginObject, paramsCreateObject);

        if (unsignedData == null)
        {
          errorMessage = XmlPluginType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XmlPluginObject, null).ToString();
          result = new SendRegistrationResult() { Code = -3, Description = errorMessage };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 2: " + errorMessage, ErrorLog.LogType.Error);
          return result;
        }

        Object[] paramsAddObjects = { unsignedData };

        if ((int)XadesSigType.InvokeMember("AddObject", BindingFlags.InvokeMethod, null, XadesSigObject, paramsAddObjects) != 0)
        {
          errorMessage = XadesSigType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();
          result = new SendRegistrationResult() { Code = -3, Description = errorMessage };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 3: " + errorMessage, ErrorLog.LogType.Error);
          return result;
        }

        object[] paramsSign = null;
        int sign = -1;

        if (XadesSigType.GetMember("Sign11").Length > 0)
        {
          paramsSign = new object[] { "Signature" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), admin.ConfigParameters.SignatureDigestAlg, admin.ConfigParameters.SignaturePolicyUri };
          sign = (int)XadesSigType.InvokeMember("Sign", BindingFlags.InvokeMethod, null, XadesSigObject, paramsSign);
        }
        else
        {
          paramsSign = new object[] { "Signature" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), admin.ConfigParameters.SignatureDigestAlg, admin.ConfigParameters.SignaturePolicyUri };
          sign = (int)XadesSigType.InvokeMember("Sign", BindingFlags.InvokeMethod, null, XadesSigObject, paramsSign);
        }

        if (sign == 0)
        {
          string signedXml = XadesSigType.InvokeMember("SignedXmlWithEnvelope", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();
          // Queues the signed envelope. Since initVariables emptied the queue at the start, this
          // is the only envelope CreateDocument merges.
          AddDataEnvelope(signedXml);

          // description serves as both the document's URI and its Description, and the
          // documentExternalCode from the lookup becomes its Id. An empty return means createMES
          // failed or threw; its reason appears only in the log.
          string doc = CreateDocument(description, documentExternalCode, description);
          if (doc == "")
          {
            errorMessage = "Nepodarilo sa vytvoriť dokument.";
            result = new SendRegistrationResult() { Code = -1, Description = errorMessage };
            Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 4: " + errorMessage + Environment.NewLine +
              " Uri: " + description + Environment.NewLine +
              " ExternalCode: TypDokumentu.ExternyKod" + Environment.NewLine +
              " Description: " + description, ErrorLog.LogType.Error);
            return result;
          }
          AddDataSignature(doc);

          // Again description serves as both URI and Description, and the Id is the possibly
          // shortened registration code. CreateRegistration empties the signature queue on
          // success.
          string reg = CreateRegistration(description, registrationExternalCodeMod, businessIdentifier, description);
          if (reg == "")
          {
            errorMessage = "Nepodarilo sa vytvoriť podanie.";
            result = new SendRegistrationResult() { Code = -1, Description = errorMessage };
            Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 5: " + errorMessage + Environment.NewLine +
              "Uri: " + description + Environment.NewLine +
              "RegistrationExternalCode: " + registrationExternalCodeMod + Environment.NewLine +
              "BusinessIdentifier: " + businessIdentifier + Environment.NewLine +
              "Description: " + description, ErrorLog.LogType.Error);
            return result;
          }

          // The portal's result is returned directly; SendRegistration handles its own certificate
          // callback, proxy and errors.
          return SendRegistration(licenceNumber, modulExternalCode, registrationExternalCodeMod, reg, token);
        }
        else
        {
          errorMessage = XadesSigType.InvokeMember("ErrorMessage", BindingFlags.GetProperty, null, XadesSigObject, null).ToString();
          result = new SendRegistrationResult() { Code = -3, Description = errorMessage };
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend 6: " + errorMessage, ErrorLog.LogType.Error);
          return result;
        }
      }
      catch (Exception e)
      {
        // The preset result with code -1 and the generic text is returned from here; only
        // ErrorMessage carries the exception text.
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.CreateAndSend -1: " + e.Message, ErrorLog.LogType.Error);
      }

      return result;
    }

    /// <summary>
    /// Pages through registrations using the given filters. dateFrom and dateTo are optional: null
    /// leaves that bound out, and any other text is parsed by DateTime.Parse under the current
    /// culture. Unparsable text throws before the portal is contacted, and the preset code -1
    /// result with a null list is returned.
    /// </summary>
    public Portal.RegistrationListResult RegistrationList(
      string licenceNumber,
      string businessIdentifier,
      string description,
      string registrationExternalCode,
      string dateFrom,
      string dateTo,
      string modulExternalCode,
      string consignmentIdentifier,
      int pageSize,
      int currentPage,
      string token)
    {
      errorMessage = "";
      RegistrationListResult result = new RegistrationListResult();
      result.Code = -1;
      result.Description = "Interná chyba";
      result.RegistrationList = null;

      try
      {
        DateTime? stDatumOd = null;
        DateTime? stDatumDo = null;

        if (dateFrom != null)
          stDatumOd = DateTime.Parse(dateFrom);
        if (dateTo != null)
          stDatumDo = DateTime.Parse(dateTo);

        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationList(licenceNumber, businessIdentifier, description, registrationExternalCode, stDatumOd, stDatumDo, modulExternalCode, consignmentIdentifier, pageSize, currentPage, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationList -1: " + e.Message, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Gives COM callers access to one entry of an already fetched list by index. A null list, or
    /// an index outside Detail, throws; that is caught and turned into a null return with the
    /// reason in ErrorMessage.
    /// </summary>
    public Portal.RegistrationListDetail RegistrationListDetail(RegistrationList registrationList, int index)
    {
      errorMessage = "";
      try
      {
        return registrationList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationListDetail : " + errorMessage, ErrorLog.LogType.Error);
        return null;
      }
    }

    /// <summary>
    /// Fetches one registration by identifier. The preset result has code -1 and a null
    /// RegistrationDetail for the case where the call throws.
    /// </summary>
    public Portal.RegistrationDetailResult RegistrationGet(
      string registrationIdentifier,
      string token)
    {
      errorMessage = "";
      RegistrationDetailResult result = new RegistrationDetailResult();
      result.Code = -1;
      result.Description = "Interná chyba";
      result.RegistrationDetail = null;

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationGet(registrationIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationGet" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Lists the documents of a registration. When the call throws, the result is returned as
    /// constructed, without the -1 code preset by other methods, so ErrorMessage is what signals
    /// the failure.
    /// </summary>
    public Portal.DocumentListResult RegistrationDocumentList(
      string registrationIdentifier,
      string token)
    {
      errorMessage = "";

      DocumentListResult result = new DocumentListResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationDocumentList(registrationIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationDocumentList -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Indexed access into a fetched document list; returns null, with ErrorMessage set, on a null
    /// list or an index out of range.
    /// </summary>
    public Portal.DocumentListDetail RegistrationDocumentListDetail(DocumentList documentList, int index)
    {
      errorMessage = "";
      try
      {
        return documentList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationDocumentListDetail -1: " + errorMessage, ErrorLog.LogType.Error);
        return null;
      }
    }

    /// <summary>
    /// Fetches one registration document by identifier; like RegistrationDocumentList, it returns
    /// the unfilled result object when the call throws.
    /// </summary>
    public Portal.DocumentDetailResult RegistrationDocumentGet(
      string documentIdentifier,
      string token)
    {
      errorMessage = "";

      DocumentDetailResult result = new DocumentDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationDocumentGet(documentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationDocumentGet -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Lists the objects that belong to one document, selected by documentIdentifier rather than by
    /// registration.
    /// </summary>
    public Portal.ObjectListResult RegistrationObjectList(
      string documentIdentifier,
      string token)
    {
      errorMessage = "";
      ObjectListResult result = new ObjectListResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationObjectList(documentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationObjectList -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Indexed access into a fetched object list, with the same null-on-failure behaviour as the
    /// other Detail accessors.
    /// </summary>
    public Portal.ObjectListDetail RegistrationObjectListDetail(ObjectList objectList, int index)
    {
      errorMessage = "";
      try
      {
        return objectList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationObjectListDetail: " + errorMessage, ErrorLog.LogType.Error);

        return null;
      }
    }

    /// <summary>
    /// Fetches one registration object by its identifier; the unfilled result object is returned if
    /// the call throws.
    /// </summary>
    public Portal.ObjectDetailResult RegistrationObjectGet(
      string objectIdentifier,
      string token)
    {
      errorMessage = "";
      ObjectDetailResult result = new ObjectDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationObjectGet(objectIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationObjectGet -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Fetches the simplified object view of a registration. The preset result has code -1 and a
    /// null detail.
    /// </summary>
    public Portal.RegistrationObjectDetailSimpleResult RegistrationObjectSimpleGet(
      string registrationIdentifier,
      string token)
    {
      errorMessage = "";
      RegistrationObjectDetailSimpleResult result = new RegistrationObjectDetailSimpleResult();
      result.Code = -1;
      result.Description = "Interná chyba";
      result.RegistrationObjectDetailSimple = null;

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.RegistrationObjectSimpleGet(registrationIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationObjectSimpleGet" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Returns RegistrationObjectSimpleGet's result as XML text. The inner call deals with the
    /// network and its own failures, so the handler here mostly sees serialization errors. Code and
    /// Description are copied from the inner result whether or not a detail came back.
    /// </summary>
    public Portal.RegistrationObjectSimpleXmlResult RegistrationObjectSimpleXmlGet(
      string registrationIdentifier,
      string token)
    {
      errorMessage = "";
      RegistrationObjectSimpleXmlResult result = new RegistrationObjectSimpleXmlResult();
      result.Code = -1;
      result.Description = "Interná chyba";
      result.RegistrationObjectSimpleXml = "";

      try
      {
        RegistrationObjectDetailSimpleResult resultRegistrationSimpleGet = this.RegistrationObjectSimpleGet(registrationIdentifier, token);
        RegistrationObjectDetailSimple registrationObjectSimple = resultRegistrationSimpleGet.RegistrationObjectDetailSimple;

        if (registrationObjectSimple != null)
        {
          // The writer reports UTF-8, so XmlSerializer names utf-8 in the XML declaration rather
          // than the utf-16 a plain StringWriter would give; the returned value is still an
          // ordinary .NET string.
          StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
          XmlSerializer serializer = new XmlSerializer(registrationObjectSimple.GetType());
          serializer.Serialize(sw, registrationObjectSimple);
          sw.Close();
          result = new RegistrationObjectSimpleXmlResult() { Code = resultRegistrationSimpleGet.Code, Description = resultRegistrationSimpleGet.Description, RegistrationObjectSimpleXml = sw.ToString() };
        }
        else
          result = new RegistrationObjectSimpleXmlResult() { Code = resultRegistrationSimpleGet.Code, Description = resultRegistrationSimpleGet.Description, RegistrationObjectSimpleXml = "" };

      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.RegistrationObjectSimpleXmlGet" + errorMessage, ErrorLog.LogType.Error);
      }
      return result;
    }

    #endregion //registration


    #region consignment

    /// <summary>
    /// Pages through consignments. isRead is a three-way integer: 1 asks for read consignments, 0
    /// for unread ones, and any other value, such as -1, leaves the filter null. The date bounds
    /// follow the same null-or-DateTime.Parse rule as in RegistrationList.
    /// </summary>
    public Portal.ConsignmentListResult ConsignmentList(
      string licenceNumber,
      string businessIdentifier,
      string description,
      int isRead,
      string consignmentExternalCode,
      string dateFrom,
      string dateTo,
      string modulExternalCode,
      string registrationIdentifier,
      int pageSize,
      int currentPage,
      string token)
    {
      errorMessage = "";
      ConsignmentListResult result = new ConsignmentListResult();

      try
      {
        bool? stIsRead = null;
        DateTime? stDatumOd = null;
        DateTime? stDatumDo = null;

        if (isRead == 1)
          stIsRead = true;

        if (isRead == 0)
          stIsRead = false;

        if (dateFrom != null)
          stDatumOd = DateTime.Parse(dateFrom);
        if (dateTo != null)
          stDatumDo = DateTime.Parse(dateTo);

        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentList(licenceNumber, businessIdentifier, description, stIsRead, consignmentExternalCode, stDatumOd, stDatumDo, modulExternalCode, registrationIdentifier, pageSize, currentPage, token);

      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentList -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Indexed access into a fetched consignment list; returns null, with ErrorMessage set, when
    /// the list is null or the index is out of range.
    /// </summary>
    public Portal.ConsignmentListDetail ConsignmentListDetail(ConsignmentList consignmentList, int index)
    {
      errorMessage = "";
      try
      {
        return consignmentList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentListDetail : " + errorMessage, ErrorLog.LogType.Error);
        return null;
      }
    }

    /// <summary>
    /// Fetches one consignment by identifier; the unfilled result object is returned if the call
    /// throws.
    /// </summary>
    public Portal.ConsignmentDetailResult ConsignmentGet(
      string consignmentIdentifier,
      string token)
    {
      errorMessage = "";

      ConsignmentDetailResult result = new ConsignmentDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentGet(consignmentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentGet -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// XML form of ConsignmentGet. The detail is serialized through a writer that reports UTF-8;
    /// when the portal returned no detail, ConsignmentXml is empty. Code and Description come from
    /// the inner result in both cases.
    /// </summary>
    public Portal.ConsignmentXmlResult ConsignmentXmlGet(
      string consignmentIdentifier,
      string token)
    {
      errorMessage = "";
      ConsignmentXmlResult result = new ConsignmentXmlResult();

      try
      {
        ConsignmentDetailResult resultConsignmentGet = this.ConsignmentGet(consignmentIdentifier, token);
        ConsignmentDetail consignmentDetail = resultConsignmentGet.ConsignmentDetail;

        if (consignmentDetail != null)
        {
          StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
          XmlSerializer serializer = new XmlSerializer(consignmentDetail.GetType());
          serializer.Serialize(sw, consignmentDetail);
          sw.Close();
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = sw.ToString() };
        }
        else
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = "" };
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentXmlGet -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      return result;
    }


    /// <summary>
    /// Asks the portal for the consignment that follows previousConsignmentIdentifier; which one
    /// follows is decided by the service.
    /// </summary>
    public Portal.ConsignmentDetailResult ConsignmentNextGet(
      string previousConsignmentIdentifier,
      string token)
    {
      errorMessage = "";

      ConsignmentDetailResult result = new ConsignmentDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentNextGet(previousConsignmentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentNextGet -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// XML form of ConsignmentNextGet, built the same way as in ConsignmentXmlGet.
    /// </summary>
    public Portal.ConsignmentXmlResult ConsignmentNextXmlGet(
      string previousConsignmentIdentifier,
      string token)
    {
      errorMessage = "";
      ConsignmentXmlResult result = new ConsignmentXmlResult();

      try
      {
        ConsignmentDetailResult resultConsignmentGet = this.ConsignmentNextGet(previousConsignmentIdentifier, token);
        ConsignmentDetail consignmentDetail = resultConsignmentGet.ConsignmentDetail;

        if (consignmentDetail != null)
        {
          StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
          XmlSerializer serializer = new XmlSerializer(consignmentDetail.GetType());
          serializer.Serialize(sw, consignmentDetail);
          sw.Close();
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = sw.ToString() };
        }
        else
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = "" };
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentNextXmlGet -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      return result;
    }

    /// <summary>
    /// Asks the portal for the last consignment of a licence number.
    /// </summary>
    public Portal.ConsignmentDetailResult ConsignmentLastGet(
      string licenceNumber,
      string token)
    {
      errorMessage = "";

      ConsignmentDetailResult result = new ConsignmentDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentLastGet(licenceNumber, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentLastGet -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// XML form of ConsignmentLastGet; an empty ConsignmentXml means the portal returned no detail.
    /// </summary>
    public Portal.ConsignmentXmlResult ConsignmentLastXmlGet(
      string licenceNumber,
      string token)
    {
      errorMessage = "";
      ConsignmentXmlResult result = new ConsignmentXmlResult();

      try
      {
        ConsignmentDetailResult resultConsignmentGet = this.ConsignmentLastGet(licenceNumber, token);
        ConsignmentDetail consignmentDetail = resultConsignmentGet.ConsignmentDetail;

        if (consignmentDetail != null)
        {
          StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
          XmlSerializer serializer = new XmlSerializer(consignmentDetail.GetType());
          serializer.Serialize(sw, consignmentDetail);
          sw.Close();
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = sw.ToString() };
        }
        else
          result = new ConsignmentXmlResult() { Code = resultConsignmentGet.Code, Description = resultConsignmentGet.Description, ConsignmentXml = "" };
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentLastXmlGet -1: " + errorMessage, ErrorLog.LogType.Error);
      }
      return result;
    }

    /// <summary>
    /// Lists the documents of a consignment. It has the same shape as RegistrationDocumentList but
    /// calls a different portal operation.
    /// </summary>
    public Portal.DocumentListResult ConsignmentDocumentList(
      string identifier,
      string token)
    {
      errorMessage = "";

      DocumentListResult result = new DocumentListResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentDocumentList(identifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentDocumentList -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Indexed access into a consignment document list; null on failure, with ErrorMessage set.
    /// </summary>
    public Portal.DocumentListDetail ConsignmentDocumentListDetail(DocumentList documentList, int index)
    {
      errorMessage = "";
      try
      {
        return documentList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentDocumentListDetail: " + errorMessage, ErrorLog.LogType.Error);
        return null;
      }
    }

    /// <summary>
    /// Fetches one consignment document by identifier through its own portal operation.
    /// </summary>
    public Portal.DocumentDetailResult ConsignmentDocumentGet(
      string documentIdentifier,
      string token)
    {
      errorMessage = "";

      DocumentDetailResult result = new DocumentDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentDocumentGet(documentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentDocumentGet -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Lists the objects of a consignment document.
    /// </summary>
    public Portal.ObjectListResult ConsignmentObjectList(
      string documentIdentifier,
      string token)
    {
      errorMessage = "";
      ObjectListResult result = new ObjectListResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentObjectList(documentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectList -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }
      return result;
    }

    /// <summary>
    /// Indexed access into a consignment object list; null on failure, with ErrorMessage set.
    /// </summary>
    public Portal.ObjectListDetail ConsignmentObjectListDetail(ObjectList objectList, int index)
    {
      errorMessage = "";
      try
      {
        return objectList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectListDetail: " + errorMessage, ErrorLog.LogType.Error);

        return null;
      }
    }

    /// <summary>
    /// Fetches one consignment object by identifier.
    /// </summary>
    public Portal.ObjectDetailResult ConsignmentObjectGet(
      string objectIdentifier,
      string token)
    {
      errorMessage = "";
      ObjectDetailResult result = new ObjectDetailResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentObjectGet(objectIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectGet -1:" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Fetches the simplified object list of a consignment.
    /// </summary>
    public Portal.ConsignmentObjectSimpleListResult ConsignmentObjectSimpleList(
      string consignmentIdentifier,
      string token)
    {
      errorMessage = "";
      ConsignmentObjectSimpleListResult result = new ConsignmentObjectSimpleListResult();

      try
      {
        Portal.PortalService portal = new Portal.PortalService();
        portal.Url = admin.ConfigParameters.Url;

        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);

        if (admin.ConfigParameters.ProxyServer != "")
        {
          System.Net.WebProxy proxy = new System.Net.WebProxy(admin.ConfigParameters.ProxyServer, true);

          if (admin.ConfigParameters.ProxyName == "") proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
          else if (admin.ConfigParameters.ProxyDomain != "") proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword, admin.ConfigParameters.ProxyDomain);
          else proxy.Credentials = new System.Net.NetworkCredential(admin.ConfigParameters.ProxyName, admin.ConfigParameters.ProxyPassword);

          portal.Proxy = proxy;
        }

        result = portal.ConsignmentObjectSimpleList(consignmentIdentifier, token);
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectSimpleList" + errorMessage, ErrorLog.LogType.Error);
      }
      finally
      {
        if (admin.ConfigParameters.AcceptInvalidSSL) System.Net.ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(Utils.SslCertClass.CertValidation);
      }

      return result;
    }

    /// <summary>
    /// Indexed access into a simplified object list. ConsignmentObjectSimpleListDetailXmlGet also
    /// calls it internally.
    /// </summary>
    public Portal.ConsignmentObjectSimpleListDetail ConsignmentObjectSimpleListDetailGet(ConsignmentObjectSimpleList consObjectSimpleList, int index)
    {
      errorMessage = "";
      try
      {
        return consObjectSimpleList.Detail[index];
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectSimpleListDetailGet: " + errorMessage, ErrorLog.LogType.Error);
        return null;
      }
    }

    /// <summary>
    /// Serializes one entry of a fetched simplified object list. An empty string covers three
    /// cases: the entry lookup failed, serialization threw, or the entry is null.
    /// </summary>
    public string ConsignmentObjectSimpleListDetailXmlGet(ConsignmentObjectSimpleList consObjectSimpleList, int index)
    {
      errorMessage = "";
      try
      {
        // The inner call returns null on a bad index and records its reason in ErrorMessage, so a
        // lookup failure is already explained when this method returns an empty string.
        Portal.ConsignmentObjectSimpleListDetail objectListDetail = this.ConsignmentObjectSimpleListDetailGet(consObjectSimpleList, index);
        if (objectListDetail != null)
        {
          StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
          XmlSerializer serializer = new XmlSerializer(objectListDetail.GetType());

          serializer.Serialize(sw, objectListDetail);
          sw.Close();
          return sw.ToString();
        }
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.ConsignmentObjectSimpleListDetailXmlGet: " + errorMessage, ErrorLog.LogType.Error);
        return "";
      }
      return "";
    }

    /// <summary>
    /// Leaves the check to Verifier. Its ErrorMessage is copied only on failure; on success
    /// ErrorMessage stays empty.
    /// </summary>
    public bool VerifySignature(string signedDocument)
    {
      errorMessage = "";
      Utils.Verifier verifier = new Utils.Verifier();
      if (verifier.Verify(signedDocument)) return true;
      errorMessage = verifier.ErrorMessage;
      return false;
    }

    #endregion //consignment

    /// <summary>
    /// Read-only view of the last error text. COM callers read it after a call returns an empty
    /// string, null or a failure code.
    /// </summary>
    public string ErrorMessage
    {
      get { return errorMessage; }
    }

    #region private methods

    /// <summary>
    /// Builds the unsigned LoginRequest body that LoginCEx signs. It writes an XML declaration,
    /// then the root in the login namespace with Title, Header, CreationDateTime and an empty
    /// Footer. CreationDateTime is local time with offset; the zzz part yields values such as
    /// +01:00. If writing throws, it sets ErrorMessage and returns an empty string.
    /// </summary>
    private string createXml()
    {
      try
      {
        // A writer that reports UTF-8, so the declaration written by WriteStartDocument names
        // utf-8.
        StringWriterWithEncoding sw = new StringWriterWithEncoding(new StringBuilder(), Encoding.UTF8);
        XmlTextWriter xw = new XmlTextWriter(sw);

        xw.WriteStartDocument();
        xw.WriteStartElement("LoginRequest");
        xw.WriteAttributeString("xmlns", xsdNSUri);//namespace je povinny atribut
        xw.WriteElementString("Title", "Žiadosť o prihlásenie do systému EKR");
        xw.WriteElementString("Header", "Žiadosť o prihlásenie do systému EKR.");
        xw.WriteElementString("CreationDateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
        xw.WriteElementString("Footer", "");
        xw.WriteEndElement();
        xw.WriteEndDocument();
        
        return sw.ToString();
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.createXml 6:"
          + " Chyba pri vytváraní xml. " + errorMessage, ErrorLog.LogType.Error);
        return "";
      }
    }

    /// <summary>
    /// Reads the embedded Login.xsd and Login.xsl into schema and transform. The resource names
    /// must match the manifest names exactly; GetManifestResourceStream returns null otherwise, and
    /// the exception thrown then names the missing file.
    /// </summary>
    private void loadLoginResources()
    {
      Stream strFile;
      Byte[] arrBytes;

      strFile = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Lorbenia.MelvoBex.EkrInterface.Resources.Login.xsd");


      if (strFile == null)
      {
        throw new Exception("Can't read resource Login.xsd");
      }
      arrBytes = new Byte[Convert.ToInt32(strFile.Length)];
      strFile.Read(arrBytes, 0, arrBytes.Length);
      strFile.Close();
      // Decoded as UTF-8, so the resources must be stored in that encoding for non-ASCII text to
      // come through intact.
      schema = System.Text.Encoding.UTF8.GetString(arrBytes);


      strFile = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Lorbenia.MelvoBex.EkrInterface.Resources.Login.xsl");

      if (strFile == null)
      {
        throw new Exception("Can't read resource Login.xsl");
      }
      arrBytes = new Byte[Convert.ToInt32(strFile.Length)];
      strFile.Read(arrBytes, 0, arrBytes.Length);
      strFile.Close();
      transform = System.Text.Encoding.UTF8.GetString(arrBytes);
    }

    /// <summary>
    /// Resolves the form metadata for a registration code through linked tables of Dials.xml. The
    /// registration row gives Kod, the main document type within it gives KodDokument, and the
    /// document list gives the document's ExternyKod. The main object type within the document
    /// gives KodObjekt, and the object row supplies name, schema and stylesheet data. Each step
    /// keeps only rows valid now and takes the first match; an empty step, or any exception, logs,
    /// sets ErrorMessage and returns false.
    /// </summary>
    private bool findObjectAndDocument(string registrationExternalCode, out string registrationExternalCodeMod, out string documentExternalCode, out string nazov, out string xsdUri, out string xsdData, out string xsdNSUri, out string xsltData, out string xsltUri)
    {
      documentExternalCode = "";
      nazov = "";
      xsdUri = "";
      xsdData = "";
      xsdNSUri = "";
      xsltData = "";
      xsltUri = "";
      // Starts as the input and changes only when the fallback lookup below strips the suffix.
      registrationExternalCodeMod = registrationExternalCode;

      try
      {
        DataSet ds = new DataSet();
        // The file is read again on every call, so edits to Dials.xml apply to the next call. A
        // missing or malformed file throws, and the handler returns false.
        ds.ReadXml(Path.Combine(pathToFolder, "Dials.xml"));

        // -1 marks a code not yet found; each step tests for it before moving on.
        int KodEPortalPodanie = -1;
        int KodEPortalTypDokumentuVramciTypuPodania = -1;
        int KodEPortalTypObjektuVramciTypuDokumentu = -1;

        // podanie
        DataRow[] dr = ds.Tables["EPortalPodanieList"].Select("ExternyKod = '" + escapeFilterValue(registrationExternalCode) + "' AND PlatnyOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");
        // No row matched the full code, so the lookup is retried with the last two characters
        // removed; for example, ABC-01 becomes ABC-. A code shorter than two characters makes
        // Substring throw, which is caught and returns false. The value goes through
        // escapeFilterValue so that a quote inside it cannot end the filter literal.
        if (dr.Length == 0)
        {
          registrationExternalCodeMod = registrationExternalCode.Substring(0, registrationExternalCode.Length - 2);
          dr = ds.Tables["EPortalPodanieList"].Select("ExternyKod = '" + escapeFilterValue(registrationExternalCodeMod) + "' AND PlatnyOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");
        }

        // The Select filter keeps rows whose valid-from text compares at or below the current
        // local time, formatted as yyyy-MM-ddTHH:mm:sszzz. This loop then takes the first of those
        // rows whose valid-to column is missing, empty or not yet past, parsing it with
        // DateTime.Parse. With several valid rows, the first in Select's order wins.
        for (int i = 0; i < dr.Length; i++)
        {
          if (dr[i].Table.Columns.Contains("PlatnyDoUTC") && (dr[i]["PlatnyDoUTC"].ToString().Length > 0))
          {
            if (DateTime.Parse(dr[i]["PlatnyDoUTC"].ToString()) >= System.DateTime.Now)
            {
              // Kod is read as text and converted, so a non-numeric value throws and the whole
              // lookup returns false.
              KodEPortalPodanie = Convert.ToInt32(dr[i]["Kod"].ToString());
              break;
            }
          }
          else
          {
            KodEPortalPodanie = Convert.ToInt32(dr[i]["Kod"].ToString());
            break;
          }
        }


        if (KodEPortalPodanie == -1)
        {
          errorMessage = "Nenašlo sa podanie s Externým kódom: " + registrationExternalCode + ".";
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument 1: " + errorMessage, ErrorLog.LogType.Error);
          return false;
        }


        //EPortalTypDokumentuVramciTypuPodania
        dr = ds.Tables["EPortalTypDokumentuVramciTypuPodania"].Select("KodPodanie = '" + KodEPortalPodanie + "' AND Hlavny = true AND PlatnostOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");
        // Only rows flagged Hlavny are considered, and the same first-valid-row rule picks
        // KodDokument.
        for (int i = 0; i < dr.Length; i++)
        {
          if (dr[i].Table.Columns.Contains("PlatnostDoUTC") && (dr[i]["PlatnostDoUTC"].ToString().Length > 0))
          {
            if (DateTime.Parse(dr[i]["PlatnostDoUTC"].ToString()) >= System.DateTime.Now)
            {
              KodEPortalTypDokumentuVramciTypuPodania = Convert.ToInt32(dr[i]["KodDokument"].ToString());
              break;
            }
          }
          else
          {
            KodEPortalTypDokumentuVramciTypuPodania = Convert.ToInt32(dr[i]["KodDokument"].ToString());
            break;
          }
        }

        // A missing main document type reports the same not-found message as a missing
        // registration, so the log text alone does not tell the steps apart.
        if (KodEPortalTypDokumentuVramciTypuPodania == -1)
        {
          errorMessage = "Nenašlo sa podanie s Externým kódom: " + registrationExternalCode + ".";
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument 1: " + errorMessage, ErrorLog.LogType.Error);
          return false;
        }

        //EPortalDokumentList
        dr = ds.Tables["EPortalDokumentList"].Select("IDTypDokumentu = '" + KodEPortalTypDokumentuVramciTypuPodania + "' AND PlatnyOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");
        // The document type code is matched against IDTypDokumentu. The ExternyKod found here
        // becomes the Id of the DataSignatures document in CreateAndSend.
        for (int i = 0; i < dr.Length; i++)
        {
          if (dr[i].Table.Columns.Contains("PlatnyDoUTC") && (dr[i]["PlatnyDoUTC"].ToString().Length > 0))
          {
            if (DateTime.Parse(dr[i]["PlatnyDoUTC"].ToString()) >= System.DateTime.Now)
            {
              documentExternalCode = dr[i]["ExternyKod"].ToString();
              break;
            }
          }
          else
          {
            documentExternalCode = dr[i]["ExternyKod"].ToString();
            break;
          }
        }
        // Here an empty string, not -1, marks not found, so a matching row whose ExternyKod is
        // empty also counts as missing.
        if (documentExternalCode == "")
        {
          errorMessage = "Nenašlo sa podanie s Externým kódom: " + registrationExternalCode + ".";
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument 1: " + errorMessage, ErrorLog.LogType.Error);
          return false;
        }


        //EPortalTypObjketuVramciTypuDokumentuList
        dr = ds.Tables["EPortalTypObjketuVramciTypuDokumentuList"].Select("KodDokument = '" + KodEPortalTypDokumentuVramciTypuPodania + "' AND Hlavny = true AND PlatnostOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");
        // Main object type within the document, chosen by the Hlavny flag and the same validity
        // rule as before.
        for (int i = 0; i < dr.Length; i++)
        {
          if (dr[i].Table.Columns.Contains("PlatnostDoUTC") && (dr[i]["PlatnostDoUTC"].ToString().Length > 0))
          {
            if (DateTime.Parse(dr[i]["PlatnostDoUTC"].ToString()) >= System.DateTime.Now)
            {
              KodEPortalTypObjektuVramciTypuDokumentu = Convert.ToInt32(dr[i]["KodObjekt"].ToString());
              break;
            }
          }
          else
          {
            KodEPortalTypObjektuVramciTypuDokumentu = Convert.ToInt32(dr[i]["KodObjekt"].ToString());
            break;
          }
        }

        if (KodEPortalTypObjektuVramciTypuDokumentu == -1)
        {
          errorMessage = "Nenašlo sa podanie s Externým kódom: " + registrationExternalCode + ".";
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument 1: " + errorMessage, ErrorLog.LogType.Error);
          return false;
        }


        //EPortalObjektList
        dr = ds.Tables["EPortalObjektList"].Select("Kod = '" + KodEPortalTypObjektuVramciTypuDokumentu + "' AND PlatnyOdUTC <= '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "'");

        // The variable is reused as the found marker for the object row, so it is reset to -1
        // before the loop.
        KodEPortalTypObjektuVramciTypuDokumentu = -1;
        DataRow objekt = null;
        for (int i = 0; i < dr.Length; i++)
        {
          if (dr[i].Table.Columns.Contains("PlatnyDoUTC") && (dr[i]["PlatnyDoUTC"].ToString().Length > 0))
          {
            if (DateTime.Parse(dr[i]["PlatnyDoUTC"].ToString()) >= System.DateTime.Now)
            {
              KodEPortalTypObjektuVramciTypuDokumentu = Convert.ToInt32(dr[i]["Kod"].ToString());
              objekt = dr[i];
              break;
            }
          }
          else
          {
            KodEPortalTypObjektuVramciTypuDokumentu = Convert.ToInt32(dr[i]["Kod"].ToString());
            objekt = dr[i];
            break;
          }
        }

        if (KodEPortalTypObjektuVramciTypuDokumentu == -1)
        {
          errorMessage = "Nenašlo sa podanie s Externým kódom: " + registrationExternalCode + ".";
          Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument 1: " + errorMessage, ErrorLog.LogType.Error);
          return false;
        }

        // Column values are copied as text; ToString of DBNull gives an empty string, so a missing
        // schema or stylesheet reaches CreateObject as empty text. A column that does not exist in
        // the table makes the indexer throw, and the method returns false.
        nazov = objekt["Nazov"].ToString();
        xsdUri = objekt["XSDUri"].ToString();
        xsdData = objekt["XSDData"].ToString();
        xsdNSUri = objekt["XSDNSUri"].ToString();
        xsltData = objekt["XSLTData"].ToString();
        xsltUri = objekt["XSLTUri"].ToString();

        return true;
      }
      catch (Exception e)
      {
        errorMessage = e.Message;
        Utils.ErrorLog.Log("Lorbenia.MelvoBex.EkrInterface.Communication.findObjectAndDocument -1: " + errorMessage, ErrorLog.LogType.Error);

        return false;
      }
    }

    #endregion //private methods

    //*************************************** vsetko ostatne ********************************

    public class StringWriterWithEncoding : StringWriter
    {
      /// <summary>
      /// Encoding reported to writers layered on top; the text itself stays a .NET string in the
      /// StringBuilder.
      /// </summary>
      private Encoding encoding;
      public StringWriterWithEncoding(StringBuilder builder, Encoding encoding) : base(builder)
      {
        this.encoding = encoding;
      }
      /// <summary>
      /// Replaces the base value, which is UTF-16, so XML writers name this encoding in their
      /// declarations.
      /// </summary>
      public override Encoding Encoding
      {
        get { return encoding; }
      }
    }

    //EKR XMLSigner

    #region fields


    private DictS dataObjects;
    /// <summary>
    /// dataObjects maps each ds:Object Id found in the envelopes to its XML. This map holds the
    /// canonical-form hash under the same Id, so an identical object that appears in several
    /// envelopes is kept once, while a different object under a reused Id is rejected.
    /// </summary>
    private DictS dataObjectsHash;
    /// <summary>
    /// Outer XML of each ds:Signature, keyed by its Id; createMES writes these after the data
    /// objects.
    /// </summary>
    private DictS signatureObjects;
    private DictB referencedDataObject;

    /// <summary>
    /// Scratch values of the parsers: the envelope or signature text read last, and the ds:Object
    /// node of the data object being checked.
    /// </summary>
    private string currentSignature;
    private XmlNode currentDataObject;

    /// <summary>
    /// Writer shared by createMES and its add helpers. createMES assigns it before calling them, so
    /// they only work inside a createMES run.
    /// </summary>
    XmlTextWriter xw;

    /// <summary>
    /// Configuration source, created in the constructor and read on every web call.
    /// </summary>
    Admin.Admin admin;

    /// <summary>
    /// One attributes entry per parsed envelope, in input order, rebuilt by each createMES call.
    /// dispatchDataObjects maps each standalone data object's Id to its XML, which is written
    /// inside DispatchNotesData.
    /// </summary>
    List<DataEnvelopeAttrs> dataEnvelopeAttrs;
    DictS dispatchDataObjects;


    #region consts

    /// <summary>
    /// Outcome of createMES and its parse steps. CreateDocument logs the member's name whenever the
    /// value is not Ok.
    /// </summary>
    public enum MESError           
    {
      Ok,
      BadInputXades,
      ObjectDuplicity,
      SignatureObjectDuplicity,
      BadInputDataObject,
      DataObjectIdMissing,
      DataObjectXmlnsRootMissing,
      BadMESDocument,
      UnreferencedDataObjectFound,
      InconsistentSignatureVersion
    }

    /// <summary>
    /// Namespace URIs the parsers match on: XML-DSig for Object and Signature, XAdES 1.3.2, the
    /// envelope format whose DataEnvelope element supplies attributes, and the DataSignatures
    /// format of the output root.
    /// </summary>
    const string ds = "http://www.w3.org/2000/09/xmldsig#";
    const string xades = "http://uri.etsi.org/01903/v1.3.2#";
    const string xzep = "http://www.lorbenia.example/ep/signature_formats/xades_zep/v1.1";
    const string xzepds = "http://www.lorbenia.example/ep/signature_formats/xades_zep_data_signatures/v1.1";


    #endregion

    #region public methods

    /// <summary>
    /// Merges signed envelopes and optional standalone data objects into one DataSignatures
    /// document. All maps are cleared first, so nothing from an earlier call leaks in. Parsing
    /// stops at the first error and returns it, leaving outMesDocument null. The output is the
    /// xzepds:DataSignatures root with optional URI, Id and Description, then DispatchNotesData,
    /// then each distinct ds:Object, then each ds:Signature. All are copied as raw text, in the
    /// order the dictionaries enumerate them.
    /// </summary>
    private MESError createMES(
      List<string> inDataEnvelope,
      List<string> inDataObjects,
      string inURI,
      string inID,
      string inDescription,
      out string outMesDocument)
    {
      outMesDocument = null;
      MESError result = MESError.Ok;
      dataObjects.Clear(); dataObjectsHash.Clear(); signatureObjects.Clear(); dispatchDataObjects.Clear(); dataEnvelopeAttrs.Clear();

      result = parseXadesDocs(inDataEnvelope);
      if (result != MESError.Ok) return result;

      // A null list skips this step; an empty list runs it with nothing to check.
      if (inDataObjects != null)
      {
        result = parseDataObjects(inDataObjects);
        if (result != MESError.Ok) return result;
      }

      StringWriter sw = new StringWriter();
      // Stored in the field because addBeginRoot and addDispatchNotesData write through it, so it
      // must be set before they run.
      xw = new XmlTextWriter(sw);

      addBeginRoot(inURI, inID, inDescription);
      addDispatchNotesData();

      foreach (string dataObject in dataObjects.Values) xw.WriteRaw(dataObject);
      foreach (string signatureObject in signatureObjects.Values) xw.WriteRaw(signatureObject);

      // Closes the root that addBeginRoot left open; DispatchNotesData was already closed inside
      // addDispatchNotesData.
      xw.WriteEndElement();
      xw.Flush();
      xw.Close();

      outMesDocument = sw.ToString();

      return result;
    }

    #endregion

    #region private methods

    /// <summary>
    /// Walks each envelope with a forward-only reader and collects its ds:Object and ds:Signature
    /// elements and the attributes of its DataEnvelope. Each envelope adds one DataEnvelopeAttrs
    /// entry once it has been read completely. An XmlException yields BadInputXades; the other
    /// failures return their own codes.
    /// </summary>
    private MESError parseXadesDocs(List<string> xadesDocuments)
    {
      MESError result = MESError.Ok;

      foreach (string xadesDocument in xadesDocuments)
        {

        DataEnvelopeAttrs envelope = new DataEnvelopeAttrs();

        currentSignature = xadesDocument;
        XmlTextReader reader = new XmlTextReader(new StringReader(xadesDocument));
        // With normalization off, attribute values and line ends are kept as written. Namespace
        // support is needed so elements can be matched by NamespaceURI.
        reader.Normalization = false;
        reader.Namespaces = true;

        try
        {
          // Primes the reader; the loop then inspects the current node before advancing.
          reader.Read();
          while (true)
          {
            string id = null;

            if (reader.NodeType == XmlNodeType.Element &&
              reader.NamespaceURI.Equals(ds))
            {
              // A ds:Object without attributes leaves the reader on the element itself, whose name
              // is not Id. id then stays null, and DataObjectIdMissing is returned.
              if (reader.LocalName.Equals("Object"))
              {
                reader.MoveToFirstAttribute(); // Must look for Id attribute explicitly - neither ds nor xades schema can be used because both allow anyAttribute.
                do
                {
                  if (reader.Name.Equals("Id"))
                  {
                    id = reader.Value;
                    break;
                  }
                } while (reader.MoveToNextAttribute());
                reader.MoveToElement();

                if (id == null) return MESError.DataObjectIdMissing;

                // ReadOuterXml returns the element and moves the reader past it. That is why each
                // branch ends in continue: calling Read at the bottom of the loop would skip the
                // node that follows.
                string dataObject = reader.ReadOuterXml();

                // Hashing the canonical form makes copies that differ only in attribute order,
                // quote style or empty-element syntax compare equal. The hash is SHA-1 written as
                // hex pairs joined by dashes: 59 characters for 20 bytes.
                string dataObjectHash = computeHash(canonicalize(dataObject));

                // A repeated Id with the same hash is the same object carried by another envelope
                // and is kept once; a different hash under the same Id is rejected.
                if (dataObjects.ContainsKey(id))
                {
                  if (dataObjectsHash[id] != dataObjectHash) return MESError.ObjectDuplicity;
                  else continue;  // dataObject is already added
                }

                dataObjects.Add(id, dataObject);
                dataObjectsHash.Add(id, dataObjectHash);

                continue;
              }
              else if (reader.LocalName.Equals("Signature"))
              {
                // A Signature without an Id leaves id null. ContainsKey(null) then throws
                // ArgumentNullException, which the XmlException handler here does not catch, so it
                // reaches CreateDocument's handler.
                reader.MoveToFirstAttribute();
                do
                {
                  if (reader.Name.Equals("Id"))
                  {
                    id = reader.Value;
                    envelope.IdSignature = reader.Value;
                    break;
                  }
                } while (reader.MoveToNextAttribute());
                reader.MoveToElement();

                if (signatureObjects.ContainsKey(id)) return MESError.SignatureObjectDuplicity;

                // Taking the whole Signature as one block also consumes any ds:Object nested
                // inside it, so only Objects outside the Signature are collected into dataObjects.
                currentSignature = reader.ReadOuterXml();

                signatureObjects.Add(id, currentSignature);

                continue;
              }
            }
            else if (reader.NodeType == XmlNodeType.Element &&
              reader.NamespaceURI.Equals(xzep) &&
              reader.LocalName.Equals("DataEnvelope"))
            {
              // Only the attributes are read here. The Read below then moves into the
              // DataEnvelope's children, so its Objects and Signature are handled by the branches
              // above.
              reader.MoveToFirstAttribute();
              do
              {
                if (reader.LocalName.Equals("Id"))
                {
                  envelope.Id = reader.Value;
                }
                else if (reader.LocalName.Equals("URI"))
                {
                  envelope.URI = reader.Value;
                }
                else if (reader.LocalName.Equals("Description"))
                {
                  envelope.Description = reader.Value;
                }

              } while (reader.MoveToNextAttribute());
            }

            // End of input ends the loop. An envelope with no recognised element still adds an
            // attributes entry whose fields are all null.
            if (!reader.Read())
              break;
          }

        }
        catch (XmlException)
        {
          return MESError.BadInputXades;
        }

        dataEnvelopeAttrs.Add(envelope);
      }

      return result;
    }

    /// <summary>
    /// Checks each standalone data object and stores it for DispatchNotesData. The text must parse
    /// as XML, and its root must be a ds:Object with a non-empty Id that carries a namespace
    /// declaration. The Id must not already be used by an envelope object or by an earlier
    /// standalone one. The first failure stops the whole step.
    /// </summary>
    private MESError parseDataObjects(List<string> dataObjects)
    {
      MESError result = MESError.Ok;

      foreach (string dataObject in dataObjects)
      {
        XmlDocument xmlDoc = new XmlDocument();
        // Whitespace is preserved so that OuterXml below reproduces the object's layout.
        xmlDoc.PreserveWhitespace = true;

        try
        {
          xmlDoc.LoadXml(dataObject);
        }
        catch (XmlException)
        {
          return MESError.BadInputDataObject;
        }

        XmlNamespaceManager nsmgr = createNamespaceManager(xmlDoc);

        // The root must be a ds:Object. Otherwise the query returns null, the attribute access
        // below throws, and the exception reaches CreateDocument's handler.
        currentDataObject = xmlDoc.SelectSingleNode("/ds:Object", nsmgr);

        XmlAttribute idAttr = currentDataObject.Attributes["Id"];
        if (idAttr == null)
          return MESError.DataObjectIdMissing;

        string idValue = idAttr.Value;
        if (string.IsNullOrEmpty(idValue))
          return MESError.DataObjectIdMissing;

        bool hasXmlns = false;
        foreach (XmlAttribute attr in currentDataObject.Attributes)
        {
          // Any attribute whose name contains xmlns counts, such as xmlns or xmlns:ds. The object
          // must declare its namespaces itself, because it is copied into the output as raw text.
          if (attr.Name.Contains("xmlns"))
          {
            hasXmlns = true;
            break;
          }
        }

        if (!hasXmlns)
          return MESError.DataObjectXmlnsRootMissing;

        // Checked against both maps, and the parse order matters here: envelopes are parsed first,
        // so their Object Ids are already in dataObjects.
        if (this.dataObjects.ContainsKey(idAttr.Value) || dispatchDataObjects.ContainsKey(idAttr.Value))
        {
          return MESError.ObjectDuplicity;
        }

        dispatchDataObjects.Add(idAttr.Value, currentDataObject.OuterXml);
      }

      return result;
    }

    /// <summary>
    /// Opens the output root and leaves it open for createMES to close. The prefix is written as
    /// part of the element name, with its namespace declared beside it. A null or empty argument
    /// omits its attribute.
    /// </summary>
    private void addBeginRoot(string uri, string id, string description)
    {
      xw.WriteStartElement("xzepds:DataSignatures");
      xw.WriteAttributeString("xmlns:xzepds", xzepds);

      if (!string.IsNullOrEmpty(uri))
        xw.WriteAttributeString("URI", uri);

      if (!string.IsNullOrEmpty(id))
        xw.WriteAttributeString("Id", id);

      if (!string.IsNullOrEmpty(description))
        xw.WriteAttributeString("Description", description);
    }

    /// <summary>
    /// Writes one DataEnvelopeAttributes per parsed envelope. Each points to its signature through
    /// TargetSignatureId and holds the non-null Id, URI and Description as child elements. The
    /// standalone data objects follow as raw text, and DispatchNotesData is then closed.
    /// </summary>
    private void addDispatchNotesData()
    {
      xw.WriteStartElement("xzepds:DispatchNotesData");

      foreach (DataEnvelopeAttrs attrs in dataEnvelopeAttrs)
      {
        xw.WriteStartElement("xzepds:DataEnvelopeAttributes");
        xw.WriteAttributeString("TargetSignatureId", attrs.IdSignature);

        if (attrs.Id != null)
        {
          xw.WriteStartElement("xzepds:DataEnvelopeId");
          xw.WriteString(attrs.Id);
          xw.WriteEndElement();
        }

        if (attrs.URI != null)
        {
          xw.WriteStartElement("xzepds:DataEnvelopeURI");
          xw.WriteString(attrs.URI);
          xw.WriteEndElement();
        }

        if (attrs.Description != null)
        {
          xw.WriteStartElement("xzepds:DataEnvelopeDescr");
          xw.WriteString(attrs.Description);
          xw.WriteEndElement();
        }

        xw.WriteEndElement();
      }

      foreach (string dataObject in dispatchDataObjects.Values) xw.WriteRaw(dataObject);
      xw.WriteEndElement();
    }
    #endregion

    #region initVariables

    /// <summary>
    /// Allocates fresh, empty collections for all of the builder state. The constructor calls it,
    /// and CreateAndSend calls it so that envelopes, signatures and data objects queued by earlier
    /// calls are dropped.
    /// </summary>
    private void initVariables()
    {
      dataObjects = new DictS();
      dispatchDataObjects = new DictS();
      dataObjectsHash = new DictS();
      signatureObjects = new DictS();
      referencedDataObject = new DictB();

      dataEnvelopeAttrs = new List<DataEnvelopeAttrs>();

      dataSignature = new List<string>();
      dataEnvelope = new List<string>();
      dataObject = new List<string>();
    }

    #endregion //initVariables


    #region helpers

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted DataTable.Select literal; for
    /// example, A'B becomes A''B. Null stays null.
    /// </summary>
    private static string escapeFilterValue(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// SHA-1 over the UTF-8 bytes, formatted by BitConverter as uppercase hex pairs separated by
    /// dashes. It is used only to compare objects for equality within one createMES call.
    /// </summary>
    private string computeHash(string inString)
    {
      return BitConverter.ToString(System.Security.Cryptography.SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(inString))).Trim();
    }

    /// <summary>
    /// Canonicalizes one element with XML C14N, excluding comments. The text is read as an element
    /// fragment, so no surrounding document is needed, and whitespace is preserved so it stays part
    /// of the canonical text.
    /// </summary>
    private string canonicalize(string xml)
    {
      System.Security.Cryptography.Xml.XmlDsigC14NTransform transform = new XmlDsigC14NTransform(false);

      XmlTextReader r = new XmlTextReader(xml, XmlNodeType.Element, null);
      r.Normalization = true;

      XmlDocument doc = new XmlDocument();
      doc.PreserveWhitespace = true;
      doc.Load(r);

      transform.LoadInput(doc);

      StreamReader sr = new StreamReader((Stream)transform.GetOutput());
      string resultXml = sr.ReadToEnd();
      sr.Close();

      return resultXml;
    }

    /// <summary>
    /// Builds a namespace manager for XPath over a data object. It starts with the prefixes ds,
    /// xades, xzep and xzepds, then scans the root's attributes for the four namespace URIs. A
    /// match for the XML-DSig or XAdES URI takes the attribute's local name as the prefix; for
    /// example, xmlns:dsig gives dsig. A match for either of the other two takes the attribute's
    /// value. Each resulting prefix is then mapped to its URI.
    /// </summary>
    private XmlNamespaceManager createNamespaceManager(XmlDocument xmlDoc)
    {
      string nsPrefixDs = "ds";
      string nsPrefixXades = "xades";
      string nsRefXzep = "xzep";
      string nsRefXzepds = "xzepds";

      XmlNode root = xmlDoc.SelectSingleNode("/*");
      if (root.Attributes != null)
      {
        foreach (XmlAttribute attr in root.Attributes)
        {
          if (attr.Value.Equals(ds)) nsPrefixDs = attr.LocalName;
          else if (attr.Value.Equals(xades)) nsPrefixXades = attr.LocalName;
          else if (attr.Value.Equals(xzep)) nsRefXzep = attr.Value;
          else if (attr.Value.Equals(xzepds)) nsRefXzepds = attr.Value;
        }
      }

      XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
      ns.AddNamespace(nsPrefixDs, ds);
      ns.AddNamespace(nsPrefixXades, xades);
      ns.AddNamespace(nsRefXzep, xzep);
      ns.AddNamespace(nsRefXzepds, xzepds);

      return ns;
    }

    #endregion


    #endregion //EKR XMLSigner


  }//from class
}
