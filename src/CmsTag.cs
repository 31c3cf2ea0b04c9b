namespace PageCharm;

public sealed class CmsTag
{
    public long Id { get; set; }

    public string Alias { get; set; } = string.Empty;

    /// <summary>
    /// The alias trimmed, without a leading '#', upper-cased; tags are compared by it.
    /// </summary>
    public string NormalizedAlias { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;
}
