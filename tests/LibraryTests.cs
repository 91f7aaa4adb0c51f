/*
 * Tests for the Admin, Communication and installer classes that need no running portal. They work
 * in the same library folder that PortalFixture uses. xUnit creates a new instance for each test,
 * so the constructor and Dispose wrap every test: the constructor moves Main.config and Dials.xml
 * into a private backup folder and puts a fresh Main.config in place, and Dispose puts the
 * originals back. Each test therefore starts with the installer project's Main.config and no
 * Dials.xml. enableLog saves logging into a per-instance folder, and logText reads that folder
 * back, so tests can assert on the error lines the library writes.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Lorbenia.MelvoBex.EkrInterface.Admin;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrInterfaceSetupInstallerClass;
using Xunit;

namespace Lorbenia.Tests
{
    // Joby kniznice a instalatora, ktore nepotrebuju portal.
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// XML Digital Signature namespace, used both to build the test envelopes and in the XPath
        /// queries over the resulting documents.
        /// </summary>
        const string Ds = "http://www.w3.org/2000/09/xmldsig#";
        /// <summary>
        /// Namespace of the DataEnvelope root element that envelope writes.
        /// </summary>
        const string Xzep = "http://www.lorbenia.example/ep/signature_formats/xades_zep/v1.1";

        /// <summary>
        /// The tests rely on the library reading Main.config and Dials.xml from this folder, as the
        /// checks on freshly created Admin instances show.
        /// </summary>
        static readonly string folder = PortalFixture.LibraryFolder;
        /// <summary>
        /// The only files a test may change in the library folder; the constructor moves them away
        /// and Dispose restores them.
        /// </summary>
        static readonly string[] files = { "Main.config", "Dials.xml" };
        /// <summary>
        /// The GUID in "N" format makes the folder unique per test instance. The folder also holds
        /// scratch files (import.config, the installer target) so that the recursive delete in
        /// Dispose removes them too.
        /// </summary>
        readonly string backup = Path.Combine(Path.GetTempPath(), "ekr-backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This folder may never be created, so Dispose and logText both check that it exists.
        /// </summary>
        readonly string logDir = Path.Combine(Path.GetTempPath(), "ekr-log-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The files are moved rather than copied, so no Dials.xml is left behind. DialsGetData
        /// depends on this to return "", and so does the File.Copy in
        /// CreateAndSendLooksUpTheSubmissionType, which would throw if the file already existed.
        /// </summary>
        public LibraryTests()
        {
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(backup);
            foreach (string f in files)
                if (File.Exists(Path.Combine(folder, f))) File.Move(Path.Combine(folder, f), Path.Combine(backup, f));
            // FindUp walks up from the test output folder to the installer project's Main.config,
            // whose Url is the localhost:8731 address that ConfigSaveExportImport expects.
            File.Copy(PortalFixture.FindUp(Path.Combine("Lorbenia.MelvoBex.EkrInterfaceSetupInstallerClass", "Main.config")), Path.Combine(folder, "Main.config"));
        }

        /// <summary>
        /// The file is deleted before the original is moved back, because File.Move fails when the
        /// destination exists. File.Delete does not throw when a test never created the file.
        /// </summary>
        public void Dispose()
        {
            foreach (string f in files)
            {
                File.Delete(Path.Combine(folder, f));
                if (File.Exists(Path.Combine(backup, f))) File.Move(Path.Combine(backup, f), Path.Combine(folder, f));
            }
            Directory.Delete(backup, true);
            if (Directory.Exists(logDir)) Directory.Delete(logDir, true);
        }

        /// <summary>
        /// Logging is saved through a separate Admin, so the Admin and Communication instances a
        /// test creates afterwards load a config with logging switched on.
        /// </summary>
        void enableLog()
        {
            Admin admin = new Admin();
            admin.ConfigParameters.EnableLog = true;
            admin.ConfigParameters.LogPath = logDir;
            Assert.True(admin.ConfigSave());
        }

        /// <summary>
        /// Returns all log files joined by newlines, or "" when nothing was logged, so a missing
        /// entry fails Assert.Contains instead of throwing.
        /// </summary>
        string logText()
        {
            return Directory.Exists(logDir) ? string.Join("\n", Array.ConvertAll(Directory.GetFiles(logDir), File.ReadAllText)) : "";
        }

        [Fact]
        public void ConfigSaveExportImport()
        {
            Admin admin = new Admin();
            // This default comes from the Main.config copied in by the constructor.
            Assert.Equal("http://localhost:8731/PortalService.asmx", admin.ConfigParameters.Url);
            admin.ConfigParameters.Url = "http://localhost:1/Saved.asmx";
            Assert.True(admin.ConfigSave());
            // A new Admin reads the saved value, which shows that ConfigSave persisted it and did
            // not only change the object in memory.
            Assert.Equal("http://localhost:1/Saved.asmx", new Admin().ConfigParameters.Url);
            Assert.Contains("<Url>http://localhost:1/Saved.asmx</Url>", admin.ConfigExport());

            string imported = Path.Combine(backup, "import.config");
            // The exported text, with the URL altered, becomes the file to import, so the check
            // covers export and import as a round trip.
            File.WriteAllText(imported, admin.ConfigExport().Replace("Saved.asmx", "Imported.asmx"));
            Assert.True(admin.ConfigImport(imported));
            Assert.Equal("http://localhost:1/Imported.asmx", admin.ConfigParameters.Url);
            Assert.Equal("http://localhost:1/Imported.asmx", new Admin().ConfigParameters.Url);

            // Importing a file that does not exist returns false and leaves a non-empty
            // ErrorMessage.
            Assert.False(admin.ConfigImport(Path.Combine(backup, "missing.config")));
            Assert.NotEqual("", admin.ErrorMessage);
        }

        [Fact]
        public void DialsGetDataAndPathWithLoggedError()
        {
            enableLog();
            Admin admin = new Admin();
            Assert.Equal("Dials.xml", Path.GetFileName(admin.DialsGetPath()));
            // With no Dials.xml present, DialsGetData returns "" and logs the "Admin.DialsGetData
            // -1" line checked below.
            Assert.Equal("", admin.DialsGetData());
            Assert.Contains("Admin.DialsGetData -1", logText());

            // Once a file exists at the path DialsGetPath reports, its content is returned
            // unchanged.
            File.WriteAllText(admin.DialsGetPath(), "<Dials />");
            Assert.Equal("<Dials />", admin.DialsGetData());
        }

        static string envelope(string signatureId, string objectId, string data)
        {
            return "<xzep:DataEnvelope xmlns:xzep=\"" + Xzep + "\" Id=\"Env" + signatureId + "\" URI=\"urn:env\" Description=\"Obálka\">"
                + "<ds:Signature xmlns:ds=\"" + Ds + "\" Id=\"" + signatureId + "\"><ds:SignedInfo /></ds:Signature>"
                + "<ds:Object xmlns:ds=\"" + Ds + "\"" + (objectId == null ? "" : " Id=\"" + objectId + "\"") + ">" + data + "</ds:Object>"
                + "</xzep:DataEnvelope>";
        }

        [Fact]
        public void CreateDocumentJoinsEnvelopes()
        {
            Communication comm = new Communication();
            comm.AddDataEnvelope(envelope("Sig1", "Obj1", "<a xmlns=\"urn:a\">1</a>"));
            comm.AddDataEnvelope(envelope("Sig2", "Obj1", "<a xmlns=\"urn:a\">1</a>"));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(comm.CreateDocument("urn:doc", "DOC1", "Dokument"));

            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ds", Ds);
            ns.AddNamespace("x", "http://www.lorbenia.example/ep/signature_formats/xades_zep_data_signatures/v1.1");
            Assert.Equal("DOC1", doc.SelectSingleNode("/x:DataSignatures/@Id", ns).Value);
            Assert.Equal(2, doc.SelectNodes("//x:DataEnvelopeAttributes", ns).Count);
            Assert.Equal("EnvSig2", doc.SelectSingleNode("//x:DataEnvelopeAttributes[@TargetSignatureId='Sig2']/x:DataEnvelopeId", ns).InnerText);
            Assert.Equal(1, doc.SelectNodes("/x:DataSignatures/ds:Object", ns).Count);
            Assert.Equal(2, doc.SelectNodes("/x:DataSignatures/ds:Signature", ns).Count);

            // the next document holds only the envelopes added since
            comm.ClearDataEnvelopes();
            // Sig1 can be used again after ClearDataEnvelopes without clashing with the previous
            // document.
            comm.AddDataEnvelope(envelope("Sig1", "Obj3", "<a xmlns=\"urn:a\">3</a>"));
            doc.LoadXml(comm.CreateDocument("urn:doc", "DOC2", "Dokument"));
            Assert.Equal(1, doc.SelectNodes("//x:DataEnvelopeAttributes", ns).Count);
            Assert.Equal("Obj3", doc.SelectSingleNode("/x:DataSignatures/ds:Object/@Id", ns).Value);
            Assert.Equal(1, doc.SelectNodes("/x:DataSignatures/ds:Signature", ns).Count);
        }

        [Fact]
        public void AdminAndCommunicationAreNotMarkedSafeForScripting()
        {
            Guid riid = Guid.Empty;
            Admin admin = new Admin();
            admin.GetInterfaceSafetyOptions(ref riid, out int supported, out int enabled);
            Assert.Equal(0, enabled);
            // Asking to enable safety options must not return zero, whether the options are
            // requested on Admin or on Communication.
            Assert.NotEqual(0, admin.SetInterfaceSafetyOptions(ref riid, 3, 3));
            Communication comm = new Communication();
            comm.GetInterfaceSafetyOptions(ref riid, out supported, out enabled);
            Assert.Equal(0, enabled);
            Assert.NotEqual(0, comm.SetInterfaceSafetyOptions(ref riid, 3, 3));
        }

        /// <summary>
        /// Each case adds a valid Sig1/Obj1 envelope and then a second one that breaks a single
        /// rule: unparsable XML, an Object without an Id, another signature reusing Obj1 with
        /// different data, or Sig1 repeated with the same object. CreateDocument must then return
        /// "" and log "CreateDocument 1: " followed by the case name.
        /// </summary>
        [Theory]
        [InlineData("BadInputXades", "<broken")]
        [InlineData("DataObjectIdMissing", null)]
        [InlineData("ObjectDuplicity", "<a xmlns=\"urn:a\">2</a>")]
        [InlineData("SignatureObjectDuplicity", "<a xmlns=\"urn:a\">1</a>")]
        public void CreateDocumentRejectsBadEnvelopes(string error, string second)
        {
            enableLog();
            Communication comm = new Communication();
            comm.AddDataEnvelope(envelope("Sig1", "Obj1", "<a xmlns=\"urn:a\">1</a>"));
            // Only in this case is second used as the whole envelope; in the other cases it is the
            // Object's data.
            if (error == "BadInputXades") comm.AddDataEnvelope(second);
            else if (error == "DataObjectIdMissing") comm.AddDataEnvelope(envelope("Sig2", null, "<b />"));
            else comm.AddDataEnvelope(envelope(error == "ObjectDuplicity" ? "Sig2" : "Sig1", "Obj1", second));

            Assert.Equal("", comm.CreateDocument("urn:doc", "DOC1", "Dokument"));
            Assert.Contains("CreateDocument 1: " + error, logText());
        }

        [Fact]
        public void CreateRegistrationWrapsSignatures()
        {
            Communication comm = new Communication();
            comm.AddDataSignature("<DataSignatures xmlns=\"urn:d\" Id=\"D1\" />");
            comm.AddDataSignature("<DataSignatures xmlns=\"urn:d\" Id=\"D2\" />");
            XmlDocument reg = new XmlDocument();
            // A null description must leave out the Description attribute, and each added
            // signature becomes one child element.
            reg.LoadXml(comm.CreateRegistration("urn:reg", "REG1", "BI-7", null));

            Assert.Equal("Registration", reg.DocumentElement.LocalName);
            Assert.Equal("REG1", reg.DocumentElement.GetAttribute("Id"));
            Assert.Equal("BI-7", reg.DocumentElement.GetAttribute("BusinessIdentifier"));
            Assert.False(reg.DocumentElement.HasAttribute("Description"));
            Assert.Equal(2, reg.DocumentElement.ChildNodes.Count);

            // The second registration has no children, so signatures added before an earlier
            // CreateRegistration call do not carry over to the next one.
            reg.LoadXml(comm.CreateRegistration("urn:reg", "REG2", "BI-7", "Popis"));
            Assert.Equal(0, reg.DocumentElement.ChildNodes.Count);
        }

        [Fact]
        public void VerifySignatureGoodTamperedAndUnsigned()
        {
            XmlDocument doc = new XmlDocument();
            // Whitespace is preserved so that the serialized text passed to VerifySignature
            // matches what was signed.
            doc.PreserveWhitespace = true;
            doc.LoadXml("<Potvrdenie><Text>Prijaté</Text></Potvrdenie>");
            using (RSA key = RSA.Create())
            {
                SignedXml signed = new SignedXml(doc) { SigningKey = key };
                // An empty URI with the enveloped-signature transform signs the whole document
                // apart from the signature itself. The RSAKeyValue clause embeds the public key,
                // so the verifier can take it from KeyInfo.
                Reference reference = new Reference("");
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(reference);
                signed.KeyInfo.AddClause(new RSAKeyValue(key));
                signed.ComputeSignature();
                doc.DocumentElement.AppendChild(doc.ImportNode(signed.GetXml(), true));
            }

            Communication comm = new Communication();
            Assert.True(comm.VerifySignature(doc.OuterXml));
            // Changing the signed text must fail verification, and a document with no signature
            // must fail as well.
            Assert.False(comm.VerifySignature(doc.OuterXml.Replace("Prijaté", "Zamietnuté")));
            Assert.NotEqual("", comm.ErrorMessage);
            Assert.False(comm.VerifySignature("<Potvrdenie />"));
            Assert.NotEqual("", comm.ErrorMessage);
        }

        [Fact]
        public void CreateAndSendLooksUpTheSubmissionType()
        {
            string dials = Path.Combine(folder, "Dials.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dials.xml"), dials);
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(dials);
            // Picks the ExternyKod of the first EPortalPodanieList row whose PrijimanyOdosielany
            // is not '2'; this becomes the known type for the calls below.
            string type = ds.Tables["EPortalPodanieList"].Select("PrijimanyOdosielany <> '2'")[0]["ExternyKod"].ToString();
            Communication comm = new Communication();

            // An unknown type code must return Code -2.
            Assert.Equal(-2, comm.CreateAndSend("NEEXISTUJE", "<a />", "BI", "Popis", "L1", "M1", "token").Code);
            // A known type (also with the ".1" suffix) passes the lookup and stops at the signing
            // component, which Mono cannot create.
            Assert.Equal(-3, comm.CreateAndSend(type, "<a />", "BI", "Popis", "L1", "M1", "token").Code);
            Assert.Equal(-3, comm.CreateAndSend(type + ".1", "<a />", "BI", "Popis", "L1", "M1", "token").Code);

            // an expired object row before the valid one: name, XSD and XSLT come from the valid row
            MethodInfo find = typeof(Communication).GetMethod("findObjectAndDocument", BindingFlags.NonPublic | BindingFlags.Instance);
            object[] found = { type, null, null, null, null, null, null, null, null };
            Assert.True((bool)find.Invoke(comm, found));
            System.Data.DataTable objects = ds.Tables["EPortalObjektList"];
            // Adds the PlatnyDoUTC column when the shipped Dials.xml lacks it, so that the copied
            // row can carry an expiry.
            if (!objects.Columns.Contains("PlatnyDoUTC")) objects.Columns.Add("PlatnyDoUTC");
            System.Data.DataRow expired = objects.NewRow();
            // The row is a copy of the found object with a new name and a past expiry. It is
            // inserted at index 0 so the lookup meets it first, then written back to the Dials.xml
            // the library reads.
            expired.ItemArray = objects.Select("Nazov = '" + found[3] + "'")[0].ItemArray;
            expired["Nazov"] = "Neplatný";
            expired["PlatnyDoUTC"] = "2021-01-01T00:00:00+00:00";
            objects.Rows.InsertAt(expired, 0);
            ds.WriteXml(dials);
            object[] again = { type, null, null, null, null, null, null, null, null };
            Assert.True((bool)find.Invoke(comm, again));
            Assert.Equal(found[3], again[3]);
        }

        [Fact]
        public void InstallKeepsTargetDirAndUninstallRemovesDialsAndLog()
        {
            // The target lies inside the backup folder, so Dispose removes it.
            string target = Path.Combine(backup, "target");
            Directory.CreateDirectory(Path.Combine(target, "Log"));
            File.WriteAllText(Path.Combine(target, "Dials.xml"), "<Dials />");
            File.WriteAllText(Path.Combine(target, "Main.config"), "<ConfigParameters />");

            InstallerClass installer = new InstallerClass();
            installer.Context = new InstallContext();
            installer.Context.Parameters["DP_TargetDir"] = target;
            Hashtable state = new Hashtable();
            // Install stores the DP_TargetDir parameter in the saved state under TargetDir.
            installer.Install(state);
            Assert.Equal(target, state["TargetDir"]);

            // Mono's Installer.Uninstall raises no events, so the hook is called as its installutil does.
            typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
            Assert.False(File.Exists(Path.Combine(target, "Dials.xml")));
            Assert.False(Directory.Exists(Path.Combine(target, "Log")));
            Assert.True(File.Exists(Path.Combine(target, "Main.config")));
        }
    }
}
