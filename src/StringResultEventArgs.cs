using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class StringResultEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal StringResultEventArgs(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string GetStringResult()
	{
		RaiseExceptionIfNecessary();
		return (string)results[0];
	}
}
