/*
 * ABP module that adds this assembly's controllers to MVC and lets the MiniEmr localization
 * resource reuse ABP UI texts. The DependsOn list makes the shared HTTP API, contracts and ABP MVC
 * modules configure first.
 */
using Localization.Resources.AbpUi;
using Melteria.Shared;
using Melteria.MiniEmr.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Melteria.MiniEmr;

[DependsOn(
    typeof(sharedHttpApiModule),
    typeof(MiniEmrApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class MiniEmrHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // This must run before MVC is built, and IfNotExists skips a duplicate registration.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MiniEmrHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Keys missing from MiniEmrResource fall back to AbpUiResource.
            options.Resources
                .Get<MiniEmrResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
