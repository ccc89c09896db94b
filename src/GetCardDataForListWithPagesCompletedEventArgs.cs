using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

[GeneratedCode("System.Web.Services", "4.8.9037.0")]
[DebuggerStepThrough]
public sealed class GetCardDataForListWithPagesCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal GetCardDataForListWithPagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
