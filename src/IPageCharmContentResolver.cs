/*
 * Turns a normalized request path into resolved content; a null result means no match.
 */
namespace PageCharm;

public interface IPageCharmContentResolver
{
    Task<PageCharmResolvedContent?> ResolveByPathAsync(
        string normalizedPath,
        CancellationToken cancellationToken = default);
}
