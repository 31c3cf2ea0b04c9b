namespace PageCharm;

/// <summary>
/// Modules read settings through this abstraction so persistence remains owned
/// by the storage framework while settings definitions remain contributed by modules.
/// </summary>
public interface IPageCharmSettings
{
    /// <summary>
    /// Settings are addressed by a group alias and a setting alias.
    /// </summary>
    Task<CmsSetting> FindAsync(
        string groupAlias,
        string settingAlias,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the setting converted to the requested type T.
    /// </summary>
    Task<T> GetAsync<T>(
        string groupAlias,
        string settingAlias,
        CancellationToken cancellationToken = default);
}
