namespace PageCharm;

public sealed class CmsContent
{
    public List<CmsContentAttribute> Attributes { get; set; } = [];

    /// <summary>
    /// Assets of the content and of its fields; those of a field carry its ContentAttributeId.
    /// </summary>
    public List<CmsMediaAsset> MediaAssets { get; set; } = [];
}
