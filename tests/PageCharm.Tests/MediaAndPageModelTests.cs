/*
 * Checks that preset image URLs are built from the asset id, the escaped preset name and the
 * escaped file name. It also checks that a page model built from resolved content keeps the same
 * instances and indexes attributes by alias regardless of case.
 */
namespace PageCharm.Tests;

public sealed class MediaAndPageModelTests
{
    /// <summary>
    /// The slash in the preset is escaped as %2F and the space as %20; a blank file name falls back
    /// to image-42.
    /// </summary>
    [Theory]
    [InlineData("photo one.jpg", "/_pagecharm/images/42/big%2Fthumb/photo%20one.jpg")]
    [InlineData(" ", "/_pagecharm/images/42/big%2Fthumb/image-42")]
    public void GetPresetUrl_BuildsEscapedImagePath(string fileName, string expected)
    {
        var asset = new CmsMediaAsset { Id = 42, FileName = fileName };

        Assert.Equal(expected, asset.GetPresetUrl("big/thumb"));
    }

    /// <summary>
    /// Block, template, view and content are kept as the same instances, not copies.
    /// </summary>
    [Fact]
    public void FromResolvedContent_PassesPartsThroughAndIndexesAttributesIgnoringCase()
    {
        var content = new CmsContent();
        content.Attributes.Add(new CmsContentAttribute { Alias = "seoTitle", StringValue = "Home" });
        var resolved = new PageCharmResolvedContent
        {
            Content = content,
            Block = new CmsBlock(),
            Template = new CmsTemplate(),
            View = new CmsView()
        };

        var model = PageCharmPageModel.FromResolvedContent(resolved);

        Assert.Same(content, model.Content);
        Assert.Same(resolved.Block, model.Block);
        Assert.Same(resolved.Template, model.Template);
        Assert.Same(resolved.View, model.View);
        Assert.Equal("Home", model.Attributes["SEOTITLE"].StringValue);
    }
}
