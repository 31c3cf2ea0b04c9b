/*
 * Builds one content item in memory with plain, media, video and tag fields, as a host's data
 * layer would. It reads each field back through the typed, media, video and tag helpers on
 * CmsContent and prints the results. It then wraps the item in a page model and reads one field
 * from it by its upper-cased alias.
 */
using PageCharm;

// A content item as the host's data layer would hand it over.
var content = new CmsContent();
content.Attributes.Add(new CmsContentAttribute { Alias = "seoTitle", StringValue = "Spring sale" });
// Stock is held in the long column IntegerValue, yet Get<int> reads it below; the tests read such
// a column both as int and as long?.
content.Attributes.Add(new CmsContentAttribute { Alias = "stock", IntegerValue = 12 });
content.Attributes.Add(new CmsContentAttribute { Alias = "publishedOn", DateValue = new DateOnly(2026, 4, 1) });

var gallery = new CmsContentAttribute
{
    Alias = "gallery",
    JsonValue = """
        [
          {"id": 8, "fileName": "shoes.png", "contentType": "image/png", "storageKey": "media/shoes.png"},
          {"id": 9, "fileName": "price-list.pdf", "contentType": "application/pdf", "storageKey": "media/price-list.pdf"}
        ]
        """
};
// This linked asset (Id 5) comes before the JSON entries 8 and 9 when the gallery is read, because
// the tests expect linked assets first and drop JSON ids that are already linked.
gallery.MediaAssets.Add(new CmsMediaAsset { Id = 5, ContentAttributeId = 1, FileName = "hero banner.jpg", ContentType = "image/jpeg" });
content.Attributes.Add(gallery);

content.Attributes.Add(new CmsContentAttribute
{
    Alias = "video",
    JsonValue = """{"url": "https://videos.example/watch/42", "title": "How the sale works"}"""
});

var tags = new CmsContentAttribute { Alias = "tags", JsonValue = """["#sale", "Shoes"]""" };
tags.Tags.Add(new CmsContentTag { TagId = 3, Tag = new CmsTag { Id = 3, Alias = "sale", NormalizedAlias = "SALE", Name = "Sale" } });
content.Attributes.Add(tags);

Console.WriteLine($"Title: {content.Get<string>("seoTitle")}");
Console.WriteLine($"Stock: {content.Get<int>("stock")}");
Console.WriteLine($"Published on: {content.Get<DateOnly>("publishedOn"):yyyy-MM-dd}");

// Id 5 (hero banner.jpg) and Id 8 (shoes.png) have image types; by the tests' URL pattern, the
// first thumb URL is /_pagecharm/images/5/thumb/hero%20banner.jpg.
foreach (var image in content.GetImages("gallery"))
{
    Console.WriteLine($"Image: {image.FileName} -> {image.GetPresetUrl("thumb")}");
}

// Only price-list.pdf is listed, since its content type is not an image type.
foreach (var file in content.GetFiles("gallery"))
{
    Console.WriteLine($"File: {file.FileName}");
}

// GetVideo may return null, so the reads below are null-conditional.
var video = content.GetVideo("video");
Console.WriteLine($"Video: {video?.Url} ({video?.Title})");

// "#sale" normalizes to SALE, which matches the linked tag, so it is not added a second time;
// Shoes comes after the linked Sale tag.
Console.WriteLine($"Tags: {string.Join(", ", content.GetTags("tags").Select(tag => tag.Name))}");

var model = PageCharmPageModel.FromResolvedContent(new PageCharmResolvedContent
{
    Content = content,
    Block = new CmsBlock(),
    Template = new CmsTemplate()
});
// The Attributes index matches aliases regardless of case, so SEOTITLE finds the seoTitle field.
Console.WriteLine($"Page model SEOTITLE: {model.Attributes["SEOTITLE"].StringValue}");
