/*
 * View settings; runtime compilation is on unless it is set to false.
 */
namespace PageCharm;

public sealed class PageCharmViewOptions
{
    public bool EnableRuntimeCompilation { get; set; } = true;
}
