[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThrough()]
public sealed class ByteArrayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

    private object[] results;

    internal ByteArrayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }

    public byte[] GetBytes() {
        this.RaiseExceptionIfNecessary();
        return ((byte[])(this.results[0]));
    }
}
