/*
 * Chooses whether startup only validates migrations or also applies them.
 */
namespace PageCharm;

public enum PageCharmMigrationMode
{
    Validate,
    ApplyOnStartup
}
