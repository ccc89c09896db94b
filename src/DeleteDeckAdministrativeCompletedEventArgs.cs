using System;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class DeleteDeckAdministrativeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;

    internal DeleteDeckAdministrativeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
        base(exception, cancelled, userState) {
        this.results = results;
    }

    public string GetResultText() {
        // Throws if the call failed or was cancelled, before results is read.
        this.RaiseExceptionIfNecessary();
        return (string)this.results[0];
    }
}
