
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public sealed class DataSetCompletedEventArgs3 : System.ComponentModel.AsyncCompletedEventArgs {
  private object[] results;

  internal DataSetCompletedEventArgs3(object[] results, System.Exception exception, bool cancelled, object userState) :
  base(exception, cancelled, userState) {
    this.results = results;
  }

  /// <remarks/>
  public System.Data.DataSet GetDataSet() {
    this.RaiseExceptionIfNecessary();
    return ((System.Data.DataSet)(this.results[0]));
  }
}
