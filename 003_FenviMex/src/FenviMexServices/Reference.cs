#pragma warning disable 1591

namespace FenviMex.FenviMexServices {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate3", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate3Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public string sClientID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        public GetRenewalDate3Request() {
        }
        
        public GetRenewalDate3Request(string sClientID, bool bNoRecordFound) {
            this.sClientID = sClientID;
            this.bNoRecordFound = bNoRecordFound;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate3Response", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate3Response {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public string GetRenewalDate3Result;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        public GetRenewalDate3Response() {
        }
        
        public GetRenewalDate3Response(string GetRenewalDate3Result, bool bNoRecordFound) {
            this.GetRenewalDate3Result = GetRenewalDate3Result;
            this.bNoRecordFound = bNoRecordFound;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate2", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate2Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public string sClientID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        public GetRenewalDate2Request() {
        }
        
        public GetRenewalDate2Request(string sClientID, bool bNoRecordFound) {
            this.sClientID = sClientID;
            this.bNoRecordFound = bNoRecordFound;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate2Response", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate2Response {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public System.DateTime GetRenewalDate2Result;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        public GetRenewalDate2Response() {
        }
        
        public GetRenewalDate2Response(System.DateTime GetRenewalDate2Result, bool bNoRecordFound) {
            this.GetRenewalDate2Result = GetRenewalDate2Result;
            this.bNoRecordFound = bNoRecordFound;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate4", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate4Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public string sClientID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=2)]
        public bool bHasNoService;
        
        public GetRenewalDate4Request() {
        }
        
        public GetRenewalDate4Request(string sClientID, bool bNoRecordFound, bool bHasNoService) {
            this.sClientID = sClientID;
            this.bNoRecordFound = bNoRecordFound;
            this.bHasNoService = bHasNoService;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRenewalDate4Response", WrapperNamespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
        "dateServices", IsWrapped=true)]
    public partial class GetRenewalDate4Response {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=0)]
        public string GetRenewalDate4Result;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=1)]
        public bool bNoRecordFound;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://configurator.updates.example/FenviMexServices/WebService/CRMSAutoUp" +
            "dateServices", Order=2)]
        public bool bHasNoService;
        
        public GetRenewalDate4Response() {
        }
        
        public GetRenewalDate4Response(string GetRenewalDate4Result, bool bNoRecordFound, bool bHasNoService) {
            this.GetRenewalDate4Result = GetRenewalDate4Result;
            this.bNoRecordFound = bNoRecordFound;
            this.bHasNoService = bHasNoService;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
        "ervices")]
    public partial class CProductVersionInfo : Update.SOLRITRAUpdateProductVersion {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
        "ervices")]
    public partial class CClientRecordData {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
        "ervices")]
    public partial class CClientRecordData2 {
    }
}

#pragma warning restore 1591
