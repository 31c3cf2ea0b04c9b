/*
 * Converts a raw path into the normalized form that ResolveByPathAsync takes.
 */
namespace PageCharm;

public interface IPageCharmUrlNormalizer
{
    string NormalizePath(string path);
}
