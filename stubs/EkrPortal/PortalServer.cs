// Stands in for the EKR portal (SOAP 1.1 service PortalService.asmx, namespace http://ekr.colnasprava.sk/),
// which can't be had here. It answers the operations that the library's Portal.PortalService calls, from
// Dials.xml, Users.xml and what it was sent, keeping everything in memory, and writes its results with the
// library's own Portal types, so that PortalService reads them unchanged.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Lorbenia.MelvoBex.EkrInterface.Portal;

namespace EkrPortal
{
    public class PortalServer
    {
        const string Ns = "http://ekr.colnasprava.sk/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        const string DsNs = "http://www.w3.org/2000/09/xmldsig#";
        const string XzepdsNs = "http://www.lorbenia.example/ep/signature_formats/xades_zep_data_signatures/v1.1";
        const string AckNs = "http://www.lorbenia.example/ekr/potvrdenie/v1.0";
        const int LoginExpiredCode = -10; // the client's Misc.BaseForm.LoginExpiredCode

        // what is kept; its field names are the Portal types' member names, so Copy<T> fills them
        class Obj { public string ObjectIdentifier = Guid.NewGuid().ToString(), ObjectExternalCode, XmlData, XmlDataSignedObject; }
        class Doc { public string DocumentIdentifier = Guid.NewGuid().ToString(), XmlData; public List<Obj> Objects = new List<Obj>(); }
        class Item
        {
            public long Seq; public List<Doc> Docs = new List<Doc>();
            public string RegistrationIdentifier, ExternalIdentifier, RegistrationExternalCode, Description, RegistratedWith;
            public string ConsignmentIdentifier, ConsignmentExternalCode, ModulExternalCode, LicenceNumber, BusinessIdentifier;
            public DateTime ReceivedDateTime, CreatedDateTime; public bool Simple, IsRead;
        }

        readonly string prefix, dialsText;
        readonly TimeSpan tokenLifetime;
        readonly DataSet dials = new DataSet();
        readonly Dictionary<string, string> users = new Dictionary<string, string>();
        readonly Dictionary<string, (string user, DateTime issued)> tokens = new Dictionary<string, (string, DateTime)>();
        readonly List<Item> registrations = new List<Item>(), consignments = new List<Item>();
        readonly Dictionary<string, Doc> regDocs = new Dictionary<string, Doc>(), consDocs = new Dictionary<string, Doc>();
        readonly Dictionary<string, Obj> regObjs = new Dictionary<string, Obj>(), consObjs = new Dictionary<string, Obj>();
        readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        readonly Dictionary<string, (string param, Func<string, object> find)> reads;
        readonly RSA key = RSA.Create();
        readonly HttpListener listener = new HttpListener();
        long seq;

