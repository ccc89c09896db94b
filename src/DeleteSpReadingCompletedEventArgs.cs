using System;
using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class DeleteSpReadingCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal DeleteSpReadingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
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
