/*
 * An empty settings type, with no members.
 */
namespace PageCharm;

public sealed class CmsSetting
{
}
