/*
 * Checks that the notification definitions are the names in
 * IwbNotificationName.CanbeSubscriptionName, in order, each depending on the Pages permission, and
 * that a name listed twice gives one definition.
 */
using System.Linq;
using Abp.Authorization;
using Abp.Notifications;
using WePlatform.Configuration;
using Xunit;

namespace WePlatform.Tests
{
    [Collection("WePlatform")]
    public class NotificationTests
    {
        private readonly WePlatformFixture _fixture;

        public NotificationTests(WePlatformFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void DefinitionsAreTheSubscribableNamesBehindPages()
        {
            var definitions = _fixture.Resolve<INotificationDefinitionManager>().GetAll();
            Assert.Equal(IwbNotificationName.CanbeSubscriptionName, definitions.Select(d => d.Name));
            // The cast holds only while the provider gives each definition a
            // SimplePermissionDependency, and otherwise this line throws.
            Assert.All(definitions, d => Assert.Equal(new[] { "Pages" }, ((SimplePermissionDependency)d.PermissionDependency).Permissions));
            Assert.Equal(new[] { "欢迎登录系统", "受信任的客户端发送消息" }, IwbNotificationName.GetNameList().Select(i => i.Text));
        }

        [Fact]
        public void NameListedTwiceGivesOneDefinition()
        {
            // CanbeSubscriptionName is a static list shared by the whole program. The finally
            // removes the added entry so that later tests see the list as before.
            IwbNotificationName.CanbeSubscriptionName.Add(IwbNotificationName.WelcomeMsg);
            try
            {
                // The provider is called directly so that it reads the changed list now.
                var names = new IwbNotificationProvider().GetCommonDefinitions().Select(d => d.Name);
                // The duplicate WelcomeMsg is dropped and the first-seen order is kept.
                Assert.Equal(new[] { IwbNotificationName.WelcomeMsg, IwbNotificationName.SendMsg }, names);
            }
            finally
            {
                IwbNotificationName.CanbeSubscriptionName.RemoveAt(IwbNotificationName.CanbeSubscriptionName.Count - 1);
            }
        }
    }
}
