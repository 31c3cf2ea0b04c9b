namespace PageCharm;

public sealed class CmsMediaAsset
{
    public long Id { get; set; }

    /// <summary>
    /// The field the asset belongs to; null when it belongs to the content itself.
    /// </summary>
    public long? ContentAttributeId { get; set; }

    public string FileName { get; set; } = string.Empty;

    public string ContentType { get; set; } = string.Empty;

    public string StorageKey { get; set; } = string.Empty;

    public string? Url { get; set; }

    public string? Alt { get; set; }

    public double? FocalX { get; set; }

    public double? FocalY { get; set; }
}
