using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class BoolCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal BoolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool GetBoolResult()
	{
		base.RaiseExceptionIfNecessary();
		return (bool)this.results[0];
	}
}
