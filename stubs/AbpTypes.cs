// Stand-in for unserved ABP packages: Localization (plain), AbpUi, Application.Dtos.
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public AbpLocalizationOptions Resources => this;

        public AbpLocalizationOptions Get<T>() => this;

        /// <summary>
        /// This does nothing here, unlike ABP, where base types let a resource inherit their texts.
        /// </summary>
        public void AddBaseTypes(params Type[] types) { }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Application.Dtos
{
    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
}
