[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Web.Services.WebServiceBindingAttribute(Name="ShareHelper2013Soap", Namespace="http://tempuri.org/")]
public sealed class ShareHelperClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
    private System.Threading.SendOrPostCallback getAvailableDecksOperationCompleted;
    
    private System.Threading.SendOrPostCallback getAvailableDecks2016OperationCompleted;
    
    private System.Threading.SendOrPostCallback getAvailableDecks2016BOperationCompleted;
    
    private System.Threading.SendOrPostCallback getAvailableDecks2016COperationCompleted;
    
    private System.Threading.SendOrPostCallback getCommentsOperationCompleted;
    
    private System.Threading.SendOrPostCallback getDeckOperationCompleted;
    
    private System.Threading.SendOrPostCallback getSharedDecksOperationCompleted;
    
    private System.Threading.SendOrPostCallback getSharedDecks2016OperationCompleted;
    
    private System.Threading.SendOrPostCallback getSharedFileCountOperationCompleted;
    
    private System.Threading.SendOrPostCallback helloWorldOperationCompleted;
    
    private System.Threading.SendOrPostCallback insertCommentOperationCompleted;
    
    private System.Threading.SendOrPostCallback checkDeckForDuplicatesOperationCompleted;
    
    private System.Threading.SendOrPostCallback deleteDeckOperationCompleted;
    
    private System.Threading.SendOrPostCallback deleteDeckAdministrativeOperationCompleted;
    
    private System.Threading.SendOrPostCallback uploadDeckOperationCompleted;
    private bool useDefaultCredentialsSetExplicitly;
    private GetAvailableDecksCompletedEventHandler getAvailableDecksCompleted;
    private GetAvailableDecks2016CompletedEventHandler getAvailableDecks2016Completed;
    private GetAvailableDecks2016BCompletedEventHandler getAvailableDecks2016BCompleted;
    private GetAvailableDecks2016CCompletedEventHandler getAvailableDecks2016CCompleted;
    private GetCommentsCompletedEventHandler getCommentsCompleted;
    private GetDeckCompletedEventHandler getDeckCompleted;
    private GetSharedDecksCompletedEventHandler getSharedDecksCompleted;
    private GetSharedDecks2016CompletedEventHandler getSharedDecks2016Completed;
    private GetSharedFileCountCompletedEventHandler getSharedFileCountCompleted;
    private HelloWorldCompletedEventHandler helloWorldCompleted;
    private InsertCommentCompletedEventHandler insertCommentCompleted;
    private CheckDeckForDuplicatesCompletedEventHandler checkDeckForDuplicatesCompleted;
    private DeleteDeckCompletedEventHandler deleteDeckCompleted;
    private DeleteDeckAdministrativeCompletedEventHandler deleteDeckAdministrativeCompleted;
    private UploadDeckCompletedEventHandler uploadDeckCompleted;
    public ShareHelperClient() {
        string url = global::Tarot.Properties.Settings.Default.ShareHelperServiceUrl;
        this.SetUrl(((url != string.Empty) ? url : StringLookup.Get(1635167419)));
        if ((this.IsLocalFileSystemWebService(this.GetUrl()) == true)) {
            this.SetUseDefaultCredentials(true);
            this.useDefaultCredentialsSetExplicitly = false;
        }
        else {
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }
    
    public string GetUrl() {
        return this.Url;
    }
    
    public void SetUrl(string value) {
        if (((this.IsLocalFileSystemWebService(this.Url) == true) 
                    && ((this.useDefaultCredentialsSetExplicitly == false) 
                    && (this.IsLocalFileSystemWebService(value) == false)))) {
            this.UseDefaultCredentials = false;
        }
        this.Url = value;
    }
    
    public bool GetUseDefaultCredentials() {
        return this.UseDefaultCredentials;
    }
    
    public void SetUseDefaultCredentials(bool value) {
        this.UseDefaultCredentials = value;
        this.useDefaultCredentialsSetExplicitly = true;
    }
    
    public void AddGetAvailableDecksCompleted(GetAvailableDecksCompletedEventHandler handler) {
        GetAvailableDecksCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecksCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecksCompleted, ((GetAvailableDecksCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetAvailableDecksCompleted(GetAvailableDecksCompletedEventHandler handler) {
        GetAvailableDecksCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecksCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecksCompleted, ((GetAvailableDecksCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetAvailableDecks2016Completed(GetAvailableDecks2016CompletedEventHandler handler) {
        GetAvailableDecks2016CompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016Completed;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016Completed, ((GetAvailableDecks2016CompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetAvailableDecks2016Completed(GetAvailableDecks2016CompletedEventHandler handler) {
        GetAvailableDecks2016CompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016Completed;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016Completed, ((GetAvailableDecks2016CompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetAvailableDecks2016BCompleted(GetAvailableDecks2016BCompletedEventHandler handler) {
        GetAvailableDecks2016BCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016BCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016BCompleted, ((GetAvailableDecks2016BCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetAvailableDecks2016BCompleted(GetAvailableDecks2016BCompletedEventHandler handler) {
        GetAvailableDecks2016BCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016BCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016BCompleted, ((GetAvailableDecks2016BCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetAvailableDecks2016CCompleted(GetAvailableDecks2016CCompletedEventHandler handler) {
        GetAvailableDecks2016CCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016CCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016CCompleted, ((GetAvailableDecks2016CCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetAvailableDecks2016CCompleted(GetAvailableDecks2016CCompletedEventHandler handler) {
        GetAvailableDecks2016CCompletedEventHandler previous, current;
        do {
            current = this.getAvailableDecks2016CCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getAvailableDecks2016CCompleted, ((GetAvailableDecks2016CCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetCommentsCompleted(GetCommentsCompletedEventHandler handler) {
        GetCommentsCompletedEventHandler previous, current;
        do {
            current = this.getCommentsCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getCommentsCompleted, ((GetCommentsCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetCommentsCompleted(GetCommentsCompletedEventHandler handler) {
        GetCommentsCompletedEventHandler previous, current;
        do {
            current = this.getCommentsCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getCommentsCompleted, ((GetCommentsCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetDeckCompleted(GetDeckCompletedEventHandler handler) {
        GetDeckCompletedEventHandler previous, current;
        do {
            current = this.getDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getDeckCompleted, ((GetDeckCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetDeckCompleted(GetDeckCompletedEventHandler handler) {
        GetDeckCompletedEventHandler previous, current;
        do {
            current = this.getDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getDeckCompleted, ((GetDeckCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetSharedDecksCompleted(GetSharedDecksCompletedEventHandler handler) {
        GetSharedDecksCompletedEventHandler previous, current;
        do {
            current = this.getSharedDecksCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedDecksCompleted, ((GetSharedDecksCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetSharedDecksCompleted(GetSharedDecksCompletedEventHandler handler) {
        GetSharedDecksCompletedEventHandler previous, current;
        do {
            current = this.getSharedDecksCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedDecksCompleted, ((GetSharedDecksCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetSharedDecks2016Completed(GetSharedDecks2016CompletedEventHandler handler) {
        GetSharedDecks2016CompletedEventHandler previous, current;
        do {
            current = this.getSharedDecks2016Completed;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedDecks2016Completed, ((GetSharedDecks2016CompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetSharedDecks2016Completed(GetSharedDecks2016CompletedEventHandler handler) {
        GetSharedDecks2016CompletedEventHandler previous, current;
        do {
            current = this.getSharedDecks2016Completed;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedDecks2016Completed, ((GetSharedDecks2016CompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddGetSharedFileCountCompleted(GetSharedFileCountCompletedEventHandler handler) {
        GetSharedFileCountCompletedEventHandler previous, current;
        do {
            current = this.getSharedFileCountCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedFileCountCompleted, ((GetSharedFileCountCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveGetSharedFileCountCompleted(GetSharedFileCountCompletedEventHandler handler) {
        GetSharedFileCountCompletedEventHandler previous, current;
        do {
            current = this.getSharedFileCountCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.getSharedFileCountCompleted, ((GetSharedFileCountCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddHelloWorldCompleted(HelloWorldCompletedEventHandler handler) {
        HelloWorldCompletedEventHandler previous, current;
        do {
            current = this.helloWorldCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.helloWorldCompleted, ((HelloWorldCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveHelloWorldCompleted(HelloWorldCompletedEventHandler handler) {
        HelloWorldCompletedEventHandler previous, current;
        do {
            current = this.helloWorldCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.helloWorldCompleted, ((HelloWorldCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddInsertCommentCompleted(InsertCommentCompletedEventHandler handler) {
        InsertCommentCompletedEventHandler previous, current;
        do {
            current = this.insertCommentCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.insertCommentCompleted, ((InsertCommentCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveInsertCommentCompleted(InsertCommentCompletedEventHandler handler) {
        InsertCommentCompletedEventHandler previous, current;
        do {
            current = this.insertCommentCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.insertCommentCompleted, ((InsertCommentCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddCheckDeckForDuplicatesCompleted(CheckDeckForDuplicatesCompletedEventHandler handler) {
        CheckDeckForDuplicatesCompletedEventHandler previous, current;
        do {
            current = this.checkDeckForDuplicatesCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.checkDeckForDuplicatesCompleted, ((CheckDeckForDuplicatesCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveCheckDeckForDuplicatesCompleted(CheckDeckForDuplicatesCompletedEventHandler handler) {
        CheckDeckForDuplicatesCompletedEventHandler previous, current;
        do {
            current = this.checkDeckForDuplicatesCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.checkDeckForDuplicatesCompleted, ((CheckDeckForDuplicatesCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddDeleteDeckCompleted(DeleteDeckCompletedEventHandler handler) {
        DeleteDeckCompletedEventHandler previous, current;
        do {
            current = this.deleteDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.deleteDeckCompleted, ((DeleteDeckCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveDeleteDeckCompleted(DeleteDeckCompletedEventHandler handler) {
        DeleteDeckCompletedEventHandler previous, current;
        do {
            current = this.deleteDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.deleteDeckCompleted, ((DeleteDeckCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddDeleteDeckAdministrativeCompleted(DeleteDeckAdministrativeCompletedEventHandler handler) {
        DeleteDeckAdministrativeCompletedEventHandler previous, current;
        do {
            current = this.deleteDeckAdministrativeCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.deleteDeckAdministrativeCompleted, ((DeleteDeckAdministrativeCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveDeleteDeckAdministrativeCompleted(DeleteDeckAdministrativeCompletedEventHandler handler) {
        DeleteDeckAdministrativeCompletedEventHandler previous, current;
        do {
            current = this.deleteDeckAdministrativeCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.deleteDeckAdministrativeCompleted, ((DeleteDeckAdministrativeCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void AddUploadDeckCompleted(UploadDeckCompletedEventHandler handler) {
        UploadDeckCompletedEventHandler previous, current;
        do {
            current = this.uploadDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.uploadDeckCompleted, ((UploadDeckCompletedEventHandler)(System.Delegate.Combine(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    
    public void RemoveUploadDeckCompleted(UploadDeckCompletedEventHandler handler) {
        UploadDeckCompletedEventHandler previous, current;
        do {
            current = this.uploadDeckCompleted;
            previous = System.Threading.Interlocked.CompareExchange(ref this.uploadDeckCompleted, ((UploadDeckCompletedEventHandler)(System.Delegate.Remove(current, handler))), current);
        }
        while ((object.ReferenceEquals(previous, current) == false));
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAvailableDecks", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetAvailableDecks(int UserID, string SearchCriteria, bool SafeSearch, bool IncludeMine, int DeckTypeFilter, int PageNum, int PerPage) {
        object[] results = this.Invoke(StringLookup.Get(1635167432), new object[] {
                    UserID,
                    SearchCriteria,
                    SafeSearch,
                    IncludeMine,
                    DeckTypeFilter,
                    PageNum,
                    PerPage});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetAvailableDecks(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167432), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetAvailableDecks(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetAvailableDecksAsync(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage) {
        this.GetAvailableDecksAsync(userID, searchCriteria, safeSearch, includeMine, deckTypeFilter, pageNum, perPage, null);
    }
    
    public void GetAvailableDecksAsync(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, object userState) {
        if ((this.getAvailableDecksOperationCompleted == null)) {
            this.getAvailableDecksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDecksOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167432), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage}, this.getAvailableDecksOperationCompleted, userState);
    }
    
    private void OnGetAvailableDecksOperationCompleted(object arg) {
        if ((this.getAvailableDecksCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAvailableDecksCompleted(this, new DataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAvailableDecks2016", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetAvailableDecks2016(int UserID, string SearchCriteria, bool SafeSearch, bool IncludeMine, int DeckTypeFilter, int PageNum, int PerPage, int SortOrderKey) {
        object[] results = this.Invoke(StringLookup.Get(1635167456), new object[] {
                    UserID,
                    SearchCriteria,
                    SafeSearch,
                    IncludeMine,
                    DeckTypeFilter,
                    PageNum,
                    PerPage,
                    SortOrderKey});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetAvailableDecks2016(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167456), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetAvailableDecks2016(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetAvailableDecks2016Async(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey) {
        this.GetAvailableDecks2016Async(userID, searchCriteria, safeSearch, includeMine, deckTypeFilter, pageNum, perPage, sortOrderKey, null);
    }
    
    public void GetAvailableDecks2016Async(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, object userState) {
        if ((this.getAvailableDecks2016OperationCompleted == null)) {
            this.getAvailableDecks2016OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDecks2016OperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167456), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, this.getAvailableDecks2016OperationCompleted, userState);
    }
    
    private void OnGetAvailableDecks2016OperationCompleted(object arg) {
        if ((this.getAvailableDecks2016Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAvailableDecks2016Completed(this, new GetAvailableDecks2016CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAvailableDecks2016_B", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetAvailableDecks2016_B(int UserID, string SearchCriteria, bool SafeSearch, bool IncludeMine, int DeckTypeFilter, int PageNum, int PerPage, int SortOrderKey) {
        object[] results = this.Invoke(StringLookup.Get(1635167260), new object[] {
                    UserID,
                    SearchCriteria,
                    SafeSearch,
                    IncludeMine,
                    DeckTypeFilter,
                    PageNum,
                    PerPage,
                    SortOrderKey});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetAvailableDecks2016B(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167260), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetAvailableDecks2016B(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetAvailableDecks2016BAsync(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey) {
        this.GetAvailableDecks2016BAsync(userID, searchCriteria, safeSearch, includeMine, deckTypeFilter, pageNum, perPage, sortOrderKey, null);
    }
    
    public void GetAvailableDecks2016BAsync(int userID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, object userState) {
        if ((this.getAvailableDecks2016BOperationCompleted == null)) {
            this.getAvailableDecks2016BOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDecks2016BOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167260), new object[] {
                    userID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, this.getAvailableDecks2016BOperationCompleted, userState);
    }
    
    private void OnGetAvailableDecks2016BOperationCompleted(object arg) {
        if ((this.getAvailableDecks2016BCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAvailableDecks2016BCompleted(this, new GetAvailableDecks2016BCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAvailableDecks2016_C", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetAvailableDecks2016_C(int UserID, string UnlockName, int MachineID, string SearchCriteria, bool SafeSearch, bool IncludeMine, int DeckTypeFilter, int PageNum, int PerPage, int SortOrderKey) {
        object[] results = this.Invoke(StringLookup.Get(1635167294), new object[] {
                    UserID,
                    UnlockName,
                    MachineID,
                    SearchCriteria,
                    SafeSearch,
                    IncludeMine,
                    DeckTypeFilter,
                    PageNum,
                    PerPage,
                    SortOrderKey});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetAvailableDecks2016C(int userID, string unlockName, int machineID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167294), new object[] {
                    userID,
                    unlockName,
                    machineID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetAvailableDecks2016C(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetAvailableDecks2016CAsync(int userID, string unlockName, int machineID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey) {
        this.GetAvailableDecks2016CAsync(userID, unlockName, machineID, searchCriteria, safeSearch, includeMine, deckTypeFilter, pageNum, perPage, sortOrderKey, null);
    }
    
    public void GetAvailableDecks2016CAsync(int userID, string unlockName, int machineID, string searchCriteria, bool safeSearch, bool includeMine, int deckTypeFilter, int pageNum, int perPage, int sortOrderKey, object userState) {
        if ((this.getAvailableDecks2016COperationCompleted == null)) {
            this.getAvailableDecks2016COperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDecks2016COperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167294), new object[] {
                    userID,
                    unlockName,
                    machineID,
                    searchCriteria,
                    safeSearch,
                    includeMine,
                    deckTypeFilter,
                    pageNum,
                    perPage,
                    sortOrderKey}, this.getAvailableDecks2016COperationCompleted, userState);
    }
    
    private void OnGetAvailableDecks2016COperationCompleted(object arg) {
        if ((this.getAvailableDecks2016CCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAvailableDecks2016CCompleted(this, new GetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetComments(int FileID) {
        object[] results = this.Invoke(StringLookup.Get(1635166821), new object[] {
                    FileID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetComments(int fileID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635166821), new object[] {
                    fileID}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetComments(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetCommentsAsync(int fileID) {
        this.GetCommentsAsync(fileID, null);
    }
    
    public void GetCommentsAsync(int fileID, object userState) {
        if ((this.getCommentsOperationCompleted == null)) {
            this.getCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommentsOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635166821), new object[] {
                    fileID}, this.getCommentsOperationCompleted, userState);
    }
    
    private void OnGetCommentsOperationCompleted(object arg) {
        if ((this.getCommentsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getCommentsCompleted(this, new DataSetLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
    public byte[] GetDeck(int FileID, bool IsPreview, int UserID, string UnlockName) {
        object[] results = this.Invoke(StringLookup.Get(1635167320), new object[] {
                    FileID,
                    IsPreview,
                    UserID,
                    UnlockName});
        return ((byte[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetDeck(int fileID, bool isPreview, int userID, string unlockName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167320), new object[] {
                    fileID,
                    isPreview,
                    userID,
                    unlockName}, callback, asyncState);
    }
    
    public byte[] EndGetDeck(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((byte[])(results[0]));
    }
    
    public void GetDeckAsync(int fileID, bool isPreview, int userID, string unlockName) {
        this.GetDeckAsync(fileID, isPreview, userID, unlockName, null);
    }
    
    public void GetDeckAsync(int fileID, bool isPreview, int userID, string unlockName, object userState) {
        if ((this.getDeckOperationCompleted == null)) {
            this.getDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeckOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167320), new object[] {
                    fileID,
                    isPreview,
                    userID,
                    unlockName}, this.getDeckOperationCompleted, userState);
    }
    
    private void OnGetDeckOperationCompleted(object arg) {
        if ((this.getDeckCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getDeckCompleted(this, new ByteArrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSharedDecks", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetSharedDecks(int UserID, string UnlockName) {
        object[] results = this.Invoke(StringLookup.Get(1635167306), new object[] {
                    UserID,
                    UnlockName});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetSharedDecks(int userID, string unlockName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167306), new object[] {
                    userID,
                    unlockName}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetSharedDecks(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetSharedDecksAsync(int userID, string unlockName) {
        this.GetSharedDecksAsync(userID, unlockName, null);
    }
    
    public void GetSharedDecksAsync(int userID, string unlockName, object userState) {
        if ((this.getSharedDecksOperationCompleted == null)) {
            this.getSharedDecksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSharedDecksOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167306), new object[] {
                    userID,
                    unlockName}, this.getSharedDecksOperationCompleted, userState);
    }
    
    private void OnGetSharedDecksOperationCompleted(object arg) {
        if ((this.getSharedDecksCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getSharedDecksCompleted(this, new FetchDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSharedDecks2016", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetSharedDecks2016(int UserID, string UnlockName) {
        object[] results = this.Invoke(StringLookup.Get(1635167359), new object[] {
                    UserID,
                    UnlockName});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetSharedDecks2016(int userID, string unlockName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167359), new object[] {
                    userID,
                    unlockName}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetSharedDecks2016(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetSharedDecks2016Async(int userID, string unlockName) {
        this.GetSharedDecks2016Async(userID, unlockName, null);
    }
    
    public void GetSharedDecks2016Async(int userID, string unlockName, object userState) {
        if ((this.getSharedDecks2016OperationCompleted == null)) {
            this.getSharedDecks2016OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSharedDecks2016OperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167359), new object[] {
                    userID,
                    unlockName}, this.getSharedDecks2016OperationCompleted, userState);
    }
    
    private void OnGetSharedDecks2016OperationCompleted(object arg) {
        if ((this.getSharedDecks2016Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getSharedDecks2016Completed(this, new GetSharedDecks2016CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSharedFileCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetSharedFileCount(int UserID, string UnlockName) {
        object[] results = this.Invoke(StringLookup.Get(1635167636), new object[] {
                    UserID,
                    UnlockName});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetSharedFileCount(int userID, string unlockName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167636), new object[] {
                    userID,
                    unlockName}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetSharedFileCount(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetSharedFileCountAsync(int userID, string unlockName) {
        this.GetSharedFileCountAsync(userID, unlockName, null);
    }
    
    public void GetSharedFileCountAsync(int userID, string unlockName, object userState) {
        if ((this.getSharedFileCountOperationCompleted == null)) {
            this.getSharedFileCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSharedFileCountOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167636), new object[] {
                    userID,
                    unlockName}, this.getSharedFileCountOperationCompleted, userState);
    }
    
    private void OnGetSharedFileCountOperationCompleted(object arg) {
        if ((this.getSharedFileCountCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getSharedFileCountCompleted(this, new DataSetCompletedEventArgs3(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string HelloWorld() {
        object[] results = this.Invoke(StringLookup.Get(1635167629), new object[0]);
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167629), new object[0], callback, asyncState);
    }
    
    public string EndHelloWorld(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void HelloWorldAsync() {
        this.HelloWorldAsync(null);
    }
    
    public void HelloWorldAsync(object userState) {
        if ((this.helloWorldOperationCompleted == null)) {
            this.helloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167629), new object[0], this.helloWorldOperationCompleted, userState);
    }
    
    private void OnHelloWorldOperationCompleted(object arg) {
        if ((this.helloWorldCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.helloWorldCompleted(this, new StringResultEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertComment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void InsertComment(int UserID, string UnlockName, int FileID, string Comment) {
        this.Invoke(StringLookup.Get(1635167650), new object[] {
                    UserID,
                    UnlockName,
                    FileID,
                    Comment});
    }
    
    public System.IAsyncResult BeginInsertComment(int userID, string unlockName, int fileID, string comment, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167650), new object[] {
                    userID,
                    unlockName,
                    fileID,
                    comment}, callback, asyncState);
    }
    
    public void EndInsertComment(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }
    
    public void InsertCommentAsync(int userID, string unlockName, int fileID, string comment) {
        this.InsertCommentAsync(userID, unlockName, fileID, comment, null);
    }
    
    public void InsertCommentAsync(int userID, string unlockName, int fileID, string comment, object userState) {
        if ((this.insertCommentOperationCompleted == null)) {
            this.insertCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCommentOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167650), new object[] {
                    userID,
                    unlockName,
                    fileID,
                    comment}, this.insertCommentOperationCompleted, userState);
    }
    
    private void OnInsertCommentOperationCompleted(object arg) {
        if ((this.insertCommentCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.insertCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckDeckForDuplicates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int CheckDeckForDuplicates(string DeckName) {
        object[] results = this.Invoke(StringLookup.Get(1635167702), new object[] {
                    DeckName});
        return ((int)(results[0]));
    }
    
    public System.IAsyncResult BeginCheckDeckForDuplicates(string deckName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167702), new object[] {
                    deckName}, callback, asyncState);
    }
    
    public int EndCheckDeckForDuplicates(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    public void CheckDeckForDuplicatesAsync(string deckName) {
        this.CheckDeckForDuplicatesAsync(deckName, null);
    }
    
    public void CheckDeckForDuplicatesAsync(string deckName, object userState) {
        if ((this.checkDeckForDuplicatesOperationCompleted == null)) {
            this.checkDeckForDuplicatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDeckForDuplicatesOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167702), new object[] {
                    deckName}, this.checkDeckForDuplicatesOperationCompleted, userState);
    }
    
    private void OnCheckDeckForDuplicatesOperationCompleted(object arg) {
        if ((this.checkDeckForDuplicatesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.checkDeckForDuplicatesCompleted(this, new IntResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteDeck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string DeleteDeck(int UserID, string UnlockName, string FileName) {
        object[] results = this.Invoke(StringLookup.Get(1635167731), new object[] {
                    UserID,
                    UnlockName,
                    FileName});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginDeleteDeck(int userID, string unlockName, string fileName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167731), new object[] {
                    userID,
                    unlockName,
                    fileName}, callback, asyncState);
    }
    
    public string EndDeleteDeck(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void DeleteDeckAsync(int userID, string unlockName, string fileName) {
        this.DeleteDeckAsync(userID, unlockName, fileName, null);
    }
    
    public void DeleteDeckAsync(int userID, string unlockName, string fileName, object userState) {
        if ((this.deleteDeckOperationCompleted == null)) {
            this.deleteDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDeckOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167731), new object[] {
                    userID,
                    unlockName,
                    fileName}, this.deleteDeckOperationCompleted, userState);
    }
    
    private void OnDeleteDeckOperationCompleted(object arg) {
        if ((this.deleteDeckCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.deleteDeckCompleted(this, new DeleteDeckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteDeckAdministrative", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string DeleteDeckAdministrative(int UserID, string UnlockName, int FileID, string FileName) {
        object[] results = this.Invoke(StringLookup.Get(1635167712), new object[] {
                    UserID,
                    UnlockName,
                    FileID,
                    FileName});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginDeleteDeckAdministrative(int userID, string unlockName, int fileID, string fileName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167712), new object[] {
                    userID,
                    unlockName,
                    fileID,
                    fileName}, callback, asyncState);
    }
    
    public string EndDeleteDeckAdministrative(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void DeleteDeckAdministrativeAsync(int userID, string unlockName, int fileID, string fileName) {
        this.DeleteDeckAdministrativeAsync(userID, unlockName, fileID, fileName, null);
    }
    
    public void DeleteDeckAdministrativeAsync(int userID, string unlockName, int fileID, string fileName, object userState) {
        if ((this.deleteDeckAdministrativeOperationCompleted == null)) {
            this.deleteDeckAdministrativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDeckAdministrativeOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167712), new object[] {
                    userID,
                    unlockName,
                    fileID,
                    fileName}, this.deleteDeckAdministrativeOperationCompleted, userState);
    }
    
    private void OnDeleteDeckAdministrativeOperationCompleted(object arg) {
        if ((this.deleteDeckAdministrativeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.deleteDeckAdministrativeCompleted(this, new DeleteDeckAdministrativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadDeck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string UploadDeck(int UserID, string UnlockName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] FileBytes, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ThumbnailBytes, string FileName, string CreatedBy, string SharedBy, int DeckTypeID, bool ContentWarning, int FileSize, bool Background, bool CardData, string Comment) {
        object[] results = this.Invoke(StringLookup.Get(1635167491), new object[] {
                    UserID,
                    UnlockName,
                    FileBytes,
                    ThumbnailBytes,
                    FileName,
                    CreatedBy,
                    SharedBy,
                    DeckTypeID,
                    ContentWarning,
                    FileSize,
                    Background,
                    CardData,
                    Comment});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginUploadDeck(int userID, string unlockName, byte[] fileBytes, byte[] thumbnailBytes, string fileName, string createdBy, string sharedBy, int deckTypeID, bool contentWarning, int fileSize, bool background, bool cardData, string comment, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringLookup.Get(1635167491), new object[] {
                    userID,
                    unlockName,
                    fileBytes,
                    thumbnailBytes,
                    fileName,
                    createdBy,
                    sharedBy,
                    deckTypeID,
                    contentWarning,
                    fileSize,
                    background,
                    cardData,
                    comment}, callback, asyncState);
    }
    
    public string EndUploadDeck(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void UploadDeckAsync(int userID, string unlockName, byte[] fileBytes, byte[] thumbnailBytes, string fileName, string createdBy, string sharedBy, int deckTypeID, bool contentWarning, int fileSize, bool background, bool cardData, string comment) {
        this.UploadDeckAsync(userID, unlockName, fileBytes, thumbnailBytes, fileName, createdBy, sharedBy, deckTypeID, contentWarning, fileSize, background, cardData, comment, null);
    }
    
    public void UploadDeckAsync(int userID, string unlockName, byte[] fileBytes, byte[] thumbnailBytes, string fileName, string createdBy, string sharedBy, int deckTypeID, bool contentWarning, int fileSize, bool background, bool cardData, string comment, object userState) {
        if ((this.uploadDeckOperationCompleted == null)) {
            this.uploadDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadDeckOperationCompleted);
        }
        this.InvokeAsync(StringLookup.Get(1635167491), new object[] {
                    userID,
                    unlockName,
                    fileBytes,
                    thumbnailBytes,
                    fileName,
                    createdBy,
                    sharedBy,
                    deckTypeID,
                    contentWarning,
                    fileSize,
                    background,
                    cardData,
                    comment}, this.uploadDeckOperationCompleted, userState);
    }
    
    private void OnUploadDeckOperationCompleted(object arg) {
        if ((this.uploadDeckCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.uploadDeckCompleted(this, new UploadDeckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    public void CancelOperation(object userState) {
        base.CancelAsync(userState);
    }
    
    // The operation an Invoke names is the generated method it is called from, so its name is
    // taken from that member (less "Begin" or "Async") rather than from the hidden text.
    private object[] Invoke(string methodName, object[] parameters, [System.Runtime.CompilerServices.CallerMemberName] string caller = "") {
        return base.Invoke(OperationName(caller), parameters);
    }
    
    private System.IAsyncResult BeginInvoke(string methodName, object[] parameters, System.AsyncCallback callback, object asyncState, [System.Runtime.CompilerServices.CallerMemberName] string caller = "") {
        return base.BeginInvoke(OperationName(caller), parameters, callback, asyncState);
    }
    
    private void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState, [System.Runtime.CompilerServices.CallerMemberName] string caller = "") {
        base.InvokeAsync(OperationName(caller), parameters, callback, userState);
    }
    
    private static string OperationName(string caller) {
        if (caller.StartsWith("Begin", System.StringComparison.Ordinal)) {
            return caller.Substring(5);
        }
        if (caller.EndsWith("Async", System.StringComparison.Ordinal)) {
            return caller.Substring(0, (caller.Length - 5));
        }
        return caller;
    }
    
    private bool IsLocalFileSystemWebService(string url) {
        if (((url == null) 
                    || (url == string.Empty))) {
            return false;
        }
        System.Uri wsUri = new System.Uri(url);
        if (((wsUri.Port >= 1024) 
                    && (string.Compare(wsUri.Host, StringLookup.Get(1635166663), System.StringComparison.OrdinalIgnoreCase) == 0))) {
            return true;
        }
        return false;
    }
}
