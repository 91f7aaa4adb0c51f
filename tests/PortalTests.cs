/*
 * Integration tests that drive the Communication and Admin library classes, and the PortalService
 * proxy, against the portal reached through the shared PortalFixture. Most tests log in for a
 * token, send registrations through the send helper, and read them back through list, detail,
 * document, object and consignment calls, checking paging, filters, read state and signatures. The
 * envelope and sign helpers create XML signatures with a fresh RSA key on each call, so
 * verification can only use the key value carried in KeyInfo. Because xUnit builds a new instance
 * per test, each test gets its own licence, which keeps its registrations apart from other tests
 * on the same portal.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;
using Lorbenia.MelvoBex.EkrInterface.Admin;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrInterface.Portal;
using Xunit;

namespace Lorbenia.Tests
{
    // Joby kniznice, ktore volaju portal: cez Communication a Admin proti zastupcovi portalu (stubs/EkrPortal).
    [Collection("Portal")]
    public class PortalTests
    {
        const string HlasenieNs = "http://www.lorbenia.example/ekr/hlasenie/v1.0";
        readonly PortalFixture portal;
        readonly string licence = "LIC-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public PortalTests(PortalFixture portal) { this.portal = portal; }

        static string login() => new Communication().LoginUP(PortalFixture.UserName, PortalFixture.Password).Token;

        // a small XML signed as a XAdES envelope (xzep:DataEnvelope with ds:Object and ds:Signature)
        static string envelope(string data, int n)
        {
            // whitespace is preserved so that the document that is signed and returned keeps the
            // exact text that was loaded.
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            // the reference "#O" + n resolves to the ds:Object by its Id, so only the object's
            // content is covered by the digest, not the envelope around it.
            doc.LoadXml("<xzep:DataEnvelope xmlns:xzep=\"http://www.lorbenia.example/ep/signature_formats/xades_zep/v1.1\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"E" + n + "\">"
                + "<ds:Object Id=\"O" + n + "\">" + data + "</ds:Object></xzep:DataEnvelope>");
            return sign(doc, "#O" + n, "S" + n);
        }

        static string sign(XmlDocument doc, string uri, string id)
        {
            // a new key on each call that is never stored; a verifier can only check it through
            // the RSAKeyValue clause added below.
            RSA key = RSA.Create();
            SignedXml signer = new SignedXml(doc) { SigningKey = key };
            Reference reference = new Reference(uri);
            // an empty uri signs the whole document, so the enveloped-signature transform must
            // strip the Signature being appended; the login request takes this path, while
            // envelopes reference an Id and use exclusive C14N.
            reference.AddTransform(uri == "" ? (Transform)new XmlDsigEnvelopedSignatureTransform() : new XmlDsigExcC14NTransform());
            signer.AddReference(reference);
            signer.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signer.KeyInfo.AddClause(new RSAKeyValue(key));
            // the Id must be set before ComputeSignature so that it is part of the element
            // returned by GetXml.
            signer.Signature.Id = id;
            signer.ComputeSignature();
            // ImportNode copies the signature element into doc so that it can be appended as the
            // last child of the root.
            doc.DocumentElement.AppendChild(doc.ImportNode(signer.GetXml(), true));
            return doc.OuterXml;
        }

        // a registration built and sent the way a COM caller does; returns its identifier
        string send(string token, string business, string type = "EKR.HLASENIE", int objects = 1)
        {
            // the envelopes and the data signature reach SendRegistration only through this
            // instance's state, since they are not passed to it as arguments.
            Communication comm = new Communication();
            for (int i = 0; i < objects; i++)
                comm.AddDataEnvelope(envelope("<Hlasenie xmlns=\"" + HlasenieNs + "\"><Sklad>" + business + "</Sklad></Hlasenie>", i));
            comm.AddDataSignature(comm.CreateDocument("urn:dok", "DOK.HLASENIE", "Dokument"));
            SendRegistrationResult r = comm.SendRegistration(licence, "MOD.SKLADY", type,
                comm.CreateRegistration("urn:pod", type, business, "Popis " + business), token);
            // on failure the message joins the portal's description with the library's
            // ErrorMessage; on success Description holds the new registration identifier.
            Assert.True(r.Code == 0, r.Description + comm.ErrorMessage);
            return r.Description;
        }

        [Fact]
        public void LoginByPasswordAndBySignedDocument()
        {
            Communication comm = new Communication();
            LoginResult good = comm.LoginUP(PortalFixture.UserName, PortalFixture.Password);
            Assert.Equal(0, good.Code);
            // a good password gives code 0 and a non-empty token; a wrong one, below, gives a
            // negative code and an empty token.
            Assert.NotEqual("", good.Token);
            LoginResult bad = comm.LoginUP(PortalFixture.UserName, PortalFixture.Password + "x");
            Assert.True(bad.Code < 0);
            Assert.Equal("", bad.Token);

            XmlDocument request = new XmlDocument { PreserveWhitespace = true };
            request.LoadXml("<LoginRequest xmlns=\"http://ekr.registry-portal.example/Formulare/Login\"><Title>Žiadosť o prihlásenie</Title></LoginRequest>");
            // the empty uri signs the whole request with an enveloped signature.
            string signed = sign(request, "", "S");
            LoginResult byCert = comm.LoginC(signed);
            Assert.Equal(0, byCert.Code);
            // the certificate-login token is usable: a one-item first page of the list returns
            // code 0.
            Assert.Equal(0, comm.RegistrationList(null, null, null, null, null, null, null, null, 1, 1, byCert.Token).Code);
            // changing signed text changes the digest, so the portal must reject this login.
            Assert.True(comm.LoginC(signed.Replace("prihlásenie", "odhlásenie")).Code < 0);
        }

        [Fact]
        public void UnknownOrExpiredTokenGivesLoginExpiredCode()
        {
            Communication comm = new Communication();
            // an unknown token and a null token both give code -10.
            Assert.Equal(-10, comm.RegistrationList(null, null, null, null, null, null, null, null, 10, 1, "neplatny-token").Code);
            Assert.Equal(-10, comm.SendRegistration(licence, "MOD.SKLADY", "EKR.HLASENIE", "<Registration />", null).Code);
        }

        [Fact]
        public void DialsGetDownloadsThenKeepsUnchangedListsAndFailsWithoutPortal()
        {
            Admin admin = new Admin();
            // removing the cached file forces a full download.
            File.Delete(admin.DialsGetPath());
            Assert.True(admin.DialsGet(), admin.ErrorMessage);
            // the saved data must match Dials.xml in the test output directory.
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dials.xml")), admin.DialsGetData());

            // the write time is set to a fixed past value; a second call with unchanged lists must
            // leave the file untouched, so the time stays the same.
            DateTime old = new DateTime(2020, 1, 1);
            File.SetLastWriteTime(admin.DialsGetPath(), old);
            Assert.True(admin.DialsGet());
            Assert.Equal(old, File.GetLastWriteTime(admin.DialsGetPath()));

            // the call to this address fails, so DialsGet must return false and fill ErrorMessage.
            admin.ConfigParameters.Url = "http://localhost:1/PortalService.asmx";
            Assert.False(admin.DialsGet());
            Assert.NotEqual("", admin.ErrorMessage);
        }

        [Fact]
        public void SentRegistrationsAreFilteredAndPaged()
        {
            string token = login();
            // three registrations in order; only the second uses type EKR.ZMENA.
            string first = send(token, "BP-1"), second = send(token, "BP-2", "EKR.ZMENA"), third = send(token, "BP-3");
            Communication comm = new Communication();
            // fixes licence, module and token, and passes null for one filter; the other filters
            // and the paging vary per call.
            Func<string, string, string, string, string, int, int, RegistrationListResult> list = (business, description, type, from, consignment, size, page) =>
                comm.RegistrationList(licence, business, description, type, from, null, "MOD.SKLADY", consignment, size, page, token);

            // page size 2, page 1: TotalCount counts all 3, and the detail comes newest first,
            // third then second.
            RegistrationListResult page1 = list(null, null, null, null, null, 2, 1);
            Assert.Equal(3, page1.RegistrationList.TotalCount);
            Assert.Equal(new[] { third, second }, page1.RegistrationList.Detail.Select(d => d.RegistrationIdentifier));
            // page 2 holds only the oldest, first, at index 0.
            RegistrationListDetail last = comm.RegistrationListDetail(list(null, null, null, null, null, 2, 2).RegistrationList, 0);
            Assert.Equal(first, last.RegistrationIdentifier);
            Assert.Equal(PortalFixture.UserName, last.RegistratedWith);
            Assert.True(last.Simple);
            // an index past the detail array yields null rather than an exception.
            Assert.Null(comm.RegistrationListDetail(page1.RegistrationList, 5));

            Assert.Equal(second, list(null, null, "EKR.ZMENA", null, null, 10, 1).RegistrationList.Detail.Single().RegistrationIdentifier);
            // the test expects the lowercase "popis" to match "Popis BP-3" together with the
            // business filter.
            Assert.Equal(third, list("BP-3", "popis", null, null, null, 10, 1).RegistrationList.Detail.Single().RegistrationIdentifier);
            // a start time one hour ahead, written with its offset, leaves nothing to match.
            Assert.Equal(0, list(null, null, null, DateTime.Now.AddHours(1).ToString("yyyy-MM-ddTHH:mm:sszzz"), null, 10, 1).RegistrationList.TotalCount);
            string consignment = comm.ConsignmentList(licence, null, null, -1, null, null, null, null, second, 10, 1, token).ConsignmentList.Detail.Single().ConsignmentIdentifier;
            Assert.Equal(second, list(null, null, null, null, consignment, 10, 1).RegistrationList.Detail.Single().RegistrationIdentifier);
        }

        [Fact]
        public void RegistrationDetailDocumentsObjectsAndSimpleXml()
        {
            string token = login();
            string id = send(token, "BP-D");
            Communication comm = new Communication();

            RegistrationDetailResult detail = comm.RegistrationGet(id, token);
            Assert.Equal("EKR.HLASENIE", detail.RegistrationDetail.RegistrationExternalCode);
            Assert.Equal(licence, detail.RegistrationDetail.LicenceNumber);
            Assert.Equal("BP-D", detail.RegistrationDetail.BusinessIdentifier);

            // index 0 is the only document, the one CreateDocument built in send.
            DocumentListDetail document = comm.RegistrationDocumentListDetail(comm.RegistrationDocumentList(id, token).DocumentList, 0);
            Assert.Contains("DataSignatures", comm.RegistrationDocumentGet(document.DocumentIdentifier, token).DocumentDetail.XmlData);
            ObjectListDetail obj = comm.RegistrationObjectListDetail(comm.RegistrationObjectList(document.DocumentIdentifier, token).ObjectList, 0);
            Assert.Equal("OBJ.HLASENIE", obj.ObjectExternalCode);
            ObjectDetail objDetail = comm.RegistrationObjectGet(obj.ObjectIdentifier, token).ObjectDetail;
            Assert.StartsWith("<Hlasenie", objDetail.XmlData);
            // the XAdES signature still checks inside the DataSignatures document that CreateDocument built
            Assert.True(comm.VerifySignature(objDetail.XmlDataSignedObject), comm.ErrorMessage);

            // for a single-object registration, the simple get returns the same XML as the object
            // detail.
            Assert.Equal(objDetail.XmlData, comm.RegistrationObjectSimpleGet(id, token).RegistrationObjectDetailSimple.XmlData);
            RegistrationObjectSimpleXmlResult xml = comm.RegistrationObjectSimpleXmlGet(id, token);
            Assert.Equal(0, xml.Code);
            // the serialized simple detail carries the object code as a namespaced element.
            Assert.Contains("<ObjectExternalCode xmlns=\"http://ekr.colnasprava.sk/\">OBJ.HLASENIE</ObjectExternalCode>", xml.RegistrationObjectSimpleXml);

            // two objects: not simple, so no simple detail
            string twoObjects = send(token, "BP-2O", objects: 2);
            Assert.Equal(2, comm.RegistrationObjectList(comm.RegistrationDocumentList(twoObjects, token).DocumentList.Detail[0].DocumentIdentifier, token).ObjectList.Detail.Length);
            // two objects make the registration not simple, so the call gives a negative code and
            // an empty string.
            xml = comm.RegistrationObjectSimpleXmlGet(twoObjects, token);
            Assert.True(xml.Code < 0);
            Assert.Equal("", xml.RegistrationObjectSimpleXml);
            Assert.True(comm.RegistrationGet("neexistuje", token).Code < 0);
        }

        [Fact]
        public void ConsignmentsByReadStateWithDetailXml()
        {
            string token = login();
            string reg = send(token, "BP-Z");
            Communication comm = new Communication();
            // isRead selects the read state: 0 unread, 1 read, -1 any, as the asserts below show.
            Func<int, ConsignmentListResult> list = isRead => comm.ConsignmentList(licence, "BP-Z", null, isRead, "EKR.POTVRDENIE", null, null, "MOD.SKLADY", reg, 10, 1, token);

            ConsignmentListDetail unread = comm.ConsignmentListDetail(list(0).ConsignmentList, 0);
            Assert.False(unread.IsRead);
            Assert.Equal(0, list(1).ConsignmentList.TotalCount);

            // fetching the XML marks the consignment read, so afterwards the unread list is empty
            // and the any-state list shows IsRead true.
            ConsignmentXmlResult xml = comm.ConsignmentXmlGet(unread.ConsignmentIdentifier, token);
            Assert.Equal(0, xml.Code);
            Assert.Contains(unread.ConsignmentIdentifier, xml.ConsignmentXml);
            Assert.Equal(0, list(0).ConsignmentList.TotalCount);
            Assert.True(comm.ConsignmentListDetail(list(-1).ConsignmentList, 0).IsRead);
            Assert.True(comm.ConsignmentXmlGet("neexistuje", token).Code < 0);
        }

        [Fact]
        public void ConsignmentNextAndLast()
        {
            string token = login();
            send(token, "BP-N1");
            send(token, "BP-N2");
            Communication comm = new Communication();
            ConsignmentDetail[] all = comm.ConsignmentList(licence, null, null, -1, null, null, null, null, null, 10, 1, token).ConsignmentList.Detail
                .Select(d => comm.ConsignmentGet(d.ConsignmentIdentifier, token).ConsignmentDetail).ToArray();

            Assert.Equal(all[0].ConsignmentIdentifier, comm.ConsignmentLastGet(licence, token).ConsignmentDetail.ConsignmentIdentifier);
            Assert.Contains(all[0].ConsignmentIdentifier, comm.ConsignmentLastXmlGet(licence, token).ConsignmentXml);
            // "next" after all[1] is all[0], so next moves toward newer consignments.
            Assert.Equal(all[0].ConsignmentIdentifier, comm.ConsignmentNextGet(all[1].ConsignmentIdentifier, token).ConsignmentDetail.ConsignmentIdentifier);
            // after the newest there is nothing further: code 0 with empty XML, not an error.
            ConsignmentXmlResult none = comm.ConsignmentNextXmlGet(all[0].ConsignmentIdentifier, token);
            Assert.Equal(0, none.Code);
            Assert.Equal("", none.ConsignmentXml);
            // for a licence with no consignments the detail is null.
            Assert.Null(comm.ConsignmentLastGet("LIC-ZIADNA", token).ConsignmentDetail);
        }

        [Fact]
        public void ConsignmentDocumentsObjectsAndVerifiedAnswer()
        {
            string token = login();
            string reg = send(token, "BP-O");
            Communication comm = new Communication();
            // with a null licence, only the registration identifier filters the list.
            string id = comm.ConsignmentList(null, null, null, -1, null, null, null, null, reg, 10, 1, token).ConsignmentList.Detail[0].ConsignmentIdentifier;

            DocumentListDetail document = comm.ConsignmentDocumentListDetail(comm.ConsignmentDocumentList(id, token).DocumentList, 0);
            string signed = comm.ConsignmentDocumentGet(document.DocumentIdentifier, token).DocumentDetail.XmlData;
            Assert.Contains(reg, signed);
            ObjectListDetail obj = comm.ConsignmentObjectListDetail(comm.ConsignmentObjectList(document.DocumentIdentifier, token).ObjectList, 0);
            Assert.Equal("OBJ.POTVRDENIE", obj.ObjectExternalCode);
            ObjectDetail detail = comm.ConsignmentObjectGet(obj.ObjectIdentifier, token).ObjectDetail;
            Assert.True(comm.VerifySignature(detail.XmlDataSignedObject), comm.ErrorMessage);
            // changing the licence text inside the signed object breaks the digest, so
            // verification must fail.
            Assert.False(comm.VerifySignature(detail.XmlDataSignedObject.Replace(licence, "LIC-INA")));
            Assert.True(comm.ConsignmentObjectGet("neexistuje", token).Code < 0);
            // the answer document holds one object, so index 1 gives null.
            Assert.Null(comm.ConsignmentObjectListDetail(comm.ConsignmentObjectList(document.DocumentIdentifier, token).ObjectList, 1));
        }

        [Fact]
        public void ConsignmentSimpleListAndItsDetailXml()
        {
            string token = login();
            string reg = send(token, "BP-S");
            Communication comm = new Communication();
            string id = comm.ConsignmentList(null, null, null, 0, null, null, null, null, reg, 10, 1, token).ConsignmentList.Detail[0].ConsignmentIdentifier;

            ConsignmentObjectSimpleList simple = comm.ConsignmentObjectSimpleList(id, token).ConsignmentObjectSimpleList;
            Assert.True(comm.VerifySignature(comm.ConsignmentObjectSimpleListDetailGet(simple, 0).XmlDataSignedObject), comm.ErrorMessage);
            Assert.Contains("OBJ.POTVRDENIE", comm.ConsignmentObjectSimpleListDetailXmlGet(simple, 0));
            // an out-of-range index returns an empty string and sets ErrorMessage instead of
            // throwing.
            Assert.Equal("", comm.ConsignmentObjectSimpleListDetailXmlGet(simple, 1));
            Assert.NotEqual("", comm.ErrorMessage);
            // after these reads the consignment no longer counts as unread.
            Assert.Equal(0, comm.ConsignmentList(null, null, null, 0, null, null, null, null, reg, 10, 1, token).ConsignmentList.TotalCount);
        }

        [Fact]
        public void PortalServiceAsyncCallRaisesCompleted()
        {
            string dials = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dials.xml"));
            PortalService service = new PortalService { Url = portal.Url };
            DialsGetCompletedEventArgs args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            service.DialsGetCompleted += (s, e) => { args = e; done.Set(); };
            // the argument is the Base64 SHA-256 hash of the local Dials.xml text in UTF-8; for
            // this hash the test expects the result "1".
            service.DialsGetAsync(Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(dials))));
            // the Completed handler runs on another thread and signals the event; the test waits
            // up to 30 seconds for it.
            Assert.True(done.WaitOne(30000));
            Assert.Null(args.Error);
            Assert.Equal("1", args.Result);
        }
    }
}
