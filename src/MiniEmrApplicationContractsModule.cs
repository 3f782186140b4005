using Melteria.MiniEmr.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Melteria.MiniEmr;

public class MiniEmrApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<MiniEmrResource>());
    }
}
