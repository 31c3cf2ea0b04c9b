namespace PageCharm;

/// <summary>
/// Represents the input required to create a CMS developer account.
/// </summary>
public sealed class PageCharmCreateDeveloperUserRequest
{
    public required string Email { get; init; }

    public required string Name { get; init; }

    /// <summary>
    /// This type carries the password exactly as given and does no validation of its own.
    /// </summary>
    public required string Password { get; init; }
}
