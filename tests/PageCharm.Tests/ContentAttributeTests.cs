/*
 * Checks the read helpers on CmsContent against hand-built attributes, with no data store
 * involved. Typed reads pick the column that matches the requested type, and JSON is read into
 * records. Media and tag reads merge the linked rows with the entries in the JSON column. The
 * failure paths are checked too: unknown aliases, empty columns and bad JSON give false and
 * default, while a blank alias throws.
 */
namespace PageCharm.Tests;

public sealed class ContentAttributeTests
{
    /// <summary>
    /// A target for JSON deserialization; as a record it compares by value in Assert.Equal.
    /// </summary>
    private sealed record Address(string City, int Zip);

    /// <summary>
    /// Wraps the given attributes in a new content item; with no arguments the item has no
    /// attributes.
    /// </summary>
    private static CmsContent Content(params CmsContentAttribute[] attributes)
    {
        var content = new CmsContent();
        content.Attributes.AddRange(attributes);
        return content;
    }

    /// <summary>
    /// The alias is matched regardless of case, so SEOTITLE reads seoTitle. The same integer column
    /// can be read as int or as long?, and nullable targets read the same columns as plain ones.
    /// </summary>
    [Fact]
    public void Get_ReadsEachTypedColumnByAliasInAnyCase()
    {
        var at = new DateTimeOffset(2026, 12, 13, 10, 30, 0, TimeSpan.FromHours(1));
        var content = Content(
            new CmsContentAttribute { Alias = "seoTitle", StringValue = "Home" },
            new CmsContentAttribute { Alias = "count", IntegerValue = 7 },
            new CmsContentAttribute { Alias = "price", DecimalValue = 9.95m },
            new CmsContentAttribute { Alias = "visible", BooleanValue = true },
            new CmsContentAttribute { Alias = "day", DateValue = new DateOnly(2026, 12, 13) },
            new CmsContentAttribute { Alias = "time", TimeValue = new TimeOnly(8, 15) },
            new CmsContentAttribute { Alias = "at", DateTimeValue = at },
            new CmsContentAttribute { Alias = "address", JsonValue = """{"City":"Oslo","Zip":150}""" });

        Assert.Equal("Home", content.Get<string>("SEOTITLE"));
        Assert.Equal(7, content.Get<int>("count"));
        Assert.Equal(7L, content.Get<long?>("count"));
        Assert.Equal(9.95m, content.Get<decimal>("price"));
        Assert.True(content.Get<bool>("visible"));
        Assert.Equal(new DateOnly(2026, 12, 13), content.Get<DateOnly>("day"));
        Assert.Equal(new TimeOnly(8, 15), content.Get<TimeOnly?>("time"));
        Assert.Equal(at, content.Get<DateTimeOffset>("at"));
        Assert.Equal(new Address("Oslo", 150), content.Get<Address>("address"));
    }

    /// <summary>
    /// A string read falls back to the raw JSON text when StringValue is null.
    /// </summary>
    [Fact]
    public void TryGet_StringFallsBackToJsonValue()
    {
        var content = Content(new CmsContentAttribute { Alias = "data", JsonValue = "[1,2]" });

        Assert.True(content.TryGet<string>("data", out var value));
        Assert.Equal("[1,2]", value);
    }

    /// <summary>
    /// The "empty" attribute has only a string column, so an int read of it fails just as a read of
    /// an unknown alias does, and gives 0.
    /// </summary>
    [Theory]
    [InlineData("missing")]
    [InlineData("empty")]
    public void TryGet_MissingAliasOrEmptyColumn_GivesFalseAndDefault(string alias)
    {
        var content = Content(new CmsContentAttribute { Alias = "empty", StringValue = "text" });

        Assert.False(content.TryGet<int>(alias, out var value));
        Assert.Equal(0, value);
    }

    /// <summary>
    /// Both truncated JSON and an array where an object is expected give false and a null record,
    /// not an exception.
    /// </summary>
    [Theory]
    [InlineData("""{"City":""")]
    [InlineData("[1,2]")]
    public void TryGet_MalformedOrMismatchedJson_GivesFalseAndDefault(string json)
    {
        var content = Content(new CmsContentAttribute { Alias = "address", JsonValue = json });

        Assert.False(content.TryGet<Address>("address", out var value));
        Assert.Null(value);
    }

    /// <summary>
    /// A blank alias throws rather than returning false.
    /// </summary>
    [Fact]
    public void TryGet_BlankAlias_Throws()
    {
        Assert.Throws<ArgumentException>(() => Content().TryGet<string>(" ", out _));
    }

    /// <summary>
    /// Without an alias, only assets whose ContentAttributeId is null are returned, sorted by Id: 3
    /// and 1 become [1, 3], and Id 2 is left out.
    /// </summary>
    [Fact]
    public void GetMedia_WithoutAlias_ReturnsUnattachedAssetsById()
    {
        var content = new CmsContent();
        content.MediaAssets.AddRange([
            new CmsMediaAsset { Id = 3 },
            new CmsMediaAsset { Id = 2, ContentAttributeId = 10 },
            new CmsMediaAsset { Id = 1 }]);

        Assert.Equal([1L, 3L], content.GetMedia().Select(asset => asset.Id));
    }

