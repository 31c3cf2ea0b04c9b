/*
 * Holds one video read from a field's JSON; the tests show GetVideos filling Url and Title.
 */
namespace PageCharm;

public sealed class CmsVideo
{
    public string Url { get; set; } = string.Empty;

    public string? Provider { get; set; }

    public string? ProviderVideoId { get; set; }

    public string? PreviewUrl { get; set; }

    public string? Title { get; set; }

    public string? EmbedUrl { get; set; }
}
