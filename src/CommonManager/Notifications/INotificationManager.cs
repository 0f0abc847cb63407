/*
 * The contract for sending notifications: a welcome message, or a plain message or
 * SendMsgNotificationData sent to one user or under a notification name. The severity is either
 * passed in, defaulted to Info, or left out.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Notifications;

namespace WePlatform.CommonManager.Notifications
{
    public interface INotificationManager
    {
        Task WelcomeToSystemAsync();

        Task SendMsgAsync(UserIdentifier user, string message);

        Task SendMsgAsync(UserIdentifier user, string message, NotificationSeverity severity);

        Task SendMsgAsync(string msgName, string message);

        Task SendMsgAsync(string msgName, string message, NotificationSeverity severity);

        Task SendMessageAsync(UserIdentifier user, string msgName, SendMsgNotificationData data, NotificationSeverity severity);

        Task SendMessageAsync(string msgName, SendMsgNotificationData data, NotificationSeverity severity);

        Task SendMessageAsync(UserIdentifier user, string message, NotificationSeverity severity = NotificationSeverity.Info);

        Task SendMessageAsync(string msgName, string message, NotificationSeverity severity = NotificationSeverity.Info);
    }

    /// <summary>
    /// This class adds nothing to NotificationData. It only gives the data-carrying overloads a
    /// parameter type of their own, separate from the string-message overloads.
    /// </summary>
    public class SendMsgNotificationData : NotificationData
    {
    }
}
