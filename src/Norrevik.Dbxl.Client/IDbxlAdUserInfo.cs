namespace Norrevik.Dbxl.Client {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IDbxlAdUserInfo", Namespace="http://norrevik.com/webservices/")]
    public class IDbxlAdUserInfo : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback GetMyDomainsOperationCompleted;
        
        internal IDbxlAdUserInfo(string url) : 
                base(url, "AdUserInfo.asmx")
        {
        }
        
        public IDbxlAdUserInfo() {
            this.Url = "http://localhost/qdabrawebservice/AdUserInfo.asmx";
        }
        
        /// <remarks/>
        public event GetMyDomainsCompletedEventHandler GetMyDomainsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMyDomains", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DomainInfo[] GetMyDomains() {
            object[] results = this.Invoke("GetMyDomains", new object[0]);
            return ((DomainInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyDomains(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyDomains", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public DomainInfo[] EndGetMyDomains(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DomainInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMyDomainsAsync() {
            this.GetMyDomainsAsync(null);
        }
        
        /// <remarks/>
        public void GetMyDomainsAsync(object userState) {
            if ((this.GetMyDomainsOperationCompleted == null)) {
                this.GetMyDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyDomainsOperationCompleted);
            }
            this.InvokeAsync("GetMyDomains", new object[0], this.GetMyDomainsOperationCompleted, userState);
        }
        
        private void OnGetMyDomainsOperationCompleted(object arg) {
            if ((this.GetMyDomainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyDomainsCompleted(this, new GetMyDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