        public PortalServer(string url, TimeSpan tokenLifetime, string dataFolder)
        {
            prefix = new Uri(url).GetLeftPart(UriPartial.Authority) + "/";
            this.tokenLifetime = tokenLifetime;
            dialsText = File.ReadAllText(Path.Combine(dataFolder, "Dials.xml"));
            dials.ReadXml(new StringReader(dialsText));
            var usersDoc = new XmlDocument();
            usersDoc.Load(Path.Combine(dataFolder, "Users.xml"));
            foreach (XmlElement u in usersDoc.GetElementsByTagName("User")) users[u.GetAttribute("Identifier")] = u.GetAttribute("Password");

            // the calls that read one kept thing by its identifier
            reads = new Dictionary<string, (string, Func<string, object>)>
            {
                ["RegistrationGet"] = ("registrationIdentifier", id => Copy<RegistrationDetail>(Find(registrations, id, false))),
                ["RegistrationDocumentList"] = ("registrationIdentifier", id => DocList(Find(registrations, id, false))),
                ["RegistrationDocumentGet"] = ("documentIdentifier", id => Copy<DocumentDetail>(Get(regDocs, id))),
                ["RegistrationObjectList"] = ("documentIdentifier", id => ObjList(Get(regDocs, id))),
                ["RegistrationObjectGet"] = ("objectIdentifier", id => Copy<ObjectDetail>(Get(regObjs, id))),
                ["RegistrationObjectSimpleGet"] = ("registrationIdentifier", id => Find(registrations, id, false) is Item r && r.Simple ? Copy<RegistrationObjectDetailSimple>(r.Docs[0].Objects[0]) : null),
                ["ConsignmentGet"] = ("consignmentIdentifier", id => Copy<ConsignmentDetail>(MarkRead(Find(consignments, id, true)))),
                ["ConsignmentDocumentList"] = ("identifier", id => DocList(Find(consignments, id, true))),
                ["ConsignmentDocumentGet"] = ("documentIdentifier", id => Copy<DocumentDetail>(Get(consDocs, id))),
                ["ConsignmentObjectList"] = ("documentIdentifier", id => ObjList(Get(consDocs, id))),
                ["ConsignmentObjectGet"] = ("objectIdentifier", id => Copy<ObjectDetail>(Get(consObjs, id))),
                ["ConsignmentObjectSimpleList"] = ("consignmentIdentifier", id => MarkRead(Find(consignments, id, true)) is Item c
                    ? new ConsignmentObjectSimpleList { Detail = c.Docs.SelectMany(d => d.Objects).Select(Copy<ConsignmentObjectSimpleListDetail>).ToArray() } : null),
            };
        }

