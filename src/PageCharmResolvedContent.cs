namespace PageCharm;

/// <summary>
/// Immutable framework result of resolving a request path into published editorial content.
/// </summary>
public sealed class PageCharmResolvedContent
{
    /// <summary>
    /// Content, block and template are required; only the view may be absent.
    /// </summary>
    public required CmsContent Content { get; init; }

    public required CmsBlock Block { get; init; }

    public required CmsTemplate Template { get; init; }

    /// <summary>Published public view snapshot available to request handlers and page models.</summary>
    public CmsView? View { get; init; }
}
