/*
 * File storage behind string keys. SaveAsync takes a stream with a file name, content type and
 * optional folder or key, and returns a stored-file record holding the key, size and an optional
 * URL. That key is then what OpenReadAsync, DeleteAsync and GetUrl use to read, remove or address
 * the file.
 */
namespace PageCharm;

public interface IPageCharmStorage
{
    Task<PageCharmStoredFile> SaveAsync(PageCharmStorageSaveRequest request, CancellationToken cancellationToken = default);
    Task<Stream> OpenReadAsync(string storageKey, CancellationToken cancellationToken = default);
    Task DeleteAsync(string storageKey, CancellationToken cancellationToken = default);
    string GetUrl(string storageKey);
}

public sealed class PageCharmStorageSaveRequest
{
    public required Stream Content { get; init; }

    public required string FileName { get; init; }

    public required string ContentType { get; init; }

    public string? Folder { get; init; }

    public string? StorageKey { get; init; }
}

public sealed class PageCharmStoredFile
{
    public required string StorageKey { get; init; }

    public required string FileName { get; init; }

    public required string ContentType { get; init; }

    public required long Size { get; init; }

    public string? Url { get; init; }
}
