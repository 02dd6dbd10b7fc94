#pragma warning disable 1591

namespace Norrevik.Dbxl.Client {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IQuerySharePointService", Namespace="http://norrevik.com/databaseservice")]
    public class IQuerySharePointService : DbxlServiceBase {
        
        private System.Threading.SendOrPostCallback DescribeListSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DescribeListSchemaSiteAndGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListItemsSiteAndGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListItemsStrOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListItemsStrSiteAndGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDropdownEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDropdownEntriesSiteAndGuidOperationCompleted;

        public event DescribeListSchemaCompletedEventHandler DescribeListSchemaCompleted;
        public event DescribeListSchemaSiteAndGuidCompletedEventHandler DescribeListSchemaSiteAndGuidCompleted;
        
        public event GetListItemsCompletedEventHandler1 GetListItemsCompleted;
        
        public event GetListItemsSiteAndGuidCompletedEventHandler GetListItemsSiteAndGuidCompleted;
        
        public event GetListItemsStrCompletedEventHandler GetListItemsStrCompleted;
        
        public event GetListItemsStrSiteAndGuidCompletedEventHandler GetListItemsStrSiteAndGuidCompleted;
        
        public event GetDropdownEntriesCompletedEventHandler1 GetDropdownEntriesCompleted;
        
        public event GetDropdownEntriesSiteAndGuidCompletedEventHandler GetDropdownEntriesSiteAndGuidCompleted;

        protected IQuerySharePointService(string url) :
                base(url, "QuerySharePoint.asmx") {
        }
        
