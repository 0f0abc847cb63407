/*
 * Implements INotificationManager with no effect: every method returns an already completed task
 * and sends nothing, so code holding the shared Instance can call it freely.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Notifications;

namespace WePlatform.CommonManager.Notifications
{
    public sealed class NullNotificationManager : INotificationManager
    {
        public static NullNotificationManager Instance { get; } = new NullNotificationManager();

        public NullNotificationManager() { }
        
        /// <summary>
        /// 欢迎界面消息
        /// </summary>
        /// <returns></returns>
        public Task WelcomeToSystemAsync()
        {
            // Nothing is shown to the user; the welcome call simply completes.
            return Task.CompletedTask;
        }
        /// <summary>
        /// The user-targeted and name-targeted overloads alike ignore their arguments, including
        /// null messages.
        /// </summary>
        public Task SendMsgAsync(UserIdentifier user, string message)
        {
            return Task.CompletedTask;
        }

        public Task SendMsgAsync(UserIdentifier user, string message, NotificationSeverity severity)
        {
            return Task.CompletedTask;
        }

        public Task SendMsgAsync(string msgName, string message)
        {
            return Task.CompletedTask;
        }

        public Task SendMsgAsync(string msgName, string message, NotificationSeverity severity)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The SendMsgNotificationData payload is never inspected.
        /// </summary>
        public Task SendMessageAsync(UserIdentifier user, string msgName, SendMsgNotificationData data, NotificationSeverity severity)
        {
            return Task.CompletedTask;
        }

        public Task SendMessageAsync(string msgName, SendMsgNotificationData data, NotificationSeverity severity)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The Info default on severity has no effect, since the value is never read.
        /// </summary>
        public Task SendMessageAsync(UserIdentifier user, string message, NotificationSeverity severity = NotificationSeverity.Info)
        {
            return Task.CompletedTask;
        }

        public Task SendMessageAsync(string msgName, string message, NotificationSeverity severity = NotificationSeverity.Info)
        {
            return Task.CompletedTask;
        }

    }
}
