using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0"), DebuggerStepThrough]
public sealed class ReadingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal ReadingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public object[] GetResults()
    {
        base.RaiseExceptionIfNecessary();
        return (object[])this.results[0];
    }
}
