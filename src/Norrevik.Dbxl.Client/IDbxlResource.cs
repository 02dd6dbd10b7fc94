#pragma warning disable 1591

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
    [System.Web.Services.WebServiceBindingAttribute(Name="IDbxlResource", Namespace="http://norrevik.com/webservices/")]
    public class IDbxlResource : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback CreateResourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyResourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteResourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResourceXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveResourceXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserResourceXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveUserResourceXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetUserResourceXmlOperationCompleted;
        
        /// <remarks/>
        protected IDbxlResource(string url) : base(url, "DbxlResource.asmx") {
        }
        
        /// <remarks/>
        public IDbxlResource() {
            this.Url = "http://localhost/qdabrawebservice/DbxlResource.asmx";
        }
        
        /// <remarks/>
        public event CreateResourceCompletedEventHandler CreateResourceCompleted;
        
        /// <remarks/>
        public event ModifyResourceCompletedEventHandler ModifyResourceCompleted;
        
        /// <remarks/>
        public event DeleteResourceCompletedEventHandler DeleteResourceCompleted;
        
        /// <remarks/>
        public event GetResourceXmlCompletedEventHandler GetResourceXmlCompleted;
        
        /// <remarks/>
        public event SaveResourceXmlCompletedEventHandler SaveResourceXmlCompleted;
        
        /// <remarks/>
        public event ListResourcesCompletedEventHandler ListResourcesCompleted;
        
        /// <remarks/>
        public event GetUserResourceXmlCompletedEventHandler GetUserResourceXmlCompleted;
        
        /// <remarks/>
        public event SaveUserResourceXmlCompletedEventHandler SaveUserResourceXmlCompleted;
        
        /// <remarks/>
        public event ResetUserResourceXmlCompletedEventHandler ResetUserResourceXmlCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/CreateResource", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo CreateResource(string docTypeName, string resourceName, string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> docID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> allowUserVersions) {
            object[] results = this.Invoke("CreateResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateResource(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndCreateResource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void CreateResourceAsync(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions) {
            this.CreateResourceAsync(docTypeName, resourceName, description, docID, allowUserVersions, null);
        }
        
        /// <remarks/>
        public void CreateResourceAsync(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions, object userState) {
            if ((this.CreateResourceOperationCompleted == null)) {
                this.CreateResourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateResourceOperationCompleted);
            }
            this.InvokeAsync("CreateResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions}, this.CreateResourceOperationCompleted, userState);
        }
        
        private void OnCreateResourceOperationCompleted(object arg) {
            if ((this.CreateResourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateResourceCompleted(this, new CreateResourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ModifyResource", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ModifyResource(string docTypeName, string resourceName, string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> docID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> allowUserVersions) {
            object[] results = this.Invoke("ModifyResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModifyResource(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ModifyResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndModifyResource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void ModifyResourceAsync(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions) {
            this.ModifyResourceAsync(docTypeName, resourceName, description, docID, allowUserVersions, null);
        }
        
        /// <remarks/>
        public void ModifyResourceAsync(string docTypeName, string resourceName, string description, System.Nullable<int> docID, System.Nullable<bool> allowUserVersions, object userState) {
            if ((this.ModifyResourceOperationCompleted == null)) {
                this.ModifyResourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyResourceOperationCompleted);
            }
            this.InvokeAsync("ModifyResource", new object[] {
                        docTypeName,
                        resourceName,
                        description,
                        docID,
                        allowUserVersions}, this.ModifyResourceOperationCompleted, userState);
        }
        
        private void OnModifyResourceOperationCompleted(object arg) {
            if ((this.ModifyResourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyResourceCompleted(this, new ModifyResourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/DeleteResource", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo DeleteResource(string docTypeName, string resourceName) {
            object[] results = this.Invoke("DeleteResource", new object[] {
                        docTypeName,
                        resourceName});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteResource(string docTypeName, string resourceName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteResource", new object[] {
                        docTypeName,
                        resourceName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndDeleteResource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteResourceAsync(string docTypeName, string resourceName) {
            this.DeleteResourceAsync(docTypeName, resourceName, null);
        }
        
        /// <remarks/>
        public void DeleteResourceAsync(string docTypeName, string resourceName, object userState) {
            if ((this.DeleteResourceOperationCompleted == null)) {
                this.DeleteResourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteResourceOperationCompleted);
            }
            this.InvokeAsync("DeleteResource", new object[] {
                        docTypeName,
                        resourceName}, this.DeleteResourceOperationCompleted, userState);
        }
        
        private void OnDeleteResourceOperationCompleted(object arg) {
            if ((this.DeleteResourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteResourceCompleted(this, new DeleteResourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetResourceXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetResourceXml(string docTypeName, string resourceName, out System.Xml.XmlNode resourceXml) {
            object[] results = this.Invoke("GetResourceXml", new object[] {
                        docTypeName,
                        resourceName});
            resourceXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResourceXml(string docTypeName, string resourceName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResourceXml", new object[] {
                        docTypeName,
                        resourceName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetResourceXml(System.IAsyncResult asyncResult, out System.Xml.XmlNode resourceXml) {
            object[] results = this.EndInvoke(asyncResult);
            resourceXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetResourceXmlAsync(string docTypeName, string resourceName) {
            this.GetResourceXmlAsync(docTypeName, resourceName, null);
        }
        
        /// <remarks/>
        public void GetResourceXmlAsync(string docTypeName, string resourceName, object userState) {
            if ((this.GetResourceXmlOperationCompleted == null)) {
                this.GetResourceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResourceXmlOperationCompleted);
            }
            this.InvokeAsync("GetResourceXml", new object[] {
                        docTypeName,
                        resourceName}, this.GetResourceXmlOperationCompleted, userState);
        }
        
        private void OnGetResourceXmlOperationCompleted(object arg) {
            if ((this.GetResourceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResourceXmlCompleted(this, new GetResourceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SaveResourceXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SaveResourceXml(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml) {
            object[] results = this.Invoke("SaveResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveResourceXml(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSaveResourceXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void SaveResourceXmlAsync(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml) {
            this.SaveResourceXmlAsync(docTypeName, resourceName, resourceXml, null);
        }
        
        /// <remarks/>
        public void SaveResourceXmlAsync(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml, object userState) {
            if ((this.SaveResourceXmlOperationCompleted == null)) {
                this.SaveResourceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveResourceXmlOperationCompleted);
            }
            this.InvokeAsync("SaveResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml}, this.SaveResourceXmlOperationCompleted, userState);
        }
        
        private void OnSaveResourceXmlOperationCompleted(object arg) {
            if ((this.SaveResourceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveResourceXmlCompleted(this, new SaveResourceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ListResources", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ListResources(string docTypeName, out ResourceInfo[] resources) {
            object[] results = this.Invoke("ListResources", new object[] {
                        docTypeName});
            resources = ((ResourceInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListResources(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListResources", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndListResources(System.IAsyncResult asyncResult, out ResourceInfo[] resources) {
            object[] results = this.EndInvoke(asyncResult);
            resources = ((ResourceInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void ListResourcesAsync(string docTypeName) {
            this.ListResourcesAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void ListResourcesAsync(string docTypeName, object userState) {
            if ((this.ListResourcesOperationCompleted == null)) {
                this.ListResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListResourcesOperationCompleted);
            }
            this.InvokeAsync("ListResources", new object[] {
                        docTypeName}, this.ListResourcesOperationCompleted, userState);
        }
        
        private void OnListResourcesOperationCompleted(object arg) {
            if ((this.ListResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListResourcesCompleted(this, new ListResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetUserResourceXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetUserResourceXml(string docTypeName, string resourceName, out System.Xml.XmlNode resourceXml) {
            object[] results = this.Invoke("GetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName});
            resourceXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserResourceXml(string docTypeName, string resourceName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetUserResourceXml(System.IAsyncResult asyncResult, out System.Xml.XmlNode resourceXml) {
            object[] results = this.EndInvoke(asyncResult);
            resourceXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserResourceXmlAsync(string docTypeName, string resourceName) {
            this.GetUserResourceXmlAsync(docTypeName, resourceName, null);
        }
        
        /// <remarks/>
        public void GetUserResourceXmlAsync(string docTypeName, string resourceName, object userState) {
            if ((this.GetUserResourceXmlOperationCompleted == null)) {
                this.GetUserResourceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserResourceXmlOperationCompleted);
            }
            this.InvokeAsync("GetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName}, this.GetUserResourceXmlOperationCompleted, userState);
        }
        
        private void OnGetUserResourceXmlOperationCompleted(object arg) {
            if ((this.GetUserResourceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserResourceXmlCompleted(this, new GetUserResourceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SaveUserResourceXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SaveUserResourceXml(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml) {
            object[] results = this.Invoke("SaveUserResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveUserResourceXml(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveUserResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSaveUserResourceXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void SaveUserResourceXmlAsync(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml) {
            this.SaveUserResourceXmlAsync(docTypeName, resourceName, resourceXml, null);
        }
        
        /// <remarks/>
        public void SaveUserResourceXmlAsync(string docTypeName, string resourceName, System.Xml.XmlNode resourceXml, object userState) {
            if ((this.SaveUserResourceXmlOperationCompleted == null)) {
                this.SaveUserResourceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveUserResourceXmlOperationCompleted);
            }
            this.InvokeAsync("SaveUserResourceXml", new object[] {
                        docTypeName,
                        resourceName,
                        resourceXml}, this.SaveUserResourceXmlOperationCompleted, userState);
        }
        
        private void OnSaveUserResourceXmlOperationCompleted(object arg) {
            if ((this.SaveUserResourceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveUserResourceXmlCompleted(this, new SaveUserResourceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ResetUserResourceXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ResetUserResourceXml(string docTypeName, string resourceName) {
            object[] results = this.Invoke("ResetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetUserResourceXml(string docTypeName, string resourceName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndResetUserResourceXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public void ResetUserResourceXmlAsync(string docTypeName, string resourceName) {
            this.ResetUserResourceXmlAsync(docTypeName, resourceName, null);
        }
        
        /// <remarks/>
        public void ResetUserResourceXmlAsync(string docTypeName, string resourceName, object userState) {
            if ((this.ResetUserResourceXmlOperationCompleted == null)) {
                this.ResetUserResourceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetUserResourceXmlOperationCompleted);
            }
            this.InvokeAsync("ResetUserResourceXml", new object[] {
                        docTypeName,
                        resourceName}, this.ResetUserResourceXmlOperationCompleted, userState);
        }
        
        private void OnResetUserResourceXmlOperationCompleted(object arg) {
            if ((this.ResetUserResourceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetUserResourceXmlCompleted(this, new ResetUserResourceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
