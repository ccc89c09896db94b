[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Web.Services.WebServiceBindingAttribute(Name="CardDataUploader2013Soap", Namespace="http://tempuri.org/")]
public sealed class PagePresenter : System.Web.Services.Protocols.SoapHttpClientProtocol {

    private System.Threading.SendOrPostCallback GetSingleCardDataOperationCompleted;

    private System.Threading.SendOrPostCallback GetCardDataForListOperationCompleted;

    private System.Threading.SendOrPostCallback GetCardDataForListWithPagesOperationCompleted;

    private System.Threading.SendOrPostCallback GetCardDataForListWithPagesAndLanguageOperationCompleted;

    private System.Threading.SendOrPostCallback GetCardDataForList2016OperationCompleted;

    private System.Threading.SendOrPostCallback GetCardDataForList2016WithOrderByKeyOperationCompleted;

    private System.Threading.SendOrPostCallback DeleteCardDataOperationCompleted;

    private System.Threading.SendOrPostCallback InsertCardDataOperationCompleted;

    private System.Threading.SendOrPostCallback InsertCardDataWithTextDumpOperationCompleted;

    private bool useDefaultCredentialsSetExplicitly;

    private DeleteCardDataCompletedEventHandler DeleteCardDataCompleted;

    private GetSingleCardDataCompletedEventHandler GetSingleCardDataCompleted;

    private GetCardDataForListCompletedEventHandler GetCardDataForListCompleted;

    private GetCardDataForListWithPagesCompletedEventHandler GetCardDataForListWithPagesCompleted;

    private GetCardDataForListWithPagesAndLanguageCompletedEventHandler GetCardDataForListWithPagesAndLanguageCompleted;

    private GetCardDataForList2016CompletedEventHandler GetCardDataForList2016Completed;

    private GetCardDataForList2016WithOrderByKeyCompletedEventHandler GetCardDataForList2016WithOrderByKeyCompleted;

    private InsertCardDataCompletedEventHandler InsertCardDataCompleted;

    private InsertCardDataWithTextDumpCompletedEventHandler InsertCardDataWithTextDumpCompleted;

