/*
 * Asynchronous yes-or-no access checks for a claims principal: one developer check, broad checks
 * for editing any content, settings or dictionaries, and narrower checks keyed by the id of a
 * block, setting group or tag dictionary.
 */
using System.Security.Claims;

namespace PageCharm;

public interface IPageCharmPermissionService
{
    Task<bool> IsDeveloperAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default);
    Task<bool> CanEditAnyContentAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default);
    Task<bool> CanEditAnySettingsAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default);
    Task<bool> CanEditAnyDictionariesAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default);
    Task<bool> CanEditBlockAsync(ClaimsPrincipal user, long blockId, CancellationToken cancellationToken = default);
    Task<bool> CanEditSettingGroupAsync(ClaimsPrincipal user, long settingGroupId, CancellationToken cancellationToken = default);
    Task<bool> CanEditTagDictionaryAsync(ClaimsPrincipal user, long tagDictionaryId, CancellationToken cancellationToken = default);
}
