namespace wswlib.almevik.asp.net.webservice {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MainServiceSoap", Namespace="http://almevik.example/")]
    public class MainService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnqueueDownloadUrlRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadUrlRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDownloadUrlRequestStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadVideosOperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadVideoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDownloadVideoStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPingDownloadRequestFlagIntervalMinOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadUrlRequest3OperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadUrlRequest2OperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadUrlRequest3OperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadUrlRequest2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDownloadUrlRequestStatus2OperationCompleted;
        
        private System.Threading.SendOrPostCallback BookmarkList2OperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadVideos4OperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadVideos2OperationCompleted;
        
        private System.Threading.SendOrPostCallback EnqueueDownloadVideos3OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishPublicVideos2OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishPublicVideos3OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishPrivateVideos2OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishPrivateVideos3OperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadVideo4OperationCompleted;
        
        private System.Threading.SendOrPostCallback DequeueDownloadVideo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDownloadVideoStatus2OperationCompleted;
        
        private System.Threading.SendOrPostCallback MeasureContentNaughtynessWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteThisVideoOperationCompleted;
        
        private System.Threading.SendOrPostCallback a1OperationCompleted;
        
        private System.Threading.SendOrPostCallback a2OperationCompleted;
        
        private System.Threading.SendOrPostCallback a3OperationCompleted;
        
        private System.Threading.SendOrPostCallback a4OperationCompleted;
        
        private System.Threading.SendOrPostCallback a5OperationCompleted;
        
        private System.Threading.SendOrPostCallback a6OperationCompleted;
        
        private System.Threading.SendOrPostCallback a7OperationCompleted;
        
        private System.Threading.SendOrPostCallback a8OperationCompleted;
        
