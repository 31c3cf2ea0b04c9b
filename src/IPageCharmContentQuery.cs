using System.Collections.Generic;

namespace PageCharm;

/// <summary>
/// Fluent query API for custom content lists. Every call returns the same
/// IPageCharmContentQuery instance, so implementations may mutate and continue
/// with the same query object.
/// </summary>
public interface IPageCharmContentQuery
{
    /// <summary>Limits results to active or inactive content.</summary>
    IPageCharmContentQuery Active(bool active = true);

    /// <summary>Adds one or more block aliases to the OR block filter.</summary>
    IPageCharmContentQuery FromBlocks(params string[] blockAliases);

    /// <summary>Adds one or more template aliases to the OR template filter.</summary>
    IPageCharmContentQuery WithTemplates(params string[] templateAliases);

    /// <summary>Limits results to content directly under the supplied parent.</summary>
    IPageCharmContentQuery ChildrenOf(long parentId);

    /// <summary>Adds a field sort using the supplied typed-value projection.</summary>
    IPageCharmContentQuery OrderByField(string fieldAlias, CmsContentFieldSortType sortType = CmsContentFieldSortType.Text, bool descending = false);

    /// <summary>
    /// Adds the same field sort first and falls back to content CreatedAt when
    /// that field is not present.
    /// </summary>
    IPageCharmContentQuery OrderByFieldOrCreatedAt(string fieldAlias, CmsContentFieldSortType sortType, bool descending = false);

    /// <summary>Orders by the global system contents.publish_at value.</summary>
    IPageCharmContentQuery OrderByPublishAt(bool descending = false);

    /// <summary>Searches globally across the system URL alias and all configured/indexed fields.</summary>
    IPageCharmContentQuery Search(string text);

    /// <summary>
    /// Searches the fields filtered by the supplied field aliases.
    /// Empty/unknown aliases return no matches.
    /// </summary>
    IPageCharmContentQuery SearchFields(string text, params string[] fieldAliases);

    /// <summary>Requires the named field value to contain the supplied text case-insensitively.</summary>
    IPageCharmContentQuery WhereFieldContains(string fieldAlias, string value);

    /// <summary>Requires the named field value to equal the supplied text case-insensitively.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, string value);

    /// <summary>Requires the named field value to match the supplied numeric value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, int value);

    /// <summary>Requires the named field value to match the supplied numeric value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, long value);

    /// <summary>Requires the named field value to match the supplied numeric value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, decimal value);

    /// <summary>Requires the named field value to match the supplied boolean value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, bool value);

    /// <summary>Requires the named field value to match the supplied date value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, DateOnly value);

    /// <summary>Requires the named field value to match the supplied time value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, TimeOnly value);

    /// <summary>Requires the named field value to match the supplied date/time value.</summary>
    IPageCharmContentQuery WhereFieldEquals(string fieldAlias, DateTimeOffset value);

    /// <summary>Requires an integer field value to be in the supplied inclusive range.</summary>
    IPageCharmContentQuery WhereIntegerFieldBetween(string fieldAlias, long? min = null, long? max = null);

    /// <summary>Requires a decimal field value to be in the supplied inclusive range.</summary>
    IPageCharmContentQuery WhereDecimalFieldBetween(string fieldAlias, decimal? min = null, decimal? max = null);

    /// <summary>Requires a date field value to be in the supplied inclusive range.</summary>
    IPageCharmContentQuery WhereDateFieldBetween(string fieldAlias, DateOnly? start = null, DateOnly? finish = null);

    /// <summary>Requires a date/time field value to be in the supplied inclusive range.</summary>
    IPageCharmContentQuery WhereDateTimeFieldBetween(string fieldAlias, DateTimeOffset? start = null, DateTimeOffset? finish = null);

    /// <summary>Requires at least one tag value by alias.</summary>
    IPageCharmContentQuery WithAnyTags(params string[] tagAliases);

    /// <summary>Requires every supplied tag alias to be present.</summary>
    IPageCharmContentQuery WithAllTags(params string[] tagAliases);

    /// <summary>Requires one of the supplied tag aliases to be present in the named tag field.</summary>
    IPageCharmContentQuery WhereTagsContain(string fieldAlias, params string[] tagAliases);

    /// <summary>Skips the supplied number of matching content rows after sorting.</summary>
    IPageCharmContentQuery Skip(int count);

    /// <summary>Limits returned content to the supplied number after skipping.</summary>
    IPageCharmContentQuery Take(int count);

    /// <summary>Returns the content by stable database identity.</summary>
    Task<CmsContent?> FindByIdAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>Returns the content by normalized, case-insensitive absolute URL.</summary>
    Task<CmsContent?> FindByUrlAsync(string url, CancellationToken cancellationToken = default);

    /// <summary>Returns the content hierarchy from root to the supplied content item.</summary>
    Task<IReadOnlyList<CmsContent>> GetBreadcrumbsAsync(
        CmsContent content,
        bool includeCurrent = false,
        CancellationToken cancellationToken = default);

    /// <summary>Executes the query and returns the first matching content.</summary>
    Task<CmsContent?> FirstOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>Executes the query and returns how many matching content records exist.</summary>
    Task<long> CountAsync(CancellationToken cancellationToken = default);

    /// <summary>Executes the query and returns content ordered by the configured sorts.</summary>
    Task<IReadOnlyList<CmsContent>> ToListAsync(CancellationToken cancellationToken = default);
}
