// Stand-in for the module of IwbZero (the maker's framework, not to be had): registers the
// stand-ins of its tenant and setting stores, which the original kept in its database.
using Abp.Modules;
using Abp.Reflection.Extensions;

namespace IwbZero
{
    public class IwbZeroModule : AbpModule
    {
        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(IwbZeroModule).GetAssembly());
        }
    }
}
