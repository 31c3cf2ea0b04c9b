namespace PageCharm;

/// <summary>
/// Represents the identity exposed to site controllers that are hosting CMS bootstrap flows.
/// </summary>
public sealed class PageCharmAuthenticatedUser
{
    /// <summary>
    /// All members are required and init-only, so every property is set at creation and cannot be
    /// reassigned.
    /// </summary>
    public required long Id { get; init; }

    public required string Email { get; init; }

    public required string Name { get; init; }

    public required IReadOnlyList<string> Roles { get; init; }

    public required bool PasswordChangeRequired { get; init; }
}
