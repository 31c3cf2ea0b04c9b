namespace PageCharm;

/// <summary>
/// Links a content attribute to a tag at a position in the field.
/// </summary>
public sealed class CmsContentTag
{
    public long TagId { get; set; }

    public int Order { get; set; }

    public CmsTag? Tag { get; set; }
}
