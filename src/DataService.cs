/// <summary>
/// SOAP client of the online spread library (MainForm6): search, open, upload and delete spreads.
/// Each Add*Completed adds a handler for one operation's completion. Its address is the
/// DataServiceUrl setting of the program's config file.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Web.Services.WebServiceBindingAttribute(Name="SpreadLibrary2013Soap", Namespace="http://tempuri.org/")]
public sealed class DataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback SearchSpOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSearchSpResultsOperationCompleted;
    
    private System.Threading.SendOrPostCallback UploadSpReadingOperationCompleted;
    
    private System.Threading.SendOrPostCallback DeleteSpReadingOperationCompleted;
    
    private SearchSpCompletedEventHandler SearchSpCompleted;
    
    private GetSearchSpResultsCompletedEventHandler GetSearchSpResultsCompleted;
    
    private UploadSpReadingCompletedEventHandler UploadSpReadingCompleted;
    
    private DeleteSpReadingCompletedEventHandler DeleteSpReadingCompleted;
    
    public DataService() {
        this.Url = global::Tarot.Properties.Settings.Default.DataServiceUrl;
    }
    
    /// <summary>Adds a handler for SearchSp.</summary>
    public void AddSearchSpCompleted(SearchSpCompletedEventHandler value) {
        this.SearchSpCompleted = ((SearchSpCompletedEventHandler)(System.Delegate.Combine(this.SearchSpCompleted, value)));
    }
    
    /// <summary>Adds a handler for GetSearchSpResults.</summary>
    public void AddGetSearchSpResultsCompleted(GetSearchSpResultsCompletedEventHandler value) {
        this.GetSearchSpResultsCompleted = ((GetSearchSpResultsCompletedEventHandler)(System.Delegate.Combine(this.GetSearchSpResultsCompleted, value)));
    }
    
    /// <summary>Adds a handler for UploadSpReading.</summary>
    public void AddUploadSpReadingCompleted(UploadSpReadingCompletedEventHandler value) {
        this.UploadSpReadingCompleted = ((UploadSpReadingCompletedEventHandler)(System.Delegate.Combine(this.UploadSpReadingCompleted, value)));
    }
    
    /// <summary>Adds a handler for DeleteSpReading.</summary>
    public void AddDeleteSpReadingCompleted(DeleteSpReadingCompletedEventHandler value) {
        this.DeleteSpReadingCompleted = ((DeleteSpReadingCompletedEventHandler)(System.Delegate.Combine(this.DeleteSpReadingCompleted, value)));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchSp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet SearchSp(int CardCount, string Question, int PageNum, int PerPage, string Description, string Culture, int OrderBy) {
        object[] results = this.Invoke("SearchSp", new object[] {
                    CardCount,
                    Question,
                    PageNum,
                    PerPage,
                    Description,
                    Culture,
                    OrderBy});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void SearchSpAsync(int CardCount, string Question, int PageNum, int PerPage, string Description, string Culture, int OrderBy, object userState) {
        if ((this.SearchSpOperationCompleted == null)) {
            this.SearchSpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSpOperationCompleted);
        }
        this.InvokeAsync("SearchSp", new object[] {
                    CardCount,
                    Question,
                    PageNum,
                    PerPage,
                    Description,
                    Culture,
                    OrderBy}, this.SearchSpOperationCompleted, userState);
    }
    
    private void OnSearchSpOperationCompleted(object arg) {
        if ((this.SearchSpCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SearchSpCompleted(this, new ExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSearchSpResults", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetSearchSpResults(int SpreadID) {
        object[] results = this.Invoke("GetSearchSpResults", new object[] {
                    SpreadID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetSearchSpResultsAsync(int SpreadID, object userState) {
        if ((this.GetSearchSpResultsOperationCompleted == null)) {
            this.GetSearchSpResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchSpResultsOperationCompleted);
        }
        this.InvokeAsync("GetSearchSpResults", new object[] {
                    SpreadID}, this.GetSearchSpResultsOperationCompleted, userState);
    }
    
    private void OnGetSearchSpResultsOperationCompleted(object arg) {
        if ((this.GetSearchSpResultsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSearchSpResultsCompleted(this, new LegacyDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadSpReading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void UploadSpReading(string SpreadName, System.Data.DataSet SpreadData, int UserID) {
        this.Invoke("UploadSpReading", new object[] {
                    SpreadName,
                    SpreadData,
                    UserID});
    }
    
    public void UploadSpReadingAsync(string SpreadName, System.Data.DataSet SpreadData, int UserID, object userState) {
        if ((this.UploadSpReadingOperationCompleted == null)) {
            this.UploadSpReadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSpReadingOperationCompleted);
        }
        this.InvokeAsync("UploadSpReading", new object[] {
                    SpreadName,
                    SpreadData,
                    UserID}, this.UploadSpReadingOperationCompleted, userState);
    }
    
    private void OnUploadSpReadingOperationCompleted(object arg) {
        if ((this.UploadSpReadingCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UploadSpReadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSpReading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string DeleteSpReading(int SpreadID, int UserID, string MachineID) {
        object[] results = this.Invoke("DeleteSpReading", new object[] {
                    SpreadID,
                    UserID,
                    MachineID});
        return ((string)(results[0]));
    }
    
    public void DeleteSpReadingAsync(int SpreadID, int UserID, string MachineID, object userState) {
        if ((this.DeleteSpReadingOperationCompleted == null)) {
            this.DeleteSpReadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSpReadingOperationCompleted);
        }
        this.InvokeAsync("DeleteSpReading", new object[] {
                    SpreadID,
                    UserID,
                    MachineID}, this.DeleteSpReadingOperationCompleted, userState);
    }
    
    private void OnDeleteSpReadingOperationCompleted(object arg) {
        if ((this.DeleteSpReadingCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DeleteSpReadingCompleted(this, new DeleteSpReadingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}

/// <summary>SearchSp completed.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void SearchSpCompletedEventHandler(object sender, ExportCompletedEventArgs e);

/// <summary>GetSearchSpResults completed.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetSearchSpResultsCompletedEventHandler(object sender, LegacyDataSetCompletedEventArgs e);

/// <summary>UploadSpReading completed.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void UploadSpReadingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

/// <summary>DeleteSpReading completed.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void DeleteSpReadingCompletedEventHandler(object sender, DeleteSpReadingCompletedEventArgs e);
