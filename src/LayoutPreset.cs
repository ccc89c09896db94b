/// <summary>
/// Holds a size and a padding parsed from length strings by WPF's LengthConverter. The strings may
/// carry the converter's units, such as px, in, cm or pt, and are converted to device-independent
/// units. The four-string constructor reuses left and top as right and bottom, so that padding is
/// symmetric. The three shared presets use the same width and height strings and differ only in
/// padding. SetPadding changes the instance it is called on, shared presets included.
/// </summary>
public sealed class LayoutPreset {

    private System.Windows.Size size;

    private System.Windows.Thickness padding;

    public LayoutPreset(string width, string height, string left, string top) : this(width, height, left, top, left, top) {
    }

    public LayoutPreset(string width, string height, string left, string top, string right, string bottom) {
        System.Windows.LengthConverter converter = new System.Windows.LengthConverter();
        // A string the converter cannot parse throws from the constructor, so a bad preset string
        // fails when this type is first used.
        double widthValue = ((double)(converter.ConvertFromInvariantString(width)));
        double heightValue = ((double)(converter.ConvertFromInvariantString(height)));
        double leftValue = ((double)(converter.ConvertFromInvariantString(left)));
        double topValue = ((double)(converter.ConvertFromInvariantString(top)));
        double rightValue = ((double)(converter.ConvertFromInvariantString(right)));
        double bottomValue = ((double)(converter.ConvertFromInvariantString(bottom)));
        this.size = new System.Windows.Size(widthValue, heightValue);
        this.padding = new System.Windows.Thickness(leftValue, topValue, rightValue, bottomValue);
    }

    public static readonly LayoutPreset Default = new LayoutPreset(StringLookup.Get(1635251076), StringLookup.Get(1635251121), StringLookup.Get(1635251132), StringLookup.Get(1635251113));

    public static readonly LayoutPreset Compact = new LayoutPreset(StringLookup.Get(1635251076), StringLookup.Get(1635251121), StringLookup.Get(1635251162), StringLookup.Get(1635251162));

    public static readonly LayoutPreset Roomy = new LayoutPreset(StringLookup.Get(1635251076), StringLookup.Get(1635251121), StringLookup.Get(1635251143), StringLookup.Get(1635251113));

    public System.Windows.Thickness GetPadding() {
        return this.padding;
    }
    
    public void SetPadding(System.Windows.Thickness value) {
        this.padding = value;
    }
    
    public System.Windows.Size GetSize() {
        return this.size;
    }
    
    /// <summary>
    /// For example, width 300 with left and right padding of 12 gives 276.
    /// </summary>
    public double GetContentWidth() {
        return (this.GetSize().Width - this.GetPadding().Left - this.GetPadding().Right);
    }
}
