/*
 * User operations: checking whether any users exist, creating a developer, validating email and
 * password, changing a password by id, and finding a user by id, each returning an
 * authenticated-user record. The constant holds the authentication scheme name.
 */
namespace PageCharm;

public interface IPageCharmUserManager
{
    Task<bool> HasAnyUsersAsync(CancellationToken cancellationToken = default);
    Task<PageCharmAuthenticatedUser> CreateDeveloperAsync(PageCharmCreateDeveloperUserRequest request, CancellationToken cancellationToken = default);
    Task<PageCharmAuthenticatedUser> ValidateCredentialsAsync(string email, string password, CancellationToken cancellationToken = default);
    Task<PageCharmAuthenticatedUser> ChangePasswordAsync(long id, string password, CancellationToken cancellationToken = default);
    Task<PageCharmAuthenticatedUser> FindByIdAsync(long id, CancellationToken cancellationToken = default);
}

public static class PageCharmAuthenticationDefaults
{
    public const string AuthenticationScheme = "PageCharm";
}
