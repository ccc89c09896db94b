/// <summary>
/// Called over remoting, RunRemoteAction brings the application's main window to the front.
/// </summary>
internal sealed class RemoteHookHandler : System.MarshalByRefObject, IRemoteHook {

    public override object InitializeLifetimeService() {
        return null;   // Never expire...
    }
    
    public void RunRemoteAction() {
        AppHelper.MainWindow.BringToFrontNow(); 
    }
}
