/*
 * IDispatch-only COM contract, numbered DispId 1 to 40, for logging in, assembling and sending
 * registrations, and browsing registrations and consignments. Every method that takes a token
 * takes it as its last argument. Lists are paged through pageSize and currentPage, and dates are
 * passed as strings. Each list result has a matching Detail method that takes the list object and
 * an int index, so a late-bound caller reads one entry per call. Several reads exist twice, one
 * returning a structured result and one an Xml result, for the same identifier.
 */
using Lorbenia.MelvoBex.EkrInterface.Portal;
using System;
using System.Runtime.InteropServices;

namespace Lorbenia.MelvoBex.EkrInterface.Communication
{
    /// <summary>
    /// Late-bound callers reach these members only through the DispIds, so new members need new
    /// numbers and existing numbers must stay unchanged.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3D965E4D-DA55-42af-B2E3-761143CBBF99")]
    public interface ICommunication
    {
        //Login interface
        [DispId(1)] LoginResult LoginC(string signedDocument);

        [DispId(2)] LoginResult LoginCEx();

        [DispId(3)] LoginResult LoginUP(string identifier, string password);

        //Registration document interface
        [DispId(4)] void AddDataEnvelope(string dataEnvelope);

        /// <summary>
        /// Void Add and Clear pairs return nothing; any effect they have stays on the implementing
        /// object until a later call.
        /// </summary>
        [DispId(5)] void ClearDataEnvelopes();

        /// <summary>
        /// Returns its result as a string built from a uri, an external code and a description.
        /// </summary>
        [DispId(6)] string CreateDocument(string uri, string externalCode, string description);

        [DispId(7)] void AddDataSignature(string dataSignature);

        [DispId(8)] void ClearDataSignatures();

        /// <summary>
        /// Takes a businessIdentifier in addition to CreateDocument's arguments and also returns a
        /// string.
        /// </summary>
        [DispId(9)] string CreateRegistration(string uri, string externalCode, string businessIdentifier, string description);


        //Send Registration
        [DispId(10)] SendRegistrationResult SendRegistration(string licenceNumber, string modulExternalCode, string registrationExternalCode, string registration, string token);

        /// <summary>
        /// Unlike SendRegistration, which takes an already built registration string, this takes
        /// raw xmlData together with the business identifier and description.
        /// </summary>
        [DispId(11)] SendRegistrationResult CreateAndSend(string registrationExternalCode, string xmlData, string businessIdentifier, string description, string licenceNumber, string modulExternalCode, string token);

        //Registration List
        [DispId(12)] RegistrationListResult RegistrationList(string licenceNumber, string businessIdentifier, string description, string registrationExternalCode, string dateFrom, string dateTo, string modulExternalCode, string consignmentIdentifier, int pageSize, int currentPage, string token);

        /// <summary>
        /// index selects one entry of a RegistrationList obtained from a RegistrationList result.
        /// </summary>
        [DispId(13)] RegistrationListDetail RegistrationListDetail(RegistrationList registrationList, int index);


        //Registration Detail
        [DispId(14)] RegistrationDetailResult RegistrationGet(string registrationIdentifier, string token);

        [DispId(15)] DocumentListResult RegistrationDocumentList(string registrationIdentifier, string token);

        [DispId(16)] DocumentListDetail RegistrationDocumentListDetail(DocumentList documentList, int index);

        [DispId(17)] DocumentDetailResult RegistrationDocumentGet(string documentIdentifier, string token);


        [DispId(18)] ObjectListResult RegistrationObjectList(string documentIdentifier, string token);

        [DispId(19)] ObjectListDetail RegistrationObjectListDetail(ObjectList objectList, int index);

        [DispId(20)] ObjectDetailResult RegistrationObjectGet(string objectIdentifier, string token);


        [DispId(21)] RegistrationObjectDetailSimpleResult RegistrationObjectSimpleGet(string registrationIdentifier, string token);

        /// <summary>
        /// Same registrationIdentifier and token as RegistrationObjectSimpleGet, but returns the
        /// XML result type.
        /// </summary>
        [DispId(22)] RegistrationObjectSimpleXmlResult RegistrationObjectSimpleXmlGet(string registrationIdentifier, string token);


        //Consignment List
        [DispId(23)] ConsignmentListResult ConsignmentList(string licenceNumber, string businessIdentifier, string description, int isRead, string consignmentExternalCode, string dateFrom, string dateTo, string modulExternalCode, string registrationIdentifier, int pageSize, int currentPage, string token);

        [DispId(24)] ConsignmentListDetail ConsignmentListDetail(ConsignmentList consignmentList, int index);


        //Consignment Detail
        [DispId(25)] ConsignmentDetailResult ConsignmentGet(string consignmentIdentifier, string token);

        [DispId(26)] ConsignmentXmlResult ConsignmentXmlGet(string consignmentIdentifier, string token);


        /// <summary>
        /// Takes the identifier of the previous consignment rather than of the wanted one.
        /// </summary>
        [DispId(27)] ConsignmentDetailResult ConsignmentNextGet(string previousConsignmentIdentifier, string token);

        [DispId(28)] ConsignmentXmlResult ConsignmentNextXmlGet(string previousConsignmentIdentifier, string token);


        /// <summary>
        /// Looked up by licenceNumber rather than by a consignment identifier.
        /// </summary>
        [DispId(29)] ConsignmentDetailResult ConsignmentLastGet(string licenceNumber, string token);

        [DispId(30)] ConsignmentXmlResult ConsignmentLastXmlGet(string licenceNumber, string token);


        [DispId(31)] DocumentListResult ConsignmentDocumentList(string identifier, string token);

        [DispId(32)] DocumentListDetail ConsignmentDocumentListDetail(DocumentList documentList, int index);

        [DispId(33)] DocumentDetailResult ConsignmentDocumentGet(string documentIdentifier, string token);


        [DispId(34)] ObjectListResult ConsignmentObjectList(string documentIdentifier, string token);

        [DispId(35)] ObjectListDetail ConsignmentObjectListDetail(ObjectList objectList, int index);

        [DispId(36)] ObjectDetailResult ConsignmentObjectGet(string objectIdentifier, string token);


        [DispId(37)] ConsignmentObjectSimpleListResult ConsignmentObjectSimpleList(string consignmentIdentifier, string token);

        [DispId(38)] ConsignmentObjectSimpleListDetail ConsignmentObjectSimpleListDetailGet(ConsignmentObjectSimpleList consObjectSimpleList, int index);

        /// <summary>
        /// Same arguments as ConsignmentObjectSimpleListDetailGet, but returns the entry as a plain
        /// string.
        /// </summary>
        [DispId(39)] string ConsignmentObjectSimpleListDetailXmlGet(ConsignmentObjectSimpleList consObjectSimpleList, int index);


        /// <summary>
        /// Needs no token and returns only a bool for the given signed document.
        /// </summary>
        [DispId(40)] bool VerifySignature(string signedDocument);
    }
}
