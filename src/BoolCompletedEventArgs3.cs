using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class BoolCompletedEventArgs3 : AsyncCompletedEventArgs
{
	private object[] results;

	internal BoolCompletedEventArgs3(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public bool GetBoolResult()
	{
		RaiseExceptionIfNecessary();
		return (bool)results[0];
	}
}
