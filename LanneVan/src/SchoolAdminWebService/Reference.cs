#pragma warning disable 1591

namespace LanneVan.SchoolAdminWebService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SchoolAdminSoap", Namespace="http://tempuri.org/")]
    public class SchoolAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private System.Threading.SendOrPostCallback GetSchoolAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchoolAdminBySchoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchoolAdminByLoginUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllSchoolAdminOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        public SchoolAdmin() {
            this.Url = global::LanneVan.Properties.Settings.Default.LanneVan_SchoolAdminWebService_SchoolAdmin;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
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
        
        public event GetSchoolAdminCompletedEventHandler GetSchoolAdminCompleted;
        
        public event GetSchoolAdminBySchoolCompletedEventHandler GetSchoolAdminBySchoolCompleted;
        
        public event GetSchoolAdminByLoginUserCompletedEventHandler GetSchoolAdminByLoginUserCompleted;
        
        public event GetAllSchoolAdminCompletedEventHandler GetAllSchoolAdminCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchoolAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSchoolAdmin(int id) {
            object[] results = this.Invoke("GetSchoolAdmin", new object[] {
                        id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetSchoolAdminAsync(int id) {
            this.GetSchoolAdminAsync(id, null);
        }
        
        public void GetSchoolAdminAsync(int id, object userState) {
            if ((this.GetSchoolAdminOperationCompleted == null)) {
                this.GetSchoolAdminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchoolAdminOperationCompleted);
            }
            this.InvokeAsync("GetSchoolAdmin", new object[] {
                        id}, this.GetSchoolAdminOperationCompleted, userState);
        }
        
        private void OnGetSchoolAdminOperationCompleted(object arg) {
            if ((this.GetSchoolAdminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSchoolAdminCompleted(this, new GetSchoolAdminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchoolAdminBySchool", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSchoolAdminBySchool(int schoolid) {
            object[] results = this.Invoke("GetSchoolAdminBySchool", new object[] {
                        schoolid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetSchoolAdminBySchoolAsync(int schoolid) {
            this.GetSchoolAdminBySchoolAsync(schoolid, null);
        }
        
        public void GetSchoolAdminBySchoolAsync(int schoolid, object userState) {
            if ((this.GetSchoolAdminBySchoolOperationCompleted == null)) {
                this.GetSchoolAdminBySchoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchoolAdminBySchoolOperationCompleted);
            }
            this.InvokeAsync("GetSchoolAdminBySchool", new object[] {
                        schoolid}, this.GetSchoolAdminBySchoolOperationCompleted, userState);
        }
        
        private void OnGetSchoolAdminBySchoolOperationCompleted(object arg) {
            if ((this.GetSchoolAdminBySchoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSchoolAdminBySchoolCompleted(this, new GetSchoolAdminBySchoolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchoolAdminByLoginUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSchoolAdminByLoginUser(int loginuserid) {
            object[] results = this.Invoke("GetSchoolAdminByLoginUser", new object[] {
                        loginuserid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetSchoolAdminByLoginUserAsync(int loginuserid) {
            this.GetSchoolAdminByLoginUserAsync(loginuserid, null);
        }
        
        public void GetSchoolAdminByLoginUserAsync(int loginuserid, object userState) {
            if ((this.GetSchoolAdminByLoginUserOperationCompleted == null)) {
                this.GetSchoolAdminByLoginUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchoolAdminByLoginUserOperationCompleted);
            }
            this.InvokeAsync("GetSchoolAdminByLoginUser", new object[] {
                        loginuserid}, this.GetSchoolAdminByLoginUserOperationCompleted, userState);
        }
        
        private void OnGetSchoolAdminByLoginUserOperationCompleted(object arg) {
            if ((this.GetSchoolAdminByLoginUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSchoolAdminByLoginUserCompleted(this, new GetSchoolAdminByLoginUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllSchoolAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllSchoolAdmin() {
            object[] results = this.Invoke("GetAllSchoolAdmin", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAllSchoolAdminAsync() {
            this.GetAllSchoolAdminAsync(null);
        }
        
        public void GetAllSchoolAdminAsync(object userState) {
            if ((this.GetAllSchoolAdminOperationCompleted == null)) {
                this.GetAllSchoolAdminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllSchoolAdminOperationCompleted);
            }
            this.InvokeAsync("GetAllSchoolAdmin", new object[0], this.GetAllSchoolAdminOperationCompleted, userState);
        }
        
        private void OnGetAllSchoolAdminOperationCompleted(object arg) {
            if ((this.GetAllSchoolAdminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllSchoolAdminCompleted(this, new GetAllSchoolAdminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string userNameField;
        
        private string passwordField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetSchoolAdminCompletedEventHandler(object sender, GetSchoolAdminCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSchoolAdminCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSchoolAdminCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetSchoolAdminBySchoolCompletedEventHandler(object sender, GetSchoolAdminBySchoolCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSchoolAdminBySchoolCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSchoolAdminBySchoolCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetSchoolAdminByLoginUserCompletedEventHandler(object sender, GetSchoolAdminByLoginUserCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSchoolAdminByLoginUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSchoolAdminByLoginUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAllSchoolAdminCompletedEventHandler(object sender, GetAllSchoolAdminCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllSchoolAdminCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllSchoolAdminCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
