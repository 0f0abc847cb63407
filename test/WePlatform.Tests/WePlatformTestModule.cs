using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.MemoryDb;
using Abp.MemoryDb.Repositories;
using Abp.Modules;
using Abp.TestBase;
using Castle.MicroKernel.Registration;
using Xunit;

namespace WePlatform.Tests
{
    /// <summary>
    /// The core module as the example boots it, with ABP's in-memory database.
    /// </summary>
    [DependsOn(typeof(WePlatformCoreModule), typeof(AbpMemoryDbModule), typeof(AbpTestBaseModule))]
    public class WePlatformTestModule : AbpModule
    {
        public override void Initialize()
        {
            IocManager.IocContainer.Register(Component.For(typeof(IRepository<>)).ImplementedBy(typeof(MemoryRepository<>)).LifestyleTransient());
        }
    }

    /// <summary>
    /// Boots the core once for all tests, on the container that its static helpers (localization,
    /// object mapping, logging) resolve from; the record-id counters are static too.
    /// </summary>
    public class WePlatformFixture : AbpIntegratedTestBase<WePlatformTestModule>
    {
        public WePlatformFixture() : base(localIocManager: IocManager.Instance)
        {
        }

        public new T Resolve<T>()
        {
            return base.Resolve<T>();
        }
    }

    [CollectionDefinition("WePlatform")]
    public class WePlatformCollection : ICollectionFixture<WePlatformFixture>
    {
    }
}
