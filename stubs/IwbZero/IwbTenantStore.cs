// Stand-in for the tenant store of IwbZero (the maker's framework, not to be had): a program
// without multi-tenancy has one tenant, the default one, and no other.
using Abp.Dependency;
using Abp.MultiTenancy;

namespace IwbZero
{
    public class IwbTenantStore : ITenantStore, ISingletonDependency
    {
        private static readonly TenantInfo DefaultTenant = new TenantInfo(MultiTenancyConsts.DefaultTenantId, "Default");

        public TenantInfo Find(int tenantId)
        {
            return tenantId == DefaultTenant.Id ? DefaultTenant : null;
        }

        public TenantInfo Find(string tenancyName)
        {
            return tenancyName == DefaultTenant.TenancyName ? DefaultTenant : null;
        }
    }
}
