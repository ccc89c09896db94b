/// <summary>A window of the program that the source does not hold; only the help-page lookup names it.</summary>
internal sealed class he : System.Windows.Forms.Form
{
}
