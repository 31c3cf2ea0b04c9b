/*
 * Sends one message to a recipient with a subject and body, asynchronously.
 */
namespace PageCharm;
public interface IPageCharmEmailSender
{
 Task SendAsync(string to, string subject, string body, CancellationToken cancellationToken = default);
}
