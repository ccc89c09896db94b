/// <summary>
/// Plain data holder. Text fields start empty rather than null, and CreatedAt starts at
/// DateTime.MinValue.
/// </summary>
internal sealed class FileRecord
{
    internal string Title = string.Empty;

    internal string Description = string.Empty;

    internal string Category = string.Empty;

    internal string Source = string.Empty;

    internal string Subject = string.Empty;

    internal string Notes = string.Empty;

    internal string Status = string.Empty;

    internal string Location = string.Empty;

    internal string Reference = string.Empty;

    internal string Tag = string.Empty;

    internal string Name = string.Empty;

    internal System.DateTime CreatedAt = System.DateTime.MinValue;
}
