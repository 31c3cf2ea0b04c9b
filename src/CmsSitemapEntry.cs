namespace PageCharm;

/// <summary>
/// Module-contributed content URL entry used when building sitemap.xml.
/// Url must be locale-prefixed normalized content URL; UpdatedAt represents the latest content/render state known by the module.
/// </summary>
public sealed record CmsSitemapEntry(string Url, DateTimeOffset UpdatedAt);
