namespace PageCharm;

/// <summary>
/// Read-only access to tag dictionaries and their values, all addressed by alias.
/// </summary>
public interface IPageCharmDictionaryQuery
{
    /// <summary>Returns every registered dictionary.</summary>
    Task<IReadOnlyList<CmsTagDictionary>> GetDictionariesAsync(CancellationToken cancellationToken = default);

    /// <summary>Finds one dictionary by alias.</summary>
    Task<CmsTagDictionary?> FindDictionaryAsync(string dictionaryAlias, CancellationToken cancellationToken = default);

    /// <summary>Returns every value in the dictionary, or an empty list when the dictionary does not exist.</summary>
    Task<IReadOnlyList<CmsTag>> GetValuesAsync(string dictionaryAlias, CancellationToken cancellationToken = default);

    /// <summary>Searches values in the dictionary by display text or alias.</summary>
    Task<IReadOnlyList<CmsTag>> SearchValuesAsync(string dictionaryAlias, string search, int take = 20, CancellationToken cancellationToken = default);

    /// <summary>Finds one value in the dictionary by alias.</summary>
    Task<CmsTag?> FindValueAsync(string dictionaryAlias, string valueAlias, CancellationToken cancellationToken = default);
}
