/*
 * Defines the notification names and registers them with ABP's notification system.
 * IwbNotificationProvider turns each name in CanbeSubscriptionName into a NotificationDefinition
 * that requires the Pages permission. Its display name is the IwbZero resource "Notification_"
 * plus the name. IwbNotificationName.GetNameList builds select items from NameList with the same
 * resource keys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Abp.Authorization;
using Abp.Localization;
using Abp.Notifications;

namespace WePlatform.Configuration
{
    public class IwbNotificationName
    {
        /// <summary>
        /// 欢迎登录系统
        /// </summary>
        public const string WelcomeMsg = "UserWelcomeMsg";
        /// <summary>
        /// 受信任的客户端发送消息
        /// </summary>
        public const string SendMsg = "UserSendMsg";

        /// <summary>
        /// Text is resolved immediately; for example, UserWelcomeMsg gets the current culture's
        /// text for Notification_UserWelcomeMsg.
        /// </summary>
        public static List<SelectListItem> GetNameList()
        {
            var list = new List<SelectListItem>();
            foreach (var category in NameList)
            {
                list.Add(new SelectListItem()
                {
                    Value = category,
                    Text = L("Notification_" + category)
                });
            }
            return list;
        }

        private static string L(string name)
        {
            return LocalizationHelper.GetSource("IwbZero").GetString(name);
        }

        /// <summary>
        /// Only the names in this list become notification definitions, while NameList alone feeds
        /// GetNameList. A new name therefore has to be added to both lists to be subscribable and
        /// also listed.
        /// </summary>
        public static List<string> CanbeSubscriptionName = new List<string>()
        { WelcomeMsg, SendMsg}; 
        
        public static List<string> NameList = new List<string>()
        { WelcomeMsg, SendMsg };

    }

    public class IwbNotificationProvider : NotificationProvider
    {
        public override void SetNotifications(INotificationDefinitionContext context)
        {
            foreach (var entity in GetCommonDefinitions())
            {
                context.Manager.Add(entity);
            }
        }

        public List<NotificationDefinition> GetCommonDefinitions()
        {
            var definitions = new List<NotificationDefinition>();
            foreach (var name in IwbNotificationName.CanbeSubscriptionName)
            {
                var entity = new
                    NotificationDefinition(name,
                    displayName: L("Notification_" + name),
                    permissionDependency: new SimplePermissionDependency("Pages")
                );
                // Duplicate names in the source list are dropped, so the manager receives each
                // name once.
                if (definitions.All(d => d.Name != entity.Name))
                {
                    definitions.Add(entity);
                }
            }
            return definitions;
        }

        /// <summary>
        /// Returns a LocalizableString that is resolved when it is displayed, unlike
        /// IwbNotificationName.L, which returns the text at once.
        /// </summary>
        private static ILocalizableString L(string name)
        {
            return new LocalizableString(name, "IwbZero");
        }
    }
}
