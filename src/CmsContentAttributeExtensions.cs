/*
 * Reads typed values, media, videos and tags from a CmsContent's attributes, which are looked up
 * by alias ignoring case, with the first match in collection order winning. Scalar reads go
 * through TryGet and TryConvert, which take the attribute's typed column for common types and
 * otherwise deserialize JsonValue. Media and tags merge rows linked to the attribute with items
 * parsed from JsonValue, putting linked ones first and dropping JSON duplicates; videos come from
 * JSON alone. The JSON readers accept one object or an array, skip elements they can't use, and
 * turn malformed JSON into an empty result instead of an exception.
 */
using System.Text.Json;

namespace PageCharm;

/// <summary>
/// Provides optional, explicit content attribute mappings for application-owned content views.
/// </summary>
public static class CmsContentAttributeExtensions
{
    /// <summary>
    /// Returns default both when the alias is absent and when conversion yields nothing, so callers
    /// that must tell these apart need TryGet.
    /// </summary>
    public static T? Get<T>(this CmsContent content, string alias)
    {
        return content.TryGet<T>(alias, out var value) ? value : default;
    }

    /// <summary>
    /// Throws for null content or a blank alias; returns false when no attribute matches or when
    /// TryConvert produces null.
    /// </summary>
    public static bool TryGet<T>(this CmsContent content, string alias, out T? value)
    {
        ArgumentNullException.ThrowIfNull(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(alias);

        var attribute = content.Attributes.FirstOrDefault(
            candidate => string.Equals(candidate.Alias, alias, StringComparison.OrdinalIgnoreCase));

        if (attribute is null)
        {
            value = default;
            return false;
        }

        return TryConvert(attribute, out value);
    }

    /// <summary>
    /// Without an alias, only assets tied to no attribute (ContentAttributeId null) are returned,
    /// sorted by Id into a new list.
    /// </summary>
    public static IReadOnlyList<CmsMediaAsset> GetMedia(this CmsContent content)
    {
        ArgumentNullException.ThrowIfNull(content);

        return content.MediaAssets
            .Where(asset => !asset.ContentAttributeId.HasValue)
            .OrderBy(asset => asset.Id)
            .ToList();
    }

    /// <summary>
    /// Linked assets come first, sorted by Id, followed by JSON assets in their JSON order. For
    /// example, linked ids 3 and 7 with JSON ids 7, 0 and 9 give 3, 7, 0, 9.
    /// </summary>
    public static IReadOnlyList<CmsMediaAsset> GetMedia(this CmsContent content, string alias)
    {
        ArgumentNullException.ThrowIfNull(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(alias);

        var attribute = content.Attributes.FirstOrDefault(
            candidate => string.Equals(candidate.Alias, alias, StringComparison.OrdinalIgnoreCase));
        if (attribute is null)
        {
            return [];
        }

        var linkedAssets = attribute.MediaAssets
            .OrderBy(asset => asset.Id)
            .ToList();
        // Only positive ids enter the set, so linked rows whose Id is still 0 never hide a JSON
        // entry.
        var linkedIds = linkedAssets
            .Where(asset => asset.Id > 0)
            .Select(asset => asset.Id)
            .ToHashSet();
        // JSON entries with an id of 0 or less can't be matched to a linked row and are kept. The
        // filter is deferred and runs when the spread below builds the result.
        var jsonAssets = ReadJsonMediaAssets(attribute.JsonValue)
            .Where(asset => asset.Id <= 0 || !linkedIds.Contains(asset.Id));

        return [.. linkedAssets, .. jsonAssets];
    }

    /// <summary>
    /// Gives the first linked asset if there is one, otherwise the first JSON asset, or null when
    /// the alias has neither.
    /// </summary>
    public static CmsMediaAsset? GetFirstMedia(this CmsContent content, string alias)
    {
        return content.GetMedia(alias).FirstOrDefault();
    }

    /// <summary>
    /// JSON assets without a contentType get an empty string, fail IsImage and so land in GetFiles
    /// instead.
    /// </summary>
    public static IReadOnlyList<CmsMediaAsset> GetImages(this CmsContent content, string alias)
    {
        return content.GetMedia(alias).Where(IsImage).ToList();
    }

    public static IReadOnlyList<CmsMediaAsset> GetFiles(this CmsContent content, string alias)
    {
        return content.GetMedia(alias).Where(asset => !IsImage(asset)).ToList();
    }

    public static CmsVideo? GetVideo(this CmsContent content, string alias)
    {
        return content.GetVideos(alias).FirstOrDefault();
    }

    /// <summary>
    /// Videos are read only from the attribute's JsonValue; a missing attribute or blank or
    /// malformed JSON gives an empty list.
    /// </summary>
    public static IReadOnlyList<CmsVideo> GetVideos(this CmsContent content, string alias)
    {
        ArgumentNullException.ThrowIfNull(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(alias);

        var attribute = content.Attributes.FirstOrDefault(
            candidate => string.Equals(candidate.Alias, alias, StringComparison.OrdinalIgnoreCase));

        return attribute is null ? [] : ReadJsonVideos(attribute.JsonValue);
    }

    public static IReadOnlyList<CmsTag> GetTags(this CmsContent content, string alias)
    {
        ArgumentNullException.ThrowIfNull(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(alias);

        var attribute = content.Attributes.FirstOrDefault(
            candidate => string.Equals(candidate.Alias, alias, StringComparison.OrdinalIgnoreCase));
        if (attribute is null)
        {
            return [];
        }

        // Linked tags are ordered by Order, then TagId, and entries whose Tag navigation is null
        // are dropped.
        var linkedTags = attribute.Tags
            .OrderBy(contentTag => contentTag.Order)
            .ThenBy(contentTag => contentTag.TagId)
            .Select(contentTag => contentTag.Tag)
            .Where(tag => tag is not null)
            .Select(tag => tag!)
            .ToList();
        // JSON tags are dropped when their NormalizedAlias equals a linked tag's exactly;
        // CreateJsonTag uppercases it and strips a leading '#', so "#news" in JSON becomes "NEWS".
        var linkedAliases = linkedTags
            .Select(tag => tag.NormalizedAlias)
            .ToHashSet(StringComparer.Ordinal);
        var jsonTags = ReadJsonTags(attribute.JsonValue)
            .Where(tag => !linkedAliases.Contains(tag.NormalizedAlias));

        return [.. linkedTags, .. jsonTags];
    }

    private static bool TryConvert<T>(CmsContentAttribute attribute, out T? value)
    {
        // Unwrapping Nullable lets int? and int share a branch, so both read IntegerValue.
        var targetType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        // String prefers StringValue and falls back to the raw JsonValue; any type not listed is
        // deserialized from JsonValue.
        object? converted = targetType switch
        {
            var type when type == typeof(string) => attribute.StringValue ?? attribute.JsonValue,
            var type when type == typeof(long) => attribute.IntegerValue,
            var type when type == typeof(int) => attribute.IntegerValue is null ? null : (int)attribute.IntegerValue.Value,
            var type when type == typeof(decimal) => attribute.DecimalValue,
            var type when type == typeof(bool) => attribute.BooleanValue,
            var type when type == typeof(DateOnly) => attribute.DateValue,
            var type when type == typeof(TimeOnly) => attribute.TimeValue,
            var type when type == typeof(DateTimeOffset) => attribute.DateTimeValue,
            _ => DeserializeJson(targetType, attribute.JsonValue)
        };

        // A null column or failed deserialization means no value, so value is default and TryGet
        // reports false.
        if (converted is null)
        {
            value = default;
            return false;
        }

        // The boxed value unboxes to T, and also to T's nullable form, because Nullable<T> unboxes
        // from its underlying type.
        value = (T)converted;
        return true;
    }

    private static object? DeserializeJson(Type targetType, string? json)
    {
        // Blank text gives null, and so do the JSON literal null after deserializing and JSON that
        // is malformed or of another shape; all make TryGet return false.
        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        try
        {
            return JsonSerializer.Deserialize(json, targetType);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    private static IReadOnlyList<CmsMediaAsset> ReadJsonMediaAssets(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
        {
            return [];
        }

        try
        {
            // Results are copied to arrays inside the using block because JsonElement values are
            // invalid once the document is disposed.
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;

            if (root.ValueKind == JsonValueKind.Array)
            {
                return root.EnumerateArray()
                    .Select(ReadJsonMediaAsset)
                    .Where(asset => asset is not null)
                    .Select(asset => asset!)
                    .ToArray();
            }

            // A non-array root is treated as one asset; a string or number root yields null from
            // ReadJsonMediaAsset and so an empty list.
            var asObject = ReadJsonMediaAsset(root);
            return asObject is null ? [] : [asObject];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    private static CmsVideo[] ReadJsonVideos(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
        {
            return [];
        }

        try
        {
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;

            if (root.ValueKind == JsonValueKind.Array)
            {
                return root.EnumerateArray()
                    .Select(ReadJsonVideo)
                    .Where(video => video is not null)
                    .Select(video => video!)
                    .ToArray();
            }

            var video = ReadJsonVideo(root);
            return video is null ? [] : [video];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    private static CmsTag[] ReadJsonTags(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
        {
            return [];
        }

        try
        {
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;

            if (root.ValueKind == JsonValueKind.Array)
            {
                return root.EnumerateArray()
                    .Select(ReadJsonTag)
                    .Where(tag => tag is not null)
                    .Select(tag => tag!)
                    .ToArray();
            }

            var tag = ReadJsonTag(root);
            return tag is null ? [] : [tag];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    /// <summary>
    /// Property names are matched only in camelCase here, unlike the video and tag readers, which
    /// also try PascalCase.
    /// </summary>
    private static CmsMediaAsset? ReadJsonMediaAsset(JsonElement element)
    {
        if (element.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        var id = ReadLong(element, "id") ?? 0;
        var storageKey = ReadString(element, "storageKey") ?? string.Empty;
        var url = ReadString(element, "url");

        // An entry is kept when it has a positive id, a storage key or a URL; otherwise nothing
        // could locate the file.
        if (id <= 0 && string.IsNullOrWhiteSpace(storageKey) && string.IsNullOrWhiteSpace(url))
        {
            return null;
        }

        return new CmsMediaAsset
        {
            Id = id,
            FileName = ReadString(element, "fileName") ?? string.Empty,
            ContentType = ReadString(element, "contentType") ?? string.Empty,
            StorageKey = storageKey,
            Url = url,
            Alt = ReadString(element, "alt"),
            FocalX = ReadDouble(element, "focalX"),
            FocalY = ReadDouble(element, "focalY")
        };
    }

    private static CmsVideo? ReadJsonVideo(JsonElement element)
    {
        if (element.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        // A URL is required; because ReadString ignores non-string values, "url": 5 falls through
        // to "Url".
        var url = ReadString(element, "url") ?? ReadString(element, "Url");
        if (string.IsNullOrWhiteSpace(url))
        {
            return null;
        }

        return new CmsVideo
        {
            Url = url,
            Provider = ReadString(element, "provider") ?? ReadString(element, "Provider"),
            ProviderVideoId = ReadString(element, "providerVideoId") ?? ReadString(element, "ProviderVideoId"),
            PreviewUrl = ReadString(element, "previewUrl") ?? ReadString(element, "PreviewUrl"),
            Title = ReadString(element, "title") ?? ReadString(element, "Title"),
            EmbedUrl = ReadString(element, "embedUrl") ?? ReadString(element, "EmbedUrl")
        };
    }

    private static CmsTag? ReadJsonTag(JsonElement element)
    {
        // A bare string element becomes a tag whose name and alias are both that trimmed string.
        if (element.ValueKind == JsonValueKind.String)
        {
            var value = element.GetString();
            return string.IsNullOrWhiteSpace(value) ? null : CreateJsonTag(value);
        }

        if (element.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        var name = ReadString(element, "name") ?? ReadString(element, "Name");
        var alias = ReadString(element, "alias") ?? ReadString(element, "Alias");
        // Name is preferred and alias is the fallback, so {"alias":" #Sale "} gives Name "#Sale",
        // Alias "#Sale" and NormalizedAlias "SALE".
        var displayName = string.IsNullOrWhiteSpace(name) ? alias : name;
        if (string.IsNullOrWhiteSpace(displayName))
        {
            return null;
        }

        var tag = CreateJsonTag(displayName, alias);
        // The id comes from "id" or "Id" and defaults to 0 when absent or unparsable.
        tag.Id = ReadLong(element, "id") ?? ReadLong(element, "Id") ?? 0;
        return tag;
    }

    private static CmsTag CreateJsonTag(string name, string? alias = null)
    {
        // Falls back to the name when no alias is given, so every JSON tag has a non-blank alias.
        var resolvedAlias = string.IsNullOrWhiteSpace(alias) ? name.Trim() : alias.Trim();
        return new CmsTag
        {
            Alias = resolvedAlias,
            NormalizedAlias = resolvedAlias.Trim().TrimStart('#').ToUpperInvariant(),
            Name = name.Trim()
        };
    }

    private static string? ReadString(JsonElement element, string propertyName)
    {
        // Non-string values such as numbers or booleans return null rather than being turned into
        // text.
        if (!element.TryGetProperty(propertyName, out var property) || property.ValueKind != JsonValueKind.String)
        {
            return null;
        }

        return property.GetString();
    }

    private static long? ReadLong(JsonElement element, string propertyName)
    {
        if (!element.TryGetProperty(propertyName, out var property))
        {
            return null;
        }

        // Accepts JSON numbers that fit in Int64 and strings parsed with the invariant culture:
        // "12" gives 12, while 12.5 or "12.5" gives null.
        return property.ValueKind switch
        {
            JsonValueKind.Number when property.TryGetInt64(out var value) => value,
            JsonValueKind.String when long.TryParse(property.GetString(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var value) => value,
            _ => null
        };
    }

    private static double? ReadDouble(JsonElement element, string propertyName)
    {
        if (!element.TryGetProperty(propertyName, out var property))
        {
            return null;
        }

        // Numbers, or strings in invariant float format such as "0.25", are accepted; any other
        // kind gives null.
        return property.ValueKind switch
        {
            JsonValueKind.Number when property.TryGetDouble(out var value) => value,
            JsonValueKind.String when double.TryParse(property.GetString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value) => value,
            _ => null
        };
    }

    private static bool IsImage(CmsMediaAsset asset)
    {
        // Classification relies only on the content type prefix, ignoring case, so "IMAGE/png"
        // counts as an image.
        return asset.ContentType.StartsWith("image/", StringComparison.OrdinalIgnoreCase);
    }
}
