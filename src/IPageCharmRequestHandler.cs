using Microsoft.AspNetCore.Http;

namespace PageCharm;

/// <summary>
/// Modules can contribute route-matched request handlers independently from the host.
/// Handlers should return when the request is outside their responsibility so ordinary content handling can continue.
/// </summary>
public interface IPageCharmRequestHandler
{
    /// <summary>
    /// Returning without writing a response leaves the request to ordinary content handling.
    /// </summary>
    Task HandleAsync(HttpContext context);
}
