#pragma warning disable 1591

namespace Norrevik.Dbxl.Client {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Windows.Forms;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IDbxlDocumentService", Namespace="http://norrevik.com/webservices/")]
    public class IDbxlDocumentService : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback GetDocumentHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentFromRefIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnlockDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllDocumentsForTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateDocumentTypeNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateDocumentTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypeSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDocumentTypeSummariesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypeSummariesByGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareTemplateForSigningOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentTypeMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveDocumentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyDocumentsByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentSummaryByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyDocumentSummaryByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyListItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDocumentsHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchExOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeDocumentTypeOfDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypePermissionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitDocumentWithKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDocumentWithKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDocumentsNodeSetOperationCompleted;
        
        /// <remarks/>
        public event GetDocumentHistoryCompletedEventHandler GetDocumentHistoryCompleted;
        
        /// <remarks/>
        public event GetDocumentCompletedEventHandler GetDocumentCompleted;
        
        /// <remarks/>
        public event GetDocumentStringCompletedEventHandler GetDocumentStringCompleted;
        
        /// <remarks/>
        public event GetDocumentVersionCompletedEventHandler GetDocumentVersionCompleted;
        
        /// <remarks/>
        public event GetDocumentFromRefIdCompletedEventHandler GetDocumentFromRefIdCompleted;
        
        /// <remarks/>
        public event LockDocumentCompletedEventHandler LockDocumentCompleted;
        
        /// <remarks/>
        public event UnlockDocumentCompletedEventHandler UnlockDocumentCompleted;
        
        /// <remarks/>
        public event SubmitDocumentCompletedEventHandler SubmitDocumentCompleted;
        
        /// <remarks/>
        public event RemoveDocumentCompletedEventHandler RemoveDocumentCompleted;
        
        /// <remarks/>
        public event RemoveDocumentsCompletedEventHandler RemoveDocumentsCompleted;
        
        /// <remarks/>
        public event RemoveAllDocumentsForTypeCompletedEventHandler RemoveAllDocumentsForTypeCompleted;
        
        /// <remarks/>
        public event EnumerateDocumentTypeNamesCompletedEventHandler EnumerateDocumentTypeNamesCompleted;
        
        /// <remarks/>
        public event EnumerateDocumentTypesCompletedEventHandler EnumerateDocumentTypesCompleted;
        
        /// <remarks/>
        public event GetDocumentTypeCompletedEventHandler GetDocumentTypeCompleted;
        
        /// <remarks/>
        public event GetDocumentTypeSummaryCompletedEventHandler GetDocumentTypeSummaryCompleted;
        
        /// <remarks/>
        public event GetAllDocumentTypeSummariesCompletedEventHandler GetAllDocumentTypeSummariesCompleted;
        
        /// <remarks/>
        public event GetDocumentTypeSummariesByGroupCompletedEventHandler GetDocumentTypeSummariesByGroupCompleted;
        
        /// <remarks/>
        public event SetDocumentTypeCompletedEventHandler SetDocumentTypeCompleted;
        
        /// <remarks/>
        public event PrepareTemplateForSigningCompletedEventHandler PrepareTemplateForSigningCompleted;
        
        /// <remarks/>
        public event SetDocumentTypeMappingCompletedEventHandler SetDocumentTypeMappingCompleted;
        
        /// <remarks/>
        public event RemoveDocumentTypeCompletedEventHandler RemoveDocumentTypeCompleted;
        
        /// <remarks/>
        public event GetDocumentsByTypeCompletedEventHandler GetDocumentsByTypeCompleted;
        
        /// <remarks/>
        public event GetMyDocumentsByTypeCompletedEventHandler GetMyDocumentsByTypeCompleted;
        
        /// <remarks/>
        public event GetDocumentSummaryByTypeCompletedEventHandler GetDocumentSummaryByTypeCompleted;
        
        /// <remarks/>
        public event GetMyDocumentSummaryByTypeCompletedEventHandler GetMyDocumentSummaryByTypeCompleted;
        
        /// <remarks/>
        public event GetListItemsCompletedEventHandler GetListItemsCompleted;
        
        /// <remarks/>
        public event GetMyListItemsCompletedEventHandler GetMyListItemsCompleted;
        
        /// <remarks/>
        public event QueryDocumentsCompletedEventHandler QueryDocumentsCompleted;
        
        /// <remarks/>
        public event QueryDocumentsHistoryCompletedEventHandler QueryDocumentsHistoryCompleted;
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        public event SearchExCompletedEventHandler SearchExCompleted;
        
        /// <remarks/>
        public event ChangeDocumentTypeOfDocumentCompletedEventHandler ChangeDocumentTypeOfDocumentCompleted;
        
        /// <remarks/>
        public event GetDocumentTypeIdCompletedEventHandler GetDocumentTypeIdCompleted;
        
        /// <remarks/>
        public event GetDocumentTypePermissionInfoCompletedEventHandler GetDocumentTypePermissionInfoCompleted;
        
        /// <remarks/>
        public event SubmitDocumentWithKeyCompletedEventHandler SubmitDocumentWithKeyCompleted;
        
        /// <remarks/>
        public event QueryDocumentWithKeyCompletedEventHandler QueryDocumentWithKeyCompleted;
        
        /// <remarks/>
        public event QueryDocumentsNodeSetCompletedEventHandler QueryDocumentsNodeSetCompleted;

        protected IDbxlDocumentService(string url) : base(url, "DbxlDocumentService.asmx") {
        }

