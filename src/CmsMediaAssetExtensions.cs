namespace PageCharm;

/// <summary>
/// Resolves public media URLs that are owned by the PageCharm runtime media handler.
/// </summary>
public static class CmsMediaAssetExtensions
{
    public static string GetPresetUrl(this CmsMediaAsset asset, string presetAlias)
    {
        ArgumentNullException.ThrowIfNull(asset);
        ArgumentException.ThrowIfNullOrWhiteSpace(presetAlias);

        // Without a file name the last segment falls back, e.g. Id 42 gives "image-42", so it is
        // never empty.
        var fileName = string.IsNullOrWhiteSpace(asset.FileName) ? $"image-{asset.Id}" : asset.FileName;
        // Escaping keeps slashes or spaces in the alias or file name inside a single path segment.
        return $"/_pagecharm/images/{asset.Id}/{Uri.EscapeDataString(presetAlias)}/{Uri.EscapeDataString(fileName)}";
    }
}
