namespace FenviMex.FenviMexServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FenviMexServicesSoapClient : System.ServiceModel.ClientBase<FenviMexServices.FenviMexServicesSoap>, FenviMexServices.FenviMexServicesSoap {
        public FenviMexServicesSoapClient() {
        }
        
        public FenviMexServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int GetTotalPinPads(string sClientID) {
            return base.Channel.GetTotalPinPads(sClientID);
        }
        
        public System.Threading.Tasks.Task<int> GetTotalPinPadsAsync(string sClientID) {
            return base.Channel.GetTotalPinPadsAsync(sClientID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FenviMexServices.GetRenewalDate3Response GetRenewalDate3(FenviMexServices.GetRenewalDate3Request request) {
            return base.Channel.GetRenewalDate3(request);
        }
        
        public string GetRenewalDate3(string sClientID, ref bool bNoRecordFound) {
            FenviMexServices.GetRenewalDate3Request inValue = new FenviMexServices.GetRenewalDate3Request();
            inValue.sClientID = sClientID;
            inValue.bNoRecordFound = bNoRecordFound;
            FenviMexServices.GetRenewalDate3Response retVal = ((FenviMexServices.FenviMexServicesSoap)(this)).GetRenewalDate3(inValue);
            bNoRecordFound = retVal.bNoRecordFound;
            return retVal.GetRenewalDate3Result;
        }
        
        public System.Threading.Tasks.Task<FenviMexServices.GetRenewalDate3Response> GetRenewalDate3Async(FenviMexServices.GetRenewalDate3Request request) {
            return base.Channel.GetRenewalDate3Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FenviMexServices.GetRenewalDate2Response GetRenewalDate2(FenviMexServices.GetRenewalDate2Request request) {
            return base.Channel.GetRenewalDate2(request);
        }
        
        public System.DateTime GetRenewalDate2(string sClientID, ref bool bNoRecordFound) {
            FenviMexServices.GetRenewalDate2Request inValue = new FenviMexServices.GetRenewalDate2Request();
            inValue.sClientID = sClientID;
            inValue.bNoRecordFound = bNoRecordFound;
            FenviMexServices.GetRenewalDate2Response retVal = ((FenviMexServices.FenviMexServicesSoap)(this)).GetRenewalDate2(inValue);
            bNoRecordFound = retVal.bNoRecordFound;
            return retVal.GetRenewalDate2Result;
        }
        
        public System.Threading.Tasks.Task<FenviMexServices.GetRenewalDate2Response> GetRenewalDate2Async(FenviMexServices.GetRenewalDate2Request request) {
            return base.Channel.GetRenewalDate2Async(request);
        }
        
        public void SetRegoNumber(string sClientID, string sRegoNumber) {
            base.Channel.SetRegoNumber(sClientID, sRegoNumber);
        }
        
        public System.Threading.Tasks.Task SetRegoNumberAsync(string sClientID, string sRegoNumber) {
            return base.Channel.SetRegoNumberAsync(sClientID, sRegoNumber);
        }
        
        public System.DateTime GetRenewalDate(string sClientID) {
            return base.Channel.GetRenewalDate(sClientID);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetRenewalDateAsync(string sClientID) {
            return base.Channel.GetRenewalDateAsync(sClientID);
        }
        
        public string GetRecordCreationDate2(string sClientID) {
            return base.Channel.GetRecordCreationDate2(sClientID);
        }
        
        public System.Threading.Tasks.Task<string> GetRecordCreationDate2Async(string sClientID) {
            return base.Channel.GetRecordCreationDate2Async(sClientID);
        }
        
        public System.DateTime GetRecordCreationDate(string sClientID) {
            return base.Channel.GetRecordCreationDate(sClientID);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetRecordCreationDateAsync(string sClientID) {
            return base.Channel.GetRecordCreationDateAsync(sClientID);
        }
        
        public void SetClientDownloadState(string sClientID, int nState) {
            base.Channel.SetClientDownloadState(sClientID, nState);
        }
        
        public System.Threading.Tasks.Task SetClientDownloadStateAsync(string sClientID, int nState) {
            return base.Channel.SetClientDownloadStateAsync(sClientID, nState);
        }
        
        public void SetAutoUpdateVersion(string sClientID, string sAutoUpdateVersion) {
            base.Channel.SetAutoUpdateVersion(sClientID, sAutoUpdateVersion);
        }
        
        public System.Threading.Tasks.Task SetAutoUpdateVersionAsync(string sClientID, string sAutoUpdateVersion) {
            return base.Channel.SetAutoUpdateVersionAsync(sClientID, sAutoUpdateVersion);
        }
        
        public void CBSSetLastPollDate(string sClientID) {
            base.Channel.CBSSetLastPollDate(sClientID);
        }
        
        public System.Threading.Tasks.Task CBSSetLastPollDateAsync(string sClientID) {
            return base.Channel.CBSSetLastPollDateAsync(sClientID);
        }
        
        public void SetOperatingSystem(string sClientID, string sOS) {
            base.Channel.SetOperatingSystem(sClientID, sOS);
        }
        
        public System.Threading.Tasks.Task SetOperatingSystemAsync(string sClientID, string sOS) {
            return base.Channel.SetOperatingSystemAsync(sClientID, sOS);
        }
        
        public void SetLastPollDate(string sClientID) {
            base.Channel.SetLastPollDate(sClientID);
        }
        
        public System.Threading.Tasks.Task SetLastPollDateAsync(string sClientID) {
            return base.Channel.SetLastPollDateAsync(sClientID);
        }
        
        public string GetLastCreatedFile(string sDirectory) {
            return base.Channel.GetLastCreatedFile(sDirectory);
        }
        
        public System.Threading.Tasks.Task<string> GetLastCreatedFileAsync(string sDirectory) {
            return base.Channel.GetLastCreatedFileAsync(sDirectory);
        }
        
        public System.Data.DataSet ExecuteQuery(string sSQL, string sPassword) {
            return base.Channel.ExecuteQuery(sSQL, sPassword);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ExecuteQueryAsync(string sSQL, string sPassword) {
            return base.Channel.ExecuteQueryAsync(sSQL, sPassword);
        }
        
        public int ExecuteNonQuery(string sSQL, string sPassword) {
            return base.Channel.ExecuteNonQuery(sSQL, sPassword);
        }
        
        public System.Threading.Tasks.Task<int> ExecuteNonQueryAsync(string sSQL, string sPassword) {
            return base.Channel.ExecuteNonQueryAsync(sSQL, sPassword);
        }
        
        public string GenerateMD5Checksum(string sURLToFile) {
            return base.Channel.GenerateMD5Checksum(sURLToFile);
        }
        
        public System.Threading.Tasks.Task<string> GenerateMD5ChecksumAsync(string sURLToFile) {
            return base.Channel.GenerateMD5ChecksumAsync(sURLToFile);
        }
        
        public void CheckClientRecord4(string sClientID, CClientRecordData2 oClientRecordData) {
            base.Channel.CheckClientRecord4(sClientID, oClientRecordData);
        }
        
        public System.Threading.Tasks.Task CheckClientRecord4Async(string sClientID, CClientRecordData2 oClientRecordData) {
            return base.Channel.CheckClientRecord4Async(sClientID, oClientRecordData);
        }
        
        public bool CheckService() {
            return base.Channel.CheckService();
        }
        
        public System.Threading.Tasks.Task<bool> CheckServiceAsync() {
            return base.Channel.CheckServiceAsync();
        }
        
        public void CheckClientRecord3(string sClientID, CClientRecordData oClientRecordData) {
            base.Channel.CheckClientRecord3(sClientID, oClientRecordData);
        }
        
        public System.Threading.Tasks.Task CheckClientRecord3Async(string sClientID, CClientRecordData oClientRecordData) {
            return base.Channel.CheckClientRecord3Async(sClientID, oClientRecordData);
        }
        
        public void CheckClientRecord2(string sClientID, CClientRecordData oClientRecordData) {
            base.Channel.CheckClientRecord2(sClientID, oClientRecordData);
        }
        
        public System.Threading.Tasks.Task CheckClientRecord2Async(string sClientID, CClientRecordData oClientRecordData) {
            return base.Channel.CheckClientRecord2Async(sClientID, oClientRecordData);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FenviMexServices.GetRenewalDate4Response GetRenewalDate4(FenviMexServices.GetRenewalDate4Request request) {
            return base.Channel.GetRenewalDate4(request);
        }
        
        public string GetRenewalDate4(string sClientID, ref bool bNoRecordFound, ref bool bHasNoService) {
            FenviMexServices.GetRenewalDate4Request inValue = new FenviMexServices.GetRenewalDate4Request();
            inValue.sClientID = sClientID;
            inValue.bNoRecordFound = bNoRecordFound;
            inValue.bHasNoService = bHasNoService;
            FenviMexServices.GetRenewalDate4Response retVal = ((FenviMexServices.FenviMexServicesSoap)(this)).GetRenewalDate4(inValue);
            bNoRecordFound = retVal.bNoRecordFound;
            bHasNoService = retVal.bHasNoService;
            return retVal.GetRenewalDate4Result;
        }
        
        public System.Threading.Tasks.Task<FenviMexServices.GetRenewalDate4Response> GetRenewalDate4Async(FenviMexServices.GetRenewalDate4Request request) {
            return base.Channel.GetRenewalDate4Async(request);
        }
        
        public void CheckClientRecord(string sClientID, string sSOLRITRARunningVersion) {
            base.Channel.CheckClientRecord(sClientID, sSOLRITRARunningVersion);
        }
        
        public System.Threading.Tasks.Task CheckClientRecordAsync(string sClientID, string sSOLRITRARunningVersion) {
            return base.Channel.CheckClientRecordAsync(sClientID, sSOLRITRARunningVersion);
        }
        
        public bool DatabaseReadyToGoLive(string sClientID) {
            return base.Channel.DatabaseReadyToGoLive(sClientID);
        }
        
        public System.Threading.Tasks.Task<bool> DatabaseReadyToGoLiveAsync(string sClientID) {
            return base.Channel.DatabaseReadyToGoLiveAsync(sClientID);
        }
        
        public bool IsRMSCLOUD(string sClientID) {
            return base.Channel.IsRMSCLOUD(sClientID);
        }
        
        public System.Threading.Tasks.Task<bool> IsRMSCLOUDAsync(string sClientID) {
            return base.Channel.IsRMSCLOUDAsync(sClientID);
        }
        
        public bool IsRMSWEB(string sClientID) {
            return base.Channel.IsRMSWEB(sClientID);
        }
        
        public System.Threading.Tasks.Task<bool> IsRMSWEBAsync(string sClientID) {
            return base.Channel.IsRMSWEBAsync(sClientID);
        }
        
        public bool IsClientSMS(string sClientID) {
            return base.Channel.IsClientSMS(sClientID);
        }
        
        public System.Threading.Tasks.Task<bool> IsClientSMSAsync(string sClientID) {
            return base.Channel.IsClientSMSAsync(sClientID);
        }
        
        public bool IsClientTourDesk(string sClientID) {
            return base.Channel.IsClientTourDesk(sClientID);
        }
        
        public System.Threading.Tasks.Task<bool> IsClientTourDeskAsync(string sClientID) {
            return base.Channel.IsClientTourDeskAsync(sClientID);
        }
        
        public FenviMexServices.CProductVersionInfo GetLatestProductVersion(int nProduct, string sClientID, bool bIncludeBetaVersions, string sSOLRITRARunningVersion) {
            return base.Channel.GetLatestProductVersion(nProduct, sClientID, bIncludeBetaVersions, sSOLRITRARunningVersion);
        }
        
        public System.Threading.Tasks.Task<FenviMexServices.CProductVersionInfo> GetLatestProductVersionAsync(int nProduct, string sClientID, bool bIncludeBetaVersions, string sSOLRITRARunningVersion) {
            return base.Channel.GetLatestProductVersionAsync(nProduct, sClientID, bIncludeBetaVersions, sSOLRITRARunningVersion);
        }
    }
}
