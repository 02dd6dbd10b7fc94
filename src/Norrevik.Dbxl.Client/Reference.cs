#pragma warning disable 1591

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
    [System.Web.Services.WebServiceBindingAttribute(Name="IDbxlXsnService", Namespace="http://norrevik.com/webservices/")]
    public class IDbxlXsnService : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback GetSampleDataXmlOperationCompleted;
        
        protected IDbxlXsnService(string url) : base(url, "DbxlXsnService.asmx") {
        }
        
        public IDbxlXsnService() {
            this.Url = "http://localhost/qdabrawebservice/DbxlXsnService.asmx";
        }
        /// <remarks/>
        public event GetSampleDataXmlCompletedEventHandler GetSampleDataXmlCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetSampleDataXml", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatusInfo GetSampleDataXml(string docTypeName, out System.Xml.XmlNode sampleDataXml) {
            object[] results = this.Invoke("GetSampleDataXml", new object[] {
                        docTypeName});
            sampleDataXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSampleDataXml(string docTypeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSampleDataXml", new object[] {
                        docTypeName}, callback, asyncState);
        }
        
        public StatusInfo EndGetSampleDataXml(System.IAsyncResult asyncResult, out System.Xml.XmlNode sampleDataXml) {
            object[] results = this.EndInvoke(asyncResult);
            sampleDataXml = ((System.Xml.XmlNode)(results[1]));
            return ((StatusInfo)(results[0]));
        }
        
        public void GetSampleDataXmlAsync(string docTypeName) {
            this.GetSampleDataXmlAsync(docTypeName, null);
        }
        
        public void GetSampleDataXmlAsync(string docTypeName, object userState) {
            if ((this.GetSampleDataXmlOperationCompleted == null)) {
                this.GetSampleDataXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSampleDataXmlOperationCompleted);
            }
            this.InvokeAsync("GetSampleDataXml", new object[] {
                        docTypeName}, this.GetSampleDataXmlOperationCompleted, userState);
        }
        
        private void OnGetSampleDataXmlOperationCompleted(object arg) {
            if ((this.GetSampleDataXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSampleDataXmlCompleted(this, new GetSampleDataXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IQueryDBService", Namespace="http://norrevik.com/databaseservice")]
    public class IQueryDBService : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback GetDropdownEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnsXMLStrQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnsXMLQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DescribeDatabaseSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DescribeDatabaseSchemaFromDatabaseNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseInfoOperationCompleted;
        
        protected IQueryDBService(string url) : base(url, "QueryDB.asmx") {
        }
        
        public IQueryDBService() {
            this.Url = "http://localhost/qdabrawebservice/QueryDB.asmx";
        }
        
        /// <remarks/>
        public event GetDropdownEntriesCompletedEventHandler GetDropdownEntriesCompleted;
        
        /// <remarks/>
        public event GetColumnsXMLStrQueryCompletedEventHandler GetColumnsXMLStrQueryCompleted;
        
        /// <remarks/>
        public event GetColumnsXMLQueryCompletedEventHandler GetColumnsXMLQueryCompleted;
        
        /// <remarks/>
        public event DescribeDatabaseSchemaCompletedEventHandler1 DescribeDatabaseSchemaCompleted;
        
        /// <remarks/>
        public event DescribeDatabaseSchemaFromDatabaseNameCompletedEventHandler DescribeDatabaseSchemaFromDatabaseNameCompleted;
        
        /// <remarks/>
        public event GetLicenseInfoCompletedEventHandler1 GetLicenseInfoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetDropdownEntries", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList1 GetDropdownEntries(string database, string table, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            object[] results = this.Invoke("GetDropdownEntries", new object[] {
                        database,
                        table,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml});
            return ((DropdownList1)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDropdownEntries(string database, string table, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDropdownEntries", new object[] {
                        database,
                        table,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml}, callback, asyncState);
        }
        
        public DropdownList1 EndGetDropdownEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList1)(results[0]));
        }
        
        public void GetDropdownEntriesAsync(string database, string table, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            this.GetDropdownEntriesAsync(database, table, valueColumn, displayColumn, sortColumn, sortOrder, filterXml, null);
        }
        
        public void GetDropdownEntriesAsync(string database, string table, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, object userState) {
            if ((this.GetDropdownEntriesOperationCompleted == null)) {
                this.GetDropdownEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDropdownEntriesOperationCompleted);
            }
            this.InvokeAsync("GetDropdownEntries", new object[] {
                        database,
                        table,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml}, this.GetDropdownEntriesOperationCompleted, userState);
        }
        
        private void OnGetDropdownEntriesOperationCompleted(object arg) {
            if ((this.GetDropdownEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDropdownEntriesCompleted(this, new GetDropdownEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetColumnsXMLStrQuery", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetColumnsXMLStrQuery(string queryXml) {
            object[] results = this.Invoke("GetColumnsXMLStrQuery", new object[] {
                        queryXml});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetColumnsXMLStrQuery(string queryXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumnsXMLStrQuery", new object[] {
                        queryXml}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetColumnsXMLStrQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetColumnsXMLStrQueryAsync(string queryXml) {
            this.GetColumnsXMLStrQueryAsync(queryXml, null);
        }
        
        public void GetColumnsXMLStrQueryAsync(string queryXml, object userState) {
            if ((this.GetColumnsXMLStrQueryOperationCompleted == null)) {
                this.GetColumnsXMLStrQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsXMLStrQueryOperationCompleted);
            }
            this.InvokeAsync("GetColumnsXMLStrQuery", new object[] {
                        queryXml}, this.GetColumnsXMLStrQueryOperationCompleted, userState);
        }
        
        private void OnGetColumnsXMLStrQueryOperationCompleted(object arg) {
            if ((this.GetColumnsXMLStrQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsXMLStrQueryCompleted(this, new GetColumnsXMLStrQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetColumnsXMLQuery", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetColumnsXMLQuery(System.Xml.XmlNode queryXml) {
            object[] results = this.Invoke("GetColumnsXMLQuery", new object[] {
                        queryXml});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetColumnsXMLQuery(System.Xml.XmlNode queryXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumnsXMLQuery", new object[] {
                        queryXml}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetColumnsXMLQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetColumnsXMLQueryAsync(System.Xml.XmlNode queryXml) {
            this.GetColumnsXMLQueryAsync(queryXml, null);
        }
        
        public void GetColumnsXMLQueryAsync(System.Xml.XmlNode queryXml, object userState) {
            if ((this.GetColumnsXMLQueryOperationCompleted == null)) {
                this.GetColumnsXMLQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsXMLQueryOperationCompleted);
            }
            this.InvokeAsync("GetColumnsXMLQuery", new object[] {
                        queryXml}, this.GetColumnsXMLQueryOperationCompleted, userState);
        }
        
        private void OnGetColumnsXMLQueryOperationCompleted(object arg) {
            if ((this.GetColumnsXMLQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsXMLQueryCompleted(this, new GetColumnsXMLQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/DescribeDatabaseSchema", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode DescribeDatabaseSchema(string dataSource) {
            object[] results = this.Invoke("DescribeDatabaseSchema", new object[] {
                        dataSource});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginDescribeDatabaseSchema(string dataSource, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DescribeDatabaseSchema", new object[] {
                        dataSource}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndDescribeDatabaseSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void DescribeDatabaseSchemaAsync(string dataSource) {
            this.DescribeDatabaseSchemaAsync(dataSource, null);
        }
        
        public void DescribeDatabaseSchemaAsync(string dataSource, object userState) {
            if ((this.DescribeDatabaseSchemaOperationCompleted == null)) {
                this.DescribeDatabaseSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescribeDatabaseSchemaOperationCompleted);
            }
            this.InvokeAsync("DescribeDatabaseSchema", new object[] {
                        dataSource}, this.DescribeDatabaseSchemaOperationCompleted, userState);
        }
        
        private void OnDescribeDatabaseSchemaOperationCompleted(object arg) {
            if ((this.DescribeDatabaseSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescribeDatabaseSchemaCompleted(this, new DescribeDatabaseSchemaCompletedEventArgs1(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/DescribeDatabaseSchemaFromDatabaseName", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode DescribeDatabaseSchemaFromDatabaseName(string database) {
            object[] results = this.Invoke("DescribeDatabaseSchemaFromDatabaseName", new object[] {
                        database});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginDescribeDatabaseSchemaFromDatabaseName(string database, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DescribeDatabaseSchemaFromDatabaseName", new object[] {
                        database}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndDescribeDatabaseSchemaFromDatabaseName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void DescribeDatabaseSchemaFromDatabaseNameAsync(string database) {
            this.DescribeDatabaseSchemaFromDatabaseNameAsync(database, null);
        }
        
        public void DescribeDatabaseSchemaFromDatabaseNameAsync(string database, object userState) {
            if ((this.DescribeDatabaseSchemaFromDatabaseNameOperationCompleted == null)) {
                this.DescribeDatabaseSchemaFromDatabaseNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescribeDatabaseSchemaFromDatabaseNameOperationCompleted);
            }
            this.InvokeAsync("DescribeDatabaseSchemaFromDatabaseName", new object[] {
                        database}, this.DescribeDatabaseSchemaFromDatabaseNameOperationCompleted, userState);
        }
        
        private void OnDescribeDatabaseSchemaFromDatabaseNameOperationCompleted(object arg) {
            if ((this.DescribeDatabaseSchemaFromDatabaseNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescribeDatabaseSchemaFromDatabaseNameCompleted(this, new DescribeDatabaseSchemaFromDatabaseNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetLicenseInfo", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LicenseLimitInfo GetLicenseInfo() {
            object[] results = this.Invoke("GetLicenseInfo", new object[0]);
            return ((LicenseLimitInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLicenseInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLicenseInfo", new object[0], callback, asyncState);
        }
        
        public LicenseLimitInfo EndGetLicenseInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LicenseLimitInfo)(results[0]));
        }
        
        public void GetLicenseInfoAsync() {
            this.GetLicenseInfoAsync(null);
        }
        
        public void GetLicenseInfoAsync(object userState) {
            if ((this.GetLicenseInfoOperationCompleted == null)) {
                this.GetLicenseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseInfoOperationCompleted);
            }
            this.InvokeAsync("GetLicenseInfo", new object[0], this.GetLicenseInfoOperationCompleted, userState);
        }
        
        private void OnGetLicenseInfoOperationCompleted(object arg) {
            if ((this.GetLicenseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseInfoCompleted(this, new GetLicenseInfoCompletedEventArgs1(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
