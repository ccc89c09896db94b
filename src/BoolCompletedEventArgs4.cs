using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

/// <remarks />
[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class BoolCompletedEventArgs4 : AsyncCompletedEventArgs
{
	private object[] results;

	internal BoolCompletedEventArgs4(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	/// <remarks />
	public bool Result()
	{
		this.RaiseExceptionIfNecessary();
		return (bool)this.results[0];
	}
}
