// Stand-in for the unserved Volo.Abp.AspNetCore.Mvc package.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Content;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    /// <summary>
    /// This is a plain property here, whereas in ABP setting it chooses the resource that the
    /// controller's localizer uses.
    /// </summary>
    protected Type LocalizationResource { get; set; }
}

public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention, IAsyncResultFilter
{
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(o =>
        {
            o.Conventions.Add(this);
            o.Filters.Add(this);
        }));

    public void Apply(ActionModel action)
    {
        foreach (var p in action.Parameters.Where(p => p.ParameterType.IsClass && !action.Attributes.Any(a => a is HttpGetAttribute)))
            p.BindingInfo ??= new() { BindingSource = BindingSource.Body };
    }

    public Task OnResultExecutionAsync(ResultExecutingContext context, ResultExecutionDelegate next)
    {
        if (context.Result is ObjectResult { Value: IRemoteStreamContent c })
            context.Result = new FileStreamResult(c.GetStream(), c.ContentType) { FileDownloadName = c.FileName };
        return next();
    }
}

public static class AbpMvcBuilderExtensions
{
    public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, System.Reflection.Assembly assembly) =>
        builder.PartManager.ApplicationParts.Any(p => p.Name == assembly.GetName().Name) ? builder : builder.AddApplicationPart(assembly);
}