        /// <remarks/>
        public IDbxlDocumentService() {
            this.Url = "http://localhost/qdabrawebservice/DbxlDocumentService.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentHistory", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentHistory(int docId, out DocumentInfo[] docInfo) {
            object[] results = this.Invoke("GetDocumentHistory", new object[] {
                        docId});
            docInfo = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentHistory(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentHistory", new object[] {
                        docId}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndGetDocumentHistory(System.IAsyncResult asyncResult, out DocumentInfo[] docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }


        public void GetDocumentHistoryAsync(int docId) {
            this.GetDocumentHistoryAsync(docId, null);
        }

        /// <remarks/>
        public void GetDocumentHistoryAsync(int docId, object userState) {
            if ((this.GetDocumentHistoryOperationCompleted == null)) {
                this.GetDocumentHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentHistoryOperationCompleted);
            }
            this.InvokeAsync("GetDocumentHistory", new object[] {
                        docId}, this.GetDocumentHistoryOperationCompleted, userState);
        }

        private void OnGetDocumentHistoryOperationCompleted(object arg) {
            if ((this.GetDocumentHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentHistoryCompleted(this, new GetDocumentHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocument(int docId, out DocumentInfo docInfo) {
            object[] results = this.Invoke("GetDocument", new object[] {
                        docId});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        

        /// <remarks/>
        public System.IAsyncResult BeginGetDocument(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocument", new object[] {
                        docId}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndGetDocument(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentAsync(int docId) {
            this.GetDocumentAsync(docId, null);
        }

        /// <remarks/>
        public void GetDocumentAsync(int docId, object userState) {
            if ((this.GetDocumentOperationCompleted == null)) {
                this.GetDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentOperationCompleted);
            }
            this.InvokeAsync("GetDocument", new object[] {
                        docId}, this.GetDocumentOperationCompleted, userState);
        }

        private void OnGetDocumentOperationCompleted(object arg) {
            if ((this.GetDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentCompleted(this, new GetDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentString", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentString(int docId, out DocumentStringInfo docInfo) {
            object[] results = this.Invoke("GetDocumentString", new object[] {
                        docId});
            docInfo = ((DocumentStringInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentString(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentString", new object[] {
                        docId}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentString(System.IAsyncResult asyncResult, out DocumentStringInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentStringInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentStringAsync(int docId) {
            this.GetDocumentStringAsync(docId, null);
        }
        
        /// <remarks/>
        public void GetDocumentStringAsync(int docId, object userState) {
            if ((this.GetDocumentStringOperationCompleted == null)) {
                this.GetDocumentStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentStringOperationCompleted);
            }
            this.InvokeAsync("GetDocumentString", new object[] {
                        docId}, this.GetDocumentStringOperationCompleted, userState);
        }
        
        private void OnGetDocumentStringOperationCompleted(object arg) {
            if ((this.GetDocumentStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentStringCompleted(this, new GetDocumentStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentVersion", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentVersion(int docId, int version, out DocumentInfo docInfo) {
            object[] results = this.Invoke("GetDocumentVersion", new object[] {
                        docId,
                        version});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentVersion(int docId, int version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentVersion", new object[] {
                        docId,
                        version}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentVersion(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentVersionAsync(int docId, int version) {
            this.GetDocumentVersionAsync(docId, version, null);
        }
        
        /// <remarks/>
        public void GetDocumentVersionAsync(int docId, int version, object userState) {
            if ((this.GetDocumentVersionOperationCompleted == null)) {
                this.GetDocumentVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentVersionOperationCompleted);
            }
            this.InvokeAsync("GetDocumentVersion", new object[] {
                        docId,
                        version}, this.GetDocumentVersionOperationCompleted, userState);
        }
        
        private void OnGetDocumentVersionOperationCompleted(object arg) {
            if ((this.GetDocumentVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentVersionCompleted(this, new GetDocumentVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentFromRefId", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentFromRefId(string docTypeName, string refId, int version, out DocumentInfo docInfo) {
            object[] results = this.Invoke("GetDocumentFromRefId", new object[] {
                        docTypeName,
                        refId,
                        version});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentFromRefId(string docTypeName, string refId, int version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentFromRefId", new object[] {
                        docTypeName,
                        refId,
                        version}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentFromRefId(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentFromRefIdAsync(string docTypeName, string refId, int version) {
            this.GetDocumentFromRefIdAsync(docTypeName, refId, version, null);
        }
        
        /// <remarks/>
        public void GetDocumentFromRefIdAsync(string docTypeName, string refId, int version, object userState) {
            if ((this.GetDocumentFromRefIdOperationCompleted == null)) {
                this.GetDocumentFromRefIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentFromRefIdOperationCompleted);
            }
            this.InvokeAsync("GetDocumentFromRefId", new object[] {
                        docTypeName,
                        refId,
                        version}, this.GetDocumentFromRefIdOperationCompleted, userState);
        }
        
        private void OnGetDocumentFromRefIdOperationCompleted(object arg) {
            if ((this.GetDocumentFromRefIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentFromRefIdCompleted(this, new GetDocumentFromRefIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/LockDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo LockDocument(int docId, string lockComments, out DocumentInfo docInfo) {
            object[] results = this.Invoke("LockDocument", new object[] {
                        docId,
                        lockComments});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLockDocument(int docId, string lockComments, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockDocument", new object[] {
                        docId,
                        lockComments}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndLockDocument(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void LockDocumentAsync(int docId, string lockComments) {
            this.LockDocumentAsync(docId, lockComments, null);
        }
        
        /// <remarks/>
        public void LockDocumentAsync(int docId, string lockComments, object userState) {
            if ((this.LockDocumentOperationCompleted == null)) {
                this.LockDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockDocumentOperationCompleted);
            }
            this.InvokeAsync("LockDocument", new object[] {
                        docId,
                        lockComments}, this.LockDocumentOperationCompleted, userState);
        }
        
        private void OnLockDocumentOperationCompleted(object arg) {
            if ((this.LockDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockDocumentCompleted(this, new LockDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/UnlockDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo UnlockDocument(int docId, out DocumentInfo docInfo) {
            object[] results = this.Invoke("UnlockDocument", new object[] {
                        docId});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUnlockDocument(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnlockDocument", new object[] {
                        docId}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndUnlockDocument(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void UnlockDocumentAsync(int docId) {
            this.UnlockDocumentAsync(docId, null);
        }
        
        /// <remarks/>
        public void UnlockDocumentAsync(int docId, object userState) {
            if ((this.UnlockDocumentOperationCompleted == null)) {
                this.UnlockDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnlockDocumentOperationCompleted);
            }
            this.InvokeAsync("UnlockDocument", new object[] {
                        docId}, this.UnlockDocumentOperationCompleted, userState);
        }
        
        private void OnUnlockDocumentOperationCompleted(object arg) {
            if ((this.UnlockDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UnlockDocumentCompleted(this, new UnlockDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SubmitDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SubmitDocument(string docTypeName, string xml, string name, string author, string description, out int docId, out string refId) {
            object[] results = this.Invoke("SubmitDocument", new object[] {
                        docTypeName,
                        xml,
                        name,
                        author,
                        description});
            docId = ((int)(results[1]));
            refId = ((string)(results[2]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitDocument(string docTypeName, string xml, string name, string author, string description, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitDocument", new object[] {
                        docTypeName,
                        xml,
                        name,
                        author,
                        description}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSubmitDocument(System.IAsyncResult asyncResult, out int docId, out string refId) {
            object[] results = this.EndInvoke(asyncResult);
            docId = ((int)(results[1]));
            refId = ((string)(results[2]));
            return ((StatusInfo)(results[0]));
        }
        
        public void SubmitDocumentAsync(string docTypeName, string xml, string name, string author, string description) {
            this.SubmitDocumentAsync(docTypeName, xml, name, author, description, null);
        }
        
        /// <remarks/>
        public void SubmitDocumentAsync(string docTypeName, string xml, string name, string author, string description, object userState) {
            if ((this.SubmitDocumentOperationCompleted == null)) {
                this.SubmitDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitDocumentOperationCompleted);
            }
            this.InvokeAsync("SubmitDocument", new object[] {
                        docTypeName,
                        xml,
                        name,
                        author,
                        description}, this.SubmitDocumentOperationCompleted, userState);
        }
        
        private void OnSubmitDocumentOperationCompleted(object arg) {
            if ((this.SubmitDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitDocumentCompleted(this, new SubmitDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/RemoveDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo RemoveDocument(int docId) {
            object[] results = this.Invoke("RemoveDocument", new object[] {
                        docId});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveDocument(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveDocument", new object[] {
                        docId}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndRemoveDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void RemoveDocumentAsync(int docId) {
            this.RemoveDocumentAsync(docId, null);
        }
        
        /// <remarks/>
        public void RemoveDocumentAsync(int docId, object userState) {
            if ((this.RemoveDocumentOperationCompleted == null)) {
                this.RemoveDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDocumentOperationCompleted);
            }
            this.InvokeAsync("RemoveDocument", new object[] {
                        docId}, this.RemoveDocumentOperationCompleted, userState);
        }
        
        private void OnRemoveDocumentOperationCompleted(object arg) {
            if ((this.RemoveDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveDocumentCompleted(this, new RemoveDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/RemoveDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo RemoveDocuments(int[] docIds) {
            object[] results = this.Invoke("RemoveDocuments", new object[] {
                        docIds});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveDocuments(int[] docIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveDocuments", new object[] {
                        docIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndRemoveDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void RemoveDocumentsAsync(int[] docIds) {
            this.RemoveDocumentsAsync(docIds, null);
        }
        
        /// <remarks/>
        public void RemoveDocumentsAsync(int[] docIds, object userState) {
            if ((this.RemoveDocumentsOperationCompleted == null)) {
                this.RemoveDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDocumentsOperationCompleted);
            }
            this.InvokeAsync("RemoveDocuments", new object[] {
                        docIds}, this.RemoveDocumentsOperationCompleted, userState);
        }
        
        private void OnRemoveDocumentsOperationCompleted(object arg) {
            if ((this.RemoveDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveDocumentsCompleted(this, new RemoveDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/RemoveAllDocumentsForType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo RemoveAllDocumentsForType(string docTypeName) {
            object[] results = this.Invoke("RemoveAllDocumentsForType", new object[] {
                        docTypeName});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllDocumentsForType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllDocumentsForType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndRemoveAllDocumentsForType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void RemoveAllDocumentsForTypeAsync(string docTypeName) {
            this.RemoveAllDocumentsForTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void RemoveAllDocumentsForTypeAsync(string docTypeName, object userState) {
            if ((this.RemoveAllDocumentsForTypeOperationCompleted == null)) {
                this.RemoveAllDocumentsForTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllDocumentsForTypeOperationCompleted);
            }
            this.InvokeAsync("RemoveAllDocumentsForType", new object[] {
                        docTypeName}, this.RemoveAllDocumentsForTypeOperationCompleted, userState);
        }
        
        private void OnRemoveAllDocumentsForTypeOperationCompleted(object arg) {
            if ((this.RemoveAllDocumentsForTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllDocumentsForTypeCompleted(this, new RemoveAllDocumentsForTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/EnumerateDocumentTypeNames", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo EnumerateDocumentTypeNames(out string[] docTypeNames) {
            object[] results = this.Invoke("EnumerateDocumentTypeNames", new object[0]);
            docTypeNames = ((string[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateDocumentTypeNames(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateDocumentTypeNames", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndEnumerateDocumentTypeNames(System.IAsyncResult asyncResult, out string[] docTypeNames) {
            object[] results = this.EndInvoke(asyncResult);
            docTypeNames = ((string[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void EnumerateDocumentTypeNamesAsync() {
            this.EnumerateDocumentTypeNamesAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateDocumentTypeNamesAsync(object userState) {
            if ((this.EnumerateDocumentTypeNamesOperationCompleted == null)) {
                this.EnumerateDocumentTypeNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateDocumentTypeNamesOperationCompleted);
            }
            this.InvokeAsync("EnumerateDocumentTypeNames", new object[0], this.EnumerateDocumentTypeNamesOperationCompleted, userState);
        }
        
        private void OnEnumerateDocumentTypeNamesOperationCompleted(object arg) {
            if ((this.EnumerateDocumentTypeNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateDocumentTypeNamesCompleted(this, new EnumerateDocumentTypeNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/EnumerateDocumentTypes", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo EnumerateDocumentTypes(out DocumentTypeInfo[] docTypes) {
            object[] results = this.Invoke("EnumerateDocumentTypes", new object[0]);
            docTypes = ((DocumentTypeInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateDocumentTypes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateDocumentTypes", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndEnumerateDocumentTypes(System.IAsyncResult asyncResult, out DocumentTypeInfo[] docTypes) {
            object[] results = this.EndInvoke(asyncResult);
            docTypes = ((DocumentTypeInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void EnumerateDocumentTypesAsync() {
            this.EnumerateDocumentTypesAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateDocumentTypesAsync(object userState) {
            if ((this.EnumerateDocumentTypesOperationCompleted == null)) {
                this.EnumerateDocumentTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateDocumentTypesOperationCompleted);
            }
            this.InvokeAsync("EnumerateDocumentTypes", new object[0], this.EnumerateDocumentTypesOperationCompleted, userState);
        }
        
        private void OnEnumerateDocumentTypesOperationCompleted(object arg) {
            if ((this.EnumerateDocumentTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateDocumentTypesCompleted(this, new EnumerateDocumentTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentType(string docTypeName, out DocumentTypeInfo docType) {
            object[] results = this.Invoke("GetDocumentType", new object[] {
                        docTypeName});
            docType = ((DocumentTypeInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentType(System.IAsyncResult asyncResult, out DocumentTypeInfo docType) {
            object[] results = this.EndInvoke(asyncResult);
            docType = ((DocumentTypeInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentTypeAsync(string docTypeName) {
            this.GetDocumentTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void GetDocumentTypeAsync(string docTypeName, object userState) {
            if ((this.GetDocumentTypeOperationCompleted == null)) {
                this.GetDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("GetDocumentType", new object[] {
                        docTypeName}, this.GetDocumentTypeOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypeOperationCompleted(object arg) {
            if ((this.GetDocumentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypeCompleted(this, new GetDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentTypeSummary", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentTypeSummary(string docTypeName, out DocumentTypeSummaryInfo docType) {
            object[] results = this.Invoke("GetDocumentTypeSummary", new object[] {
                        docTypeName});
            docType = ((DocumentTypeSummaryInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentTypeSummary(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentTypeSummary", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentTypeSummary(System.IAsyncResult asyncResult, out DocumentTypeSummaryInfo docType) {
            object[] results = this.EndInvoke(asyncResult);
            docType = ((DocumentTypeSummaryInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentTypeSummaryAsync(string docTypeName) {
            this.GetDocumentTypeSummaryAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void GetDocumentTypeSummaryAsync(string docTypeName, object userState) {
            if ((this.GetDocumentTypeSummaryOperationCompleted == null)) {
                this.GetDocumentTypeSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypeSummaryOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTypeSummary", new object[] {
                        docTypeName}, this.GetDocumentTypeSummaryOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypeSummaryOperationCompleted(object arg) {
            if ((this.GetDocumentTypeSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypeSummaryCompleted(this, new GetDocumentTypeSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetAllDocumentTypeSummaries", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetAllDocumentTypeSummaries(out DocumentTypeSummaryInfo[] docTypeSummaryInfo) {
            object[] results = this.Invoke("GetAllDocumentTypeSummaries", new object[0]);
            docTypeSummaryInfo = ((DocumentTypeSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllDocumentTypeSummaries(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllDocumentTypeSummaries", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetAllDocumentTypeSummaries(System.IAsyncResult asyncResult, out DocumentTypeSummaryInfo[] docTypeSummaryInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docTypeSummaryInfo = ((DocumentTypeSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetAllDocumentTypeSummariesAsync() {
            this.GetAllDocumentTypeSummariesAsync(null);
        }
        
        /// <remarks/>
        public void GetAllDocumentTypeSummariesAsync(object userState) {
            if ((this.GetAllDocumentTypeSummariesOperationCompleted == null)) {
                this.GetAllDocumentTypeSummariesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentTypeSummariesOperationCompleted);
            }
            this.InvokeAsync("GetAllDocumentTypeSummaries", new object[0], this.GetAllDocumentTypeSummariesOperationCompleted, userState);
        }
        
        private void OnGetAllDocumentTypeSummariesOperationCompleted(object arg) {
            if ((this.GetAllDocumentTypeSummariesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDocumentTypeSummariesCompleted(this, new GetAllDocumentTypeSummariesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentTypeSummariesByGroup", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentTypeSummariesByGroup(string groupName, out DocumentTypeSummaryInfo[] docTypeSummaryInfo) {
            object[] results = this.Invoke("GetDocumentTypeSummariesByGroup", new object[] {
                        groupName});
            docTypeSummaryInfo = ((DocumentTypeSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentTypeSummariesByGroup(string groupName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentTypeSummariesByGroup", new object[] {
                        groupName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentTypeSummariesByGroup(System.IAsyncResult asyncResult, out DocumentTypeSummaryInfo[] docTypeSummaryInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docTypeSummaryInfo = ((DocumentTypeSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentTypeSummariesByGroupAsync(string groupName) {
            this.GetDocumentTypeSummariesByGroupAsync(groupName, null);
        }
        
        /// <remarks/>
        public void GetDocumentTypeSummariesByGroupAsync(string groupName, object userState) {
            if ((this.GetDocumentTypeSummariesByGroupOperationCompleted == null)) {
                this.GetDocumentTypeSummariesByGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypeSummariesByGroupOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTypeSummariesByGroup", new object[] {
                        groupName}, this.GetDocumentTypeSummariesByGroupOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypeSummariesByGroupOperationCompleted(object arg) {
            if ((this.GetDocumentTypeSummariesByGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypeSummariesByGroupCompleted(this, new GetDocumentTypeSummariesByGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SetDocumentType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SetDocumentType(DocumentTypeInfo docType, string overrideDbConnectionString, string overrideEnumDbDatabase) {
            object[] results = this.Invoke("SetDocumentType", new object[] {
                        docType,
                        overrideDbConnectionString,
                        overrideEnumDbDatabase});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetDocumentType(DocumentTypeInfo docType, string overrideDbConnectionString, string overrideEnumDbDatabase, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDocumentType", new object[] {
                        docType,
                        overrideDbConnectionString,
                        overrideEnumDbDatabase}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSetDocumentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void SetDocumentTypeAsync(DocumentTypeInfo docType, string overrideDbConnectionString, string overrideEnumDbDatabase) {
            this.SetDocumentTypeAsync(docType, overrideDbConnectionString, overrideEnumDbDatabase, null);
        }
        
        /// <remarks/>
        public void SetDocumentTypeAsync(DocumentTypeInfo docType, string overrideDbConnectionString, string overrideEnumDbDatabase, object userState) {
            if ((this.SetDocumentTypeOperationCompleted == null)) {
                this.SetDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("SetDocumentType", new object[] {
                        docType,
                        overrideDbConnectionString,
                        overrideEnumDbDatabase}, this.SetDocumentTypeOperationCompleted, userState);
        }
        
        private void OnSetDocumentTypeOperationCompleted(object arg) {
            if ((this.SetDocumentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentTypeCompleted(this, new SetDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/PrepareTemplateForSigning", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo PrepareTemplateForSigning(string docType, string overrideEnumDbDatabase, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] template) {
            object[] results = this.Invoke("PrepareTemplateForSigning", new object[] {
                        docType,
                        overrideEnumDbDatabase,
                        template});
            template = ((byte[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrepareTemplateForSigning(string docType, string overrideEnumDbDatabase, byte[] template, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrepareTemplateForSigning", new object[] {
                        docType,
                        overrideEnumDbDatabase,
                        template}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndPrepareTemplateForSigning(System.IAsyncResult asyncResult, out byte[] template) {
            object[] results = this.EndInvoke(asyncResult);
            template = ((byte[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void PrepareTemplateForSigningAsync(string docType, string overrideEnumDbDatabase, byte[] template) {
            this.PrepareTemplateForSigningAsync(docType, overrideEnumDbDatabase, template, null);
        }
        
        /// <remarks/>
        public void PrepareTemplateForSigningAsync(string docType, string overrideEnumDbDatabase, byte[] template, object userState) {
            if ((this.PrepareTemplateForSigningOperationCompleted == null)) {
                this.PrepareTemplateForSigningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareTemplateForSigningOperationCompleted);
            }
            this.InvokeAsync("PrepareTemplateForSigning", new object[] {
                        docType,
                        overrideEnumDbDatabase,
                        template}, this.PrepareTemplateForSigningOperationCompleted, userState);
        }
        
        private void OnPrepareTemplateForSigningOperationCompleted(object arg) {
            if ((this.PrepareTemplateForSigningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareTemplateForSigningCompleted(this, new PrepareTemplateForSigningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SetDocumentTypeMapping", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SetDocumentTypeMapping(string docTypeName, NodeMapInfo mappingInfo) {
            object[] results = this.Invoke("SetDocumentTypeMapping", new object[] {
                        docTypeName,
                        mappingInfo});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetDocumentTypeMapping(string docTypeName, NodeMapInfo mappingInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDocumentTypeMapping", new object[] {
                        docTypeName,
                        mappingInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSetDocumentTypeMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void SetDocumentTypeMappingAsync(string docTypeName, NodeMapInfo mappingInfo) {
            this.SetDocumentTypeMappingAsync(docTypeName, mappingInfo, null);
        }
        
        /// <remarks/>
        public void SetDocumentTypeMappingAsync(string docTypeName, NodeMapInfo mappingInfo, object userState) {
            if ((this.SetDocumentTypeMappingOperationCompleted == null)) {
                this.SetDocumentTypeMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentTypeMappingOperationCompleted);
            }
            this.InvokeAsync("SetDocumentTypeMapping", new object[] {
                        docTypeName,
                        mappingInfo}, this.SetDocumentTypeMappingOperationCompleted, userState);
        }
        
        private void OnSetDocumentTypeMappingOperationCompleted(object arg) {
            if ((this.SetDocumentTypeMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentTypeMappingCompleted(this, new SetDocumentTypeMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/RemoveDocumentType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo RemoveDocumentType(string docTypeName) {
            object[] results = this.Invoke("RemoveDocumentType", new object[] {
                        docTypeName});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveDocumentType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveDocumentType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndRemoveDocumentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void RemoveDocumentTypeAsync(string docTypeName) {
            this.RemoveDocumentTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void RemoveDocumentTypeAsync(string docTypeName, object userState) {
            if ((this.RemoveDocumentTypeOperationCompleted == null)) {
                this.RemoveDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("RemoveDocumentType", new object[] {
                        docTypeName}, this.RemoveDocumentTypeOperationCompleted, userState);
        }
        
        private void OnRemoveDocumentTypeOperationCompleted(object arg) {
            if ((this.RemoveDocumentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveDocumentTypeCompleted(this, new RemoveDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentsByType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentsByType(string docTypeName, out DocumentInfo[] docInfos) {
            object[] results = this.Invoke("GetDocumentsByType", new object[] {
                        docTypeName});
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentsByType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentsByType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentsByType(System.IAsyncResult asyncResult, out DocumentInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentsByTypeAsync(string docTypeName) {
            this.GetDocumentsByTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void GetDocumentsByTypeAsync(string docTypeName, object userState) {
            if ((this.GetDocumentsByTypeOperationCompleted == null)) {
                this.GetDocumentsByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsByTypeOperationCompleted);
            }
            this.InvokeAsync("GetDocumentsByType", new object[] {
                        docTypeName}, this.GetDocumentsByTypeOperationCompleted, userState);
        }
        
        private void OnGetDocumentsByTypeOperationCompleted(object arg) {
            if ((this.GetDocumentsByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentsByTypeCompleted(this, new GetDocumentsByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMyDocumentsByType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetMyDocumentsByType(string docTypeName, out DocumentInfo[] docInfos) {
            object[] results = this.Invoke("GetMyDocumentsByType", new object[] {
                        docTypeName});
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyDocumentsByType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyDocumentsByType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetMyDocumentsByType(System.IAsyncResult asyncResult, out DocumentInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetMyDocumentsByTypeAsync(string docTypeName) {
            this.GetMyDocumentsByTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void GetMyDocumentsByTypeAsync(string docTypeName, object userState) {
            if ((this.GetMyDocumentsByTypeOperationCompleted == null)) {
                this.GetMyDocumentsByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyDocumentsByTypeOperationCompleted);
            }
            this.InvokeAsync("GetMyDocumentsByType", new object[] {
                        docTypeName}, this.GetMyDocumentsByTypeOperationCompleted, userState);
        }
        
        private void OnGetMyDocumentsByTypeOperationCompleted(object arg) {
            if ((this.GetMyDocumentsByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyDocumentsByTypeCompleted(this, new GetMyDocumentsByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentSummaryByType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentSummaryByType(string docTypeName, int[] docIds, string xpathFilter, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.Invoke("GetDocumentSummaryByType", new object[] {
                        docTypeName,
                        docIds,
                        xpathFilter});
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentSummaryByType(string docTypeName, int[] docIds, string xpathFilter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentSummaryByType", new object[] {
                        docTypeName,
                        docIds,
                        xpathFilter}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentSummaryByType(System.IAsyncResult asyncResult, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentSummaryByTypeAsync(string docTypeName, int[] docIds, string xpathFilter) {
            this.GetDocumentSummaryByTypeAsync(docTypeName, docIds, xpathFilter, null);
        }
        
        /// <remarks/>
        public void GetDocumentSummaryByTypeAsync(string docTypeName, int[] docIds, string xpathFilter, object userState) {
            if ((this.GetDocumentSummaryByTypeOperationCompleted == null)) {
                this.GetDocumentSummaryByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentSummaryByTypeOperationCompleted);
            }
            this.InvokeAsync("GetDocumentSummaryByType", new object[] {
                        docTypeName,
                        docIds,
                        xpathFilter}, this.GetDocumentSummaryByTypeOperationCompleted, userState);
        }
        
        private void OnGetDocumentSummaryByTypeOperationCompleted(object arg) {
            if ((this.GetDocumentSummaryByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentSummaryByTypeCompleted(this, new GetDocumentSummaryByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMyDocumentSummaryByType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetMyDocumentSummaryByType(string docTypeName, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.Invoke("GetMyDocumentSummaryByType", new object[] {
                        docTypeName});
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyDocumentSummaryByType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyDocumentSummaryByType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetMyDocumentSummaryByType(System.IAsyncResult asyncResult, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetMyDocumentSummaryByTypeAsync(string docTypeName) {
            this.GetMyDocumentSummaryByTypeAsync(docTypeName, null);
        }
        
        /// <remarks/>
        public void GetMyDocumentSummaryByTypeAsync(string docTypeName, object userState) {
            if ((this.GetMyDocumentSummaryByTypeOperationCompleted == null)) {
                this.GetMyDocumentSummaryByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyDocumentSummaryByTypeOperationCompleted);
            }
            this.InvokeAsync("GetMyDocumentSummaryByType", new object[] {
                        docTypeName}, this.GetMyDocumentSummaryByTypeOperationCompleted, userState);
        }
        
        private void OnGetMyDocumentSummaryByTypeOperationCompleted(object arg) {
            if ((this.GetMyDocumentSummaryByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyDocumentSummaryByTypeCompleted(this, new GetMyDocumentSummaryByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetListItems", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetListItemsResponse", Namespace="http://norrevik.com/webservices/", IsNullable=true)]
        public GetListItemsResponse GetListItems([System.Xml.Serialization.XmlElementAttribute("GetListItems", Namespace="http://norrevik.com/webservices/")] GetListItems GetListItems1) {
            object[] results = this.Invoke("GetListItems", new object[] {
                        GetListItems1});
            return ((GetListItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetListItems(GetListItems GetListItems1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItems", new object[] {
                        GetListItems1}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetListItemsResponse EndGetListItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetListItemsResponse)(results[0]));
        }
        
        public void GetListItemsAsync(GetListItems GetListItems1) {
            this.GetListItemsAsync(GetListItems1, null);
        }
        
        /// <remarks/>
        public void GetListItemsAsync(GetListItems GetListItems1, object userState) {
            if ((this.GetListItemsOperationCompleted == null)) {
                this.GetListItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemsOperationCompleted);
            }
            this.InvokeAsync("GetListItems", new object[] {
                        GetListItems1}, this.GetListItemsOperationCompleted, userState);
        }
        
        private void OnGetListItemsOperationCompleted(object arg) {
            if ((this.GetListItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListItemsCompleted(this, new GetListItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMyListItems", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMyListItemsResponse", Namespace="http://norrevik.com/webservices/", IsNullable=true)]
        public GetMyListItemsResponse GetMyListItems([System.Xml.Serialization.XmlElementAttribute("GetMyListItems", Namespace="http://norrevik.com/webservices/")] GetMyListItems GetMyListItems1) {
            object[] results = this.Invoke("GetMyListItems", new object[] {
                        GetMyListItems1});
            return ((GetMyListItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyListItems(GetMyListItems GetMyListItems1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyListItems", new object[] {
                        GetMyListItems1}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetMyListItemsResponse EndGetMyListItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetMyListItemsResponse)(results[0]));
        }
        
        public void GetMyListItemsAsync(GetMyListItems GetMyListItems1) {
            this.GetMyListItemsAsync(GetMyListItems1, null);
        }
        
        /// <remarks/>
        public void GetMyListItemsAsync(GetMyListItems GetMyListItems1, object userState) {
            if ((this.GetMyListItemsOperationCompleted == null)) {
                this.GetMyListItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyListItemsOperationCompleted);
            }
            this.InvokeAsync("GetMyListItems", new object[] {
                        GetMyListItems1}, this.GetMyListItemsOperationCompleted, userState);
        }
        
        private void OnGetMyListItemsOperationCompleted(object arg) {
            if ((this.GetMyListItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyListItemsCompleted(this, new GetMyListItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/QueryDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo QueryDocuments(string docTypeName, string xpath, IndexQueryInfo queryInfo, out DocumentInfo[] docInfos) {
            object[] results = this.Invoke("QueryDocuments", new object[] {
                        docTypeName,
                        xpath,
                        queryInfo});
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryDocuments(string docTypeName, string xpath, IndexQueryInfo queryInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDocuments", new object[] {
                        docTypeName,
                        xpath,
                        queryInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndQueryDocuments(System.IAsyncResult asyncResult, out DocumentInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void QueryDocumentsAsync(string docTypeName, string xpath, IndexQueryInfo queryInfo) {
            this.QueryDocumentsAsync(docTypeName, xpath, queryInfo, null);
        }
        
        /// <remarks/>
        public void QueryDocumentsAsync(string docTypeName, string xpath, IndexQueryInfo queryInfo, object userState) {
            if ((this.QueryDocumentsOperationCompleted == null)) {
                this.QueryDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDocumentsOperationCompleted);
            }
            this.InvokeAsync("QueryDocuments", new object[] {
                        docTypeName,
                        xpath,
                        queryInfo}, this.QueryDocumentsOperationCompleted, userState);
        }
        
        private void OnQueryDocumentsOperationCompleted(object arg) {
            if ((this.QueryDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDocumentsCompleted(this, new QueryDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/QueryDocumentsHistory", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo QueryDocumentsHistory(string docTypeName, string xpath, out DocumentInfo[] docInfos) {
            object[] results = this.Invoke("QueryDocumentsHistory", new object[] {
                        docTypeName,
                        xpath});
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryDocumentsHistory(string docTypeName, string xpath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDocumentsHistory", new object[] {
                        docTypeName,
                        xpath}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndQueryDocumentsHistory(System.IAsyncResult asyncResult, out DocumentInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void QueryDocumentsHistoryAsync(string docTypeName, string xpath) {
            this.QueryDocumentsHistoryAsync(docTypeName, xpath, null);
        }
        
        /// <remarks/>
        public void QueryDocumentsHistoryAsync(string docTypeName, string xpath, object userState) {
            if ((this.QueryDocumentsHistoryOperationCompleted == null)) {
                this.QueryDocumentsHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDocumentsHistoryOperationCompleted);
            }
            this.InvokeAsync("QueryDocumentsHistory", new object[] {
                        docTypeName,
                        xpath}, this.QueryDocumentsHistoryOperationCompleted, userState);
        }
        
        private void OnQueryDocumentsHistoryOperationCompleted(object arg) {
            if ((this.QueryDocumentsHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDocumentsHistoryCompleted(this, new QueryDocumentsHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/Search", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo Search(string searchPhrase, SearchType1 searchType, string docType, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.Invoke("Search", new object[] {
                        searchPhrase,
                        searchType,
                        docType});
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearch(string searchPhrase, SearchType1 searchType, string docType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Search", new object[] {
                        searchPhrase,
                        searchType,
                        docType}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSearch(System.IAsyncResult asyncResult, out DocumentSummaryInfo[] docInfos) {
            object[] results = this.EndInvoke(asyncResult);
            docInfos = ((DocumentSummaryInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void SearchAsync(string searchPhrase, SearchType1 searchType, string docType) {
            this.SearchAsync(searchPhrase, searchType, docType, null);
        }
        
        /// <remarks/>
        public void SearchAsync(string searchPhrase, SearchType1 searchType, string docType, object userState) {
            if ((this.SearchOperationCompleted == null)) {
                this.SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOperationCompleted);
            }
            this.InvokeAsync("Search", new object[] {
                        searchPhrase,
                        searchType,
                        docType}, this.SearchOperationCompleted, userState);
        }
        
        private void OnSearchOperationCompleted(object arg) {
            if ((this.SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCompleted(this, new SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SearchEx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SearchExResponse", Namespace="http://norrevik.com/webservices/", IsNullable=true)]
        public SearchExResponse SearchEx([System.Xml.Serialization.XmlElementAttribute("SearchEx", Namespace="http://norrevik.com/webservices/")] SearchEx SearchEx1) {
            object[] results = this.Invoke("SearchEx", new object[] {
                        SearchEx1});
            return ((SearchExResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchEx(SearchEx SearchEx1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchEx", new object[] {
                        SearchEx1}, callback, asyncState);
        }
        
        /// <remarks/>
        public SearchExResponse EndSearchEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SearchExResponse)(results[0]));
        }
        
        public void SearchExAsync(SearchEx SearchEx1) {
            this.SearchExAsync(SearchEx1, null);
        }
        
        /// <remarks/>
        public void SearchExAsync(SearchEx SearchEx1, object userState) {
            if ((this.SearchExOperationCompleted == null)) {
                this.SearchExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchExOperationCompleted);
            }
            this.InvokeAsync("SearchEx", new object[] {
                        SearchEx1}, this.SearchExOperationCompleted, userState);
        }
        
        private void OnSearchExOperationCompleted(object arg) {
            if ((this.SearchExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchExCompleted(this, new SearchExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ChangeDocumentTypeOfDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ChangeDocumentTypeOfDocument(int docId, string oldDocType, string newDocType) {
            object[] results = this.Invoke("ChangeDocumentTypeOfDocument", new object[] {
                        docId,
                        oldDocType,
                        newDocType});
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeDocumentTypeOfDocument(int docId, string oldDocType, string newDocType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeDocumentTypeOfDocument", new object[] {
                        docId,
                        oldDocType,
                        newDocType}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndChangeDocumentTypeOfDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void ChangeDocumentTypeOfDocumentAsync(int docId, string oldDocType, string newDocType) {
            this.ChangeDocumentTypeOfDocumentAsync(docId, oldDocType, newDocType, null);
        }
        
        /// <remarks/>
        public void ChangeDocumentTypeOfDocumentAsync(int docId, string oldDocType, string newDocType, object userState) {
            if ((this.ChangeDocumentTypeOfDocumentOperationCompleted == null)) {
                this.ChangeDocumentTypeOfDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeDocumentTypeOfDocumentOperationCompleted);
            }
            this.InvokeAsync("ChangeDocumentTypeOfDocument", new object[] {
                        docId,
                        oldDocType,
                        newDocType}, this.ChangeDocumentTypeOfDocumentOperationCompleted, userState);
        }
        
        private void OnChangeDocumentTypeOfDocumentOperationCompleted(object arg) {
            if ((this.ChangeDocumentTypeOfDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeDocumentTypeOfDocumentCompleted(this, new ChangeDocumentTypeOfDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentTypeId", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentTypeId(string documentTypeName, string domain, out int documentTypeId) {
            object[] results = this.Invoke("GetDocumentTypeId", new object[] {
                        documentTypeName,
                        domain});
            documentTypeId = ((int)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentTypeId(string documentTypeName, string domain, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentTypeId", new object[] {
                        documentTypeName,
                        domain}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentTypeId(System.IAsyncResult asyncResult, out int documentTypeId) {
            object[] results = this.EndInvoke(asyncResult);
            documentTypeId = ((int)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentTypeIdAsync(string documentTypeName, string domain) {
            this.GetDocumentTypeIdAsync(documentTypeName, domain, null);
        }
        
        /// <remarks/>
        public void GetDocumentTypeIdAsync(string documentTypeName, string domain, object userState) {
            if ((this.GetDocumentTypeIdOperationCompleted == null)) {
                this.GetDocumentTypeIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypeIdOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTypeId", new object[] {
                        documentTypeName,
                        domain}, this.GetDocumentTypeIdOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypeIdOperationCompleted(object arg) {
            if ((this.GetDocumentTypeIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypeIdCompleted(this, new GetDocumentTypeIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDocumentTypePermissionInfo", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetDocumentTypePermissionInfo(string documentType, out DocumentTypePermissionInfo[] permissionInfo) {
            object[] results = this.Invoke("GetDocumentTypePermissionInfo", new object[] {
                        documentType});
            permissionInfo = ((DocumentTypePermissionInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentTypePermissionInfo(string documentType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentTypePermissionInfo", new object[] {
                        documentType}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndGetDocumentTypePermissionInfo(System.IAsyncResult asyncResult, out DocumentTypePermissionInfo[] permissionInfo) {
            object[] results = this.EndInvoke(asyncResult);
            permissionInfo = ((DocumentTypePermissionInfo[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetDocumentTypePermissionInfoAsync(string documentType) {
            this.GetDocumentTypePermissionInfoAsync(documentType, null);
        }
        
        /// <remarks/>
        public void GetDocumentTypePermissionInfoAsync(string documentType, object userState) {
            if ((this.GetDocumentTypePermissionInfoOperationCompleted == null)) {
                this.GetDocumentTypePermissionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypePermissionInfoOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTypePermissionInfo", new object[] {
                        documentType}, this.GetDocumentTypePermissionInfoOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypePermissionInfoOperationCompleted(object arg) {
            if ((this.GetDocumentTypePermissionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypePermissionInfoCompleted(this, new GetDocumentTypePermissionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/SubmitDocumentWithKey", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo SubmitDocumentWithKey(string xml, string documentType, string key, string clientDateTime, string name, string author, string description, out int docId, out string refId) {
            object[] results = this.Invoke("SubmitDocumentWithKey", new object[] {
                        xml,
                        documentType,
                        key,
                        clientDateTime,
                        name,
                        author,
                        description});
            docId = ((int)(results[1]));
            refId = ((string)(results[2]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitDocumentWithKey(string xml, string documentType, string key, string clientDateTime, string name, string author, string description, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitDocumentWithKey", new object[] {
                        xml,
                        documentType,
                        key,
                        clientDateTime,
                        name,
                        author,
                        description}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndSubmitDocumentWithKey(System.IAsyncResult asyncResult, out int docId, out string refId) {
            object[] results = this.EndInvoke(asyncResult);
            docId = ((int)(results[1]));
            refId = ((string)(results[2]));
            return ((StatusInfo)(results[0]));
        }
        
        public void SubmitDocumentWithKeyAsync(string xml, string documentType, string key, string clientDateTime, string name, string author, string description) {
            this.SubmitDocumentWithKeyAsync(xml, documentType, key, clientDateTime, name, author, description, null);
        }
        
        /// <remarks/>
        public void SubmitDocumentWithKeyAsync(string xml, string documentType, string key, string clientDateTime, string name, string author, string description, object userState) {
            if ((this.SubmitDocumentWithKeyOperationCompleted == null)) {
                this.SubmitDocumentWithKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitDocumentWithKeyOperationCompleted);
            }
            this.InvokeAsync("SubmitDocumentWithKey", new object[] {
                        xml,
                        documentType,
                        key,
                        clientDateTime,
                        name,
                        author,
                        description}, this.SubmitDocumentWithKeyOperationCompleted, userState);
        }
        
        private void OnSubmitDocumentWithKeyOperationCompleted(object arg) {
            if ((this.SubmitDocumentWithKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitDocumentWithKeyCompleted(this, new SubmitDocumentWithKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/QueryDocumentWithKey", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo QueryDocumentWithKey(string key, out DocumentKeyDetails details) {
            object[] results = this.Invoke("QueryDocumentWithKey", new object[] {
                        key});
            details = ((DocumentKeyDetails)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryDocumentWithKey(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDocumentWithKey", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndQueryDocumentWithKey(System.IAsyncResult asyncResult, out DocumentKeyDetails details) {
            object[] results = this.EndInvoke(asyncResult);
            details = ((DocumentKeyDetails)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void QueryDocumentWithKeyAsync(string key) {
            this.QueryDocumentWithKeyAsync(key, null);
        }
        
        /// <remarks/>
        public void QueryDocumentWithKeyAsync(string key, object userState) {
            if ((this.QueryDocumentWithKeyOperationCompleted == null)) {
                this.QueryDocumentWithKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDocumentWithKeyOperationCompleted);
            }
            this.InvokeAsync("QueryDocumentWithKey", new object[] {
                        key}, this.QueryDocumentWithKeyOperationCompleted, userState);
        }
        
        private void OnQueryDocumentWithKeyOperationCompleted(object arg) {
            if ((this.QueryDocumentWithKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDocumentWithKeyCompleted(this, new QueryDocumentWithKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/QueryDocumentsNodeSet", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo QueryDocumentsNodeSet(string query, out System.Xml.XmlNode result) {
            object[] results = this.Invoke("QueryDocumentsNodeSet", new object[] {
                        query});
            result = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryDocumentsNodeSet(string query, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDocumentsNodeSet", new object[] {
                        query}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusInfo EndQueryDocumentsNodeSet(System.IAsyncResult asyncResult, out System.Xml.XmlNode result) {
            object[] results = this.EndInvoke(asyncResult);
            result = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void QueryDocumentsNodeSetAsync(string query) {
            this.QueryDocumentsNodeSetAsync(query, null);
        }
        
        /// <remarks/>
        public void QueryDocumentsNodeSetAsync(string query, object userState) {
            if ((this.QueryDocumentsNodeSetOperationCompleted == null)) {
                this.QueryDocumentsNodeSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDocumentsNodeSetOperationCompleted);
            }
            this.InvokeAsync("QueryDocumentsNodeSet", new object[] {
                        query}, this.QueryDocumentsNodeSetOperationCompleted, userState);
        }
        
        private void OnQueryDocumentsNodeSetOperationCompleted(object arg) {
            if ((this.QueryDocumentsNodeSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDocumentsNodeSetCompleted(this, new QueryDocumentsNodeSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
