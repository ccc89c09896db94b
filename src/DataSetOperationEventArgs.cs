using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9037.0"), DebuggerStepThrough]
public sealed class DataSetOperationEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal DataSetOperationEventArgs(object[] results, Exception e, bool cancelled, object userState) : base(e, cancelled, userState)
	{
		this.results = results;
	}

	public DataSet GetResult()
	{
		base.RaiseExceptionIfNecessary();
		return (DataSet) this.results[0];
	}
}