        public IQuerySharePointService() {
            this.Url = "http://localhost/qdabrawebservice/QuerySharePoint.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/DescribeListSchema", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode DescribeListSchema(string listUrl) {
            object[] results = this.Invoke("DescribeListSchema", new object[] {
                        listUrl});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginDescribeListSchema(string listUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DescribeListSchema", new object[] {
                        listUrl}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndDescribeListSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void DescribeListSchemaAsync(string listUrl) {
            this.DescribeListSchemaAsync(listUrl, null);
        }
        
        public void DescribeListSchemaAsync(string listUrl, object userState) {
            if ((this.DescribeListSchemaOperationCompleted == null)) {
                this.DescribeListSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescribeListSchemaOperationCompleted);
            }
            this.InvokeAsync("DescribeListSchema", new object[] {
                        listUrl}, this.DescribeListSchemaOperationCompleted, userState);
        }
        
        private void OnDescribeListSchemaOperationCompleted(object arg) {
            if ((this.DescribeListSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescribeListSchemaCompleted(this, new DescribeListSchemaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/DescribeListSchemaSiteAndGuid", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode DescribeListSchemaSiteAndGuid(string siteUrl, string listId) {
            object[] results = this.Invoke("DescribeListSchemaSiteAndGuid", new object[] {
                        siteUrl,
                        listId});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginDescribeListSchemaSiteAndGuid(string siteUrl, string listId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DescribeListSchemaSiteAndGuid", new object[] {
                        siteUrl,
                        listId}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndDescribeListSchemaSiteAndGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void DescribeListSchemaSiteAndGuidAsync(string siteUrl, string listId) {
            this.DescribeListSchemaSiteAndGuidAsync(siteUrl, listId, null);
        }
        
        public void DescribeListSchemaSiteAndGuidAsync(string siteUrl, string listId, object userState) {
            if ((this.DescribeListSchemaSiteAndGuidOperationCompleted == null)) {
                this.DescribeListSchemaSiteAndGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescribeListSchemaSiteAndGuidOperationCompleted);
            }
            this.InvokeAsync("DescribeListSchemaSiteAndGuid", new object[] {
                        siteUrl,
                        listId}, this.DescribeListSchemaSiteAndGuidOperationCompleted, userState);
        }
        
        private void OnDescribeListSchemaSiteAndGuidOperationCompleted(object arg) {
            if ((this.DescribeListSchemaSiteAndGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescribeListSchemaSiteAndGuidCompleted(this, new DescribeListSchemaSiteAndGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetListItems", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListItems(string listUrl, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions) {
            object[] results = this.Invoke("GetListItems", new object[] {
                        listUrl,
                        query,
                        queryOptions});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetListItems(string listUrl, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItems", new object[] {
                        listUrl,
                        query,
                        queryOptions}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetListItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetListItemsAsync(string listUrl, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions) {
            this.GetListItemsAsync(listUrl, query, queryOptions, null);
        }
        
        public void GetListItemsAsync(string listUrl, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions, object userState) {
            if ((this.GetListItemsOperationCompleted == null)) {
                this.GetListItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemsOperationCompleted);
            }
            this.InvokeAsync("GetListItems", new object[] {
                        listUrl,
                        query,
                        queryOptions}, this.GetListItemsOperationCompleted, userState);
        }
        
        private void OnGetListItemsOperationCompleted(object arg) {
            if ((this.GetListItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListItemsCompleted(this, new GetListItemsCompletedEventArgs1(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetListItemsSiteAndGuid", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListItemsSiteAndGuid(string siteUrl, string listId, string webId, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions) {
            object[] results = this.Invoke("GetListItemsSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetListItemsSiteAndGuid(string siteUrl, string listId, string webId, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItemsSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetListItemsSiteAndGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetListItemsSiteAndGuidAsync(string siteUrl, string listId, string webId, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions) {
            this.GetListItemsSiteAndGuidAsync(siteUrl, listId, webId, query, queryOptions, null);
        }
        
        public void GetListItemsSiteAndGuidAsync(string siteUrl, string listId, string webId, System.Xml.XmlNode query, System.Xml.XmlNode queryOptions, object userState) {
            if ((this.GetListItemsSiteAndGuidOperationCompleted == null)) {
                this.GetListItemsSiteAndGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemsSiteAndGuidOperationCompleted);
            }
            this.InvokeAsync("GetListItemsSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions}, this.GetListItemsSiteAndGuidOperationCompleted, userState);
        }
        
        private void OnGetListItemsSiteAndGuidOperationCompleted(object arg) {
            if ((this.GetListItemsSiteAndGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListItemsSiteAndGuidCompleted(this, new GetListItemsSiteAndGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetListItemsStr", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListItemsStr(string listUrl, string query, string queryOptions) {
            object[] results = this.Invoke("GetListItemsStr", new object[] {
                        listUrl,
                        query,
                        queryOptions});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetListItemsStr(string listUrl, string query, string queryOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItemsStr", new object[] {
                        listUrl,
                        query,
                        queryOptions}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetListItemsStr(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetListItemsStrAsync(string listUrl, string query, string queryOptions) {
            this.GetListItemsStrAsync(listUrl, query, queryOptions, null);
        }
        
        public void GetListItemsStrAsync(string listUrl, string query, string queryOptions, object userState) {
            if ((this.GetListItemsStrOperationCompleted == null)) {
                this.GetListItemsStrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemsStrOperationCompleted);
            }
            this.InvokeAsync("GetListItemsStr", new object[] {
                        listUrl,
                        query,
                        queryOptions}, this.GetListItemsStrOperationCompleted, userState);
        }
        
        private void OnGetListItemsStrOperationCompleted(object arg) {
            if ((this.GetListItemsStrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListItemsStrCompleted(this, new GetListItemsStrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetListItemsStrSiteAndGuid", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListItemsStrSiteAndGuid(string siteUrl, string listId, string webId, string query, string queryOptions) {
            object[] results = this.Invoke("GetListItemsStrSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public System.IAsyncResult BeginGetListItemsStrSiteAndGuid(string siteUrl, string listId, string webId, string query, string queryOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItemsStrSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions}, callback, asyncState);
        }
        
        public System.Xml.XmlNode EndGetListItemsStrSiteAndGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetListItemsStrSiteAndGuidAsync(string siteUrl, string listId, string webId, string query, string queryOptions) {
            this.GetListItemsStrSiteAndGuidAsync(siteUrl, listId, webId, query, queryOptions, null);
        }
        
        public void GetListItemsStrSiteAndGuidAsync(string siteUrl, string listId, string webId, string query, string queryOptions, object userState) {
            if ((this.GetListItemsStrSiteAndGuidOperationCompleted == null)) {
                this.GetListItemsStrSiteAndGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemsStrSiteAndGuidOperationCompleted);
            }
            this.InvokeAsync("GetListItemsStrSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        query,
                        queryOptions}, this.GetListItemsStrSiteAndGuidOperationCompleted, userState);
        }
        
        private void OnGetListItemsStrSiteAndGuidOperationCompleted(object arg) {
            if ((this.GetListItemsStrSiteAndGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListItemsStrSiteAndGuidCompleted(this, new GetListItemsStrSiteAndGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetDropdownEntries", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList1 GetDropdownEntries(string listUrl, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            object[] results = this.Invoke("GetDropdownEntries", new object[] {
                        listUrl,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml});
            return ((DropdownList1)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDropdownEntries(string listUrl, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDropdownEntries", new object[] {
                        listUrl,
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
        
        public void GetDropdownEntriesAsync(string listUrl, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            this.GetDropdownEntriesAsync(listUrl, valueColumn, displayColumn, sortColumn, sortOrder, filterXml, null);
        }
        
        public void GetDropdownEntriesAsync(string listUrl, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, object userState) {
            if ((this.GetDropdownEntriesOperationCompleted == null)) {
                this.GetDropdownEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDropdownEntriesOperationCompleted);
            }
            this.InvokeAsync("GetDropdownEntries", new object[] {
                        listUrl,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml}, this.GetDropdownEntriesOperationCompleted, userState);
        }
        
        private void OnGetDropdownEntriesOperationCompleted(object arg) {
            if ((this.GetDropdownEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDropdownEntriesCompleted(this, new GetDropdownEntriesCompletedEventArgs1(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/databaseservice/GetDropdownEntriesSiteAndGuid", RequestNamespace="http://norrevik.com/databaseservice", ResponseNamespace="http://norrevik.com/databaseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList1 GetDropdownEntriesSiteAndGuid(string siteUrl, string listId, string webId, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            object[] results = this.Invoke("GetDropdownEntriesSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml});
            return ((DropdownList1)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDropdownEntriesSiteAndGuid(string siteUrl, string listId, string webId, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDropdownEntriesSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml}, callback, asyncState);
        }
        
        public DropdownList1 EndGetDropdownEntriesSiteAndGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList1)(results[0]));
        }
        
        public void GetDropdownEntriesSiteAndGuidAsync(string siteUrl, string listId, string webId, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml) {
            this.GetDropdownEntriesSiteAndGuidAsync(siteUrl, listId, webId, valueColumn, displayColumn, sortColumn, sortOrder, filterXml, null);
        }
        
        public void GetDropdownEntriesSiteAndGuidAsync(string siteUrl, string listId, string webId, string valueColumn, string displayColumn, string sortColumn, string sortOrder, string filterXml, object userState) {
            if ((this.GetDropdownEntriesSiteAndGuidOperationCompleted == null)) {
                this.GetDropdownEntriesSiteAndGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDropdownEntriesSiteAndGuidOperationCompleted);
            }
            this.InvokeAsync("GetDropdownEntriesSiteAndGuid", new object[] {
                        siteUrl,
                        listId,
                        webId,
                        valueColumn,
                        displayColumn,
                        sortColumn,
                        sortOrder,
                        filterXml}, this.GetDropdownEntriesSiteAndGuidOperationCompleted, userState);
        }
        
        private void OnGetDropdownEntriesSiteAndGuidOperationCompleted(object arg) {
            if ((this.GetDropdownEntriesSiteAndGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDropdownEntriesSiteAndGuidCompleted(this, new GetDropdownEntriesSiteAndGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