    /// <remarks/>
    public PagePresenter() {
        this.SetServiceUrl(global::Tarot.Properties.Settings.Default.CardDataServiceUrl);
        if ((this.IsLocalFileSystemWebService(this.GetServiceUrl()) == true)) {
            this.SetUseDefaultCredentials(true);
            this.useDefaultCredentialsSetExplicitly = false;
        }
        else {
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }

    public string GetServiceUrl() {
        return base.Url;
    }

    public void SetServiceUrl(string value) {
        if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                    && (this.useDefaultCredentialsSetExplicitly == false)) 
                    && (this.IsLocalFileSystemWebService(value) == false))) {
            base.UseDefaultCredentials = false;
        }
        base.Url = value;
    }

    public bool GetUseDefaultCredentials() {
        return base.UseDefaultCredentials;
    }

    public void SetUseDefaultCredentials(bool value) {
        base.UseDefaultCredentials = value;
        this.useDefaultCredentialsSetExplicitly = true;
    }

    /// <remarks/>
    public void AddDeleteCardDataCompleted(DeleteCardDataCompletedEventHandler value) {
        this.DeleteCardDataCompleted = ((DeleteCardDataCompletedEventHandler)(System.Delegate.Combine(this.DeleteCardDataCompleted, value)));
    }

    /// <remarks/>
    public void RemoveDeleteCardDataCompleted(DeleteCardDataCompletedEventHandler value) {
        this.DeleteCardDataCompleted = ((DeleteCardDataCompletedEventHandler)(System.Delegate.Remove(this.DeleteCardDataCompleted, value)));
    }

    /// <remarks/>
    public void AddGetSingleCardDataCompleted(GetSingleCardDataCompletedEventHandler value) {
        this.GetSingleCardDataCompleted = ((GetSingleCardDataCompletedEventHandler)(System.Delegate.Combine(this.GetSingleCardDataCompleted, value)));
    }

    /// <remarks/>
    public void RemoveGetSingleCardDataCompleted(GetSingleCardDataCompletedEventHandler value) {
        this.GetSingleCardDataCompleted = ((GetSingleCardDataCompletedEventHandler)(System.Delegate.Remove(this.GetSingleCardDataCompleted, value)));
    }

    /// <remarks/>
    public void AddGetCardDataForListCompleted(GetCardDataForListCompletedEventHandler value) {
        this.GetCardDataForListCompleted = ((GetCardDataForListCompletedEventHandler)(System.Delegate.Combine(this.GetCardDataForListCompleted, value)));
    }

    /// <remarks/>
    public void RemoveGetCardDataForListCompleted(GetCardDataForListCompletedEventHandler value) {
        this.GetCardDataForListCompleted = ((GetCardDataForListCompletedEventHandler)(System.Delegate.Remove(this.GetCardDataForListCompleted, value)));
    }

    /// <remarks/>
    public void AddGetCardDataForListWithPagesCompleted(GetCardDataForListWithPagesCompletedEventHandler value) {
        this.GetCardDataForListWithPagesCompleted = ((GetCardDataForListWithPagesCompletedEventHandler)(System.Delegate.Combine(this.GetCardDataForListWithPagesCompleted, value)));
    }

    /// <remarks/>
    public void RemoveGetCardDataForListWithPagesCompleted(GetCardDataForListWithPagesCompletedEventHandler value) {
        this.GetCardDataForListWithPagesCompleted = ((GetCardDataForListWithPagesCompletedEventHandler)(System.Delegate.Remove(this.GetCardDataForListWithPagesCompleted, value)));
    }

    /// <remarks/>
    public void AddGetCardDataForListWithPagesAndLanguageCompleted(GetCardDataForListWithPagesAndLanguageCompletedEventHandler value) {
        this.GetCardDataForListWithPagesAndLanguageCompleted = ((GetCardDataForListWithPagesAndLanguageCompletedEventHandler)(System.Delegate.Combine(this.GetCardDataForListWithPagesAndLanguageCompleted, value)));
    }

    /// <remarks/>
    public void RemoveGetCardDataForListWithPagesAndLanguageCompleted(GetCardDataForListWithPagesAndLanguageCompletedEventHandler value) {
        this.GetCardDataForListWithPagesAndLanguageCompleted = ((GetCardDataForListWithPagesAndLanguageCompletedEventHandler)(System.Delegate.Remove(this.GetCardDataForListWithPagesAndLanguageCompleted, value)));
    }

    /// <remarks/>
    public void AddGetCardDataForList2016Completed(GetCardDataForList2016CompletedEventHandler value) {
        this.GetCardDataForList2016Completed = ((GetCardDataForList2016CompletedEventHandler)(System.Delegate.Combine(this.GetCardDataForList2016Completed, value)));
    }

    /// <remarks/>
    public void RemoveGetCardDataForList2016Completed(GetCardDataForList2016CompletedEventHandler value) {
        this.GetCardDataForList2016Completed = ((GetCardDataForList2016CompletedEventHandler)(System.Delegate.Remove(this.GetCardDataForList2016Completed, value)));
    }

    /// <remarks/>
    public void AddGetCardDataForList2016WithOrderByKeyCompleted(GetCardDataForList2016WithOrderByKeyCompletedEventHandler value) {
        this.GetCardDataForList2016WithOrderByKeyCompleted = ((GetCardDataForList2016WithOrderByKeyCompletedEventHandler)(System.Delegate.Combine(this.GetCardDataForList2016WithOrderByKeyCompleted, value)));
    }

    /// <remarks/>
    public void RemoveGetCardDataForList2016WithOrderByKeyCompleted(GetCardDataForList2016WithOrderByKeyCompletedEventHandler value) {
        this.GetCardDataForList2016WithOrderByKeyCompleted = ((GetCardDataForList2016WithOrderByKeyCompletedEventHandler)(System.Delegate.Remove(this.GetCardDataForList2016WithOrderByKeyCompleted, value)));
    }

    /// <remarks/>
    public void AddInsertCardDataCompleted(InsertCardDataCompletedEventHandler value) {
        this.InsertCardDataCompleted = ((InsertCardDataCompletedEventHandler)(System.Delegate.Combine(this.InsertCardDataCompleted, value)));
    }

    /// <remarks/>
    public void RemoveInsertCardDataCompleted(InsertCardDataCompletedEventHandler value) {
        this.InsertCardDataCompleted = ((InsertCardDataCompletedEventHandler)(System.Delegate.Remove(this.InsertCardDataCompleted, value)));
    }

    /// <remarks/>
    public void AddInsertCardDataWithTextDumpCompleted(InsertCardDataWithTextDumpCompletedEventHandler value) {
        this.InsertCardDataWithTextDumpCompleted = ((InsertCardDataWithTextDumpCompletedEventHandler)(System.Delegate.Combine(this.InsertCardDataWithTextDumpCompleted, value)));
    }

    /// <remarks/>
    public void RemoveInsertCardDataWithTextDumpCompleted(InsertCardDataWithTextDumpCompletedEventHandler value) {
        this.InsertCardDataWithTextDumpCompleted = ((InsertCardDataWithTextDumpCompletedEventHandler)(System.Delegate.Remove(this.InsertCardDataWithTextDumpCompleted, value)));
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCardData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void DeleteCardData(int CardDataID, int TransactionID, string UnlockName) {
        this.Invoke("DeleteCardData", new object[] {
                CardDataID,
                TransactionID,
                UnlockName});
    }

    /// <remarks/>
    public System.IAsyncResult BeginDeleteCardData(int CardDataID, int TransactionID, string UnlockName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteCardData", new object[] {
                    CardDataID,
                    TransactionID,
                    UnlockName}, callback, asyncState);
    }

    /// <remarks/>
    public void EndDeleteCardData(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <remarks/>
    public void DeleteCardDataAsync(int CardDataID, int TransactionID, string UnlockName) {
        this.DeleteCardDataAsync(CardDataID, TransactionID, UnlockName, null);
    }

    /// <remarks/>
    public void DeleteCardDataAsync(int CardDataID, int TransactionID, string UnlockName, object userState) {
        if ((this.DeleteCardDataOperationCompleted == null)) {
            this.DeleteCardDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCardDataOperationCompleted);
        }
        this.InvokeAsync("DeleteCardData", new object[] {
                    CardDataID,
                    TransactionID,
                    UnlockName}, this.DeleteCardDataOperationCompleted, userState);
    }

    private void OnDeleteCardDataOperationCompleted(object arg) {
        if ((this.DeleteCardDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DeleteCardDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSingleCardData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetSingleCardData(int CardDataID) {
        object[] results = this.Invoke("GetSingleCardData", new object[] {
                    CardDataID});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetSingleCardData(int CardDataID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetSingleCardData", new object[] {
                    CardDataID}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetSingleCardData(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetSingleCardDataAsync(int CardDataID) {
        this.GetSingleCardDataAsync(CardDataID, null);
    }

    /// <remarks/>
    public void GetSingleCardDataAsync(int CardDataID, object userState) {
        if ((this.GetSingleCardDataOperationCompleted == null)) {
            this.GetSingleCardDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleCardDataOperationCompleted);
        }
        this.InvokeAsync("GetSingleCardData", new object[] {
                    CardDataID}, this.GetSingleCardDataOperationCompleted, userState);
    }

    private void OnGetSingleCardDataOperationCompleted(object arg) {
        if ((this.GetSingleCardDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSingleCardDataCompleted(this, new DataSetResultEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCardDataForList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetCardDataForList(int MaxRows, string AssociatedDeck) {
        object[] results = this.Invoke("GetCardDataForList", new object[] {
                    MaxRows,
                    AssociatedDeck});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetCardDataForList(int MaxRows, string AssociatedDeck, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCardDataForList", new object[] {
                    MaxRows,
                    AssociatedDeck}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetCardDataForList(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetCardDataForListAsync(int MaxRows, string AssociatedDeck) {
        this.GetCardDataForListAsync(MaxRows, AssociatedDeck, null);
    }

    /// <remarks/>
    public void GetCardDataForListAsync(int MaxRows, string AssociatedDeck, object userState) {
        if ((this.GetCardDataForListOperationCompleted == null)) {
            this.GetCardDataForListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardDataForListOperationCompleted);
        }
        this.InvokeAsync("GetCardDataForList", new object[] {
                    MaxRows,
                    AssociatedDeck}, this.GetCardDataForListOperationCompleted, userState);
    }

    private void OnGetCardDataForListOperationCompleted(object arg) {
        if ((this.GetCardDataForListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCardDataForListCompleted(this, new GetDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCardDataForListWithPages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetCardDataForListWithPages(string AssociatedDeck, int PageNum, int PerPage, string TextFilter) {
        object[] results = this.Invoke("GetCardDataForListWithPages", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetCardDataForListWithPages(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCardDataForListWithPages", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetCardDataForListWithPages(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetCardDataForListWithPagesAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter) {
        this.GetCardDataForListWithPagesAsync(AssociatedDeck, PageNum, PerPage, TextFilter, null);
    }

    /// <remarks/>
    public void GetCardDataForListWithPagesAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, object userState) {
        if ((this.GetCardDataForListWithPagesOperationCompleted == null)) {
            this.GetCardDataForListWithPagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardDataForListWithPagesOperationCompleted);
        }
        this.InvokeAsync("GetCardDataForListWithPages", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter}, this.GetCardDataForListWithPagesOperationCompleted, userState);
    }

    private void OnGetCardDataForListWithPagesOperationCompleted(object arg) {
        if ((this.GetCardDataForListWithPagesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCardDataForListWithPagesCompleted(this, new GetCardDataForListWithPagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCardDataForListWithPagesAndLanguage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetCardDataForListWithPagesAndLanguage(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode) {
        object[] results = this.Invoke("GetCardDataForListWithPagesAndLanguage", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetCardDataForListWithPagesAndLanguage(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCardDataForListWithPagesAndLanguage", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetCardDataForListWithPagesAndLanguage(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetCardDataForListWithPagesAndLanguageAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode) {
        this.GetCardDataForListWithPagesAndLanguageAsync(AssociatedDeck, PageNum, PerPage, TextFilter, LanguageCode, null);
    }

    /// <remarks/>
    public void GetCardDataForListWithPagesAndLanguageAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, object userState) {
        if ((this.GetCardDataForListWithPagesAndLanguageOperationCompleted == null)) {
            this.GetCardDataForListWithPagesAndLanguageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardDataForListWithPagesAndLanguageOperationCompleted);
        }
        this.InvokeAsync("GetCardDataForListWithPagesAndLanguage", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode}, this.GetCardDataForListWithPagesAndLanguageOperationCompleted, userState);
    }

    private void OnGetCardDataForListWithPagesAndLanguageOperationCompleted(object arg) {
        if ((this.GetCardDataForListWithPagesAndLanguageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCardDataForListWithPagesAndLanguageCompleted(this, new GetCardDataForListWithPagesAndLanguageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCardDataForList2016", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetCardDataForList2016(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode) {
        object[] results = this.Invoke("GetCardDataForList2016", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetCardDataForList2016(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCardDataForList2016", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetCardDataForList2016(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetCardDataForList2016Async(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode) {
        this.GetCardDataForList2016Async(AssociatedDeck, PageNum, PerPage, TextFilter, LanguageCode, null);
    }

    /// <remarks/>
    public void GetCardDataForList2016Async(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, object userState) {
        if ((this.GetCardDataForList2016OperationCompleted == null)) {
            this.GetCardDataForList2016OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardDataForList2016OperationCompleted);
        }
        this.InvokeAsync("GetCardDataForList2016", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode}, this.GetCardDataForList2016OperationCompleted, userState);
    }

    private void OnGetCardDataForList2016OperationCompleted(object arg) {
        if ((this.GetCardDataForList2016Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCardDataForList2016Completed(this, new FetchDataAltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCardDataForList2016WithOrderByKey", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetCardDataForList2016WithOrderByKey(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, int OrderByKey) {
        object[] results = this.Invoke("GetCardDataForList2016WithOrderByKey", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode,
                    OrderByKey});
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginGetCardDataForList2016WithOrderByKey(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, int OrderByKey, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCardDataForList2016WithOrderByKey", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode,
                    OrderByKey}, callback, asyncState);
    }

    /// <remarks/>
    public System.Data.DataSet EndGetCardDataForList2016WithOrderByKey(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }

    /// <remarks/>
    public void GetCardDataForList2016WithOrderByKeyAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, int OrderByKey) {
        this.GetCardDataForList2016WithOrderByKeyAsync(AssociatedDeck, PageNum, PerPage, TextFilter, LanguageCode, OrderByKey, null);
    }

    /// <remarks/>
    public void GetCardDataForList2016WithOrderByKeyAsync(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, int OrderByKey, object userState) {
        if ((this.GetCardDataForList2016WithOrderByKeyOperationCompleted == null)) {
            this.GetCardDataForList2016WithOrderByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardDataForList2016WithOrderByKeyOperationCompleted);
        }
        this.InvokeAsync("GetCardDataForList2016WithOrderByKey", new object[] {
                    AssociatedDeck,
                    PageNum,
                    PerPage,
                    TextFilter,
                    LanguageCode,
                    OrderByKey}, this.GetCardDataForList2016WithOrderByKeyOperationCompleted, userState);
    }

    private void OnGetCardDataForList2016WithOrderByKeyOperationCompleted(object arg) {
        if ((this.GetCardDataForList2016WithOrderByKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCardDataForList2016WithOrderByKeyCompleted(this, new DataSetOperationEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCardData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string InsertCardData(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID) {
        object[] results = this.Invoke("InsertCardData", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID});
        return ((string)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginInsertCardData(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("InsertCardData", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID}, callback, asyncState);
    }

    /// <remarks/>
    public string EndInsertCardData(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }

    /// <remarks/>
    public void InsertCardDataAsync(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID) {
        this.InsertCardDataAsync(TheCardData, AssociatedDeck, Description, TransactionID, null);
    }

    /// <remarks/>
    public void InsertCardDataAsync(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID, object userState) {
        if ((this.InsertCardDataOperationCompleted == null)) {
            this.InsertCardDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCardDataOperationCompleted);
        }
        this.InvokeAsync("InsertCardData", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID}, this.InsertCardDataOperationCompleted, userState);
    }

    private void OnInsertCardDataOperationCompleted(object arg) {
        if ((this.InsertCardDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.InsertCardDataCompleted(this, new StringLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCardDataWithTextDump", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string InsertCardDataWithTextDump(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID) {
        object[] results = this.Invoke("InsertCardDataWithTextDump", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID});
        return ((string)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginInsertCardDataWithTextDump(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("InsertCardDataWithTextDump", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID}, callback, asyncState);
    }

    /// <remarks/>
    public string EndInsertCardDataWithTextDump(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }

    /// <remarks/>
    public void InsertCardDataWithTextDumpAsync(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID) {
        this.InsertCardDataWithTextDumpAsync(TheCardData, AssociatedDeck, Description, TransactionID, null);
    }

    /// <remarks/>
    public void InsertCardDataWithTextDumpAsync(System.Data.DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID, object userState) {
        if ((this.InsertCardDataWithTextDumpOperationCompleted == null)) {
            this.InsertCardDataWithTextDumpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCardDataWithTextDumpOperationCompleted);
        }
        this.InvokeAsync("InsertCardDataWithTextDump", new object[] {
                    TheCardData,
                    AssociatedDeck,
                    Description,
                    TransactionID}, this.InsertCardDataWithTextDumpOperationCompleted, userState);
    }

    private void OnInsertCardDataWithTextDumpOperationCompleted(object arg) {
        if ((this.InsertCardDataWithTextDumpCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.InsertCardDataWithTextDumpCompleted(this, new InsertCardDataWithTextDumpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    public void CancelAsyncOperation(object userState) {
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
