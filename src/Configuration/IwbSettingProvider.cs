/*
 * Registers every application setting with ABP. It first adds four explicit definitions that carry
 * defaults, then adds one definition with a null default for each remaining public constant in
 * IwbSettingNames. All definitions apply at every scope and are visible to clients.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Abp.Configuration;
using Abp.Dependency;

namespace WePlatform.Configuration
{
    public class IwbSettingProvider : SettingProvider
    {
        protected readonly IIocManager IocManager;
        public IwbSettingProvider(IIocManager iocManager)
        {
            IocManager = iocManager;
        }
        public override IEnumerable<SettingDefinition> GetSettingDefinitions(SettingDefinitionProviderContext context)
        {
            var settingList = new List<SettingDefinition>()
            {
                new SettingDefinition("Abp.Localization.DefaultLanguageName", "zh-Hans", scopes: SettingScopes.All, isVisibleToClients: true),
                new SettingDefinition(IwbSettingNames.UiTheme, "red", scopes: SettingScopes.All, isVisibleToClients: true),
				new SettingDefinition(IwbSettingNames.LoginPagePath, "/Content/Image/Upload/", scopes: SettingScopes.All, isVisibleToClients: true),
				new SettingDefinition(IwbSettingNames.HomePagePath, "/Content/Image/Upload/", scopes: SettingScopes.All, isVisibleToClients: true)
            };
            // Reflection picks up each public field, so adding a constant to IwbSettingNames
            // registers a setting without changing this method. A public field that is not a
            // constant would make GetRawConstantValue throw.
            FieldInfo[] fieldinfos = typeof(IwbSettingNames).GetFields();
            foreach (var info in fieldinfos)
            {
                var settingDef = new SettingDefinition(info.GetRawConstantValue().ToString(), null, scopes: SettingScopes.All, isVisibleToClients: true);
                // Names already defined are skipped, so the explicit entries keep their defaults.
                // For example, App.UiTheme is found both here and in the explicit list, so it is
                // registered once with default "red", while MqttServiceIp is added with a null
                // default.
                if (settingList.All(s => s.Name != settingDef.Name))
                {
                    settingList.Add(settingDef);
                }
            }

            return settingList;
        }
    }
}
