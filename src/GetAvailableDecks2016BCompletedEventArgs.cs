[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class GetAvailableDecks2016BCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetAvailableDecks2016BCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public System.Data.DataSet GetDataSet() {
        this.RaiseExceptionIfNecessary();
        return ((System.Data.DataSet)(this.results[0]));
    }
}
