// Stand-in for unserved ABP packages: Localization, AbpUi, Application.Dtos.
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public ResourceDictionary Resources { get; } = new();
    }

    public class ResourceDictionary : Dictionary<Type, BaseTypeList>
    {
        public BaseTypeList Get<T>() => TryGetValue(typeof(T), out var list) ? list : this[typeof(T)] = new();
    }

    public class BaseTypeList : List<Type>
    {
        public void AddBaseTypes(params Type[] types) => AddRange(types);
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
