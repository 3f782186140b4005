// The shared HTTP API module that MiniEmr's HTTP module depends on.
using Volo.Abp.Modularity;

namespace Melteria.Shared;

public class sharedHttpApiModule : AbpModule;
