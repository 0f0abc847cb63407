/*
 * The ABP module of the core. Before initialization it sets multi-tenancy from IwbConsts and adds
 * the setting provider, the notification provider and an XML localization source. During
 * initialization it registers this assembly's classes by convention. Once every module has been
 * initialized, it loads the record-id counters into memory.
 */
using Abp.AutoMapper;
using Abp.Localization.Dictionaries;
using Abp.Localization.Dictionaries.Xml;
using Abp.Modules;
using Abp.Reflection.Extensions;
using IwbZero;
using WePlatform.CommonManager.AppGuids;
using WePlatform.Configuration;

namespace WePlatform
{
    [DependsOn(typeof(IwbZeroModule), typeof(AbpAutoMapperModule))]
    public class WePlatformCoreModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.MultiTenancy.IsEnabled = IwbConsts.MultiTenancyEnabled;
            Configuration.Settings.Providers.Add<IwbSettingProvider>();
            Configuration.Notifications.Providers.Add<IwbNotificationProvider>();
            // The source is named "IwbZero", and its texts come from XML files embedded in this
            // assembly under the WePlatform.Localization namespace. A key with no text there comes
            // back in brackets as "[key]".
            Configuration.Localization.Sources.Add(new DictionaryBasedLocalizationSource("IwbZero",
                new XmlEmbeddedFileLocalizationDictionaryProvider(typeof(WePlatformCoreModule).GetAssembly(), "WePlatform.Localization")));
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(WePlatformCoreModule).GetAssembly());
        }

        public override void PostInitialize()
        {
            // PostInitialize runs after every module's Initialize, so the counters are in memory
            // before the bootstrapper hands out services. The tests call this method again to
            // reread the file after they replace it.
            RecordIdManager.LoadDictionary();
        }
    }
}
