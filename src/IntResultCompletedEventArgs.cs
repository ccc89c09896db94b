/// <summary>
/// Completion event data for an asynchronous web service call whose first result is an int.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class IntResultCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal IntResultCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public int GetIntResult() {
        // Throws for a failed or cancelled call before the unboxing cast runs.
        this.RaiseExceptionIfNecessary();
        return ((int)(this.results[0]));
    }
}
