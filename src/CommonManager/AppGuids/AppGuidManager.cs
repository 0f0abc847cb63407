/*
 * Turns integer counters into string record IDs. AppGuidManager takes the next counter from the
 * static RecordIdManager, always for AppGuidType.DataLib, so RecordIdManager.LoadDictionary must
 * have run first. The DataLibType argument only shapes the formatted text. NullAppGuidManager
 * returns null or zero from every method and touches no counter.
 */
using System;
using System.Configuration;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Dependency;
using Abp.UI;
using IwbZero.ToolCommon.StringModel;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.Sqls;

namespace WePlatform.CommonManager.AppGuids
{
    public sealed class NullAppGuidManager : IAppGuidManager
    {
        public static NullAppGuidManager Instance { get; } = new NullAppGuidManager();

        public NullAppGuidManager() { }

        public  string GetNextRecordId(DataLibType type)
        {
            return null;
        }

        public Task<string> GetNextRecordIdAsync(DataLibType type)
        {
            return Task.FromResult<string>(null);
        }

        public int GetGuidFromFile(AppGuidType type)
        {
            return 0;
        }

        public Task<int> GetGuidFromFileAsync(AppGuidType type)
        {
            return Task.FromResult(0);
        }
    }

    public class AppGuidManager : IAppGuidManager, ISingletonDependency
    {
        public AppGuidManager(ISettingManager settingManager)
        {
            SettingManager = settingManager;
            SqlManager = NullSqlManager.Instance;
        }
        
        public ISqlManager SqlManager { get; set; }

        private ISettingManager SettingManager { get; }

        public  string GetNextRecordId(DataLibType type)
        {
            // Every data-lib type draws from the same DataLib counter, so all types share one
            // sequence.
            var intId = GetGuidFromFile(AppGuidType.DataLib);
            return FormatterRecordId(intId, type);
        }

        public async Task<string> GetNextRecordIdAsync(DataLibType type)
        {
            var intId = await GetGuidFromFileAsync(AppGuidType.DataLib);
            return FormatterRecordId(intId, type);
        }

        /// <summary>
        /// A zero counter counts as failure. With last-id 0 in the file, the first draw returns 0
        /// and throws here, even though the stored counter has already advanced by its step.
        /// Otherwise the ID is the prefix, then the type's integer through LeftPad(3, "0"), then
        /// the counter through LeftPad(9, "0").
        /// </summary>
        private string FormatterRecordId(int id, DataLibType type)
        {
            if (id==0)
            {
                throw new UserFriendlyException("获取RecordId失败");
            }
            return GetIdPrefix() + EnumHelper.ToInt(type).LeftPad(3, "0") + id.LeftPad(9, "0");
        }

        private string GetIdPrefix()
        {
            // Prefix precedence is the WePlatformRecordIdPrefix setting, then the
            // WePlatform.RecordId.Prefix app setting, then JY.
            var retVal = SettingManager.GetSettingValue("WePlatformRecordIdPrefix");
            if (retVal.IsEmpty())
            {
                retVal = ConfigurationManager.AppSettings["WePlatform.RecordId.Prefix"]?? "JY";
            }
            return retVal;
        }

        public int GetGuidFromFile(AppGuidType type)
        {
            return RecordIdManager.GetNextRecordId(type);
        }

        public  Task<int> GetGuidFromFileAsync(AppGuidType type)
        {
            // The draw runs synchronously and only its result is wrapped in a task.
            return Task.FromResult(RecordIdManager.GetNextRecordId(type));
        }
    }
}
