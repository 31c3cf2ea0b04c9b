/*
 * An empty block type that the page model passes through unchanged.
 */
namespace PageCharm;

public sealed class CmsBlock
{
}
