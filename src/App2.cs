/// <summary>
/// Sets up the WPF application by merging an App2Resources dictionary into its resources.
/// </summary>
public sealed class App2 : System.Windows.Application {
    public App2() {
        this.Resources.MergedDictionaries.Add(new App2Resources());
    }
}