    /// <summary>
    /// The linked assets come out sorted by Id (2 then 5). JSON id 5 is dropped as a duplicate, and
    /// the string entry is skipped. The entry with only fileName is skipped, while the one with
    /// only a storageKey is kept. The string id "9" parses to 9, and that entry has an empty
    /// FileName. Image matching ignores case, so IMAGE/GIF counts as an image.
    /// </summary>
    [Fact]
    public void GetMedia_WithAlias_PutsLinkedAssetsFirstThenJsonEntries()
    {
        var attribute = new CmsContentAttribute
        {
            Alias = "gallery",
            JsonValue = """
                [
                  {"id": 5, "fileName": "dup.jpg", "contentType": "image/jpeg"},
                  {"storageKey": "k/doc.pdf", "fileName": "doc.pdf", "contentType": "application/pdf"},
                  "not an object",
                  {"fileName": "nothing.png"},
                  {"id": "9", "url": "/b.png", "contentType": "image/png", "focalX": 0.25}
                ]
                """
        };
        attribute.MediaAssets.AddRange([
            new CmsMediaAsset { Id = 5, FileName = "linked.jpg", ContentType = "image/jpeg" },
            new CmsMediaAsset { Id = 2, FileName = "first.gif", ContentType = "IMAGE/GIF" }]);
        var content = Content(attribute);

        var media = content.GetMedia("Gallery");

        Assert.Equal(["first.gif", "linked.jpg", "doc.pdf", ""], media.Select(asset => asset.FileName));
        Assert.Equal(9, media[3].Id);
        Assert.Equal(0.25, media[3].FocalX);
        Assert.Equal(2, content.GetFirstMedia("gallery")!.Id);
        Assert.Equal([2L, 5L, 9L], content.GetImages("gallery").Select(asset => asset.Id));
        Assert.Equal("k/doc.pdf", Assert.Single(content.GetFiles("gallery")).StorageKey);
    }

    /// <summary>
    /// JSON that cannot be parsed gives an empty list rather than an exception.
    /// </summary>
    [Fact]
    public void GetMedia_UnparsableJson_GivesEmptyList()
    {
        var content = Content(new CmsContentAttribute { Alias = "file", JsonValue = "{not json" });

        Assert.Empty(content.GetMedia("file"));
    }

    /// <summary>
    /// A single object and an array are both accepted. Where Url and url are both present, the
    /// camelCase key wins, while Title is still read when title is absent. An entry with no url is
    /// dropped, so the array yields one video.
    /// </summary>
    [Theory]
    [InlineData("""[{"Url": "/old", "url": "https://v/1", "Title": "Intro"}, {"title": "no url"}]""")]
    [InlineData("""{"Url": "/old", "url": "https://v/1", "Title": "Intro"}""")]
    public void GetVideos_ReadsArrayOrObjectPreferringCamelCase(string json)
    {
        var content = Content(new CmsContentAttribute { Alias = "video", JsonValue = json });

        var video = Assert.Single(content.GetVideos("video"));
        Assert.Equal("https://v/1", video.Url);
        Assert.Equal("Intro", video.Title);
        Assert.Equal(video.Url, content.GetVideo("video")!.Url);
    }

    /// <summary>
    /// The linked tag with no Tag object is skipped, and the Order-1 tags come out News before
    /// Tech. " #News " normalizes to NEWS and is dropped as a duplicate. The string id "4" gives Id
    /// 4, the PascalCase Alias key gives travel/TRAVEL, and the number 12 is ignored.
    /// </summary>
    [Fact]
    public void GetTags_OrdersLinkedTagsThenAddsNewJsonTags()
    {
        var attribute = new CmsContentAttribute
        {
            Alias = "tags",
            JsonValue = """[" #News ", {"name": "Sport", "alias": "sport", "id": "4"}, {"Alias": "travel"}, 12]"""
        };
        attribute.Tags.AddRange([
            new CmsContentTag { TagId = 9, Order = 1, Tag = new CmsTag { Id = 9, Name = "Tech", NormalizedAlias = "TECH" } },
            new CmsContentTag { TagId = 3, Order = 1, Tag = new CmsTag { Id = 3, Name = "News", NormalizedAlias = "NEWS" } },
            new CmsContentTag { TagId = 1, Order = 0 }]);
        var content = Content(attribute);

        var tags = content.GetTags("tags");

        Assert.Equal(["News", "Tech", "Sport", "travel"], tags.Select(tag => tag.Name));
        Assert.Equal(4, tags[2].Id);
        Assert.Equal("TRAVEL", tags[3].NormalizedAlias);
    }
}
