/*
 * An empty tag dictionary type, with no members.
 */
namespace PageCharm;

public sealed class CmsTagDictionary
{
}
