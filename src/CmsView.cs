/*
 * An empty view type; the page model keeps the same instance.
 */
namespace PageCharm;

public sealed class CmsView
{
}
