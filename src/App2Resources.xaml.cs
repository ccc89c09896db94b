/// <summary>
/// The resources of App2: placeholder images under the keys the controls look up, and the button
/// style that shows a button's attached image.
/// </summary>
public sealed partial class App2Resources : System.Windows.ResourceDictionary {
    public App2Resources() {
        InitializeComponent();
    }
}
