// Example of the library EkrInterface as a COM caller uses it: with the portal (or its stand-in in
// stubs/EkrPortal) running, log in, update the code lists, sign a small XML as a XAdES envelope, send it as a
// registration, list it, print it, and check the portal's answering consignment.
// Usage: mono EkrInterfaceExample.exe [identifier] [password]
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Lorbenia.MelvoBex.EkrInterface.Admin;
using Lorbenia.MelvoBex.EkrInterface.Communication;

static class Program
{
    /// <summary>
    /// The XML-DSig namespace, bound to the ds prefix on the envelope so the ds:Object there sits
    /// in the same namespace as the signature appended later.
    /// </summary>
    const string Ds = "http://www.w3.org/2000/09/xmldsig#";
    const string Xzep = "http://www.lorbenia.example/ep/signature_formats/xades_zep/v1.1";

    /// <summary>
    /// Returns 1 when the login or the send gives a negative code, and otherwise 0 or 1 depending
    /// on whether the answer's signature verifies.
    /// </summary>
    static int Main(string[] args)
    {
        var comm = new Communication();
        var admin = new Admin();

        // The first argument is the identifier and the second the password; each missing one takes
        // the default shown here.
        var login = comm.LoginUP(args.Length > 0 ? args[0] : "colnik1", args.Length > 1 ? args[1] : "Heslo.Colnik1");
        Console.WriteLine("LoginUP: " + login.Code + " " + login.Description);
        if (login.Code < 0) return 1;
        // The code lists are requested here, before DialsGetData is read below.
        Console.WriteLine("DialsGet: " + admin.DialsGet() + " " + admin.DialsGetPath());

        // the data format of the submission type EKR.HLASENIE, from the code lists
        var dials = new DataSet();
        dials.ReadXml(new StringReader(admin.DialsGetData()));
        // Takes the first EPortalObjektList row whose ExternyKod is OBJ.HLASENIE and uses its
        // XSDNSUri as the default namespace of the data root.
        string ns = dials.Tables["EPortalObjektList"].Select("ExternyKod = 'OBJ.HLASENIE'")[0]["XSDNSUri"].ToString();
        string data = "<Hlasenie xmlns=\"" + ns + "\"><Sklad>SK-SKLAD-01</Sklad><Mnozstvo>120</Mnozstvo><Poznamka>Príklad</Poznamka></Hlasenie>";

        // These calls go to the same comm instance in this order: the signed envelope, a document,
        // the document's data signature, then the registration that is sent.
        comm.AddDataEnvelope(SignEnvelope(data));
        string document = comm.CreateDocument("urn:ekr:hlasenie", "DOK.HLASENIE", "Hlásenie o uskladnení");
        comm.AddDataSignature(document);
        // The time stamp has 14 digits, so ids made within the same second are equal; the same
        // value filters RegistrationList below.
        string businessId = "BP-" + DateTime.Now.ToString("yyyyMMddHHmmss");
        string registration = comm.CreateRegistration("urn:ekr:podanie", "EKR.HLASENIE", businessId, "Hlásenie z príkladu");
        var sent = comm.SendRegistration("LIC-0001", "MOD.SKLADY", "EKR.HLASENIE", registration, login.Token);
        Console.WriteLine("SendRegistration: " + sent.Code + " " + sent.Description);
        if (sent.Code < 0) return 1;

        // Only the licence and business identifier filter here; the nulls set no other filter, and
        // 10 and 1 ask for the first page of up to ten rows.
        var list = comm.RegistrationList("LIC-0001", businessId, null, null, null, null, null, null, 10, 1, login.Token);
        var reg = comm.RegistrationListDetail(list.RegistrationList, 0);
        Console.WriteLine("RegistrationList: " + list.RegistrationList.TotalCount + " found; " + reg.RegistrationIdentifier + " " + reg.RegistrationExternalCode
            + " " + reg.LicenceNumber + " " + reg.ModulExternalCode + " " + reg.BusinessIdentifier + " " + reg.ReceivedDateTime.ToString("u") + " by " + reg.RegistratedWith);
        Console.WriteLine("RegistrationObjectSimpleXmlGet:");
        Console.WriteLine(comm.RegistrationObjectSimpleXmlGet(reg.RegistrationIdentifier, login.Token).RegistrationObjectSimpleXml);

        // The registration identifier limits the consignments to those tied to the registration
        // just sent.
        var consignments = comm.ConsignmentList(null, null, null, -1, null, null, null, null, reg.RegistrationIdentifier, 10, 1, login.Token);
        var consignment = comm.ConsignmentListDetail(consignments.ConsignmentList, 0);
        Console.WriteLine("ConsignmentList: " + consignment.ConsignmentIdentifier + " " + consignment.ConsignmentExternalCode + " read: " + consignment.IsRead);
        var objects = comm.ConsignmentObjectSimpleList(consignment.ConsignmentIdentifier, login.Token);
        string signedAnswer = comm.ConsignmentObjectSimpleListDetailGet(objects.ConsignmentObjectSimpleList, 0).XmlDataSignedObject;
        Console.WriteLine(signedAnswer);
        bool valid = comm.VerifySignature(signedAnswer);
        Console.WriteLine("VerifySignature: " + valid + " " + comm.ErrorMessage);
        return valid ? 0 : 1;
    }

    // a xzep:DataEnvelope holding the data in a ds:Object and a ds:Signature that references it
    static string SignEnvelope(string data)
    {
        // Whitespace is kept so the text returned by OuterXml matches the nodes the digest was
        // computed over.
        var envelope = new XmlDocument { PreserveWhitespace = true };
        envelope.LoadXml("<xzep:DataEnvelope xmlns:xzep=\"" + Xzep + "\" xmlns:ds=\"" + Ds + "\" Id=\"Envelope1\" URI=\"urn:ekr:hlasenie\" Description=\"Hlásenie o uskladnení\">"
            + "<ds:Object Id=\"Object1\" MimeType=\"application/xml\">" + data + "</ds:Object></xzep:DataEnvelope>");
        // A new RSA key is created on every run; its public part goes into KeyInfo so a verifier
        // can check the signature without a certificate.
        var signer = new SignedXml(envelope) { SigningKey = RSA.Create() };
        // The reference names the ds:Object by its Id attribute Object1, so only the data object
        // is digested, not the whole envelope.
        var reference = new Reference("#Object1") { DigestMethod = SignedXml.XmlDsigSHA256Url };
        reference.AddTransform(new XmlDsigExcC14NTransform());
        signer.AddReference(reference);
        signer.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
        signer.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        signer.KeyInfo.AddClause(new RSAKeyValue((RSA)signer.SigningKey));
        signer.Signature.Id = "Signature1";
        signer.ComputeSignature();
        // The signature element is imported into the envelope's document and appended after
        // ds:Object, so the envelope holds both the data and its signature.
        envelope.DocumentElement.AppendChild(envelope.ImportNode(signer.GetXml(), true));
        return envelope.OuterXml;
    }
}
