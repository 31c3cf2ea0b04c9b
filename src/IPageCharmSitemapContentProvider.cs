/*
 * Streams sitemap entries contributed by a module, asynchronously and with cancellation.
 */
namespace PageCharm;

public interface IPageCharmSitemapContentProvider
{
    IAsyncEnumerable<CmsSitemapEntry> GetEntriesAsync(CancellationToken cancellationToken = default);
}
