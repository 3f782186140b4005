/*
 * Base for MiniEmr controllers that points their localized texts at MiniEmrResource.
 */
using Melteria.MiniEmr.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Melteria.MiniEmr;

public abstract class MiniEmrController : AbpControllerBase
{
    protected MiniEmrController()
    {
        LocalizationResource = typeof(MiniEmrResource);
    }
}
