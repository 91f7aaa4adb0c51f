namespace Lorbenia.MelvoBex.EkrInterface.Portal {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class LoginResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string Token { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class SendRegistrationResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationListResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public RegistrationList RegistrationList { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationList {
        
        /// <remarks/>
        public RegistrationListDetail[] Detail { get; set; }
        
        /// <remarks/>
        public int TotalCount { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationListDetail {
        
        /// <remarks/>
        public string RegistrationIdentifier { get; set; }
        
        /// <remarks/>
        public System.DateTime ReceivedDateTime { get; set; }
        
        /// <remarks/>
        public string BusinessIdentifier { get; set; }
        
        /// <remarks/>
        public string ModulExternalCode { get; set; }
        
        /// <remarks/>
        public string RegistrationExternalCode { get; set; }
        
        /// <remarks/>
        public string LicenceNumber { get; set; }
        
        /// <remarks/>
        public string RegistratedWith { get; set; }
        
        /// <remarks/>
        public bool Simple { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationDetailResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public RegistrationDetail RegistrationDetail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationDetail {
        
        /// <remarks/>
        public string ExternalIdentifier { get; set; }
        
        /// <remarks/>
        public string RegistrationExternalCode { get; set; }
        
        /// <remarks/>
        public string ModulExternalCode { get; set; }
        
        /// <remarks/>
        public string LicenceNumber { get; set; }
        
        /// <remarks/>
        public string BusinessIdentifier { get; set; }
        
        /// <remarks/>
        public System.DateTime ReceivedDateTime { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationObjectDetailSimpleResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public RegistrationObjectDetailSimple RegistrationObjectDetailSimple { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationObjectDetailSimple {
        
        /// <remarks/>
        public string ObjectExternalCode { get; set; }
        
        /// <remarks/>
        public string XmlData { get; set; }
        
        /// <remarks/>
        public string XmlDataSignedObject { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class RegistrationObjectSimpleXmlResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string RegistrationObjectSimpleXml { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentListResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public ConsignmentList ConsignmentList { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentList {
        
        /// <remarks/>
        public ConsignmentListDetail[] Detail { get; set; }
        
        /// <remarks/>
        public int TotalCount { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentListDetail {
        
        /// <remarks/>
        public string ConsignmentIdentifier { get; set; }
        
        /// <remarks/>
        public string ConsignmentExternalCode { get; set; }
        
        /// <remarks/>
        public string ModulExternalCode { get; set; }
        
        /// <remarks/>
        public string LicenceNumber { get; set; }
        
        /// <remarks/>
        public string BusinessIdentifier { get; set; }
        
        /// <remarks/>
        public System.DateTime CreatedDateTime { get; set; }
        
        /// <remarks/>
        public bool IsRead { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentDetailResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public ConsignmentDetail ConsignmentDetail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentDetail {
        
        /// <remarks/>
        public string ConsignmentIdentifier { get; set; }
        
        /// <remarks/>
        public string ConsignmentExternalCode { get; set; }
        
        /// <remarks/>
        public string ModulExternalCode { get; set; }
        
        /// <remarks/>
        public string LicenceNumber { get; set; }
        
        /// <remarks/>
        public string BusinessIdentifier { get; set; }
        
        /// <remarks/>
        public System.DateTime CreatedDateTime { get; set; }
        
        /// <remarks/>
        public bool IsRead { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentXmlResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string ConsignmentXml { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentObjectSimpleListResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public ConsignmentObjectSimpleList ConsignmentObjectSimpleList { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentObjectSimpleList {
        
        /// <remarks/>
        public ConsignmentObjectSimpleListDetail[] Detail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ConsignmentObjectSimpleListDetail {
        
        /// <remarks/>
        public string ObjectIdentifier { get; set; }
        
        /// <remarks/>
        public string ObjectExternalCode { get; set; }
        
        /// <remarks/>
        public string XmlData { get; set; }
        
        /// <remarks/>
        public string XmlDataSignedObject { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class DocumentListResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public DocumentList DocumentList { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class DocumentList {
        
        /// <remarks/>
        public DocumentListDetail[] Detail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class DocumentListDetail {
        
        /// <remarks/>
        public string DocumentIdentifier { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class DocumentDetailResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public DocumentDetail DocumentDetail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class DocumentDetail {
        
        /// <remarks/>
        public string DocumentIdentifier { get; set; }
        
        /// <remarks/>
        public string XmlData { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ObjectListResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public ObjectList ObjectList { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ObjectList {
        
        /// <remarks/>
        public ObjectListDetail[] Detail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ObjectListDetail {
        
        /// <remarks/>
        public string ObjectIdentifier { get; set; }
        
        /// <remarks/>
        public string ObjectExternalCode { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ObjectDetailResult {
        
        /// <remarks/>
        public int Code { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public ObjectDetail ObjectDetail { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ekr.colnasprava.sk/")]
    public partial class ObjectDetail {
        
        /// <remarks/>
        public string ObjectIdentifier { get; set; }
        
        /// <remarks/>
        public string ObjectExternalCode { get; set; }
        
        /// <remarks/>
        public string XmlData { get; set; }
        
        /// <remarks/>
        public string XmlDataSignedObject { get; set; }
    }
}
