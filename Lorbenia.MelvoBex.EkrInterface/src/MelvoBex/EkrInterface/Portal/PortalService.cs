#pragma warning disable 1591

namespace Lorbenia.MelvoBex.EkrInterface.Portal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalServiceSoap", Namespace="http://ekr.colnasprava.sk/")]
    public partial class PortalService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoginUPOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginCOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationDocumentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationDocumentGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationObjectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationObjectGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationObjectSimpleGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentNextGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentLastGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentDocumentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentDocumentGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentObjectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentObjectGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentObjectSimpleListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DialsGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrationObjectSimpleXmlGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentXmlGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentNextXmlGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsignmentLastXmlGetOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public PortalService() {
            this.Url = global::Lorbenia.MelvoBex.EkrInterface.Properties.Settings.Default.Lorbenia_MelvoBex_EkrInterface_Portal_PortalService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event LoginUPCompletedEventHandler LoginUPCompleted;
        
        public event LoginCCompletedEventHandler LoginCCompleted;
        
        public event SendRegistrationCompletedEventHandler SendRegistrationCompleted;
        
        public event RegistrationListCompletedEventHandler RegistrationListCompleted;
        
        public event RegistrationGetCompletedEventHandler RegistrationGetCompleted;
        
        public event RegistrationDocumentListCompletedEventHandler RegistrationDocumentListCompleted;
        
        public event RegistrationDocumentGetCompletedEventHandler RegistrationDocumentGetCompleted;
        
        public event RegistrationObjectListCompletedEventHandler RegistrationObjectListCompleted;
        
        public event RegistrationObjectGetCompletedEventHandler RegistrationObjectGetCompleted;
        
        public event RegistrationObjectSimpleGetCompletedEventHandler RegistrationObjectSimpleGetCompleted;
        
        public event ConsignmentListCompletedEventHandler ConsignmentListCompleted;
        
        public event ConsignmentGetCompletedEventHandler ConsignmentGetCompleted;
        
        public event ConsignmentNextGetCompletedEventHandler ConsignmentNextGetCompleted;
        
        public event ConsignmentLastGetCompletedEventHandler ConsignmentLastGetCompleted;
        
        public event ConsignmentDocumentListCompletedEventHandler ConsignmentDocumentListCompleted;
        
        public event ConsignmentDocumentGetCompletedEventHandler ConsignmentDocumentGetCompleted;
        
        public event ConsignmentObjectListCompletedEventHandler ConsignmentObjectListCompleted;
        
        public event ConsignmentObjectGetCompletedEventHandler ConsignmentObjectGetCompleted;
        
        public event ConsignmentObjectSimpleListCompletedEventHandler ConsignmentObjectSimpleListCompleted;
        
        public event DialsGetCompletedEventHandler DialsGetCompleted;

        public event RegistrationObjectSimpleXmlGetCompletedEventHandler RegistrationObjectSimpleXmlGetCompleted;

        public event ConsignmentXmlGetCompletedEventHandler ConsignmentXmlGetCompleted;

        public event ConsignmentNextXmlGetCompletedEventHandler ConsignmentNextXmlGetCompleted;

        public event ConsignmentLastXmlGetCompletedEventHandler ConsignmentLastXmlGetCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/LoginUP", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginResult LoginUP(string identifier, string password) {
            object[] results = this.Invoke("LoginUP", new object[] {
                        identifier,
                        password});
            return ((LoginResult)(results[0]));
        }
        
        public void LoginUPAsync(string identifier, string password) {
            this.LoginUPAsync(identifier, password, null);
        }
        
        public void LoginUPAsync(string identifier, string password, object userState) {
            if ((this.LoginUPOperationCompleted == null)) {
                this.LoginUPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginUPOperationCompleted);
            }
            this.InvokeAsync("LoginUP", new object[] {
                        identifier,
                        password}, this.LoginUPOperationCompleted, userState);
        }
        
        private void OnLoginUPOperationCompleted(object arg) {
            if ((this.LoginUPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginUPCompleted(this, new LoginUPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/LoginC", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginResult LoginC(string signedDocument) {
            object[] results = this.Invoke("LoginC", new object[] {
                        signedDocument});
            return ((LoginResult)(results[0]));
        }
        
        public void LoginCAsync(string signedDocument) {
            this.LoginCAsync(signedDocument, null);
        }
        
        public void LoginCAsync(string signedDocument, object userState) {
            if ((this.LoginCOperationCompleted == null)) {
                this.LoginCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginCOperationCompleted);
            }
            this.InvokeAsync("LoginC", new object[] {
                        signedDocument}, this.LoginCOperationCompleted, userState);
        }
        
        private void OnLoginCOperationCompleted(object arg) {
            if ((this.LoginCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCCompleted(this, new LoginCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/SendRegistration", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendRegistrationResult SendRegistration(string licenceNumber, string modulExternalCode, string registrationExternalCode, string registration, string token) {
            object[] results = this.Invoke("SendRegistration", new object[] {
                        licenceNumber,
                        modulExternalCode,
                        registrationExternalCode,
                        registration,
                        token});
            return ((SendRegistrationResult)(results[0]));
        }
        
        public void SendRegistrationAsync(string licenceNumber, string modulExternalCode, string registrationExternalCode, string registration, string token) {
            this.SendRegistrationAsync(licenceNumber, modulExternalCode, registrationExternalCode, registration, token, null);
        }
        
        public void SendRegistrationAsync(string licenceNumber, string modulExternalCode, string registrationExternalCode, string registration, string token, object userState) {
            if ((this.SendRegistrationOperationCompleted == null)) {
                this.SendRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendRegistrationOperationCompleted);
            }
            this.InvokeAsync("SendRegistration", new object[] {
                        licenceNumber,
                        modulExternalCode,
                        registrationExternalCode,
                        registration,
                        token}, this.SendRegistrationOperationCompleted, userState);
        }
        
        private void OnSendRegistrationOperationCompleted(object arg) {
            if ((this.SendRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendRegistrationCompleted(this, new SendRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegistrationListResult RegistrationList(string licenceNumber, string businessIdentifier, string description, string registrationExternalCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateTo, string modulExternalCode, string consignmentIdentifier, int pageSize, int currentPage, string token) {
            object[] results = this.Invoke("RegistrationList", new object[] {
                        licenceNumber,
                        businessIdentifier,
                        description,
                        registrationExternalCode,
                        dateFrom,
                        dateTo,
                        modulExternalCode,
                        consignmentIdentifier,
                        pageSize,
                        currentPage,
                        token});
            return ((RegistrationListResult)(results[0]));
        }
        
        public void RegistrationListAsync(string licenceNumber, string businessIdentifier, string description, string registrationExternalCode, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, string modulExternalCode, string consignmentIdentifier, int pageSize, int currentPage, string token) {
            this.RegistrationListAsync(licenceNumber, businessIdentifier, description, registrationExternalCode, dateFrom, dateTo, modulExternalCode, consignmentIdentifier, pageSize, currentPage, token, null);
        }
        
        public void RegistrationListAsync(string licenceNumber, string businessIdentifier, string description, string registrationExternalCode, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, string modulExternalCode, string consignmentIdentifier, int pageSize, int currentPage, string token, object userState) {
            if ((this.RegistrationListOperationCompleted == null)) {
                this.RegistrationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationListOperationCompleted);
            }
            this.InvokeAsync("RegistrationList", new object[] {
                        licenceNumber,
                        businessIdentifier,
                        description,
                        registrationExternalCode,
                        dateFrom,
                        dateTo,
                        modulExternalCode,
                        consignmentIdentifier,
                        pageSize,
                        currentPage,
                        token}, this.RegistrationListOperationCompleted, userState);
        }
        
        private void OnRegistrationListOperationCompleted(object arg) {
            if ((this.RegistrationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationListCompleted(this, new RegistrationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegistrationDetailResult RegistrationGet(string registrationIdentifier, string token) {
            object[] results = this.Invoke("RegistrationGet", new object[] {
                        registrationIdentifier,
                        token});
            return ((RegistrationDetailResult)(results[0]));
        }
        
        public void RegistrationGetAsync(string registrationIdentifier, string token) {
            this.RegistrationGetAsync(registrationIdentifier, token, null);
        }
        
        public void RegistrationGetAsync(string registrationIdentifier, string token, object userState) {
            if ((this.RegistrationGetOperationCompleted == null)) {
                this.RegistrationGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationGetOperationCompleted);
            }
            this.InvokeAsync("RegistrationGet", new object[] {
                        registrationIdentifier,
                        token}, this.RegistrationGetOperationCompleted, userState);
        }
        
        private void OnRegistrationGetOperationCompleted(object arg) {
            if ((this.RegistrationGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationGetCompleted(this, new RegistrationGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationDocumentList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentListResult RegistrationDocumentList(string registrationIdentifier, string token) {
            object[] results = this.Invoke("RegistrationDocumentList", new object[] {
                        registrationIdentifier,
                        token});
            return ((DocumentListResult)(results[0]));
        }
        
        public void RegistrationDocumentListAsync(string registrationIdentifier, string token) {
            this.RegistrationDocumentListAsync(registrationIdentifier, token, null);
        }
        
        public void RegistrationDocumentListAsync(string registrationIdentifier, string token, object userState) {
            if ((this.RegistrationDocumentListOperationCompleted == null)) {
                this.RegistrationDocumentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationDocumentListOperationCompleted);
            }
            this.InvokeAsync("RegistrationDocumentList", new object[] {
                        registrationIdentifier,
                        token}, this.RegistrationDocumentListOperationCompleted, userState);
        }
        
        private void OnRegistrationDocumentListOperationCompleted(object arg) {
            if ((this.RegistrationDocumentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationDocumentListCompleted(this, new RegistrationDocumentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationDocumentGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentDetailResult RegistrationDocumentGet(string documentIdentifier, string token) {
            object[] results = this.Invoke("RegistrationDocumentGet", new object[] {
                        documentIdentifier,
                        token});
            return ((DocumentDetailResult)(results[0]));
        }
        
        public void RegistrationDocumentGetAsync(string documentIdentifier, string token) {
            this.RegistrationDocumentGetAsync(documentIdentifier, token, null);
        }
        
        public void RegistrationDocumentGetAsync(string documentIdentifier, string token, object userState) {
            if ((this.RegistrationDocumentGetOperationCompleted == null)) {
                this.RegistrationDocumentGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationDocumentGetOperationCompleted);
            }
            this.InvokeAsync("RegistrationDocumentGet", new object[] {
                        documentIdentifier,
                        token}, this.RegistrationDocumentGetOperationCompleted, userState);
        }
        
        private void OnRegistrationDocumentGetOperationCompleted(object arg) {
            if ((this.RegistrationDocumentGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationDocumentGetCompleted(this, new RegistrationDocumentGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationObjectList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectListResult RegistrationObjectList(string documentIdentifier, string token) {
            object[] results = this.Invoke("RegistrationObjectList", new object[] {
                        documentIdentifier,
                        token});
            return ((ObjectListResult)(results[0]));
        }
        
        public void RegistrationObjectListAsync(string documentIdentifier, string token) {
            this.RegistrationObjectListAsync(documentIdentifier, token, null);
        }
        
        public void RegistrationObjectListAsync(string documentIdentifier, string token, object userState) {
            if ((this.RegistrationObjectListOperationCompleted == null)) {
                this.RegistrationObjectListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationObjectListOperationCompleted);
            }
            this.InvokeAsync("RegistrationObjectList", new object[] {
                        documentIdentifier,
                        token}, this.RegistrationObjectListOperationCompleted, userState);
        }
        
        private void OnRegistrationObjectListOperationCompleted(object arg) {
            if ((this.RegistrationObjectListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationObjectListCompleted(this, new RegistrationObjectListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationObjectGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectDetailResult RegistrationObjectGet(string objectIdentifier, string token) {
            object[] results = this.Invoke("RegistrationObjectGet", new object[] {
                        objectIdentifier,
                        token});
            return ((ObjectDetailResult)(results[0]));
        }
        
        public void RegistrationObjectGetAsync(string objectIdentifier, string token) {
            this.RegistrationObjectGetAsync(objectIdentifier, token, null);
        }
        
        public void RegistrationObjectGetAsync(string objectIdentifier, string token, object userState) {
            if ((this.RegistrationObjectGetOperationCompleted == null)) {
                this.RegistrationObjectGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationObjectGetOperationCompleted);
            }
            this.InvokeAsync("RegistrationObjectGet", new object[] {
                        objectIdentifier,
                        token}, this.RegistrationObjectGetOperationCompleted, userState);
        }
        
        private void OnRegistrationObjectGetOperationCompleted(object arg) {
            if ((this.RegistrationObjectGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationObjectGetCompleted(this, new RegistrationObjectGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationObjectSimpleGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegistrationObjectDetailSimpleResult RegistrationObjectSimpleGet(string registrationIdentifier, string token) {
            object[] results = this.Invoke("RegistrationObjectSimpleGet", new object[] {
                        registrationIdentifier,
                        token});
            return ((RegistrationObjectDetailSimpleResult)(results[0]));
        }
        
        public void RegistrationObjectSimpleGetAsync(string registrationIdentifier, string token) {
            this.RegistrationObjectSimpleGetAsync(registrationIdentifier, token, null);
        }
        
        public void RegistrationObjectSimpleGetAsync(string registrationIdentifier, string token, object userState) {
            if ((this.RegistrationObjectSimpleGetOperationCompleted == null)) {
                this.RegistrationObjectSimpleGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationObjectSimpleGetOperationCompleted);
            }
            this.InvokeAsync("RegistrationObjectSimpleGet", new object[] {
                        registrationIdentifier,
                        token}, this.RegistrationObjectSimpleGetOperationCompleted, userState);
        }
        
        private void OnRegistrationObjectSimpleGetOperationCompleted(object arg) {
            if ((this.RegistrationObjectSimpleGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationObjectSimpleGetCompleted(this, new RegistrationObjectSimpleGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentListResult ConsignmentList(string licenceNumber, string businessIdentifier, string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> isRead, string consignmentExternalCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateTo, string modulExternalCode, string registrationIdentifier, int pageSize, int currentPage, string token) {
            object[] results = this.Invoke("ConsignmentList", new object[] {
                        licenceNumber,
                        businessIdentifier,
                        description,
                        isRead,
                        consignmentExternalCode,
                        dateFrom,
                        dateTo,
                        modulExternalCode,
                        registrationIdentifier,
                        pageSize,
                        currentPage,
                        token});
            return ((ConsignmentListResult)(results[0]));
        }
        
        public void ConsignmentListAsync(string licenceNumber, string businessIdentifier, string description, System.Nullable<bool> isRead, string consignmentExternalCode, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, string modulExternalCode, string registrationIdentifier, int pageSize, int currentPage, string token) {
            this.ConsignmentListAsync(licenceNumber, businessIdentifier, description, isRead, consignmentExternalCode, dateFrom, dateTo, modulExternalCode, registrationIdentifier, pageSize, currentPage, token, null);
        }
        
        public void ConsignmentListAsync(string licenceNumber, string businessIdentifier, string description, System.Nullable<bool> isRead, string consignmentExternalCode, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, string modulExternalCode, string registrationIdentifier, int pageSize, int currentPage, string token, object userState) {
            if ((this.ConsignmentListOperationCompleted == null)) {
                this.ConsignmentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentListOperationCompleted);
            }
            this.InvokeAsync("ConsignmentList", new object[] {
                        licenceNumber,
                        businessIdentifier,
                        description,
                        isRead,
                        consignmentExternalCode,
                        dateFrom,
                        dateTo,
                        modulExternalCode,
                        registrationIdentifier,
                        pageSize,
                        currentPage,
                        token}, this.ConsignmentListOperationCompleted, userState);
        }
        
        private void OnConsignmentListOperationCompleted(object arg) {
            if ((this.ConsignmentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentListCompleted(this, new ConsignmentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentDetailResult ConsignmentGet(string consignmentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentGet", new object[] {
                        consignmentIdentifier,
                        token});
            return ((ConsignmentDetailResult)(results[0]));
        }
        
        public void ConsignmentGetAsync(string consignmentIdentifier, string token) {
            this.ConsignmentGetAsync(consignmentIdentifier, token, null);
        }
        
        public void ConsignmentGetAsync(string consignmentIdentifier, string token, object userState) {
            if ((this.ConsignmentGetOperationCompleted == null)) {
                this.ConsignmentGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentGet", new object[] {
                        consignmentIdentifier,
                        token}, this.ConsignmentGetOperationCompleted, userState);
        }
        
        private void OnConsignmentGetOperationCompleted(object arg) {
            if ((this.ConsignmentGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentGetCompleted(this, new ConsignmentGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentNextGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentDetailResult ConsignmentNextGet(string previousConsignmentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentNextGet", new object[] {
                        previousConsignmentIdentifier,
                        token});
            return ((ConsignmentDetailResult)(results[0]));
        }
        
        public void ConsignmentNextGetAsync(string previousConsignmentIdentifier, string token) {
            this.ConsignmentNextGetAsync(previousConsignmentIdentifier, token, null);
        }
        
        public void ConsignmentNextGetAsync(string previousConsignmentIdentifier, string token, object userState) {
            if ((this.ConsignmentNextGetOperationCompleted == null)) {
                this.ConsignmentNextGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentNextGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentNextGet", new object[] {
                        previousConsignmentIdentifier,
                        token}, this.ConsignmentNextGetOperationCompleted, userState);
        }
        
        private void OnConsignmentNextGetOperationCompleted(object arg) {
            if ((this.ConsignmentNextGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentNextGetCompleted(this, new ConsignmentNextGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentLastGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentDetailResult ConsignmentLastGet(string licenceNumber, string token) {
            object[] results = this.Invoke("ConsignmentLastGet", new object[] {
                        licenceNumber,
                        token});
            return ((ConsignmentDetailResult)(results[0]));
        }
        
        public void ConsignmentLastGetAsync(string licenceNumber, string token) {
            this.ConsignmentLastGetAsync(licenceNumber, token, null);
        }
        
        public void ConsignmentLastGetAsync(string licenceNumber, string token, object userState) {
            if ((this.ConsignmentLastGetOperationCompleted == null)) {
                this.ConsignmentLastGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentLastGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentLastGet", new object[] {
                        licenceNumber,
                        token}, this.ConsignmentLastGetOperationCompleted, userState);
        }
        
        private void OnConsignmentLastGetOperationCompleted(object arg) {
            if ((this.ConsignmentLastGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentLastGetCompleted(this, new ConsignmentLastGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentDocumentList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentListResult ConsignmentDocumentList(string identifier, string token) {
            object[] results = this.Invoke("ConsignmentDocumentList", new object[] {
                        identifier,
                        token});
            return ((DocumentListResult)(results[0]));
        }
        
        public void ConsignmentDocumentListAsync(string identifier, string token) {
            this.ConsignmentDocumentListAsync(identifier, token, null);
        }
        
        public void ConsignmentDocumentListAsync(string identifier, string token, object userState) {
            if ((this.ConsignmentDocumentListOperationCompleted == null)) {
                this.ConsignmentDocumentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentDocumentListOperationCompleted);
            }
            this.InvokeAsync("ConsignmentDocumentList", new object[] {
                        identifier,
                        token}, this.ConsignmentDocumentListOperationCompleted, userState);
        }
        
        private void OnConsignmentDocumentListOperationCompleted(object arg) {
            if ((this.ConsignmentDocumentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentDocumentListCompleted(this, new ConsignmentDocumentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentDocumentGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentDetailResult ConsignmentDocumentGet(string documentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentDocumentGet", new object[] {
                        documentIdentifier,
                        token});
            return ((DocumentDetailResult)(results[0]));
        }
        
        public void ConsignmentDocumentGetAsync(string documentIdentifier, string token) {
            this.ConsignmentDocumentGetAsync(documentIdentifier, token, null);
        }
        
        public void ConsignmentDocumentGetAsync(string documentIdentifier, string token, object userState) {
            if ((this.ConsignmentDocumentGetOperationCompleted == null)) {
                this.ConsignmentDocumentGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentDocumentGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentDocumentGet", new object[] {
                        documentIdentifier,
                        token}, this.ConsignmentDocumentGetOperationCompleted, userState);
        }
        
        private void OnConsignmentDocumentGetOperationCompleted(object arg) {
            if ((this.ConsignmentDocumentGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentDocumentGetCompleted(this, new ConsignmentDocumentGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentObjectList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectListResult ConsignmentObjectList(string documentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentObjectList", new object[] {
                        documentIdentifier,
                        token});
            return ((ObjectListResult)(results[0]));
        }
        
        public void ConsignmentObjectListAsync(string documentIdentifier, string token) {
            this.ConsignmentObjectListAsync(documentIdentifier, token, null);
        }
        
        public void ConsignmentObjectListAsync(string documentIdentifier, string token, object userState) {
            if ((this.ConsignmentObjectListOperationCompleted == null)) {
                this.ConsignmentObjectListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentObjectListOperationCompleted);
            }
            this.InvokeAsync("ConsignmentObjectList", new object[] {
                        documentIdentifier,
                        token}, this.ConsignmentObjectListOperationCompleted, userState);
        }
        
        private void OnConsignmentObjectListOperationCompleted(object arg) {
            if ((this.ConsignmentObjectListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentObjectListCompleted(this, new ConsignmentObjectListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentObjectGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectDetailResult ConsignmentObjectGet(string objectIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentObjectGet", new object[] {
                        objectIdentifier,
                        token});
            return ((ObjectDetailResult)(results[0]));
        }
        
        public void ConsignmentObjectGetAsync(string objectIdentifier, string token) {
            this.ConsignmentObjectGetAsync(objectIdentifier, token, null);
        }
        
        public void ConsignmentObjectGetAsync(string objectIdentifier, string token, object userState) {
            if ((this.ConsignmentObjectGetOperationCompleted == null)) {
                this.ConsignmentObjectGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentObjectGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentObjectGet", new object[] {
                        objectIdentifier,
                        token}, this.ConsignmentObjectGetOperationCompleted, userState);
        }
        
        private void OnConsignmentObjectGetOperationCompleted(object arg) {
            if ((this.ConsignmentObjectGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentObjectGetCompleted(this, new ConsignmentObjectGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentObjectSimpleList", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentObjectSimpleListResult ConsignmentObjectSimpleList(string consignmentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentObjectSimpleList", new object[] {
                        consignmentIdentifier,
                        token});
            return ((ConsignmentObjectSimpleListResult)(results[0]));
        }
        
        public void ConsignmentObjectSimpleListAsync(string consignmentIdentifier, string token) {
            this.ConsignmentObjectSimpleListAsync(consignmentIdentifier, token, null);
        }
        
        public void ConsignmentObjectSimpleListAsync(string consignmentIdentifier, string token, object userState) {
            if ((this.ConsignmentObjectSimpleListOperationCompleted == null)) {
                this.ConsignmentObjectSimpleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentObjectSimpleListOperationCompleted);
            }
            this.InvokeAsync("ConsignmentObjectSimpleList", new object[] {
                        consignmentIdentifier,
                        token}, this.ConsignmentObjectSimpleListOperationCompleted, userState);
        }
        
        private void OnConsignmentObjectSimpleListOperationCompleted(object arg) {
            if ((this.ConsignmentObjectSimpleListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentObjectSimpleListCompleted(this, new ConsignmentObjectSimpleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/DialsGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DialsGet(string digestValue) {
            object[] results = this.Invoke("DialsGet", new object[] {
                        digestValue});
            return ((string)(results[0]));
        }
        
        public void DialsGetAsync(string digestValue) {
            this.DialsGetAsync(digestValue, null);
        }
        
        public void DialsGetAsync(string digestValue, object userState) {
            if ((this.DialsGetOperationCompleted == null)) {
                this.DialsGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDialsGetOperationCompleted);
            }
            this.InvokeAsync("DialsGet", new object[] {
                        digestValue}, this.DialsGetOperationCompleted, userState);
        }
        
        private void OnDialsGetOperationCompleted(object arg) {
            if ((this.DialsGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DialsGetCompleted(this, new DialsGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/RegistrationObjectSimpleXmlGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegistrationObjectSimpleXmlResult RegistrationObjectSimpleXmlGet(string registrationIdentifier, string token) {
            object[] results = this.Invoke("RegistrationObjectSimpleXmlGet", new object[] {
                        registrationIdentifier,
                        token});
            return ((RegistrationObjectSimpleXmlResult)(results[0]));
        }
        
        public void RegistrationObjectSimpleXmlGetAsync(string registrationIdentifier, string token) {
            this.RegistrationObjectSimpleXmlGetAsync(registrationIdentifier, token, null);
        }
        
        public void RegistrationObjectSimpleXmlGetAsync(string registrationIdentifier, string token, object userState) {
            if ((this.RegistrationObjectSimpleXmlGetOperationCompleted == null)) {
                this.RegistrationObjectSimpleXmlGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrationObjectSimpleXmlGetOperationCompleted);
            }
            this.InvokeAsync("RegistrationObjectSimpleXmlGet", new object[] {
                        registrationIdentifier,
                        token}, this.RegistrationObjectSimpleXmlGetOperationCompleted, userState);
        }
        
        private void OnRegistrationObjectSimpleXmlGetOperationCompleted(object arg) {
            if ((this.RegistrationObjectSimpleXmlGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrationObjectSimpleXmlGetCompleted(this, new RegistrationObjectSimpleXmlGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentXmlGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentXmlResult ConsignmentXmlGet(string consignmentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentXmlGet", new object[] {
                        consignmentIdentifier,
                        token});
            return ((ConsignmentXmlResult)(results[0]));
        }
        
        public void ConsignmentXmlGetAsync(string consignmentIdentifier, string token) {
            this.ConsignmentXmlGetAsync(consignmentIdentifier, token, null);
        }
        
        public void ConsignmentXmlGetAsync(string consignmentIdentifier, string token, object userState) {
            if ((this.ConsignmentXmlGetOperationCompleted == null)) {
                this.ConsignmentXmlGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentXmlGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentXmlGet", new object[] {
                        consignmentIdentifier,
                        token}, this.ConsignmentXmlGetOperationCompleted, userState);
        }
        
        private void OnConsignmentXmlGetOperationCompleted(object arg) {
            if ((this.ConsignmentXmlGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentXmlGetCompleted(this, new ConsignmentXmlGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentNextXmlGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentXmlResult ConsignmentNextXmlGet(string previousConsignmentIdentifier, string token) {
            object[] results = this.Invoke("ConsignmentNextXmlGet", new object[] {
                        previousConsignmentIdentifier,
                        token});
            return ((ConsignmentXmlResult)(results[0]));
        }
        
        public void ConsignmentNextXmlGetAsync(string previousConsignmentIdentifier, string token) {
            this.ConsignmentNextXmlGetAsync(previousConsignmentIdentifier, token, null);
        }
        
        public void ConsignmentNextXmlGetAsync(string previousConsignmentIdentifier, string token, object userState) {
            if ((this.ConsignmentNextXmlGetOperationCompleted == null)) {
                this.ConsignmentNextXmlGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentNextXmlGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentNextXmlGet", new object[] {
                        previousConsignmentIdentifier,
                        token}, this.ConsignmentNextXmlGetOperationCompleted, userState);
        }
        
        private void OnConsignmentNextXmlGetOperationCompleted(object arg) {
            if ((this.ConsignmentNextXmlGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentNextXmlGetCompleted(this, new ConsignmentNextXmlGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ekr.colnasprava.sk/ConsignmentLastXmlGet", RequestNamespace="http://ekr.colnasprava.sk/", ResponseNamespace="http://ekr.colnasprava.sk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignmentXmlResult ConsignmentLastXmlGet(string licenceNumber, string token) {
            object[] results = this.Invoke("ConsignmentLastXmlGet", new object[] {
                        licenceNumber,
                        token});
            return ((ConsignmentXmlResult)(results[0]));
        }
        
        public void ConsignmentLastXmlGetAsync(string licenceNumber, string token) {
            this.ConsignmentLastXmlGetAsync(licenceNumber, token, null);
        }
        
        public void ConsignmentLastXmlGetAsync(string licenceNumber, string token, object userState) {
            if ((this.ConsignmentLastXmlGetOperationCompleted == null)) {
                this.ConsignmentLastXmlGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsignmentLastXmlGetOperationCompleted);
            }
            this.InvokeAsync("ConsignmentLastXmlGet", new object[] {
                        licenceNumber,
                        token}, this.ConsignmentLastXmlGetOperationCompleted, userState);
        }
        
        private void OnConsignmentLastXmlGetOperationCompleted(object arg) {
            if ((this.ConsignmentLastXmlGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsignmentLastXmlGetCompleted(this, new ConsignmentLastXmlGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
