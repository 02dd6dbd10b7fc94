using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Norrevik.Dbxl.Client {
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IAdminService", Namespace="http://norrevik.com/webservices/")]
    public class IAdminService : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback ReshredDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReshredAllDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InitializeDatabaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishDATFormTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectionStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback DescribeDatabaseSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIndexesForDocumentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDbxlVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForceUnlockDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditAllDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestEditAllDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestEditDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback BulkEditDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback BoostrapSystemDocumentTypesOperationCompleted;
        
        public event ReshredDocumentCompletedEventHandler ReshredDocumentCompleted;
        
        public event ReshredAllDocumentsCompletedEventHandler ReshredAllDocumentsCompleted;
        
        public event InitializeDatabaseCompletedEventHandler InitializeDatabaseCompleted;
        
        public event PublishDATFormTemplateCompletedEventHandler PublishDATFormTemplateCompleted;
        
        public event TestConnectionStringCompletedEventHandler TestConnectionStringCompleted;
        
        public event DescribeDatabaseSchemaCompletedEventHandler DescribeDatabaseSchemaCompleted;
        
        public event UpdateIndexesForDocumentTypeCompletedEventHandler UpdateIndexesForDocumentTypeCompleted;
        
        public event GetDbxlVersionCompletedEventHandler GetDbxlVersionCompleted;

        public event ForceUnlockDocumentCompletedEventHandler ForceUnlockDocumentCompleted;
        
        public event EditAllDocumentsCompletedEventHandler EditAllDocumentsCompleted;
        
        public event TestEditAllDocumentsCompletedEventHandler TestEditAllDocumentsCompleted;
        
        public event EditDocumentsCompletedEventHandler EditDocumentsCompleted;
        
        public event TestEditDocumentsCompletedEventHandler TestEditDocumentsCompleted;
        
        public event BulkEditDocumentsCompletedEventHandler BulkEditDocumentsCompleted;
        
        public event BoostrapSystemDocumentTypesCompletedEventHandler BoostrapSystemDocumentTypesCompleted;
        
        public IAdminService() {
            this.Url = "http://localhost/qdabrawebservice/DbxlAdmin.asmx";
        }

        protected IAdminService(string url): base(url, "DbxlAdmin.asmx") {
            
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ReshredDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ReshredDocument(int docId) {
            object[] results = this.Invoke("ReshredDocument", new object[] {
                        docId});
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginReshredDocument(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReshredDocument", new object[] {
                        docId}, callback, asyncState);
        }
        
        public StatusInfo EndReshredDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void ReshredDocumentAsync(int docId) {
            this.ReshredDocumentAsync(docId, null);
        }
        
        public void ReshredDocumentAsync(int docId, object userState) {
            if ((this.ReshredDocumentOperationCompleted == null)) {
                this.ReshredDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReshredDocumentOperationCompleted);
            }
            this.InvokeAsync("ReshredDocument", new object[] {
                        docId}, this.ReshredDocumentOperationCompleted, userState);
        }
        
        private void OnReshredDocumentOperationCompleted(object arg) {
            if ((this.ReshredDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReshredDocumentCompleted(this, new ReshredDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ReshredAllDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ReshredAllDocuments(string docTypeName) {
            object[] results = this.Invoke("ReshredAllDocuments", new object[] {
                        docTypeName});
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginReshredAllDocuments(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReshredAllDocuments", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        public StatusInfo EndReshredAllDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void ReshredAllDocumentsAsync(string docTypeName) {
            this.ReshredAllDocumentsAsync(docTypeName, null);
        }
        
        public void ReshredAllDocumentsAsync(string docTypeName, object userState) {
            if ((this.ReshredAllDocumentsOperationCompleted == null)) {
                this.ReshredAllDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReshredAllDocumentsOperationCompleted);
            }
            this.InvokeAsync("ReshredAllDocuments", new object[] {
                        docTypeName}, this.ReshredAllDocumentsOperationCompleted, userState);
        }
        
        private void OnReshredAllDocumentsOperationCompleted(object arg) {
            if ((this.ReshredAllDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReshredAllDocumentsCompleted(this, new ReshredAllDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/InitializeDatabase", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo InitializeDatabase() {
            object[] results = this.Invoke("InitializeDatabase", new object[0]);
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginInitializeDatabase(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitializeDatabase", new object[0], callback, asyncState);
        }
        
        public StatusInfo EndInitializeDatabase(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void InitializeDatabaseAsync() {
            this.InitializeDatabaseAsync(null);
        }
        
        public void InitializeDatabaseAsync(object userState) {
            if ((this.InitializeDatabaseOperationCompleted == null)) {
                this.InitializeDatabaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitializeDatabaseOperationCompleted);
            }
            this.InvokeAsync("InitializeDatabase", new object[0], this.InitializeDatabaseOperationCompleted, userState);
        }
        
        private void OnInitializeDatabaseOperationCompleted(object arg) {
            if ((this.InitializeDatabaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitializeDatabaseCompleted(this, new InitializeDatabaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/PublishDATFormTemplate", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo PublishDATFormTemplate(string templateFilePath) {
            object[] results = this.Invoke("PublishDATFormTemplate", new object[] {
                        templateFilePath});
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginPublishDATFormTemplate(string templateFilePath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublishDATFormTemplate", new object[] {
                        templateFilePath}, callback, asyncState);
        }
        
        public StatusInfo EndPublishDATFormTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void PublishDATFormTemplateAsync(string templateFilePath) {
            this.PublishDATFormTemplateAsync(templateFilePath, null);
        }
        
        public void PublishDATFormTemplateAsync(string templateFilePath, object userState) {
            if ((this.PublishDATFormTemplateOperationCompleted == null)) {
                this.PublishDATFormTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishDATFormTemplateOperationCompleted);
            }
            this.InvokeAsync("PublishDATFormTemplate", new object[] {
                        templateFilePath}, this.PublishDATFormTemplateOperationCompleted, userState);
        }
        
        private void OnPublishDATFormTemplateOperationCompleted(object arg) {
            if ((this.PublishDATFormTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishDATFormTemplateCompleted(this, new PublishDATFormTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/TestConnectionString", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ErrorMessage")]
        public string TestConnectionString(string ConnectionString, out bool Success) {
            object[] results = this.Invoke("TestConnectionString", new object[] {
                        ConnectionString});
            Success = ((bool)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginTestConnectionString(string ConnectionString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestConnectionString", new object[] {
                        ConnectionString}, callback, asyncState);
        }
        
        public string EndTestConnectionString(System.IAsyncResult asyncResult, out bool Success) {
            object[] results = this.EndInvoke(asyncResult);
            Success = ((bool)(results[1]));
            return ((string)(results[0]));
        }
        
        public void TestConnectionStringAsync(string ConnectionString) {
            this.TestConnectionStringAsync(ConnectionString, null);
        }
        
        public void TestConnectionStringAsync(string ConnectionString, object userState) {
            if ((this.TestConnectionStringOperationCompleted == null)) {
                this.TestConnectionStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectionStringOperationCompleted);
            }
            this.InvokeAsync("TestConnectionString", new object[] {
                        ConnectionString}, this.TestConnectionStringOperationCompleted, userState);
        }
        
        private void OnTestConnectionStringOperationCompleted(object arg) {
            if ((this.TestConnectionStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestConnectionStringCompleted(this, new TestConnectionStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/DescribeDatabaseSchema", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo DescribeDatabaseSchema(string docTypeName, out System.Xml.XmlNode xmlDescription) {
            object[] results = this.Invoke("DescribeDatabaseSchema", new object[] {
                        docTypeName});
            xmlDescription = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginDescribeDatabaseSchema(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DescribeDatabaseSchema", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        public StatusInfo EndDescribeDatabaseSchema(System.IAsyncResult asyncResult, out System.Xml.XmlNode xmlDescription) {
            object[] results = this.EndInvoke(asyncResult);
            xmlDescription = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void DescribeDatabaseSchemaAsync(string docTypeName) {
            this.DescribeDatabaseSchemaAsync(docTypeName, null);
        }
        
        public void DescribeDatabaseSchemaAsync(string docTypeName, object userState) {
            if ((this.DescribeDatabaseSchemaOperationCompleted == null)) {
                this.DescribeDatabaseSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescribeDatabaseSchemaOperationCompleted);
            }
            this.InvokeAsync("DescribeDatabaseSchema", new object[] {
                        docTypeName}, this.DescribeDatabaseSchemaOperationCompleted, userState);
        }
        
        private void OnDescribeDatabaseSchemaOperationCompleted(object arg) {
            if ((this.DescribeDatabaseSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescribeDatabaseSchemaCompleted(this, new DescribeDatabaseSchemaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/UpdateIndexesForDocumentType", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo UpdateIndexesForDocumentType(string docTypeName) {
            object[] results = this.Invoke("UpdateIndexesForDocumentType", new object[] {
                        docTypeName});
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateIndexesForDocumentType(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIndexesForDocumentType", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        public StatusInfo EndUpdateIndexesForDocumentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void UpdateIndexesForDocumentTypeAsync(string docTypeName) {
            this.UpdateIndexesForDocumentTypeAsync(docTypeName, null);
        }
        
        public void UpdateIndexesForDocumentTypeAsync(string docTypeName, object userState) {
            if ((this.UpdateIndexesForDocumentTypeOperationCompleted == null)) {
                this.UpdateIndexesForDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIndexesForDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("UpdateIndexesForDocumentType", new object[] {
                        docTypeName}, this.UpdateIndexesForDocumentTypeOperationCompleted, userState);
        }
        
        private void OnUpdateIndexesForDocumentTypeOperationCompleted(object arg) {
            if ((this.UpdateIndexesForDocumentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateIndexesForDocumentTypeCompleted(this, new UpdateIndexesForDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetDbxlVersion", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDbxlVersion() {
            object[] results = this.Invoke("GetDbxlVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDbxlVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDbxlVersion", new object[0], callback, asyncState);
        }
        
        public string EndGetDbxlVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetDbxlVersionAsync() {
            this.GetDbxlVersionAsync(null);
        }
        
        public void GetDbxlVersionAsync(object userState) {
            if ((this.GetDbxlVersionOperationCompleted == null)) {
                this.GetDbxlVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDbxlVersionOperationCompleted);
            }
            this.InvokeAsync("GetDbxlVersion", new object[0], this.GetDbxlVersionOperationCompleted, userState);
        }
        
        private void OnGetDbxlVersionOperationCompleted(object arg) {
            if ((this.GetDbxlVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDbxlVersionCompleted(this, new GetDbxlVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
    
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ForceUnlockDocument", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ForceUnlockDocument(int docId, out DocumentInfo docInfo) {
            object[] results = this.Invoke("ForceUnlockDocument", new object[] {
                        docId});
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginForceUnlockDocument(int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ForceUnlockDocument", new object[] {
                        docId}, callback, asyncState);
        }
        
        public StatusInfo EndForceUnlockDocument(System.IAsyncResult asyncResult, out DocumentInfo docInfo) {
            object[] results = this.EndInvoke(asyncResult);
            docInfo = ((DocumentInfo)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void ForceUnlockDocumentAsync(int docId) {
            this.ForceUnlockDocumentAsync(docId, null);
        }
        
        public void ForceUnlockDocumentAsync(int docId, object userState) {
            if ((this.ForceUnlockDocumentOperationCompleted == null)) {
                this.ForceUnlockDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForceUnlockDocumentOperationCompleted);
            }
            this.InvokeAsync("ForceUnlockDocument", new object[] {
                        docId}, this.ForceUnlockDocumentOperationCompleted, userState);
        }
        
        private void OnForceUnlockDocumentOperationCompleted(object arg) {
            if ((this.ForceUnlockDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ForceUnlockDocumentCompleted(this, new ForceUnlockDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/EditAllDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo EditAllDocuments(string docTypeName, string[] xPaths, string[] newValues, out EditResults EditResults) {
            object[] results = this.Invoke("EditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues});
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginEditAllDocuments(string docTypeName, string[] xPaths, string[] newValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues}, callback, asyncState);
        }
        
        public StatusInfo EndEditAllDocuments(System.IAsyncResult asyncResult, out EditResults EditResults) {
            object[] results = this.EndInvoke(asyncResult);
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void EditAllDocumentsAsync(string docTypeName, string[] xPaths, string[] newValues) {
            this.EditAllDocumentsAsync(docTypeName, xPaths, newValues, null);
        }
        
        public void EditAllDocumentsAsync(string docTypeName, string[] xPaths, string[] newValues, object userState) {
            if ((this.EditAllDocumentsOperationCompleted == null)) {
                this.EditAllDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditAllDocumentsOperationCompleted);
            }
            this.InvokeAsync("EditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues}, this.EditAllDocumentsOperationCompleted, userState);
        }
        
        private void OnEditAllDocumentsOperationCompleted(object arg) {
            if ((this.EditAllDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditAllDocumentsCompleted(this, new EditAllDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/TestEditAllDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo TestEditAllDocuments(string docTypeName, string[] xPaths, string[] newValues, out EditResults EditResults) {
            object[] results = this.Invoke("TestEditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues});
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginTestEditAllDocuments(string docTypeName, string[] xPaths, string[] newValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestEditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues}, callback, asyncState);
        }
        
        public StatusInfo EndTestEditAllDocuments(System.IAsyncResult asyncResult, out EditResults EditResults) {
            object[] results = this.EndInvoke(asyncResult);
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void TestEditAllDocumentsAsync(string docTypeName, string[] xPaths, string[] newValues) {
            this.TestEditAllDocumentsAsync(docTypeName, xPaths, newValues, null);
        }
        
        public void TestEditAllDocumentsAsync(string docTypeName, string[] xPaths, string[] newValues, object userState) {
            if ((this.TestEditAllDocumentsOperationCompleted == null)) {
                this.TestEditAllDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestEditAllDocumentsOperationCompleted);
            }
            this.InvokeAsync("TestEditAllDocuments", new object[] {
                        docTypeName,
                        xPaths,
                        newValues}, this.TestEditAllDocumentsOperationCompleted, userState);
        }
        
        private void OnTestEditAllDocumentsOperationCompleted(object arg) {
            if ((this.TestEditAllDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestEditAllDocumentsCompleted(this, new TestEditAllDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/EditDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo EditDocuments(int[] docIds, string[] xPaths, string[] newValues, out EditResults EditResults) {
            object[] results = this.Invoke("EditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues});
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginEditDocuments(int[] docIds, string[] xPaths, string[] newValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues}, callback, asyncState);
        }
        
        public StatusInfo EndEditDocuments(System.IAsyncResult asyncResult, out EditResults EditResults) {
            object[] results = this.EndInvoke(asyncResult);
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void EditDocumentsAsync(int[] docIds, string[] xPaths, string[] newValues) {
            this.EditDocumentsAsync(docIds, xPaths, newValues, null);
        }
        
        public void EditDocumentsAsync(int[] docIds, string[] xPaths, string[] newValues, object userState) {
            if ((this.EditDocumentsOperationCompleted == null)) {
                this.EditDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditDocumentsOperationCompleted);
            }
            this.InvokeAsync("EditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues}, this.EditDocumentsOperationCompleted, userState);
        }
        
        private void OnEditDocumentsOperationCompleted(object arg) {
            if ((this.EditDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditDocumentsCompleted(this, new EditDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/TestEditDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo TestEditDocuments(int[] docIds, string[] xPaths, string[] newValues, out EditResults EditResults) {
            object[] results = this.Invoke("TestEditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues});
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginTestEditDocuments(int[] docIds, string[] xPaths, string[] newValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestEditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues}, callback, asyncState);
        }
        
        public StatusInfo EndTestEditDocuments(System.IAsyncResult asyncResult, out EditResults EditResults) {
            object[] results = this.EndInvoke(asyncResult);
            EditResults = ((EditResults)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void TestEditDocumentsAsync(int[] docIds, string[] xPaths, string[] newValues) {
            this.TestEditDocumentsAsync(docIds, xPaths, newValues, null);
        }
        
        public void TestEditDocumentsAsync(int[] docIds, string[] xPaths, string[] newValues, object userState) {
            if ((this.TestEditDocumentsOperationCompleted == null)) {
                this.TestEditDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestEditDocumentsOperationCompleted);
            }
            this.InvokeAsync("TestEditDocuments", new object[] {
                        docIds,
                        xPaths,
                        newValues}, this.TestEditDocumentsOperationCompleted, userState);
        }
        
        private void OnTestEditDocumentsOperationCompleted(object arg) {
            if ((this.TestEditDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestEditDocumentsCompleted(this, new TestEditDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/BulkEditDocuments", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo BulkEditDocuments(EditDocuments[] edits, out EditResults[] EditResults) {
            object[] results = this.Invoke("BulkEditDocuments", new object[] {
                        edits});
            EditResults = ((EditResults[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginBulkEditDocuments(EditDocuments[] edits, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BulkEditDocuments", new object[] {
                        edits}, callback, asyncState);
        }
        
        public StatusInfo EndBulkEditDocuments(System.IAsyncResult asyncResult, out EditResults[] EditResults) {
            object[] results = this.EndInvoke(asyncResult);
            EditResults = ((EditResults[])(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void BulkEditDocumentsAsync(EditDocuments[] edits) {
            this.BulkEditDocumentsAsync(edits, null);
        }
        
        public void BulkEditDocumentsAsync(EditDocuments[] edits, object userState) {
            if ((this.BulkEditDocumentsOperationCompleted == null)) {
                this.BulkEditDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkEditDocumentsOperationCompleted);
            }
            this.InvokeAsync("BulkEditDocuments", new object[] {
                        edits}, this.BulkEditDocumentsOperationCompleted, userState);
        }
        
        private void OnBulkEditDocumentsOperationCompleted(object arg) {
            if ((this.BulkEditDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BulkEditDocumentsCompleted(this, new BulkEditDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/BoostrapSystemDocumentTypes", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo BoostrapSystemDocumentTypes() {
            object[] results = this.Invoke("BoostrapSystemDocumentTypes", new object[0]);
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginBoostrapSystemDocumentTypes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BoostrapSystemDocumentTypes", new object[0], callback, asyncState);
        }
        
        public StatusInfo EndBoostrapSystemDocumentTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }
        
        public void BoostrapSystemDocumentTypesAsync() {
            this.BoostrapSystemDocumentTypesAsync(null);
        }
        
        public void BoostrapSystemDocumentTypesAsync(object userState) {
            if ((this.BoostrapSystemDocumentTypesOperationCompleted == null)) {
                this.BoostrapSystemDocumentTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBoostrapSystemDocumentTypesOperationCompleted);
            }
            this.InvokeAsync("BoostrapSystemDocumentTypes", new object[0], this.BoostrapSystemDocumentTypesOperationCompleted, userState);
        }
        
        private void OnBoostrapSystemDocumentTypesOperationCompleted(object arg) {
            if ((this.BoostrapSystemDocumentTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BoostrapSystemDocumentTypesCompleted(this, new BoostrapSystemDocumentTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    

}
