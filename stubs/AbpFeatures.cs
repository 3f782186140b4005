// Stand-in for the unserved Volo.Abp.Features: on when the setting Features:<name> is true.
using Microsoft.AspNetCore.Mvc.Filters;

namespace Volo.Abp.Features;

public class RequiresFeatureAttribute(string name) : Attribute, IAuthorizationFilter
{
    public void OnAuthorization(AuthorizationFilterContext context)
    {
        if (!context.HttpContext.RequestServices.GetRequiredService<IConfiguration>().GetValue<bool>("Features:" + name))
            context.Result = new Microsoft.AspNetCore.Mvc.ForbidResult();
    }
}
