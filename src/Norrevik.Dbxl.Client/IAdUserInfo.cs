namespace Norrevik.Dbxl.Client {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Namespace="http://norrevik.com/webservices/", Name="IAdUserInfo")]
    public class IAdUserInfo : DbxlServiceBase {

        private System.Threading.SendOrPostCallback GetMyInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;

        private System.Threading.SendOrPostCallback IsUserMemberOfGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmployeesForManagerOperationCompleted;

        private System.Threading.SendOrPostCallback FindUsersByNameOperationCompleted;

        private System.Threading.SendOrPostCallback FindUsersByAliasOperationCompleted;

        private System.Threading.SendOrPostCallback GetManagerAliasOperationCompleted;

        private System.Threading.SendOrPostCallback GetMembersOfGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetGroupsForUserOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllUsersOperationCompleted;

        protected IAdUserInfo(string url) : base(url, "AdUserInfo.asmx") {
        }

        public IAdUserInfo() {
            this.Url = "http://localhost/qdabrawebservice/AdUserInfo.asmx";
        }

        public event GetMyInfoCompletedEventHandler GetMyInfoCompleted;

        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;

        public event IsUserMemberOfGroupCompletedEventHandler IsUserMemberOfGroupCompleted;

        public event GetEmployeesForManagerCompletedEventHandler GetEmployeesForManagerCompleted;

        public event FindUsersByNameCompletedEventHandler FindUsersByNameCompleted;

        public event FindUsersByAliasCompletedEventHandler FindUsersByAliasCompleted;

        public event GetManagerAliasCompletedEventHandler GetManagerAliasCompleted;

        public event GetMembersOfGroupCompletedEventHandler GetMembersOfGroupCompleted;

        public event GetGroupsForUserCompletedEventHandler GetGroupsForUserCompleted;

        public event GetAllUsersCompletedEventHandler GetAllUsersCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMyInfo", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ADProp[] GetMyInfo() {
            object[] results = this.Invoke("GetMyInfo", new object[0]);
            return ((ADProp[])(results[0]));
        }

        public System.IAsyncResult BeginGetMyInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyInfo", new object[0], callback, asyncState);
        }

        public ADProp[] EndGetMyInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ADProp[])(results[0]));
        }

        public void GetMyInfoAsync() {
            this.GetMyInfoAsync(null);
        }

        public void GetMyInfoAsync(object userState) {
            if ((this.GetMyInfoOperationCompleted == null)) {
                this.GetMyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyInfoOperationCompleted);
            }
            this.InvokeAsync("GetMyInfo", new object[0], this.GetMyInfoOperationCompleted, userState);
        }

        private void OnGetMyInfoOperationCompleted(object arg) {
            if ((this.GetMyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyInfoCompleted(this, new GetMyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetUserInfo", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ADProp[] GetUserInfo(string username) {
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        username});
            return ((ADProp[])(results[0]));
        }

        public System.IAsyncResult BeginGetUserInfo(string username, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInfo", new object[] {
                        username}, callback, asyncState);
        }

        public ADProp[] EndGetUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ADProp[])(results[0]));
        }

        public void GetUserInfoAsync(string username) {
            this.GetUserInfoAsync(username, null);
        }

        public void GetUserInfoAsync(string username, object userState) {
            if ((this.GetUserInfoOperationCompleted == null)) {
                this.GetUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInfoOperationCompleted);
            }
            this.InvokeAsync("GetUserInfo", new object[] {
                        username}, this.GetUserInfoOperationCompleted, userState);
        }

        private void OnGetUserInfoOperationCompleted(object arg) {
            if ((this.GetUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/IsUserMemberOfGroup", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUserMemberOfGroup(string username, string groupAlias) {
            object[] results = this.Invoke("IsUserMemberOfGroup", new object[] {
                        username,
                        groupAlias});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsUserMemberOfGroup(string username, string groupAlias, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsUserMemberOfGroup", new object[] {
                        username,
                        groupAlias}, callback, asyncState);
        }

        public bool EndIsUserMemberOfGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsUserMemberOfGroupAsync(string username, string groupAlias) {
            this.IsUserMemberOfGroupAsync(username, groupAlias, null);
        }

        public void IsUserMemberOfGroupAsync(string username, string groupAlias, object userState) {
            if ((this.IsUserMemberOfGroupOperationCompleted == null)) {
                this.IsUserMemberOfGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUserMemberOfGroupOperationCompleted);
            }
            this.InvokeAsync("IsUserMemberOfGroup", new object[] {
                        username,
                        groupAlias}, this.IsUserMemberOfGroupOperationCompleted, userState);
        }

        private void OnIsUserMemberOfGroupOperationCompleted(object arg) {
            if ((this.IsUserMemberOfGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUserMemberOfGroupCompleted(this, new IsUserMemberOfGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetEmployeesForManager", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList GetEmployeesForManager(string managerAlias) {
            object[] results = this.Invoke("GetEmployeesForManager", new object[] {
                        managerAlias});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginGetEmployeesForManager(string managerAlias, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeesForManager", new object[] {
                        managerAlias}, callback, asyncState);
        }

        public DropdownList EndGetEmployeesForManager(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void GetEmployeesForManagerAsync(string managerAlias) {
            this.GetEmployeesForManagerAsync(managerAlias, null);
        }

        public void GetEmployeesForManagerAsync(string managerAlias, object userState) {
            if ((this.GetEmployeesForManagerOperationCompleted == null)) {
                this.GetEmployeesForManagerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmployeesForManagerOperationCompleted);
            }
            this.InvokeAsync("GetEmployeesForManager", new object[] {
                        managerAlias}, this.GetEmployeesForManagerOperationCompleted, userState);
        }

        private void OnGetEmployeesForManagerOperationCompleted(object arg) {
            if ((this.GetEmployeesForManagerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmployeesForManagerCompleted(this, new GetEmployeesForManagerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/FindUsersByName", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList FindUsersByName(string name, SearchType searchType) {
            object[] results = this.Invoke("FindUsersByName", new object[] {
                        name,
                        searchType});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginFindUsersByName(string name, SearchType searchType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindUsersByName", new object[] {
                        name,
                        searchType}, callback, asyncState);
        }

        public DropdownList EndFindUsersByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void FindUsersByNameAsync(string name, SearchType searchType) {
            this.FindUsersByNameAsync(name, searchType, null);
        }

        public void FindUsersByNameAsync(string name, SearchType searchType, object userState) {
            if ((this.FindUsersByNameOperationCompleted == null)) {
                this.FindUsersByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUsersByNameOperationCompleted);
            }
            this.InvokeAsync("FindUsersByName", new object[] {
                        name,
                        searchType}, this.FindUsersByNameOperationCompleted, userState);
        }

        private void OnFindUsersByNameOperationCompleted(object arg) {
            if ((this.FindUsersByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUsersByNameCompleted(this, new FindUsersByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/FindUsersByAlias", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList FindUsersByAlias(string alias, SearchType searchType) {
            object[] results = this.Invoke("FindUsersByAlias", new object[] {
                        alias,
                        searchType});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginFindUsersByAlias(string alias, SearchType searchType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindUsersByAlias", new object[] {
                        alias,
                        searchType}, callback, asyncState);
        }

        public DropdownList EndFindUsersByAlias(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void FindUsersByAliasAsync(string alias, SearchType searchType) {
            this.FindUsersByAliasAsync(alias, searchType, null);
        }

        public void FindUsersByAliasAsync(string alias, SearchType searchType, object userState) {
            if ((this.FindUsersByAliasOperationCompleted == null)) {
                this.FindUsersByAliasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUsersByAliasOperationCompleted);
            }
            this.InvokeAsync("FindUsersByAlias", new object[] {
                        alias,
                        searchType}, this.FindUsersByAliasOperationCompleted, userState);
        }

        private void OnFindUsersByAliasOperationCompleted(object arg) {
            if ((this.FindUsersByAliasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUsersByAliasCompleted(this, new FindUsersByAliasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetManagerAlias", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetManagerAlias(string username) {
            object[] results = this.Invoke("GetManagerAlias", new object[] {
                        username});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginGetManagerAlias(string username, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetManagerAlias", new object[] {
                        username}, callback, asyncState);
        }

        public string EndGetManagerAlias(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void GetManagerAliasAsync(string username) {
            this.GetManagerAliasAsync(username, null);
        }

        public void GetManagerAliasAsync(string username, object userState) {
            if ((this.GetManagerAliasOperationCompleted == null)) {
                this.GetManagerAliasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetManagerAliasOperationCompleted);
            }
            this.InvokeAsync("GetManagerAlias", new object[] {
                        username}, this.GetManagerAliasOperationCompleted, userState);
        }

        private void OnGetManagerAliasOperationCompleted(object arg) {
            if ((this.GetManagerAliasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetManagerAliasCompleted(this, new GetManagerAliasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetMembersOfGroup", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList GetMembersOfGroup(string groupAlias, string maxCount) {
            object[] results = this.Invoke("GetMembersOfGroup", new object[] {
                        groupAlias,
                        maxCount});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginGetMembersOfGroup(string groupAlias, string maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMembersOfGroup", new object[] {
                        groupAlias,
                        maxCount}, callback, asyncState);
        }

        public DropdownList EndGetMembersOfGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void GetMembersOfGroupAsync(string groupAlias, string maxCount) {
            this.GetMembersOfGroupAsync(groupAlias, maxCount, null);
        }

        public void GetMembersOfGroupAsync(string groupAlias, string maxCount, object userState) {
            if ((this.GetMembersOfGroupOperationCompleted == null)) {
                this.GetMembersOfGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMembersOfGroupOperationCompleted);
            }
            this.InvokeAsync("GetMembersOfGroup", new object[] {
                        groupAlias,
                        maxCount}, this.GetMembersOfGroupOperationCompleted, userState);
        }

        private void OnGetMembersOfGroupOperationCompleted(object arg) {
            if ((this.GetMembersOfGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMembersOfGroupCompleted(this, new GetMembersOfGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetGroupsForUser", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList GetGroupsForUser(string alias, bool recursive) {
            object[] results = this.Invoke("GetGroupsForUser", new object[] {
                        alias,
                        recursive});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginGetGroupsForUser(string alias, bool recursive, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupsForUser", new object[] {
                        alias,
                        recursive}, callback, asyncState);
        }

        public DropdownList EndGetGroupsForUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void GetGroupsForUserAsync(string alias, bool recursive) {
            this.GetGroupsForUserAsync(alias, recursive, null);
        }

        public void GetGroupsForUserAsync(string alias, bool recursive, object userState) {
            if ((this.GetGroupsForUserOperationCompleted == null)) {
                this.GetGroupsForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsForUserOperationCompleted);
            }
            this.InvokeAsync("GetGroupsForUser", new object[] {
                        alias,
                        recursive}, this.GetGroupsForUserOperationCompleted, userState);
        }

        private void OnGetGroupsForUserOperationCompleted(object arg) {
            if ((this.GetGroupsForUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupsForUserCompleted(this, new GetGroupsForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://norrevik.com/webservices/GetAllUsers", RequestNamespace="http://norrevik.com/webservices/", ResponseNamespace="http://norrevik.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DropdownList GetAllUsers(string OU, string filter, string maxCount) {
            object[] results = this.Invoke("GetAllUsers", new object[] {
                        OU,
                        filter,
                        maxCount});
            return ((DropdownList)(results[0]));
        }

        public System.IAsyncResult BeginGetAllUsers(string OU, string filter, string maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllUsers", new object[] {
                        OU,
                        filter,
                        maxCount}, callback, asyncState);
        }

        public DropdownList EndGetAllUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DropdownList)(results[0]));
        }

        public void GetAllUsersAsync(string OU, string filter, string maxCount) {
            this.GetAllUsersAsync(OU, filter, maxCount, null);
        }

        public void GetAllUsersAsync(string OU, string filter, string maxCount, object userState) {
            if ((this.GetAllUsersOperationCompleted == null)) {
                this.GetAllUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllUsersOperationCompleted);
            }
            this.InvokeAsync("GetAllUsers", new object[] {
                        OU,
                        filter,
                        maxCount}, this.GetAllUsersOperationCompleted, userState);
        }

        private void OnGetAllUsersOperationCompleted(object arg) {
            if ((this.GetAllUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllUsersCompleted(this, new GetAllUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
