using System.Collections.Generic;
using System.Linq;

namespace PageCharm;

/// <summary>
/// Canonical page model passed to the application View Engine during rendering.
/// This model intentionally exposes only persisted content data. Environment and
/// rendering details remain outside the public model so the storage or rendering
/// implementation can change without breaking application templates.
/// Only published content and blocks are valid page render targets.
/// </summary>
public sealed class PageCharmPageModel
{
    public required CmsContent Content { get; init; }

    public required CmsBlock Block { get; init; }

    public required CmsTemplate Template { get; init; }

    public required IReadOnlyDictionary<string, CmsContentAttribute> Attributes { get; init; }

    /// <summary>
    /// Optional public system read model.
    /// </summary>
    public CmsView? View { get; init; }

    /// <summary>
    /// Builds the template-facing model from a resolved page. Content, block, template and view are
    /// passed through unchanged.
    /// </summary>
    public static PageCharmPageModel FromResolvedContent(
        PageCharmResolvedContent resolvedContent)
    {
        // Fails fast on a null result rather than throwing later on the content access.
        ArgumentNullException.ThrowIfNull(resolvedContent);

        // Keys ignore case, so templates can look up "SeoTitle" or "seotitle" alike. Two
        // attributes whose aliases differ only by case make ToDictionary throw.
        var attributes = resolvedContent.Content.Attributes
            .ToDictionary(
                attribute => attribute.Alias,
                attribute => attribute,
                StringComparer.OrdinalIgnoreCase);

        return new PageCharmPageModel
        {
            Content = resolvedContent.Content,
            Block = resolvedContent.Block,
            Template = resolvedContent.Template,
            View = resolvedContent.View,
            Attributes = attributes
        };
    }
}
