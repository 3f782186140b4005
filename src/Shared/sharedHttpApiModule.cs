/*
 * Declares an empty ABP module for the shared namespace; it adds no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Melteria.Shared;

public class sharedHttpApiModule : AbpModule;
