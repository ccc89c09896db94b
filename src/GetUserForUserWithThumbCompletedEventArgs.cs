using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class GetUserForUserWithThumbCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal GetUserForUserWithThumbCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public DataSet GetDataSet()
	{
		RaiseExceptionIfNecessary();
		return (DataSet)results[0];
	}
}
