// Stand-in for the setting store of IwbZero (the maker's framework, not to be had): keeps the
// saved values in memory and, where no user is asked for, answers the config file's
// appSettings that have no saved value.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Dependency;

namespace IwbZero
{
    public class IwbSettingStore : ISettingStore, ISingletonDependency
    {
        private readonly ConcurrentDictionary<string, SettingInfo> _settings = new ConcurrentDictionary<string, SettingInfo>();

        private static string Key(int? tenantId, long? userId, string name)
        {
            return tenantId + "/" + userId + "/" + name;
        }

        private static string Key(SettingInfo setting)
        {
            return Key(setting.TenantId, setting.UserId, setting.Name);
        }

        public SettingInfo GetSettingOrNull(int? tenantId, long? userId, string name)
        {
            if (_settings.TryGetValue(Key(tenantId, userId, name), out var setting))
            {
                return setting;
            }
            var value = userId == null ? ConfigurationManager.AppSettings[name] : null;
            return value == null ? null : new SettingInfo(tenantId, null, name, value);
        }

        public List<SettingInfo> GetAllList(int? tenantId, long? userId)
        {
            var list = _settings.Values.Where(s => s.TenantId == tenantId && s.UserId == userId).ToList();
            if (userId == null)
            {
                list.AddRange(ConfigurationManager.AppSettings.AllKeys
                    .Where(name => list.All(s => s.Name != name))
                    .Select(name => new SettingInfo(tenantId, null, name, ConfigurationManager.AppSettings[name])));
            }
            return list;
        }

        public void Create(SettingInfo setting)
        {
            _settings[Key(setting)] = setting;
        }

        public void Update(SettingInfo setting)
        {
            _settings[Key(setting)] = setting;
        }

        public void Delete(SettingInfo setting)
        {
            _settings.TryRemove(Key(setting), out _);
        }

        public Task<SettingInfo> GetSettingOrNullAsync(int? tenantId, long? userId, string name)
        {
            return Task.FromResult(GetSettingOrNull(tenantId, userId, name));
        }

        public Task<List<SettingInfo>> GetAllListAsync(int? tenantId, long? userId)
        {
            return Task.FromResult(GetAllList(tenantId, userId));
        }

        public Task CreateAsync(SettingInfo setting)
        {
            Create(setting);
            return Task.CompletedTask;
        }

        public Task UpdateAsync(SettingInfo setting)
        {
            Update(setting);
            return Task.CompletedTask;
        }

        public Task DeleteAsync(SettingInfo setting)
        {
            Delete(setting);
            return Task.CompletedTask;
        }
    }
}
