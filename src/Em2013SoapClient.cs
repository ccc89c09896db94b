/// <summary>
/// SOAP client of the member service: the unlock-code request, the member list, a member's own
/// profile and its update, and the program registration. Its address is the Em2013ServiceUrl
/// setting of the program's config file.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Web.Services.WebServiceBindingAttribute(Name="Em2013Soap", Namespace="http://tempuri.org/")]
public sealed class Em2013SoapClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback RequestUnlockCodeOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetUserForUserWithThumbOperationCompleted;
    
    private System.Threading.SendOrPostCallback UpdateUserPlusWithImagesOperationCompleted;
    
    private System.Threading.SendOrPostCallback ProgramRegistration11OperationCompleted;
    
    private CompletedCallback RequestUnlockCodeCompleted;
    
    private GetUsersCompletedEventHandler GetUsersCompleted;
    
    private GetUserForUserWithThumbCompletedEventHandler GetUserForUserWithThumbCompleted;
    
    private UpdateUserPlusWithImagesCompletedEventHandler UpdateUserPlusWithImagesCompleted;
    
    private ChangeHandler ProgramRegistration11Completed;
    
    public Em2013SoapClient() {
        this.Url = global::Tarot.Properties.Settings.Default.Em2013ServiceUrl;
    }
    
    public void SubscribeRequestUnlockCodeCompleted(CompletedCallback value) {
        this.RequestUnlockCodeCompleted = ((CompletedCallback)(System.Delegate.Combine(this.RequestUnlockCodeCompleted, value)));
    }
    
    public void SubscribeGetUsersCompleted(GetUsersCompletedEventHandler value) {
        this.GetUsersCompleted = ((GetUsersCompletedEventHandler)(System.Delegate.Combine(this.GetUsersCompleted, value)));
    }
    
    public void SubscribeGetUserForUserWithThumbCompleted(GetUserForUserWithThumbCompletedEventHandler value) {
        this.GetUserForUserWithThumbCompleted = ((GetUserForUserWithThumbCompletedEventHandler)(System.Delegate.Combine(this.GetUserForUserWithThumbCompleted, value)));
    }
    
    public void SubscribeUpdateUserPlusWithImagesCompleted(UpdateUserPlusWithImagesCompletedEventHandler value) {
        this.UpdateUserPlusWithImagesCompleted = ((UpdateUserPlusWithImagesCompletedEventHandler)(System.Delegate.Combine(this.UpdateUserPlusWithImagesCompleted, value)));
    }
    
    public void SubscribeProgramRegistration11Completed(ChangeHandler value) {
        this.ProgramRegistration11Completed = ((ChangeHandler)(System.Delegate.Combine(this.ProgramRegistration11Completed, value)));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RequestUnlockCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string RequestUnlockCode(string LanguageCode, string EmailAddress, int ProductID) {
        object[] results = this.Invoke("RequestUnlockCode", new object[] {
                    LanguageCode,
                    EmailAddress,
                    ProductID});
        return ((string)(results[0]));
    }
    
    public void RequestUnlockCodeAsync(string LanguageCode, string EmailAddress, int ProductID, object userState) {
        if ((this.RequestUnlockCodeOperationCompleted == null)) {
            this.RequestUnlockCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestUnlockCodeOperationCompleted);
        }
        this.InvokeAsync("RequestUnlockCode", new object[] {
                    LanguageCode,
                    EmailAddress,
                    ProductID}, this.RequestUnlockCodeOperationCompleted, userState);
    }
    
    private void OnRequestUnlockCodeOperationCompleted(object arg) {
        if ((this.RequestUnlockCodeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RequestUnlockCodeCompleted(this, new StringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUsers() {
        object[] results = this.Invoke("GetUsers", new object[0]);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUsersAsync(object userState) {
        if ((this.GetUsersOperationCompleted == null)) {
            this.GetUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersOperationCompleted);
        }
        this.InvokeAsync("GetUsers", new object[0], this.GetUsersOperationCompleted, userState);
    }
    
    private void OnGetUsersOperationCompleted(object arg) {
        if ((this.GetUsersCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUsersCompleted(this, new GetUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserForUserWithThumb", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUserForUserWithThumb(string UserName, int UserID) {
        object[] results = this.Invoke("GetUserForUserWithThumb", new object[] {
                    UserName,
                    UserID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUserForUserWithThumbAsync(string UserName, int UserID, object userState) {
        if ((this.GetUserForUserWithThumbOperationCompleted == null)) {
            this.GetUserForUserWithThumbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserForUserWithThumbOperationCompleted);
        }
        this.InvokeAsync("GetUserForUserWithThumb", new object[] {
                    UserName,
                    UserID}, this.GetUserForUserWithThumbOperationCompleted, userState);
    }
    
    private void OnGetUserForUserWithThumbOperationCompleted(object arg) {
        if ((this.GetUserForUserWithThumbCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserForUserWithThumbCompleted(this, new GetUserForUserWithThumbCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateUserPlusWithImages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool UpdateUserPlusWithImages(int UserID, string UserName, string FullName, string DisplayName, string ExtraInfo, bool ShowProfile, string ForeColor, string BackColor, string Biography, bool ShowExtra, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Image, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Thumbnail, bool ImageChanged) {
        object[] results = this.Invoke("UpdateUserPlusWithImages", new object[] {
                    UserID,
                    UserName,
                    FullName,
                    DisplayName,
                    ExtraInfo,
                    ShowProfile,
                    ForeColor,
                    BackColor,
                    Biography,
                    ShowExtra,
                    Image,
                    Thumbnail,
                    ImageChanged});
        return ((bool)(results[0]));
    }
    
    public void UpdateUserPlusWithImagesAsync(int UserID, string UserName, string FullName, string DisplayName, string ExtraInfo, bool ShowProfile, string ForeColor, string BackColor, string Biography, bool ShowExtra, byte[] Image, byte[] Thumbnail, bool ImageChanged, object userState) {
        if ((this.UpdateUserPlusWithImagesOperationCompleted == null)) {
            this.UpdateUserPlusWithImagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserPlusWithImagesOperationCompleted);
        }
        this.InvokeAsync("UpdateUserPlusWithImages", new object[] {
                    UserID,
                    UserName,
                    FullName,
                    DisplayName,
                    ExtraInfo,
                    ShowProfile,
                    ForeColor,
                    BackColor,
                    Biography,
                    ShowExtra,
                    Image,
                    Thumbnail,
                    ImageChanged}, this.UpdateUserPlusWithImagesOperationCompleted, userState);
    }
    
    private void OnUpdateUserPlusWithImagesOperationCompleted(object arg) {
        if ((this.UpdateUserPlusWithImagesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateUserPlusWithImagesCompleted(this, new BoolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramRegistration11", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet ProgramRegistration11(string UserName, string MachineKeyPart1, string MachineKeyPart2, string MachineKey, string ProgramKey, string EmailAddress, string Password, string AppVersion, bool DoFinal) {
        object[] results = this.Invoke("ProgramRegistration11", new object[] {
                    UserName,
                    MachineKeyPart1,
                    MachineKeyPart2,
                    MachineKey,
                    ProgramKey,
                    EmailAddress,
                    Password,
                    AppVersion,
                    DoFinal});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void ProgramRegistration11Async(string UserName, string MachineKeyPart1, string MachineKeyPart2, string MachineKey, string ProgramKey, string EmailAddress, string Password, string AppVersion, bool DoFinal, object userState) {
        if ((this.ProgramRegistration11OperationCompleted == null)) {
            this.ProgramRegistration11OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramRegistration11OperationCompleted);
        }
        this.InvokeAsync("ProgramRegistration11", new object[] {
                    UserName,
                    MachineKeyPart1,
                    MachineKeyPart2,
                    MachineKey,
                    ProgramKey,
                    EmailAddress,
                    Password,
                    AppVersion,
                    DoFinal}, this.ProgramRegistration11OperationCompleted, userState);
    }
    
    private void OnProgramRegistration11OperationCompleted(object arg) {
        if ((this.ProgramRegistration11Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ProgramRegistration11Completed(this, new DataSetCompletedEventArgs5(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void CompletedCallback(object sender, StringCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetUsersCompletedEventHandler(object sender, GetUsersCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetUserForUserWithThumbCompletedEventHandler(object sender, GetUserForUserWithThumbCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void UpdateUserPlusWithImagesCompletedEventHandler(object sender, BoolCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void ChangeHandler(object sender, DataSetCompletedEventArgs5 e);
