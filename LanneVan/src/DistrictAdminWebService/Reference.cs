namespace LanneVan.DistrictAdminWebService {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DistrictAdminSoap", Namespace="http://tempuri.org/")]
    public partial class DistrictAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private System.Threading.SendOrPostCallback GetDistrictAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistrictAdminByLoginUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDistrictAdminOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public DistrictAdmin() {
            this.Url = global::LanneVan.Properties.Settings.Default.LanneVan_DistrictAdminWebService_DistrictAdmin;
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
        
        public event GetDistrictAdminCompletedEventHandler GetDistrictAdminCompleted;
        
        public event GetDistrictAdminByLoginUserCompletedEventHandler GetDistrictAdminByLoginUserCompleted;
        
        public event GetAllDistrictAdminCompletedEventHandler GetAllDistrictAdminCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDistrictAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDistrictAdmin(int id) {
            object[] results = this.Invoke("GetDistrictAdmin", new object[] {
                        id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetDistrictAdminAsync(int id) {
            this.GetDistrictAdminAsync(id, null);
        }
        
        public void GetDistrictAdminAsync(int id, object userState) {
            if ((this.GetDistrictAdminOperationCompleted == null)) {
                this.GetDistrictAdminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDistrictAdminOperationCompleted);
            }
            this.InvokeAsync("GetDistrictAdmin", new object[] {
                        id}, this.GetDistrictAdminOperationCompleted, userState);
        }
        
        private void OnGetDistrictAdminOperationCompleted(object arg) {
            if ((this.GetDistrictAdminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDistrictAdminCompleted(this, new GetDistrictAdminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDistrictAdminByLoginUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDistrictAdminByLoginUser(int loginuserid) {
            object[] results = this.Invoke("GetDistrictAdminByLoginUser", new object[] {
                        loginuserid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetDistrictAdminByLoginUserAsync(int loginuserid) {
            this.GetDistrictAdminByLoginUserAsync(loginuserid, null);
        }
        
        public void GetDistrictAdminByLoginUserAsync(int loginuserid, object userState) {
            if ((this.GetDistrictAdminByLoginUserOperationCompleted == null)) {
                this.GetDistrictAdminByLoginUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDistrictAdminByLoginUserOperationCompleted);
            }
            this.InvokeAsync("GetDistrictAdminByLoginUser", new object[] {
                        loginuserid}, this.GetDistrictAdminByLoginUserOperationCompleted, userState);
        }
        
        private void OnGetDistrictAdminByLoginUserOperationCompleted(object arg) {
            if ((this.GetDistrictAdminByLoginUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDistrictAdminByLoginUserCompleted(this, new GetDistrictAdminByLoginUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllDistrictAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllDistrictAdmin() {
            object[] results = this.Invoke("GetAllDistrictAdmin", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAllDistrictAdminAsync() {
            this.GetAllDistrictAdminAsync(null);
        }
        
        public void GetAllDistrictAdminAsync(object userState) {
            if ((this.GetAllDistrictAdminOperationCompleted == null)) {
                this.GetAllDistrictAdminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDistrictAdminOperationCompleted);
            }
            this.InvokeAsync("GetAllDistrictAdmin", new object[0], this.GetAllDistrictAdminOperationCompleted, userState);
        }
        
        private void OnGetAllDistrictAdminOperationCompleted(object arg) {
            if ((this.GetAllDistrictAdminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDistrictAdminCompleted(this, new GetAllDistrictAdminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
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
    public delegate void GetDistrictAdminCompletedEventHandler(object sender, GetDistrictAdminCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDistrictAdminCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDistrictAdminCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetDistrictAdminByLoginUserCompletedEventHandler(object sender, GetDistrictAdminByLoginUserCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDistrictAdminByLoginUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDistrictAdminByLoginUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetAllDistrictAdminCompletedEventHandler(object sender, GetAllDistrictAdminCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllDistrictAdminCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllDistrictAdminCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
