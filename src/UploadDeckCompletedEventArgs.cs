using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

[GeneratedCode("System.Web.Services", "4.8.9221.0")]
[DebuggerStepThrough]
public sealed class UploadDeckCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal UploadDeckCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
		: base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string GetString()
	{
		RaiseExceptionIfNecessary();
		return (string)results[0];
	}
}
