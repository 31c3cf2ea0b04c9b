using Microsoft.AspNetCore.Http;

namespace PageCharm;

/// <summary>
/// Abstraction used by the host application to render a resolved PageCharm page.
/// MVC's implementation can delegate to the application's single View Engine.
/// </summary>
public interface IPageCharmPageRenderer
{
    /// <summary>
    /// Renders content that has already been resolved; it does not resolve the path itself.
    /// </summary>
    Task RenderAsync(HttpContext context, PageCharmResolvedContent resolvedContent, CancellationToken cancellationToken = default);
}