        private System.Threading.SendOrPostCallback MktVIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback MktMEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExperimentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForwardDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestMailOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public MainService() {
            this.Url = global::wswlib.Properties.Settings.Default.wswlib_almevik_asp_net_webservice_MainService;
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
        
        public event EnqueueDownloadUrlRequestCompletedEventHandler EnqueueDownloadUrlRequestCompleted;
        
        public event DequeueDownloadUrlRequestCompletedEventHandler DequeueDownloadUrlRequestCompleted;
        
        public event UpdateDownloadUrlRequestStatusCompletedEventHandler UpdateDownloadUrlRequestStatusCompleted;
        
        public event EnqueueDownloadVideosCompletedEventHandler EnqueueDownloadVideosCompleted;
        
        public event DequeueDownloadVideoCompletedEventHandler DequeueDownloadVideoCompleted;
        
        public event UpdateDownloadVideoStatusCompletedEventHandler UpdateDownloadVideoStatusCompleted;
        
        public event GetPingDownloadRequestFlagIntervalMinCompletedEventHandler GetPingDownloadRequestFlagIntervalMinCompleted;
        
        public event EnqueueDownloadUrlRequest3CompletedEventHandler EnqueueDownloadUrlRequest3Completed;
        
        public event EnqueueDownloadUrlRequest2CompletedEventHandler EnqueueDownloadUrlRequest2Completed;
        
        public event DequeueDownloadUrlRequest3CompletedEventHandler DequeueDownloadUrlRequest3Completed;
        
        public event DequeueDownloadUrlRequest2CompletedEventHandler DequeueDownloadUrlRequest2Completed;
        
        public event UpdateDownloadUrlRequestStatus2CompletedEventHandler UpdateDownloadUrlRequestStatus2Completed;
        
        public event BookmarkList2CompletedEventHandler BookmarkList2Completed;
        
        public event EnqueueDownloadVideos4CompletedEventHandler EnqueueDownloadVideos4Completed;
        
        public event EnqueueDownloadVideos2CompletedEventHandler EnqueueDownloadVideos2Completed;
        
        public event EnqueueDownloadVideos3CompletedEventHandler EnqueueDownloadVideos3Completed;
        
        public event PublishPublicVideos2CompletedEventHandler PublishPublicVideos2Completed;
        
        public event PublishPublicVideos3CompletedEventHandler PublishPublicVideos3Completed;
        
        public event PublishPrivateVideos2CompletedEventHandler PublishPrivateVideos2Completed;
        
        public event PublishPrivateVideos3CompletedEventHandler PublishPrivateVideos3Completed;
        
        public event DequeueDownloadVideo4CompletedEventHandler DequeueDownloadVideo4Completed;
        
        public event DequeueDownloadVideo2CompletedEventHandler DequeueDownloadVideo2Completed;
        
        public event UpdateDownloadVideoStatus2CompletedEventHandler UpdateDownloadVideoStatus2Completed;
        
        public event MeasureContentNaughtynessWeightCompletedEventHandler MeasureContentNaughtynessWeightCompleted;
        
        public event DeleteThisVideoCompletedEventHandler DeleteThisVideoCompleted;
        
        public event a1CompletedEventHandler a1Completed;
        
        public event a2CompletedEventHandler a2Completed;
        
        public event a3CompletedEventHandler a3Completed;
        
        public event a4CompletedEventHandler a4Completed;
        
        public event a5CompletedEventHandler a5Completed;
        
        public event a6CompletedEventHandler a6Completed;
        
        public event a7CompletedEventHandler a7Completed;
        
        public event a8CompletedEventHandler a8Completed;
        
        public event MktVIDCompletedEventHandler MktVIDCompleted;
        
        public event MktMECompletedEventHandler MktMECompleted;
        
        public event ExperimentCompletedEventHandler ExperimentCompleted;
        
        public event ReportErrorCompletedEventHandler ReportErrorCompleted;
        
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        public event ForwardCompletedEventHandler ForwardCompleted;
        
        public event ForwardDBCompletedEventHandler ForwardDBCompleted;
        
        public event TestMailCompletedEventHandler TestMailCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadUrlRequest", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadUrlRequest(string username, string password, string url, bool join, string outputType, System.DateTime scheduleBeginTime) {
            object[] results = this.Invoke("EnqueueDownloadUrlRequest", new object[] {
                        username,
                        password,
                        url,
                        join,
                        outputType,
                        scheduleBeginTime});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadUrlRequestAsync(string username, string password, string url, bool join, string outputType, System.DateTime scheduleBeginTime) {
            this.EnqueueDownloadUrlRequestAsync(username, password, url, join, outputType, scheduleBeginTime, null);
        }
        
        public void EnqueueDownloadUrlRequestAsync(string username, string password, string url, bool join, string outputType, System.DateTime scheduleBeginTime, object userState) {
            if ((this.EnqueueDownloadUrlRequestOperationCompleted == null)) {
                this.EnqueueDownloadUrlRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadUrlRequestOperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadUrlRequest", new object[] {
                        username,
                        password,
                        url,
                        join,
                        outputType,
                        scheduleBeginTime}, this.EnqueueDownloadUrlRequestOperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadUrlRequestOperationCompleted(object arg) {
            if ((this.EnqueueDownloadUrlRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadUrlRequestCompleted(this, new EnqueueDownloadUrlRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadUrlRequest", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadUrlRequest(string username, string password) {
            object[] results = this.Invoke("DequeueDownloadUrlRequest", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadUrlRequestAsync(string username, string password) {
            this.DequeueDownloadUrlRequestAsync(username, password, null);
        }
        
        public void DequeueDownloadUrlRequestAsync(string username, string password, object userState) {
            if ((this.DequeueDownloadUrlRequestOperationCompleted == null)) {
                this.DequeueDownloadUrlRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadUrlRequestOperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadUrlRequest", new object[] {
                        username,
                        password}, this.DequeueDownloadUrlRequestOperationCompleted, userState);
        }
        
        private void OnDequeueDownloadUrlRequestOperationCompleted(object arg) {
            if ((this.DequeueDownloadUrlRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadUrlRequestCompleted(this, new DequeueDownloadUrlRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/UpdateDownloadUrlRequestStatus", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDownloadUrlRequestStatus(string username, string password, int id, string status) {
            object[] results = this.Invoke("UpdateDownloadUrlRequestStatus", new object[] {
                        username,
                        password,
                        id,
                        status});
            return ((int)(results[0]));
        }
        
        public void UpdateDownloadUrlRequestStatusAsync(string username, string password, int id, string status) {
            this.UpdateDownloadUrlRequestStatusAsync(username, password, id, status, null);
        }
        
        public void UpdateDownloadUrlRequestStatusAsync(string username, string password, int id, string status, object userState) {
            if ((this.UpdateDownloadUrlRequestStatusOperationCompleted == null)) {
                this.UpdateDownloadUrlRequestStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDownloadUrlRequestStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateDownloadUrlRequestStatus", new object[] {
                        username,
                        password,
                        id,
                        status}, this.UpdateDownloadUrlRequestStatusOperationCompleted, userState);
        }
        
        private void OnUpdateDownloadUrlRequestStatusOperationCompleted(object arg) {
            if ((this.UpdateDownloadUrlRequestStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDownloadUrlRequestStatusCompleted(this, new UpdateDownloadUrlRequestStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadVideos", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadVideos(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, bool join, string outputType) {
            object[] results = this.Invoke("EnqueueDownloadVideos", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        join,
                        outputType});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadVideosAsync(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, bool join, string outputType) {
            this.EnqueueDownloadVideosAsync(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, downloadType, downloadTypeName, downloadTypeId, join, outputType, null);
        }
        
        public void EnqueueDownloadVideosAsync(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, bool join, string outputType, object userState) {
            if ((this.EnqueueDownloadVideosOperationCompleted == null)) {
                this.EnqueueDownloadVideosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadVideosOperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadVideos", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        join,
                        outputType}, this.EnqueueDownloadVideosOperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadVideosOperationCompleted(object arg) {
            if ((this.EnqueueDownloadVideosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadVideosCompleted(this, new EnqueueDownloadVideosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadVideo", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadVideo(string username, string password) {
            object[] results = this.Invoke("DequeueDownloadVideo", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadVideoAsync(string username, string password) {
            this.DequeueDownloadVideoAsync(username, password, null);
        }
        
        public void DequeueDownloadVideoAsync(string username, string password, object userState) {
            if ((this.DequeueDownloadVideoOperationCompleted == null)) {
                this.DequeueDownloadVideoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadVideoOperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadVideo", new object[] {
                        username,
                        password}, this.DequeueDownloadVideoOperationCompleted, userState);
        }
        
        private void OnDequeueDownloadVideoOperationCompleted(object arg) {
            if ((this.DequeueDownloadVideoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadVideoCompleted(this, new DequeueDownloadVideoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/UpdateDownloadVideoStatus", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDownloadVideoStatus(string username, string password, int id, string status) {
            object[] results = this.Invoke("UpdateDownloadVideoStatus", new object[] {
                        username,
                        password,
                        id,
                        status});
            return ((int)(results[0]));
        }
        
        public void UpdateDownloadVideoStatusAsync(string username, string password, int id, string status) {
            this.UpdateDownloadVideoStatusAsync(username, password, id, status, null);
        }
        
        public void UpdateDownloadVideoStatusAsync(string username, string password, int id, string status, object userState) {
            if ((this.UpdateDownloadVideoStatusOperationCompleted == null)) {
                this.UpdateDownloadVideoStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDownloadVideoStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateDownloadVideoStatus", new object[] {
                        username,
                        password,
                        id,
                        status}, this.UpdateDownloadVideoStatusOperationCompleted, userState);
        }
        
        private void OnUpdateDownloadVideoStatusOperationCompleted(object arg) {
            if ((this.UpdateDownloadVideoStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDownloadVideoStatusCompleted(this, new UpdateDownloadVideoStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/GetPingDownloadRequestFlagIntervalMin", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPingDownloadRequestFlagIntervalMin() {
            object[] results = this.Invoke("GetPingDownloadRequestFlagIntervalMin", new object[0]);
            return ((int)(results[0]));
        }
        
        public void GetPingDownloadRequestFlagIntervalMinAsync() {
            this.GetPingDownloadRequestFlagIntervalMinAsync(null);
        }
        
        public void GetPingDownloadRequestFlagIntervalMinAsync(object userState) {
            if ((this.GetPingDownloadRequestFlagIntervalMinOperationCompleted == null)) {
                this.GetPingDownloadRequestFlagIntervalMinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPingDownloadRequestFlagIntervalMinOperationCompleted);
            }
            this.InvokeAsync("GetPingDownloadRequestFlagIntervalMin", new object[0], this.GetPingDownloadRequestFlagIntervalMinOperationCompleted, userState);
        }
        
        private void OnGetPingDownloadRequestFlagIntervalMinOperationCompleted(object arg) {
            if ((this.GetPingDownloadRequestFlagIntervalMinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPingDownloadRequestFlagIntervalMinCompleted(this, new GetPingDownloadRequestFlagIntervalMinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadUrlRequest3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadUrlRequest3(string machinename, string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime) {
            object[] results = this.Invoke("EnqueueDownloadUrlRequest3", new object[] {
                        machinename,
                        username,
                        password,
                        url,
                        actionType,
                        outputType,
                        scheduleBeginTime});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadUrlRequest3Async(string machinename, string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime) {
            this.EnqueueDownloadUrlRequest3Async(machinename, username, password, url, actionType, outputType, scheduleBeginTime, null);
        }
        
        public void EnqueueDownloadUrlRequest3Async(string machinename, string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime, object userState) {
            if ((this.EnqueueDownloadUrlRequest3OperationCompleted == null)) {
                this.EnqueueDownloadUrlRequest3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadUrlRequest3OperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadUrlRequest3", new object[] {
                        machinename,
                        username,
                        password,
                        url,
                        actionType,
                        outputType,
                        scheduleBeginTime}, this.EnqueueDownloadUrlRequest3OperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadUrlRequest3OperationCompleted(object arg) {
            if ((this.EnqueueDownloadUrlRequest3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadUrlRequest3Completed(this, new EnqueueDownloadUrlRequest3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadUrlRequest2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadUrlRequest2(string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime) {
            object[] results = this.Invoke("EnqueueDownloadUrlRequest2", new object[] {
                        username,
                        password,
                        url,
                        actionType,
                        outputType,
                        scheduleBeginTime});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadUrlRequest2Async(string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime) {
            this.EnqueueDownloadUrlRequest2Async(username, password, url, actionType, outputType, scheduleBeginTime, null);
        }
        
        public void EnqueueDownloadUrlRequest2Async(string username, string password, string url, ActionType actionType, string outputType, System.DateTime scheduleBeginTime, object userState) {
            if ((this.EnqueueDownloadUrlRequest2OperationCompleted == null)) {
                this.EnqueueDownloadUrlRequest2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadUrlRequest2OperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadUrlRequest2", new object[] {
                        username,
                        password,
                        url,
                        actionType,
                        outputType,
                        scheduleBeginTime}, this.EnqueueDownloadUrlRequest2OperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadUrlRequest2OperationCompleted(object arg) {
            if ((this.EnqueueDownloadUrlRequest2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadUrlRequest2Completed(this, new EnqueueDownloadUrlRequest2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadUrlRequest3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadUrlRequest3(string machinename, string username, string password) {
            object[] results = this.Invoke("DequeueDownloadUrlRequest3", new object[] {
                        machinename,
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadUrlRequest3Async(string machinename, string username, string password) {
            this.DequeueDownloadUrlRequest3Async(machinename, username, password, null);
        }
        
        public void DequeueDownloadUrlRequest3Async(string machinename, string username, string password, object userState) {
            if ((this.DequeueDownloadUrlRequest3OperationCompleted == null)) {
                this.DequeueDownloadUrlRequest3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadUrlRequest3OperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadUrlRequest3", new object[] {
                        machinename,
                        username,
                        password}, this.DequeueDownloadUrlRequest3OperationCompleted, userState);
        }
        
        private void OnDequeueDownloadUrlRequest3OperationCompleted(object arg) {
            if ((this.DequeueDownloadUrlRequest3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadUrlRequest3Completed(this, new DequeueDownloadUrlRequest3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadUrlRequest2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadUrlRequest2(string username, string password) {
            object[] results = this.Invoke("DequeueDownloadUrlRequest2", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadUrlRequest2Async(string username, string password) {
            this.DequeueDownloadUrlRequest2Async(username, password, null);
        }
        
        public void DequeueDownloadUrlRequest2Async(string username, string password, object userState) {
            if ((this.DequeueDownloadUrlRequest2OperationCompleted == null)) {
                this.DequeueDownloadUrlRequest2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadUrlRequest2OperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadUrlRequest2", new object[] {
                        username,
                        password}, this.DequeueDownloadUrlRequest2OperationCompleted, userState);
        }
        
        private void OnDequeueDownloadUrlRequest2OperationCompleted(object arg) {
            if ((this.DequeueDownloadUrlRequest2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadUrlRequest2Completed(this, new DequeueDownloadUrlRequest2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/UpdateDownloadUrlRequestStatus2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDownloadUrlRequestStatus2(string username, string password, int id, string status) {
            object[] results = this.Invoke("UpdateDownloadUrlRequestStatus2", new object[] {
                        username,
                        password,
                        id,
                        status});
            return ((int)(results[0]));
        }
        
        public void UpdateDownloadUrlRequestStatus2Async(string username, string password, int id, string status) {
            this.UpdateDownloadUrlRequestStatus2Async(username, password, id, status, null);
        }
        
        public void UpdateDownloadUrlRequestStatus2Async(string username, string password, int id, string status, object userState) {
            if ((this.UpdateDownloadUrlRequestStatus2OperationCompleted == null)) {
                this.UpdateDownloadUrlRequestStatus2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDownloadUrlRequestStatus2OperationCompleted);
            }
            this.InvokeAsync("UpdateDownloadUrlRequestStatus2", new object[] {
                        username,
                        password,
                        id,
                        status}, this.UpdateDownloadUrlRequestStatus2OperationCompleted, userState);
        }
        
        private void OnUpdateDownloadUrlRequestStatus2OperationCompleted(object arg) {
            if ((this.UpdateDownloadUrlRequestStatus2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDownloadUrlRequestStatus2Completed(this, new UpdateDownloadUrlRequestStatus2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/BookmarkList2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BookmarkList2(int downloadUrlRequestId, string username, string password, int downloadType, string downloadTypeName, string downloadTypeId, string thumbnailVideoIdUrl) {
            object[] results = this.Invoke("BookmarkList2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        thumbnailVideoIdUrl});
            return ((int)(results[0]));
        }
        
        public void BookmarkList2Async(int downloadUrlRequestId, string username, string password, int downloadType, string downloadTypeName, string downloadTypeId, string thumbnailVideoIdUrl) {
            this.BookmarkList2Async(downloadUrlRequestId, username, password, downloadType, downloadTypeName, downloadTypeId, thumbnailVideoIdUrl, null);
        }
        
        public void BookmarkList2Async(int downloadUrlRequestId, string username, string password, int downloadType, string downloadTypeName, string downloadTypeId, string thumbnailVideoIdUrl, object userState) {
            if ((this.BookmarkList2OperationCompleted == null)) {
                this.BookmarkList2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookmarkList2OperationCompleted);
            }
            this.InvokeAsync("BookmarkList2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        thumbnailVideoIdUrl}, this.BookmarkList2OperationCompleted, userState);
        }
        
        private void OnBookmarkList2OperationCompleted(object arg) {
            if ((this.BookmarkList2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookmarkList2Completed(this, new BookmarkList2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadVideos4", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadVideos4(string machinename, int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            object[] results = this.Invoke("EnqueueDownloadVideos4", new object[] {
                        machinename,
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadVideos4Async(string machinename, int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            this.EnqueueDownloadVideos4Async(machinename, downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, downloadType, downloadTypeName, downloadTypeId, actionType, outputType, parentVideoId, null);
        }
        
        public void EnqueueDownloadVideos4Async(string machinename, int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId, object userState) {
            if ((this.EnqueueDownloadVideos4OperationCompleted == null)) {
                this.EnqueueDownloadVideos4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadVideos4OperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadVideos4", new object[] {
                        machinename,
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId}, this.EnqueueDownloadVideos4OperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadVideos4OperationCompleted(object arg) {
            if ((this.EnqueueDownloadVideos4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadVideos4Completed(this, new EnqueueDownloadVideos4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadVideos2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadVideos2(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            object[] results = this.Invoke("EnqueueDownloadVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            this.EnqueueDownloadVideos2Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, downloadType, downloadTypeName, downloadTypeId, actionType, outputType, parentVideoId, null);
        }
        
        public void EnqueueDownloadVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId, object userState) {
            if ((this.EnqueueDownloadVideos2OperationCompleted == null)) {
                this.EnqueueDownloadVideos2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadVideos2OperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId}, this.EnqueueDownloadVideos2OperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadVideos2OperationCompleted(object arg) {
            if ((this.EnqueueDownloadVideos2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadVideos2Completed(this, new EnqueueDownloadVideos2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EnqueueDownloadVideos3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnqueueDownloadVideos3(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            object[] results = this.Invoke("EnqueueDownloadVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void EnqueueDownloadVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            this.EnqueueDownloadVideos3Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, downloadType, downloadTypeName, downloadTypeId, actionType, outputType, parentVideoId, null);
        }
        
        public void EnqueueDownloadVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId, object userState) {
            if ((this.EnqueueDownloadVideos3OperationCompleted == null)) {
                this.EnqueueDownloadVideos3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnqueueDownloadVideos3OperationCompleted);
            }
            this.InvokeAsync("EnqueueDownloadVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        actionType,
                        outputType,
                        parentVideoId}, this.EnqueueDownloadVideos3OperationCompleted, userState);
        }
        
        private void OnEnqueueDownloadVideos3OperationCompleted(object arg) {
            if ((this.EnqueueDownloadVideos3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnqueueDownloadVideos3Completed(this, new EnqueueDownloadVideos3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/PublishPublicVideos2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PublishPublicVideos2(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            object[] results = this.Invoke("PublishPublicVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void PublishPublicVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            this.PublishPublicVideos2Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, downloadType, downloadTypeName, downloadTypeId, parentVideoId, null);
        }
        
        public void PublishPublicVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId, object userState) {
            if ((this.PublishPublicVideos2OperationCompleted == null)) {
                this.PublishPublicVideos2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishPublicVideos2OperationCompleted);
            }
            this.InvokeAsync("PublishPublicVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId}, this.PublishPublicVideos2OperationCompleted, userState);
        }
        
        private void OnPublishPublicVideos2OperationCompleted(object arg) {
            if ((this.PublishPublicVideos2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishPublicVideos2Completed(this, new PublishPublicVideos2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/PublishPublicVideos3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PublishPublicVideos3(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            object[] results = this.Invoke("PublishPublicVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void PublishPublicVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            this.PublishPublicVideos3Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, downloadType, downloadTypeName, downloadTypeId, parentVideoId, null);
        }
        
        public void PublishPublicVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId, object userState) {
            if ((this.PublishPublicVideos3OperationCompleted == null)) {
                this.PublishPublicVideos3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishPublicVideos3OperationCompleted);
            }
            this.InvokeAsync("PublishPublicVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId}, this.PublishPublicVideos3OperationCompleted, userState);
        }
        
        private void OnPublishPublicVideos3OperationCompleted(object arg) {
            if ((this.PublishPublicVideos3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishPublicVideos3Completed(this, new PublishPublicVideos3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/PublishPrivateVideos2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PublishPrivateVideos2(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            object[] results = this.Invoke("PublishPrivateVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void PublishPrivateVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            this.PublishPrivateVideos2Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, downloadType, downloadTypeName, downloadTypeId, parentVideoId, null);
        }
        
        public void PublishPrivateVideos2Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId, object userState) {
            if ((this.PublishPrivateVideos2OperationCompleted == null)) {
                this.PublishPrivateVideos2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishPrivateVideos2OperationCompleted);
            }
            this.InvokeAsync("PublishPrivateVideos2", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId}, this.PublishPrivateVideos2OperationCompleted, userState);
        }
        
        private void OnPublishPrivateVideos2OperationCompleted(object arg) {
            if ((this.PublishPrivateVideos2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishPrivateVideos2Completed(this, new PublishPrivateVideos2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/PublishPrivateVideos3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PublishPrivateVideos3(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            object[] results = this.Invoke("PublishPrivateVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId});
            return ((int)(results[0]));
        }
        
        public void PublishPrivateVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            this.PublishPrivateVideos3Async(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, downloadType, downloadTypeName, downloadTypeId, parentVideoId, null);
        }
        
        public void PublishPrivateVideos3Async(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, int downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId, object userState) {
            if ((this.PublishPrivateVideos3OperationCompleted == null)) {
                this.PublishPrivateVideos3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishPrivateVideos3OperationCompleted);
            }
            this.InvokeAsync("PublishPrivateVideos3", new object[] {
                        downloadUrlRequestId,
                        username,
                        password,
                        comma_delimited_videoIds,
                        comma_delimited_videoTitles,
                        comma_delimited_videoCategories,
                        comma_delimited_videoKeywords,
                        downloadType,
                        downloadTypeName,
                        downloadTypeId,
                        parentVideoId}, this.PublishPrivateVideos3OperationCompleted, userState);
        }
        
        private void OnPublishPrivateVideos3OperationCompleted(object arg) {
            if ((this.PublishPrivateVideos3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishPrivateVideos3Completed(this, new PublishPrivateVideos3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadVideo4", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadVideo4(string machinename, string username, string password) {
            object[] results = this.Invoke("DequeueDownloadVideo4", new object[] {
                        machinename,
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadVideo4Async(string machinename, string username, string password) {
            this.DequeueDownloadVideo4Async(machinename, username, password, null);
        }
        
        public void DequeueDownloadVideo4Async(string machinename, string username, string password, object userState) {
            if ((this.DequeueDownloadVideo4OperationCompleted == null)) {
                this.DequeueDownloadVideo4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadVideo4OperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadVideo4", new object[] {
                        machinename,
                        username,
                        password}, this.DequeueDownloadVideo4OperationCompleted, userState);
        }
        
        private void OnDequeueDownloadVideo4OperationCompleted(object arg) {
            if ((this.DequeueDownloadVideo4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadVideo4Completed(this, new DequeueDownloadVideo4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DequeueDownloadVideo2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DequeueDownloadVideo2(string username, string password) {
            object[] results = this.Invoke("DequeueDownloadVideo2", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        public void DequeueDownloadVideo2Async(string username, string password) {
            this.DequeueDownloadVideo2Async(username, password, null);
        }
        
        public void DequeueDownloadVideo2Async(string username, string password, object userState) {
            if ((this.DequeueDownloadVideo2OperationCompleted == null)) {
                this.DequeueDownloadVideo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDequeueDownloadVideo2OperationCompleted);
            }
            this.InvokeAsync("DequeueDownloadVideo2", new object[] {
                        username,
                        password}, this.DequeueDownloadVideo2OperationCompleted, userState);
        }
        
        private void OnDequeueDownloadVideo2OperationCompleted(object arg) {
            if ((this.DequeueDownloadVideo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DequeueDownloadVideo2Completed(this, new DequeueDownloadVideo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/UpdateDownloadVideoStatus2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDownloadVideoStatus2(string username, string password, int id, string status) {
            object[] results = this.Invoke("UpdateDownloadVideoStatus2", new object[] {
                        username,
                        password,
                        id,
                        status});
            return ((int)(results[0]));
        }
        
        public void UpdateDownloadVideoStatus2Async(string username, string password, int id, string status) {
            this.UpdateDownloadVideoStatus2Async(username, password, id, status, null);
        }
        
        public void UpdateDownloadVideoStatus2Async(string username, string password, int id, string status, object userState) {
            if ((this.UpdateDownloadVideoStatus2OperationCompleted == null)) {
                this.UpdateDownloadVideoStatus2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDownloadVideoStatus2OperationCompleted);
            }
            this.InvokeAsync("UpdateDownloadVideoStatus2", new object[] {
                        username,
                        password,
                        id,
                        status}, this.UpdateDownloadVideoStatus2OperationCompleted, userState);
        }
        
        private void OnUpdateDownloadVideoStatus2OperationCompleted(object arg) {
            if ((this.UpdateDownloadVideoStatus2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDownloadVideoStatus2Completed(this, new UpdateDownloadVideoStatus2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/MeasureContentNaughtynessWeight", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MeasureContentNaughtynessWeight(string text) {
            object[] results = this.Invoke("MeasureContentNaughtynessWeight", new object[] {
                        text});
            return ((int)(results[0]));
        }
        
        public void MeasureContentNaughtynessWeightAsync(string text) {
            this.MeasureContentNaughtynessWeightAsync(text, null);
        }
        
        public void MeasureContentNaughtynessWeightAsync(string text, object userState) {
            if ((this.MeasureContentNaughtynessWeightOperationCompleted == null)) {
                this.MeasureContentNaughtynessWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMeasureContentNaughtynessWeightOperationCompleted);
            }
            this.InvokeAsync("MeasureContentNaughtynessWeight", new object[] {
                        text}, this.MeasureContentNaughtynessWeightOperationCompleted, userState);
        }
        
        private void OnMeasureContentNaughtynessWeightOperationCompleted(object arg) {
            if ((this.MeasureContentNaughtynessWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MeasureContentNaughtynessWeightCompleted(this, new MeasureContentNaughtynessWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/DeleteThisVideo", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteThisVideo(string username, string password, int id) {
            object[] results = this.Invoke("DeleteThisVideo", new object[] {
                        username,
                        password,
                        id});
            return ((int)(results[0]));
        }
        
        public void DeleteThisVideoAsync(string username, string password, int id) {
            this.DeleteThisVideoAsync(username, password, id, null);
        }
        
        public void DeleteThisVideoAsync(string username, string password, int id, object userState) {
            if ((this.DeleteThisVideoOperationCompleted == null)) {
                this.DeleteThisVideoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteThisVideoOperationCompleted);
            }
            this.InvokeAsync("DeleteThisVideo", new object[] {
                        username,
                        password,
                        id}, this.DeleteThisVideoOperationCompleted, userState);
        }
        
        private void OnDeleteThisVideoOperationCompleted(object arg) {
            if ((this.DeleteThisVideoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteThisVideoCompleted(this, new DeleteThisVideoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a1", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string a1(string p1, string p2, string p3, out string p4) {
            object[] results = this.Invoke("a1", new object[] {
                        p1,
                        p2,
                        p3});
            p4 = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void a1Async(string p1, string p2, string p3) {
            this.a1Async(p1, p2, p3, null);
        }
        
        public void a1Async(string p1, string p2, string p3, object userState) {
            if ((this.a1OperationCompleted == null)) {
                this.a1OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona1OperationCompleted);
            }
            this.InvokeAsync("a1", new object[] {
                        p1,
                        p2,
                        p3}, this.a1OperationCompleted, userState);
        }
        
        private void Ona1OperationCompleted(object arg) {
            if ((this.a1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a1Completed(this, new a1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a2", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a2(string p1, string p2) {
            object[] results = this.Invoke("a2", new object[] {
                        p1,
                        p2});
            return ((bool)(results[0]));
        }
        
        public void a2Async(string p1, string p2) {
            this.a2Async(p1, p2, null);
        }
        
        public void a2Async(string p1, string p2, object userState) {
            if ((this.a2OperationCompleted == null)) {
                this.a2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona2OperationCompleted);
            }
            this.InvokeAsync("a2", new object[] {
                        p1,
                        p2}, this.a2OperationCompleted, userState);
        }
        
        private void Ona2OperationCompleted(object arg) {
            if ((this.a2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a2Completed(this, new a2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a3", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a3(string p1) {
            object[] results = this.Invoke("a3", new object[] {
                        p1});
            return ((bool)(results[0]));
        }
        
        public void a3Async(string p1) {
            this.a3Async(p1, null);
        }
        
        public void a3Async(string p1, object userState) {
            if ((this.a3OperationCompleted == null)) {
                this.a3OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona3OperationCompleted);
            }
            this.InvokeAsync("a3", new object[] {
                        p1}, this.a3OperationCompleted, userState);
        }
        
        private void Ona3OperationCompleted(object arg) {
            if ((this.a3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a3Completed(this, new a3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a4", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a4(string p1, string p2) {
            object[] results = this.Invoke("a4", new object[] {
                        p1,
                        p2});
            return ((bool)(results[0]));
        }
        
        public void a4Async(string p1, string p2) {
            this.a4Async(p1, p2, null);
        }
        
        public void a4Async(string p1, string p2, object userState) {
            if ((this.a4OperationCompleted == null)) {
                this.a4OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona4OperationCompleted);
            }
            this.InvokeAsync("a4", new object[] {
                        p1,
                        p2}, this.a4OperationCompleted, userState);
        }
        
        private void Ona4OperationCompleted(object arg) {
            if ((this.a4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a4Completed(this, new a4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a5", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a5(string p1, string p2) {
            object[] results = this.Invoke("a5", new object[] {
                        p1,
                        p2});
            return ((bool)(results[0]));
        }
        
        public void a5Async(string p1, string p2) {
            this.a5Async(p1, p2, null);
        }
        
        public void a5Async(string p1, string p2, object userState) {
            if ((this.a5OperationCompleted == null)) {
                this.a5OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona5OperationCompleted);
            }
            this.InvokeAsync("a5", new object[] {
                        p1,
                        p2}, this.a5OperationCompleted, userState);
        }
        
        private void Ona5OperationCompleted(object arg) {
            if ((this.a5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a5Completed(this, new a5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a6", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a6(string p1) {
            object[] results = this.Invoke("a6", new object[] {
                        p1});
            return ((bool)(results[0]));
        }
        
        public void a6Async(string p1) {
            this.a6Async(p1, null);
        }
        
        public void a6Async(string p1, object userState) {
            if ((this.a6OperationCompleted == null)) {
                this.a6OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona6OperationCompleted);
            }
            this.InvokeAsync("a6", new object[] {
                        p1}, this.a6OperationCompleted, userState);
        }
        
        private void Ona6OperationCompleted(object arg) {
            if ((this.a6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a6Completed(this, new a6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a7", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a7(string p1, string p2, string p3) {
            object[] results = this.Invoke("a7", new object[] {
                        p1,
                        p2,
                        p3});
            return ((bool)(results[0]));
        }
        
        public void a7Async(string p1, string p2, string p3) {
            this.a7Async(p1, p2, p3, null);
        }
        
        public void a7Async(string p1, string p2, string p3, object userState) {
            if ((this.a7OperationCompleted == null)) {
                this.a7OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona7OperationCompleted);
            }
            this.InvokeAsync("a7", new object[] {
                        p1,
                        p2,
                        p3}, this.a7OperationCompleted, userState);
        }
        
        private void Ona7OperationCompleted(object arg) {
            if ((this.a7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a7Completed(this, new a7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/a8", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool a8(string p1, string p2, string p3) {
            object[] results = this.Invoke("a8", new object[] {
                        p1,
                        p2,
                        p3});
            return ((bool)(results[0]));
        }
        
        public void a8Async(string p1, string p2, string p3) {
            this.a8Async(p1, p2, p3, null);
        }
        
        public void a8Async(string p1, string p2, string p3, object userState) {
            if ((this.a8OperationCompleted == null)) {
                this.a8OperationCompleted = new System.Threading.SendOrPostCallback(this.Ona8OperationCompleted);
            }
            this.InvokeAsync("a8", new object[] {
                        p1,
                        p2,
                        p3}, this.a8OperationCompleted, userState);
        }
        
        private void Ona8OperationCompleted(object arg) {
            if ((this.a8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.a8Completed(this, new a8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/MktVID", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MktVID() {
            object[] results = this.Invoke("MktVID", new object[0]);
            return ((string)(results[0]));
        }
        
        public void MktVIDAsync() {
            this.MktVIDAsync(null);
        }
        
        public void MktVIDAsync(object userState) {
            if ((this.MktVIDOperationCompleted == null)) {
                this.MktVIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMktVIDOperationCompleted);
            }
            this.InvokeAsync("MktVID", new object[0], this.MktVIDOperationCompleted, userState);
        }
        
        private void OnMktVIDOperationCompleted(object arg) {
            if ((this.MktVIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MktVIDCompleted(this, new MktVIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/MktME", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MktME() {
            object[] results = this.Invoke("MktME", new object[0]);
            return ((int)(results[0]));
        }
        
        public void MktMEAsync() {
            this.MktMEAsync(null);
        }
        
        public void MktMEAsync(object userState) {
            if ((this.MktMEOperationCompleted == null)) {
                this.MktMEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMktMEOperationCompleted);
            }
            this.InvokeAsync("MktME", new object[0], this.MktMEOperationCompleted, userState);
        }
        
        private void OnMktMEOperationCompleted(object arg) {
            if ((this.MktMECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MktMECompleted(this, new MktMECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/Experiment", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Experiment(System.Guid UserUID, string ExperimentName, string AppVersion, bool step1, bool step2, bool step3, bool step4, bool step5, bool step6, bool step7, bool step8, bool step9) {
            this.Invoke("Experiment", new object[] {
                        UserUID,
                        ExperimentName,
                        AppVersion,
                        step1,
                        step2,
                        step3,
                        step4,
                        step5,
                        step6,
                        step7,
                        step8,
                        step9});
        }
        
        public void ExperimentAsync(System.Guid UserUID, string ExperimentName, string AppVersion, bool step1, bool step2, bool step3, bool step4, bool step5, bool step6, bool step7, bool step8, bool step9) {
            this.ExperimentAsync(UserUID, ExperimentName, AppVersion, step1, step2, step3, step4, step5, step6, step7, step8, step9, null);
        }
        
        public void ExperimentAsync(System.Guid UserUID, string ExperimentName, string AppVersion, bool step1, bool step2, bool step3, bool step4, bool step5, bool step6, bool step7, bool step8, bool step9, object userState) {
            if ((this.ExperimentOperationCompleted == null)) {
                this.ExperimentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExperimentOperationCompleted);
            }
            this.InvokeAsync("Experiment", new object[] {
                        UserUID,
                        ExperimentName,
                        AppVersion,
                        step1,
                        step2,
                        step3,
                        step4,
                        step5,
                        step6,
                        step7,
                        step8,
                        step9}, this.ExperimentOperationCompleted, userState);
        }
        
        private void OnExperimentOperationCompleted(object arg) {
            if ((this.ExperimentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExperimentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/ReportError", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReportError(string message) {
            this.Invoke("ReportError", new object[] {
                        message});
        }
        
        public void ReportErrorAsync(string message) {
            this.ReportErrorAsync(message, null);
        }
        
        public void ReportErrorAsync(string message, object userState) {
            if ((this.ReportErrorOperationCompleted == null)) {
                this.ReportErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportErrorOperationCompleted);
            }
            this.InvokeAsync("ReportError", new object[] {
                        message}, this.ReportErrorOperationCompleted, userState);
        }
        
        private void OnReportErrorOperationCompleted(object arg) {
            if ((this.ReportErrorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/HelloWorld", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/Forward", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Forward() {
            object[] results = this.Invoke("Forward", new object[0]);
            return ((string)(results[0]));
        }
        
        public void ForwardAsync() {
            this.ForwardAsync(null);
        }
        
        public void ForwardAsync(object userState) {
            if ((this.ForwardOperationCompleted == null)) {
                this.ForwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForwardOperationCompleted);
            }
            this.InvokeAsync("Forward", new object[0], this.ForwardOperationCompleted, userState);
        }
        
        private void OnForwardOperationCompleted(object arg) {
            if ((this.ForwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ForwardCompleted(this, new ForwardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/ForwardDB", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ForwardDB() {
            object[] results = this.Invoke("ForwardDB", new object[0]);
            return ((string)(results[0]));
        }
        
        public void ForwardDBAsync() {
            this.ForwardDBAsync(null);
        }
        
        public void ForwardDBAsync(object userState) {
            if ((this.ForwardDBOperationCompleted == null)) {
                this.ForwardDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForwardDBOperationCompleted);
            }
            this.InvokeAsync("ForwardDB", new object[0], this.ForwardDBOperationCompleted, userState);
        }
        
        private void OnForwardDBOperationCompleted(object arg) {
            if ((this.ForwardDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ForwardDBCompleted(this, new ForwardDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/TestMail", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestMail(string toAddress) {
            object[] results = this.Invoke("TestMail", new object[] {
                        toAddress});
            return ((string)(results[0]));
        }
        
        public void TestMailAsync(string toAddress) {
            this.TestMailAsync(toAddress, null);
        }
        
        public void TestMailAsync(string toAddress, object userState) {
            if ((this.TestMailOperationCompleted == null)) {
                this.TestMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestMailOperationCompleted);
            }
            this.InvokeAsync("TestMail", new object[] {
                        toAddress}, this.TestMailOperationCompleted, userState);
        }
        
        private void OnTestMailOperationCompleted(object arg) {
            if ((this.TestMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestMailCompleted(this, new TestMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/CreateUser", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateUser(string username, string password, string email, out string error) {
            object[] results = this.Invoke("CreateUser", new object[] {
                        username,
                        password,
                        email});
            error = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/Login", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(string username, string password) {
            object[] results = this.Invoke("Login", new object[] {
                        username,
                        password});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/IsCodeConfirmed", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsCodeConfirmed(string username) {
            object[] results = this.Invoke("IsCodeConfirmed", new object[] {
                        username});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/ConfirmCode", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConfirmCode(string username, string confirmationCode) {
            object[] results = this.Invoke("ConfirmCode", new object[] {
                        username,
                        confirmationCode});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/MigrateTempUser", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MigrateTempUser(string oldUsername, string newUsername) {
            object[] results = this.Invoke("MigrateTempUser", new object[] {
                        oldUsername,
                        newUsername});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/IsUsernameAvailable", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUsernameAvailable(string username) {
            object[] results = this.Invoke("IsUsernameAvailable", new object[] {
                        username});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/EmailConfirmationForWinApp", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EmailConfirmationForWinApp(string username, string password, string toEmailAddress) {
            object[] results = this.Invoke("EmailConfirmationForWinApp", new object[] {
                        username,
                        password,
                        toEmailAddress});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://almevik.example/ChangePassword", RequestNamespace="http://almevik.example/", ResponseNamespace="http://almevik.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangePassword(string username, string oldPassword, string newPassword) {
            object[] results = this.Invoke("ChangePassword", new object[] {
                        username,
                        oldPassword,
                        newPassword});
            return ((bool)(results[0]));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadUrlRequestCompletedEventHandler(object sender, EnqueueDownloadUrlRequestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadUrlRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadUrlRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadUrlRequestCompletedEventHandler(object sender, DequeueDownloadUrlRequestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadUrlRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadUrlRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void UpdateDownloadUrlRequestStatusCompletedEventHandler(object sender, UpdateDownloadUrlRequestStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateDownloadUrlRequestStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdateDownloadUrlRequestStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadVideosCompletedEventHandler(object sender, EnqueueDownloadVideosCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadVideosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadVideosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadVideoCompletedEventHandler(object sender, DequeueDownloadVideoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadVideoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadVideoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void UpdateDownloadVideoStatusCompletedEventHandler(object sender, UpdateDownloadVideoStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateDownloadVideoStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdateDownloadVideoStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetPingDownloadRequestFlagIntervalMinCompletedEventHandler(object sender, GetPingDownloadRequestFlagIntervalMinCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPingDownloadRequestFlagIntervalMinCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPingDownloadRequestFlagIntervalMinCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadUrlRequest3CompletedEventHandler(object sender, EnqueueDownloadUrlRequest3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadUrlRequest3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadUrlRequest3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadUrlRequest2CompletedEventHandler(object sender, EnqueueDownloadUrlRequest2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadUrlRequest2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadUrlRequest2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadUrlRequest3CompletedEventHandler(object sender, DequeueDownloadUrlRequest3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadUrlRequest3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadUrlRequest3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadUrlRequest2CompletedEventHandler(object sender, DequeueDownloadUrlRequest2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadUrlRequest2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadUrlRequest2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void UpdateDownloadUrlRequestStatus2CompletedEventHandler(object sender, UpdateDownloadUrlRequestStatus2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateDownloadUrlRequestStatus2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdateDownloadUrlRequestStatus2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void BookmarkList2CompletedEventHandler(object sender, BookmarkList2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BookmarkList2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal BookmarkList2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadVideos4CompletedEventHandler(object sender, EnqueueDownloadVideos4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadVideos4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadVideos4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadVideos2CompletedEventHandler(object sender, EnqueueDownloadVideos2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadVideos2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadVideos2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EnqueueDownloadVideos3CompletedEventHandler(object sender, EnqueueDownloadVideos3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnqueueDownloadVideos3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal EnqueueDownloadVideos3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PublishPublicVideos2CompletedEventHandler(object sender, PublishPublicVideos2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublishPublicVideos2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal PublishPublicVideos2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PublishPublicVideos3CompletedEventHandler(object sender, PublishPublicVideos3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublishPublicVideos3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal PublishPublicVideos3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PublishPrivateVideos2CompletedEventHandler(object sender, PublishPrivateVideos2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublishPrivateVideos2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal PublishPrivateVideos2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PublishPrivateVideos3CompletedEventHandler(object sender, PublishPrivateVideos3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublishPrivateVideos3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal PublishPrivateVideos3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadVideo4CompletedEventHandler(object sender, DequeueDownloadVideo4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadVideo4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadVideo4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DequeueDownloadVideo2CompletedEventHandler(object sender, DequeueDownloadVideo2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DequeueDownloadVideo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DequeueDownloadVideo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void UpdateDownloadVideoStatus2CompletedEventHandler(object sender, UpdateDownloadVideoStatus2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateDownloadVideoStatus2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdateDownloadVideoStatus2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void MeasureContentNaughtynessWeightCompletedEventHandler(object sender, MeasureContentNaughtynessWeightCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeasureContentNaughtynessWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal MeasureContentNaughtynessWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DeleteThisVideoCompletedEventHandler(object sender, DeleteThisVideoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteThisVideoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DeleteThisVideoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a1CompletedEventHandler(object sender, a1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a2CompletedEventHandler(object sender, a2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a3CompletedEventHandler(object sender, a3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a4CompletedEventHandler(object sender, a4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a5CompletedEventHandler(object sender, a5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a6CompletedEventHandler(object sender, a6CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a6CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a7CompletedEventHandler(object sender, a7CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void a8CompletedEventHandler(object sender, a8CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class a8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal a8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void MktVIDCompletedEventHandler(object sender, MktVIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MktVIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal MktVIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void MktMECompletedEventHandler(object sender, MktMECompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MktMECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal MktMECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void ExperimentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void ReportErrorCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void ForwardCompletedEventHandler(object sender, ForwardCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ForwardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ForwardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void ForwardDBCompletedEventHandler(object sender, ForwardDBCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ForwardDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ForwardDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void TestMailCompletedEventHandler(object sender, TestMailCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TestMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal TestMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