        public PortalServer Start()
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { var ctx = listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Handle(ctx)); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            return this;
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        void Handle(HttpListenerContext ctx)
        {
            byte[] body;
            try
            {
                var request = new XmlDocument();
                request.Load(ctx.Request.InputStream);
                XmlElement call = request.DocumentElement.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                MethodInfo method = typeof(PortalService).GetMethod(call.LocalName) ?? throw new InvalidOperationException("Neznáma operácia " + call.LocalName + ".");
                var p = method.GetParameters().ToDictionary(pi => pi.Name, pi => Parse(call, pi));
                object result;
                lock (this) result = Dispatch(call.LocalName, method.ReturnType, p);
                body = Envelope(w =>
                {
                    w.WriteStartElement(call.LocalName + "Response", Ns);
                    Serializer(method.ReturnType, call.LocalName + "Result").Serialize(w, result);
                    w.WriteEndElement();
                });
            }
            catch (Exception e)
            {
                ctx.Response.StatusCode = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", e.Message);
                    w.WriteEndElement();
                });
            }
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        static object Parse(XmlElement call, ParameterInfo pi)
        {
            var e = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == pi.Name);
            if (e == null || e.GetAttribute("nil", XsiNs) == "true") return null;
            Type t = Nullable.GetUnderlyingType(pi.ParameterType) ?? pi.ParameterType;
            if (t == typeof(int)) return XmlConvert.ToInt32(e.InnerText);
            if (t == typeof(bool)) return XmlConvert.ToBoolean(e.InnerText);
            if (t == typeof(DateTime)) return XmlConvert.ToDateTime(e.InnerText, XmlDateTimeSerializationMode.Utc);
            return e.InnerText;
        }

        object Dispatch(string op, Type resultType, Dictionary<string, object> p)
        {
            string S(string name) => (string)p[name];
            switch (op)
            {
                case "DialsGet":
                    if (S("digestValue") == Digest(dialsText)) return "1";
                    var ms = new MemoryStream();
                    using (var gz = new GZipStream(ms, CompressionMode.Compress)) { byte[] b = Encoding.UTF8.GetBytes(dialsText); gz.Write(b, 0, b.Length); }
                    return Convert.ToBase64String(ms.ToArray());
                case "LoginUP":
                    if (S("identifier") == null || !users.TryGetValue(S("identifier"), out string pwd) || Digest(pwd) != S("password"))
                        return new LoginResult { Code = -1, Description = "Nesprávny identifikátor alebo heslo.", Token = "" };
                    return NewToken(S("identifier"));
                case "LoginC":
                    var verifier = new Lorbenia.MelvoBex.EkrInterface.Utils.Verifier();
                    if (S("signedDocument") == null || !verifier.Verify(S("signedDocument")))
                        return new LoginResult { Code = -1, Description = "Podpis žiadosti o prihlásenie nie je platný. " + verifier.ErrorMessage, Token = "" };
                    return NewToken(Signer(S("signedDocument")));
            }

            if (S("token") == null || !tokens.TryGetValue(S("token"), out var login) || DateTime.UtcNow - login.issued > tokenLifetime)
                return Answer(resultType, LoginExpiredCode, "Prihlásenie vypršalo alebo je neplatné. Prihláste sa znova.");

            switch (op)
            {
                case "SendRegistration": return Send(p, login.user);
                case "RegistrationList":
                    var regs = Filter(registrations, p, r => r.ReceivedDateTime).Where(r => Match(S("registrationExternalCode"), r.RegistrationExternalCode)
                        && (S("consignmentIdentifier") == null || consignments.Any(c => c.ConsignmentIdentifier == S("consignmentIdentifier") && c.RegistrationIdentifier == r.RegistrationIdentifier))).ToList();
                    return new RegistrationListResult { Code = 0, Description = "OK", RegistrationList = new RegistrationList { TotalCount = regs.Count, Detail = Page(regs, p).Select(Copy<RegistrationListDetail>).ToArray() } };
                case "ConsignmentList":
                    var cons = Filter(consignments, p, c => c.CreatedDateTime).Where(c => Match(S("consignmentExternalCode"), c.ConsignmentExternalCode)
                        && (p["isRead"] == null || (bool)p["isRead"] == c.IsRead) && Match(S("registrationIdentifier"), c.RegistrationIdentifier)).ToList();
                    return new ConsignmentListResult { Code = 0, Description = "OK", ConsignmentList = new ConsignmentList { TotalCount = cons.Count, Detail = Page(cons, p).Select(Copy<ConsignmentListDetail>).ToArray() } };
                case "ConsignmentLastGet":
                    return Answer(resultType, 0, "OK", Copy<ConsignmentDetail>(consignments.LastOrDefault(c => c.LicenceNumber == S("licenceNumber"))));
                case "ConsignmentNextGet":
                    Item previous = Find(consignments, S("previousConsignmentIdentifier"), true);
                    if (previous == null) return NotFound(resultType, S("previousConsignmentIdentifier"));
                    return Answer(resultType, 0, "OK", Copy<ConsignmentDetail>(consignments.FirstOrDefault(c => c.Seq > previous.Seq)));
            }

            var read = reads[op];
            object found = read.find(S(read.param));
            return found == null ? NotFound(resultType, S(read.param)) : Answer(resultType, 0, "OK", found);
        }

        // SendRegistration: keeps the Registration with its DataSignatures documents and their data objects, and
        // creates the portal's answer, one unread consignment holding a signed acknowledgement
        object Send(Dictionary<string, object> p, string user)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            try { doc.LoadXml((string)p["registration"] ?? ""); }
            catch (XmlException e) { return new SendRegistrationResult { Code = -2, Description = "Podanie nie je platný XML dokument: " + e.Message }; }
            XmlElement root = doc.DocumentElement;
            var reg = new Item
            {
                Seq = ++seq, RegistrationIdentifier = Guid.NewGuid().ToString(), ReceivedDateTime = DateTime.UtcNow, RegistratedWith = user,
                ExternalIdentifier = root.GetAttribute("Id"), BusinessIdentifier = root.GetAttribute("BusinessIdentifier"), Description = root.GetAttribute("Description"),
                LicenceNumber = (string)p["licenceNumber"], ModulExternalCode = (string)p["modulExternalCode"], RegistrationExternalCode = (string)p["registrationExternalCode"],
            };
            foreach (XmlElement ds in root.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "DataSignatures" && e.NamespaceURI == XzepdsNs))
            {
                var d = new Doc { XmlData = ds.OuterXml };
                foreach (XmlElement o in ds.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Object" && e.NamespaceURI == DsNs))
                {
                    XmlElement data = o.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                    d.Objects.Add(new Obj { ObjectExternalCode = ObjectCode(data?.NamespaceURI), XmlData = data?.OuterXml, XmlDataSignedObject = ds.OuterXml });
                }
                reg.Docs.Add(d);
            }
            if (reg.Docs.Count == 0) return new SendRegistrationResult { Code = -2, Description = "Podanie neobsahuje žiadny dokument." };
            reg.Simple = reg.Docs.Count == 1 && reg.Docs[0].Objects.Count == 1;
            reg.Docs.ForEach(d => Keep(regDocs, regObjs, d));
            registrations.Add(reg);

            var cons = new Item
            {
                Seq = ++seq, ConsignmentIdentifier = Guid.NewGuid().ToString(), CreatedDateTime = DateTime.UtcNow, RegistrationIdentifier = reg.RegistrationIdentifier,
                ConsignmentExternalCode = dials.Tables["EPortalPodanieList"].Select("PrijimanyOdosielany = 2")[0]["ExternyKod"].ToString(),
                LicenceNumber = reg.LicenceNumber, ModulExternalCode = reg.ModulExternalCode, BusinessIdentifier = reg.BusinessIdentifier, Description = reg.Description,
            };
            var ack = new XmlDocument { PreserveWhitespace = true };
            XmlElement a = (XmlElement)ack.AppendChild(ack.CreateElement("Potvrdenie", AckNs));
            a.SetAttribute("Id", cons.ConsignmentIdentifier);
            foreach (var (name, value) in new[] { ("IdentifikatorPodania", reg.RegistrationIdentifier), ("TypPodania", reg.RegistrationExternalCode), ("Licencia", reg.LicenceNumber),
                ("Modul", reg.ModulExternalCode), ("IdentifikatorBiznisPripadu", reg.BusinessIdentifier), ("Popis", reg.Description), ("Podal", user),
                ("Prijate", XmlConvert.ToString(reg.ReceivedDateTime, XmlDateTimeSerializationMode.Utc)), ("PocetDokumentov", reg.Docs.Count.ToString()) })
                a.AppendChild(ack.CreateElement(name, AckNs)).InnerText = value ?? "";
            string unsigned = ack.OuterXml;
            var signer = new SignedXml(ack) { SigningKey = key };
            var reference = new Reference("") { DigestMethod = SignedXml.XmlDsigSHA256Url };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signer.AddReference(reference);
            signer.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            signer.KeyInfo = new KeyInfo();
            signer.KeyInfo.AddClause(new RSAKeyValue(key));
            signer.ComputeSignature();
            a.AppendChild(ack.ImportNode(signer.GetXml(), true));
            var cd = new Doc { XmlData = ack.OuterXml };
            cd.Objects.Add(new Obj { ObjectExternalCode = ObjectCode(AckNs), XmlData = unsigned, XmlDataSignedObject = ack.OuterXml });
            cons.Docs.Add(Keep(consDocs, consObjs, cd));
            consignments.Add(cons);

            return new SendRegistrationResult { Code = 0, Description = reg.RegistrationIdentifier };
        }

        LoginResult NewToken(string user)
        {
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray());
            tokens[token] = (user, DateTime.UtcNow);
            return new LoginResult { Code = 0, Description = "Prihlásenie prebehlo úspešne.", Token = token };
        }

        // the user of a certificate login: the subject of the certificate in KeyInfo, if any
        static string Signer(string signedDocument)
        {
            var doc = new XmlDocument();
            doc.LoadXml(signedDocument);
            XmlNode cert = doc.GetElementsByTagName("X509Certificate", DsNs).Item(0);
            return cert == null ? "certifikát" : new X509Certificate2(Convert.FromBase64String(cert.InnerText)).Subject;
        }

        string ObjectCode(string ns) =>
            dials.Tables["EPortalObjektList"].Rows.Cast<DataRow>().FirstOrDefault(r => r["XSDNSUri"].ToString() == ns)?["ExternyKod"].ToString() ?? "";

        static string Digest(string text) => Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text)));

        static bool Match(string filter, string value) => filter == null || filter == value;

        // the filters both lists have (null = none); dates on the receive/create time
        static IEnumerable<Item> Filter(List<Item> items, Dictionary<string, object> p, Func<Item, DateTime> time) =>
            items.Where(i => Match((string)p["licenceNumber"], i.LicenceNumber) && Match((string)p["businessIdentifier"], i.BusinessIdentifier)
                && Match((string)p["modulExternalCode"], i.ModulExternalCode)
                && (p["description"] == null || (i.Description ?? "").IndexOf((string)p["description"], StringComparison.OrdinalIgnoreCase) >= 0)
                && (p["dateFrom"] == null || time(i) >= (DateTime)p["dateFrom"]) && (p["dateTo"] == null || time(i) <= (DateTime)p["dateTo"]));

        // newest first, one page of pageSize from currentPage (1-based)
        static IEnumerable<Item> Page(List<Item> items, Dictionary<string, object> p)
        {
            int size = Math.Max(1, (int)p["pageSize"]), page = Math.Max(1, (int)p["currentPage"]);
            return items.OrderByDescending(i => i.Seq).Skip((page - 1) * size).Take(size);
        }

        static Item Find(List<Item> items, string id, bool consignment) =>
            items.FirstOrDefault(i => (consignment ? i.ConsignmentIdentifier : i.RegistrationIdentifier) == id);

        static T Get<T>(Dictionary<string, T> store, string id) where T : class => id != null && store.TryGetValue(id, out T v) ? v : null;

        static Doc Keep(Dictionary<string, Doc> docs, Dictionary<string, Obj> objs, Doc d)
        {
            docs[d.DocumentIdentifier] = d;
            foreach (Obj o in d.Objects) objs[o.ObjectIdentifier] = o;
            return d;
        }

        static Item MarkRead(Item c)
        {
            if (c != null) c.IsRead = true;
            return c;
        }

        static DocumentList DocList(Item i) => i == null ? null : new DocumentList { Detail = i.Docs.Select(Copy<DocumentListDetail>).ToArray() };

        static ObjectList ObjList(Doc d) => d == null ? null : new ObjectList { Detail = d.Objects.Select(Copy<ObjectListDetail>).ToArray() };

        // a Portal type filled from the kept fields of the same names
        static T Copy<T>(object source) where T : class, new()
        {
            if (source == null) return null;
            var target = new T();
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                FieldInfo f = source.GetType().GetField(pi.Name);
                if (f != null) pi.SetValue(target, f.GetValue(source));
            }
            return target;
        }

        static object NotFound(Type resultType, string id) => Answer(resultType, -2, "Záznam s identifikátorom '" + id + "' sa nenašiel.");

        // a *Result: Code, Description and its one other member (if a value is given)
        static object Answer(Type resultType, int code, string description, object value = null)
        {
            object r = Activator.CreateInstance(resultType);
            resultType.GetProperty("Code").SetValue(r, code);
            resultType.GetProperty("Description").SetValue(r, description);
            if (value != null) resultType.GetProperties().First(pi => pi.PropertyType == value.GetType()).SetValue(r, value);
            return r;
        }

        XmlSerializer Serializer(Type type, string element)
        {
            lock (serializers)
            {
                // one serializer per operation, rooted at its <XResult>
                if (!serializers.TryGetValue(element, out var s))
                    serializers[element] = s = new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = Ns });
                return s;
            }
        }

        static byte[] Envelope(Action<XmlWriter> content)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                content(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }
    }
}
