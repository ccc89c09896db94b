using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Runtime.Remoting;
using System.Windows.Forms.Integration;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using System.Windows.Automation;
using System.Windows;

/// <summary>
/// Result of an asynchronous web call that returns one string.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class DeleteDeckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
	private object[] results;

	internal DeleteDeckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string ResultText()
	{
		// Throws instead of returning when the call failed or was cancelled.
		base.RaiseExceptionIfNecessary();
		return (string)this.results[0];
	}
}
