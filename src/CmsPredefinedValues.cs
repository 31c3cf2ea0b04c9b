/*
 * Shared vocabularies for content: field kinds, typed sort projections, image resize modes and
 * output formats, plus fixed string aliases for roles and for system SEO attributes.
 */
namespace PageCharm;

public enum CmsFieldType
{
    /// <summary>
    /// Each member has an explicit number, so it keeps the same integer value even if members are
    /// reordered or new ones are inserted.
    /// </summary>
    String = 0,
    Text = 1,
    Html = 2,
    Markdown = 3,
    Integer = 4,
    Decimal = 5,
    Boolean = 6,
    Date = 7,
    Time = 8,
    DateTime = 9,
    Image = 10,
    Images = 11,
    File = 12,
    Files = 13,
    ContentReference = 14,
    ContentList = 15,
    Select = 16,
    Json = 17,
    Video = 18,
    Videos = 19,
    Tags = 20
}

/// <summary>
/// Names the typed value a field is read as when sorting, as passed to OrderByField and
/// OrderByFieldOrCreatedAt.
/// </summary>
public enum CmsContentFieldSortType
{
    Text = 0,
    WholeNumber = 1,
    DecimalNumber = 2,
    Flag = 3,
    CalendarDate = 4,
    ClockTime = 5,
    Instant = 6
}

public enum CmsImageResizeMode
{
    Width = 0,
    Fit = 1,
    Crop = 2,
    Pad = 3
}

public enum CmsImageFormat
{
    Original = 0,
    WebP = 1,
    Jpeg = 2,
    Png = 3,
    Avif = 4
}

public static class CmsRoleAliases
{
    public const string Developer = "developer";
    public const string Administrator = "administrator";
    public const string ContentManager = "content-manager";
}

public static class CmsSystemAttributeAliases
{
    public const string SeoTitle = "seoTitle";
    public const string SeoDescription = "seoDescription";
    public const string CanonicalUrl = "canonicalUrl";
    public const string Robots = "robots";
}
