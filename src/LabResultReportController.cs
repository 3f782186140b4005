/*
 * Serves lab result PDFs and an order's lab lines by forwarding each request to the injected
 * ILabResultReportAppService, which the controller also implements. Besides the MiniEmr.Enable
 * feature, callers must satisfy both MiniEmr.LabResults and MiniEmr.Vault, because each stacked
 * Authorize attribute has to pass.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Asp.Versioning;
using Melteria.MiniEmr.LabResults;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Content;
using Volo.Abp.Features;

namespace Melteria.MiniEmr;

[RequiresFeature("MiniEmr.Enable")]
[Authorize("MiniEmr.LabResults")]
[Authorize("MiniEmr.Vault")]
[Area("miniEmr")]
[RemoteService(Name = "MiniEmr")]
[Route("api/mini-emr/lab-results")]
[ApiVersion("1.0")]
public class LabResultReportController : MiniEmrController, ILabResultReportAppService
{
    private readonly ILabResultReportAppService _service;

    public LabResultReportController(ILabResultReportAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// version is optional, and a null value goes to the service unchanged.
    /// </summary>
    [HttpGet]
    [Route("{orderServiceId:Guid}/pdf")]
    public Task<IRemoteStreamContent> GetPdfAsync(Guid orderServiceId, [FromQuery] int? version)
    {
        return _service.GetPdfAsync(orderServiceId, version);
    }

    /// <summary>
    /// The full path is api/mini-emr/lab-results/orders/{orderId}/lines.
    /// </summary>
    [HttpGet]
    [Route("orders/{orderId:Guid}/lines")]
    public Task<List<OrderLabLineDto>> GetOrderLabLinesAsync(Guid orderId)
    {
        return _service.GetOrderLabLinesAsync(orderId);
    }
}
