/*
 * Checks settings in two ways. Every constant in IwbSettingNames must have a definition, and two
 * names must read back fixed values. A prefix saved for the application must be returned and used
 * by the next record ids until the finally clears it.
 */
using System.Threading.Tasks;
using Abp.Configuration;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.AppGuids;
using WePlatform.Configuration;
using Xunit;

namespace WePlatform.Tests
{
    [Collection("WePlatform")]
    public class SettingTests
    {
        private readonly WePlatformFixture _fixture;

        public SettingTests(WePlatformFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void EveryNameIsDefinedAndTheExplicitDefaultsWin()
        {
            var definitions = _fixture.Resolve<ISettingDefinitionManager>();
            // Each public field must be a string constant, because GetRawConstantValue throws on a
            // field that is not a literal and the cast fails on any other type.
            foreach (var field in typeof(IwbSettingNames).GetFields())
            {
                Assert.NotNull(definitions.GetSettingDefinition((string)field.GetRawConstantValue()));
            }
            var settingManager = _fixture.Resolve<ISettingManager>();
            Assert.Equal("red", settingManager.GetSettingValue(IwbSettingNames.UiTheme));
            Assert.Equal("/Content/Image/Upload/", settingManager.GetSettingValue(IwbSettingNames.HomePagePath));
        }

        [Fact]
        public async Task SavedPrefixReadsBackAndPrefixesTheRecordIds()
        {
            var settingManager = _fixture.Resolve<ISettingManager>();
            var appGuidManager = _fixture.Resolve<IAppGuidManager>();
            // With no prefix saved the setting reads null, yet ids still start with JY, so the
            // numbering has a prefix of its own for this case. EvalModel is 1014.
            Assert.Null(settingManager.GetSettingValue(IwbSettingNames.WePlatformRecordIdPrefix));
            Assert.StartsWith("JY1014", appGuidManager.GetNextRecordId(DataLibType.EvalModel));

            // The value is stored at the application level, and both the setting read and the
            // awaitable id pick it up at once.
            await settingManager.ChangeSettingForApplicationAsync(IwbSettingNames.WePlatformRecordIdPrefix, "XY");
            try
            {
                Assert.Equal("XY", settingManager.GetSettingValue(IwbSettingNames.WePlatformRecordIdPrefix));
                Assert.StartsWith("XY1014", await appGuidManager.GetNextRecordIdAsync(DataLibType.EvalModel));
            }
            finally
            {
                // Setting null again restores the unset prefix that the first assertion expects,
                // for any later test in the collection.
                await settingManager.ChangeSettingForApplicationAsync(IwbSettingNames.WePlatformRecordIdPrefix, null);
            }
        }
    }
}
