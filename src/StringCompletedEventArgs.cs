[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThrough()]
public sealed class StringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

    private object[] results;

    internal StringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }

    public string GetString() {
        this.RaiseExceptionIfNecessary();
        return ((string)(this.results[0]));
    }
}
