[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThrough()]
public sealed class GetAvailableDecks2016CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;

    internal GetAvailableDecks2016CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }

    public System.Data.DataSet GetDataSet() {
        this.RaiseExceptionIfNecessary();
        return ((System.Data.DataSet)(results[0]));
    }
}
