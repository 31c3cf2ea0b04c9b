/*
 * Turns an arbitrary input string into a slug string for URLs.
 */
namespace PageCharm;

public interface IPageCharmSlugGenerator
{
    string GenerateSlug(string value);
}
