namespace FenviMex.FenviMexServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
        "ervices", ConfigurationName="FenviMexServices.FenviMexServicesSoap")]
    public interface FenviMexServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetTotalPinPads", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetTotalPinPads(string sClientID);

        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetTotalPinPads", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetTotalPinPadsAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FenviMex.FenviMexServices.GetRenewalDate3Response GetRenewalDate3(FenviMex.FenviMexServices.GetRenewalDate3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate3", ReplyAction="*")]
        System.Threading.Tasks.Task<FenviMex.FenviMexServices.GetRenewalDate3Response> GetRenewalDate3Async(FenviMex.FenviMexServices.GetRenewalDate3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FenviMex.FenviMexServices.GetRenewalDate2Response GetRenewalDate2(FenviMex.FenviMexServices.GetRenewalDate2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate2", ReplyAction="*")]
        System.Threading.Tasks.Task<FenviMex.FenviMexServices.GetRenewalDate2Response> GetRenewalDate2Async(FenviMex.FenviMexServices.GetRenewalDate2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetRegoNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRegoNumber(string sClientID, string sRegoNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetRegoNumber", ReplyAction="*")]
        System.Threading.Tasks.Task SetRegoNumberAsync(string sClientID, string sRegoNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetRenewalDate(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate", ReplyAction="*")]
        System.Threading.Tasks.Task<System.DateTime> GetRenewalDateAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRecordCreationDate2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetRecordCreationDate2(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRecordCreationDate2", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetRecordCreationDate2Async(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRecordCreationDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetRecordCreationDate(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRecordCreationDate", ReplyAction="*")]
        System.Threading.Tasks.Task<System.DateTime> GetRecordCreationDateAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetClientDownloadState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetClientDownloadState(string sClientID, int nState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetClientDownloadState", ReplyAction="*")]
        System.Threading.Tasks.Task SetClientDownloadStateAsync(string sClientID, int nState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetAutoUpdateVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetAutoUpdateVersion(string sClientID, string sAutoUpdateVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetAutoUpdateVersion", ReplyAction="*")]
        System.Threading.Tasks.Task SetAutoUpdateVersionAsync(string sClientID, string sAutoUpdateVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CBSSetLastPollDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CBSSetLastPollDate(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CBSSetLastPollDate", ReplyAction="*")]
        System.Threading.Tasks.Task CBSSetLastPollDateAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetOperatingSystem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetOperatingSystem(string sClientID, string sOS);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetOperatingSystem", ReplyAction="*")]
        System.Threading.Tasks.Task SetOperatingSystemAsync(string sClientID, string sOS);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetLastPollDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetLastPollDate(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/SetLastPollDate", ReplyAction="*")]
        System.Threading.Tasks.Task SetLastPollDateAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetLastCreatedFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLastCreatedFile(string sDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetLastCreatedFile", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetLastCreatedFileAsync(string sDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/ExecuteQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ExecuteQuery(string sSQL, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/ExecuteQuery", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> ExecuteQueryAsync(string sSQL, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/ExecuteNonQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ExecuteNonQuery(string sSQL, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/ExecuteNonQuery", ReplyAction="*")]
        System.Threading.Tasks.Task<int> ExecuteNonQueryAsync(string sSQL, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GenerateMD5Checksum", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GenerateMD5Checksum(string sURLToFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GenerateMD5Checksum", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GenerateMD5ChecksumAsync(string sURLToFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckClientRecord4(string sClientID, FenviMex.FenviMexServices.CClientRecordData2 oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord4", ReplyAction="*")]
        System.Threading.Tasks.Task CheckClientRecord4Async(string sClientID, FenviMex.FenviMexServices.CClientRecordData2 oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckService", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> CheckServiceAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckClientRecord3(string sClientID, FenviMex.FenviMexServices.CClientRecordData oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord3", ReplyAction="*")]
        System.Threading.Tasks.Task CheckClientRecord3Async(string sClientID, FenviMex.FenviMexServices.CClientRecordData oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckClientRecord2(string sClientID, FenviMex.FenviMexServices.CClientRecordData oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord2", ReplyAction="*")]
        System.Threading.Tasks.Task CheckClientRecord2Async(string sClientID, FenviMex.FenviMexServices.CClientRecordData oClientRecordData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FenviMex.FenviMexServices.GetRenewalDate4Response GetRenewalDate4(FenviMex.FenviMexServices.GetRenewalDate4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetRenewalDate4", ReplyAction="*")]
        System.Threading.Tasks.Task<FenviMex.FenviMexServices.GetRenewalDate4Response> GetRenewalDate4Async(FenviMex.FenviMexServices.GetRenewalDate4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckClientRecord(string sClientID, string sSOLRITRARunningVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/CheckClientRecord", ReplyAction="*")]
        System.Threading.Tasks.Task CheckClientRecordAsync(string sClientID, string sSOLRITRARunningVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/DatabaseReadyToGoLive", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool DatabaseReadyToGoLive(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/DatabaseReadyToGoLive", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> DatabaseReadyToGoLiveAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsRMSCLOUD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsRMSCLOUD(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsRMSCLOUD", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsRMSCLOUDAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsRMSWEB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsRMSWEB(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsRMSWEB", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsRMSWEBAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsClientSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsClientSMS(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsClientSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsClientSMSAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsClientTourDesk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsClientTourDesk(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/IsClientTourDesk", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsClientTourDeskAsync(string sClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetLatestProductVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FenviMex.FenviMexServices.CProductVersionInfo GetLatestProductVersion(int nProduct, string sClientID, bool bIncludeBetaVersions, string sSOLRITRARunningVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.vendor.example/FenviMexServices/WebService/CFenviMexS" +
            "ervices/GetLatestProductVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<FenviMex.FenviMexServices.CProductVersionInfo> GetLatestProductVersionAsync(int nProduct, string sClientID, bool bIncludeBetaVersions, string sSOLRITRARunningVersion);
    }
}
