namespace Norrevik.Dbxl.Client {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IDbxlLicensing", Namespace="http://norrevik.com/webservices/")]
    public class IDbxlLicensing : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback AddLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLicenseFromFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseInfo2OperationCompleted;
        
        /// <remarks/>
        public event AddLicenseCompletedEventHandler AddLicenseCompleted;
        
        /// <remarks/>
        public event RemoveLicenseCompletedEventHandler RemoveLicenseCompleted;
        
        /// <remarks/>
        public event AddLicenseFromFileCompletedEventHandler AddLicenseFromFileCompleted;
        
        /// <remarks/>
        public event GetLicenseInfoCompletedEventHandler GetLicenseInfoCompleted;
        
        /// <remarks/>
        public event GetLicenseInfo2CompletedEventHandler GetLicenseInfo2Completed;
        /// <remarks/>
        public IDbxlLicensing() {
            this.Url = "http://localhost/qdabrawebservice/DbxlLicensing.asmx";
        }
        /// <remarks/>
        protected IDbxlLicensing(string url): 
                base(url, "DbxlLicensing.asmx") {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/AddLicense", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo AddLicense(string contactEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] licenseBlob) {
            object[] results = this.Invoke("AddLicense", new object[] {
                        contactEmail,
                        licenseBlob});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddLicense(string contactEmail, byte[] licenseBlob, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddLicense", new object[] {
                        contactEmail,
                        licenseBlob}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndAddLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void AddLicenseAsync(string contactEmail, byte[] licenseBlob) {
            this.AddLicenseAsync(contactEmail, licenseBlob, null);
        }
        
        /// <remarks/>
        public void AddLicenseAsync(string contactEmail, byte[] licenseBlob, object userState) {
            if ((this.AddLicenseOperationCompleted == null)) {
                this.AddLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLicenseOperationCompleted);
            }
            this.InvokeAsync("AddLicense", new object[] {
                        contactEmail,
                        licenseBlob}, this.AddLicenseOperationCompleted, userState);
        }
        
        private void OnAddLicenseOperationCompleted(object arg) {
            if ((this.AddLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddLicenseCompleted(this, new AddLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/RemoveLicense", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo RemoveLicense(string serialNumber) {
            object[] results = this.Invoke("RemoveLicense", new object[] {
                        serialNumber});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveLicense(string serialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveLicense", new object[] {
                        serialNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndRemoveLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveLicenseAsync(string serialNumber) {
            this.RemoveLicenseAsync(serialNumber, null);
        }
        
        /// <remarks/>
        public void RemoveLicenseAsync(string serialNumber, object userState) {
            if ((this.RemoveLicenseOperationCompleted == null)) {
                this.RemoveLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveLicenseOperationCompleted);
            }
            this.InvokeAsync("RemoveLicense", new object[] {
                        serialNumber}, this.RemoveLicenseOperationCompleted, userState);
        }
        
        private void OnRemoveLicenseOperationCompleted(object arg) {
            if ((this.RemoveLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveLicenseCompleted(this, new RemoveLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/AddLicenseFromFile", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo AddLicenseFromFile(string contactEmail, string filename) {
            object[] results = this.Invoke("AddLicenseFromFile", new object[] {
                        contactEmail,
                        filename});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddLicenseFromFile(string contactEmail, string filename, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddLicenseFromFile", new object[] {
                        contactEmail,
                        filename}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndAddLicenseFromFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void AddLicenseFromFileAsync(string contactEmail, string filename) {
            this.AddLicenseFromFileAsync(contactEmail, filename, null);
        }
        
        /// <remarks/>
        public void AddLicenseFromFileAsync(string contactEmail, string filename, object userState) {
            if ((this.AddLicenseFromFileOperationCompleted == null)) {
                this.AddLicenseFromFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLicenseFromFileOperationCompleted);
            }
            this.InvokeAsync("AddLicenseFromFile", new object[] {
                        contactEmail,
                        filename}, this.AddLicenseFromFileOperationCompleted, userState);
        }
        
        private void OnAddLicenseFromFileOperationCompleted(object arg) {
            if ((this.AddLicenseFromFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddLicenseFromFileCompleted(this, new AddLicenseFromFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetLicenseInfo", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetLicenseInfo([System.Xml.Serialization.XmlArrayItemAttribute("DBXLLicense")] out ArrayOfDBXLLicenseDBXLLicense[] licenses) {
            object[] results = this.Invoke("GetLicenseInfo", new object[0]);
            licenses = ((ArrayOfDBXLLicenseDBXLLicense[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLicenseInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLicenseInfo", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetLicenseInfo(System.IAsyncResult asyncResult, out ArrayOfDBXLLicenseDBXLLicense[] licenses) {
            object[] results = this.EndInvoke(asyncResult);
            licenses = ((ArrayOfDBXLLicenseDBXLLicense[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseInfoAsync() {
            this.GetLicenseInfoAsync(null);
        }
        
        /// <remarks/>
        public void GetLicenseInfoAsync(object userState) {
            if ((this.GetLicenseInfoOperationCompleted == null)) {
                this.GetLicenseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseInfoOperationCompleted);
            }
            this.InvokeAsync("GetLicenseInfo", new object[0], this.GetLicenseInfoOperationCompleted, userState);
        }
        
        private void OnGetLicenseInfoOperationCompleted(object arg) {
            if ((this.GetLicenseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseInfoCompleted(this, new GetLicenseInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetLicenseInfo2", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("DBXLLicense")]
        public ArrayOfDBXLLicenseDBXLLicense[] GetLicenseInfo2() {
            object[] results = this.Invoke("GetLicenseInfo2", new object[0]);
            return ((ArrayOfDBXLLicenseDBXLLicense[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLicenseInfo2(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLicenseInfo2", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ArrayOfDBXLLicenseDBXLLicense[] EndGetLicenseInfo2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArrayOfDBXLLicenseDBXLLicense[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseInfo2Async() {
            this.GetLicenseInfo2Async(null);
        }
        
        /// <remarks/>
        public void GetLicenseInfo2Async(object userState) {
            if ((this.GetLicenseInfo2OperationCompleted == null)) {
                this.GetLicenseInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseInfo2OperationCompleted);
            }
            this.InvokeAsync("GetLicenseInfo2", new object[0], this.GetLicenseInfo2OperationCompleted, userState);
        }
        
        private void OnGetLicenseInfo2OperationCompleted(object arg) {
            if ((this.GetLicenseInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseInfo2Completed(this, new GetLicenseInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
