/// <summary>
/// Event data carrying a numeric status code and its message text.
/// </summary>
internal sealed class StatusEventArgs : System.EventArgs {
    
    internal int Code;
    
    internal string Text;
    
    internal StatusEventArgs(int code, string text) {
        this.Code = code;
        this.Text = text;
    }
}
