// Stand-in for the unserved Volo.Abp.Localization, AbpUi and Application.Dtos packages.
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public ResourceDictionary Resources { get; } = new();
    }

    public class ResourceDictionary : Dictionary<Type, BaseTypeList>
    {
        public BaseTypeList Add<T>() => this[typeof(T)] = new();

        public BaseTypeList Get<T>() => this[typeof(T)];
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
