using Volo.Abp.Modularity;

namespace Melteria.MiniEmr;

public class MiniEmrApplicationContractsModule : AbpModule;
