using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

[GeneratedCode("System.Web.Services", "4.8.9221.0"), DebuggerStepThrough]
public sealed class DataSetResultEventArgs4 : AsyncCompletedEventArgs
{
	private object[] results;

	internal DataSetResultEventArgs4(object[] results, Exception e, bool cancelled, object userState) : base(e, cancelled, userState)
	{
		this.results = results;
	}

	public DataSet GetResult()
	{
		base.RaiseExceptionIfNecessary();
		return (DataSet) this.results[0];
	}
}
