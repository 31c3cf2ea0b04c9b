namespace PageCharm;

/// <summary>
/// Represents a login attempt rejected because the account is temporarily locked.
/// </summary>
public sealed class PageCharmLoginLockedException(DateTimeOffset lockoutEnd)
    : Exception("Too many failed login attempts.")
{
    /// <summary>
    /// The time the lock lifts; the exception message never includes it.
    /// </summary>
    public DateTimeOffset LockoutEnd { get; } = lockoutEnd;
}
