/*
 * Defines the contract for getting an order line's lab-result PDF by version and for listing an
 * order's lab lines with their versions.
 */
using Volo.Abp.Content;

namespace Melteria.MiniEmr.LabResults;

public interface ILabResultReportAppService
{
    Task<IRemoteStreamContent> GetPdfAsync(Guid orderServiceId, int? version);
    Task<List<OrderLabLineDto>> GetOrderLabLinesAsync(Guid orderId);
}

public record OrderLabLineDto(Guid OrderServiceId, Guid ServiceId, string ServiceName, List<int> Versions);
