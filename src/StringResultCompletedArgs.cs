using System;
using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class StringResultCompletedArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal StringResultCompletedArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string GetValue()
	{
		this.RaiseExceptionIfNecessary();
		return ((string)(this.results[0]));
	}
}
