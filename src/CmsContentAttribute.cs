namespace PageCharm;

/// <summary>
/// One field value of a content item, held in the typed column that suits its field type.
/// </summary>
public sealed class CmsContentAttribute
{
    public string Alias { get; set; } = string.Empty;

    public string? StringValue { get; set; }

    public string? JsonValue { get; set; }

    public long? IntegerValue { get; set; }

    public decimal? DecimalValue { get; set; }

    public bool? BooleanValue { get; set; }

    public DateOnly? DateValue { get; set; }

    public TimeOnly? TimeValue { get; set; }

    public DateTimeOffset? DateTimeValue { get; set; }

    public List<CmsMediaAsset> MediaAssets { get; set; } = [];

    public List<CmsContentTag> Tags { get; set; } = [];
}
