using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9037.0"), DebuggerStepThrough]
public sealed class GetDataSetCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetDataSetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        this.results = results;
    }

    public DataSet Result() {
        base.RaiseExceptionIfNecessary();
        return (DataSet) this.results[0];
    }
}
