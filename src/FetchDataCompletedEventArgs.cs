using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

/// <remarks />
[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class FetchDataCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal FetchDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	/// <remarks />
	public DataSet Result()
	{
		this.RaiseExceptionIfNecessary();
		return (DataSet)this.results[0];
	}
}
