namespace Norrevik.Dbxl.Client
{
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
    [System.Web.Services.WebServiceBindingAttribute(Name = "IDbxlImportExport", Namespace = "http://norrevik.com/webservices/")]
    public class IDbxlImportExport : DbxlServiceBase
    {
        private System.Threading.SendOrPostCallback ImportDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback ExportDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback ImportDocumentTypeOperationCompleted;

        private System.Threading.SendOrPostCallback ExportDocumentTypeOperationCompleted;

        /// <remarks/>
        protected IDbxlImportExport(string url) :
                base(url, "DbxlImportExport.asmx")
        {
        }

        public IDbxlImportExport()
        {
            this.Url = "http://localhost/qdabrawebservice/DbxlImportExport.asmx";
        }

        /// <remarks/>
        public event ImportDocumentsCompletedEventHandler ImportDocumentsCompleted;

        /// <remarks/>
        public event ExportDocumentsCompletedEventHandler ExportDocumentsCompleted;

        /// <remarks/>
        public event ImportDocumentTypeCompletedEventHandler ImportDocumentTypeCompleted;

        /// <remarks/>
        public event ExportDocumentTypeCompletedEventHandler ExportDocumentTypeCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ImportDocuments", RequestNamespace = "http://norrevik.com/webservices/", ResponseNamespace = "http://norrevik.com/webservices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ImportDocuments(string docTypeName, string folderPath, string importExistingRefId)
        {
            object[] results = this.Invoke("ImportDocuments", new object[] {
                    docTypeName,
                    folderPath,
                    importExistingRefId});
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginImportDocuments(string docTypeName, string folderPath, string importExistingRefId, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ImportDocuments", new object[] {
                    docTypeName,
                    folderPath,
                    importExistingRefId}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndImportDocuments(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public void ImportDocumentsAsync(string docTypeName, string folderPath, string importExistingRefId)
        {
            this.ImportDocumentsAsync(docTypeName, folderPath, importExistingRefId, null);
        }

        /// <remarks/>
        public void ImportDocumentsAsync(string docTypeName, string folderPath, string importExistingRefId, object userState)
        {
            if ((this.ImportDocumentsOperationCompleted == null))
            {
                this.ImportDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDocumentsOperationCompleted);
            }
            this.InvokeAsync("ImportDocuments", new object[] {
                    docTypeName,
                    folderPath,
                    importExistingRefId}, this.ImportDocumentsOperationCompleted, userState);
        }

        private void OnImportDocumentsOperationCompleted(object arg)
        {
            if ((this.ImportDocumentsCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ImportDocumentsCompleted(this, new ImportDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ExportDocuments", RequestNamespace = "http://norrevik.com/webservices/", ResponseNamespace = "http://norrevik.com/webservices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ExportDocuments(string docTypeName, string folderPath)
        {
            object[] results = this.Invoke("ExportDocuments", new object[] {
                    docTypeName,
                    folderPath});
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExportDocuments(string docTypeName, string folderPath, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ExportDocuments", new object[] {
                    docTypeName,
                    folderPath}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndExportDocuments(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public void ExportDocumentsAsync(string docTypeName, string folderPath)
        {
            this.ExportDocumentsAsync(docTypeName, folderPath, null);
        }

        /// <remarks/>
        public void ExportDocumentsAsync(string docTypeName, string folderPath, object userState)
        {
            if ((this.ExportDocumentsOperationCompleted == null))
            {
                this.ExportDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportDocumentsOperationCompleted);
            }
            this.InvokeAsync("ExportDocuments", new object[] {
                    docTypeName,
                    folderPath}, this.ExportDocumentsOperationCompleted, userState);
        }

        private void OnExportDocumentsOperationCompleted(object arg)
        {
            if ((this.ExportDocumentsCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExportDocumentsCompleted(this, new ExportDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ImportDocumentType", RequestNamespace = "http://norrevik.com/webservices/", ResponseNamespace = "http://norrevik.com/webservices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ImportDocumentType(string docTypeName, string filePath, string overrideDbConnectionString, string overrideEnumDbDatabase)
        {
            object[] results = this.Invoke("ImportDocumentType", new object[] {
                    docTypeName,
                    filePath,
                    overrideDbConnectionString,
                    overrideEnumDbDatabase});
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginImportDocumentType(string docTypeName, string filePath, string overrideDbConnectionString, string overrideEnumDbDatabase, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ImportDocumentType", new object[] {
                    docTypeName,
                    filePath,
                    overrideDbConnectionString,
                    overrideEnumDbDatabase}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndImportDocumentType(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public void ImportDocumentTypeAsync(string docTypeName, string filePath, string overrideDbConnectionString, string overrideEnumDbDatabase)
        {
            this.ImportDocumentTypeAsync(docTypeName, filePath, overrideDbConnectionString, overrideEnumDbDatabase, null);
        }

        /// <remarks/>
        public void ImportDocumentTypeAsync(string docTypeName, string filePath, string overrideDbConnectionString, string overrideEnumDbDatabase, object userState)
        {
            if ((this.ImportDocumentTypeOperationCompleted == null))
            {
                this.ImportDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("ImportDocumentType", new object[] {
                    docTypeName,
                    filePath,
                    overrideDbConnectionString,
                    overrideEnumDbDatabase}, this.ImportDocumentTypeOperationCompleted, userState);
        }

        private void OnImportDocumentTypeOperationCompleted(object arg)
        {
            if ((this.ImportDocumentTypeCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ImportDocumentTypeCompleted(this, new ImportDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/ExportDocumentType", RequestNamespace = "http://norrevik.com/webservices/", ResponseNamespace = "http://norrevik.com/webservices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo ExportDocumentType(string docTypeName, string filePath)
        {
            object[] results = this.Invoke("ExportDocumentType", new object[] {
                    docTypeName,
                    filePath});
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExportDocumentType(string docTypeName, string filePath, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ExportDocumentType", new object[] {
                    docTypeName,
                    filePath}, callback, asyncState);
        }

        /// <remarks/>
        public StatusInfo EndExportDocumentType(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusInfo)(results[0]));
        }

        /// <remarks/>
        public void ExportDocumentTypeAsync(string docTypeName, string filePath)
        {
            this.ExportDocumentTypeAsync(docTypeName, filePath, null);
        }

        /// <remarks/>
        public void ExportDocumentTypeAsync(string docTypeName, string filePath, object userState)
        {
            if ((this.ExportDocumentTypeOperationCompleted == null))
            {
                this.ExportDocumentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportDocumentTypeOperationCompleted);
            }
            this.InvokeAsync("ExportDocumentType", new object[] {
                    docTypeName,
                    filePath}, this.ExportDocumentTypeOperationCompleted, userState);
        }

        private void OnExportDocumentTypeOperationCompleted(object arg)
        {
            if ((this.ExportDocumentTypeCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExportDocumentTypeCompleted(this, new ExportDocumentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Cancel an asynchronous operation
        /// </summary>
        /// <param name="userState"></param>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
