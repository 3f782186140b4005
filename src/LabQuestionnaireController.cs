/*
 * Exposes the lab questionnaire service over HTTP. Each endpoint passes its arguments unchanged to
 * the injected ILabQuestionnaireAppService and returns that task. The controller implements the
 * same interface, so both share one contract. Every call needs the MiniEmr.Enable feature and a
 * signed-in user.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Asp.Versioning;
using Melteria.Shared.Common;
using Melteria.MiniEmr.LabAnswers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Features;

namespace Melteria.MiniEmr;

[RequiresFeature("MiniEmr.Enable")]
[Authorize]
[Area("miniEmr")]
[RemoteService(Name = "MiniEmr")]
[Route("api/mini-emr/lab-questionnaire")]
[ApiVersion("1.0")]
public class LabQuestionnaireController : MiniEmrController, ILabQuestionnaireAppService
{
    private readonly ILabQuestionnaireAppService _service;

    public LabQuestionnaireController(ILabQuestionnaireAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// serviceIds binds from repeated query keys, for example ?serviceIds=a&amp;serviceIds=b, and
    /// patientId may be left out.
    /// </summary>
    [HttpGet]
    public Task<ResultDto<List<LabServiceQuestionnaireDto>>> GetQuestionnaireAsync([FromQuery] Guid? patientId, [FromQuery] List<Guid> serviceIds)
    {
        return _service.GetQuestionnaireAsync(patientId, serviceIds);
    }

    /// <summary>
    /// Reading answers needs the Edit policy on top of the class-level sign-in.
    /// </summary>
    [HttpGet]
    [Route("{orderServiceId:Guid}/answers")]
    [Authorize("MiniEmr.LabAnswers.Edit")]
    public Task<ResultDto<List<LabAnswerDto>>> GetAnswersAsync(Guid orderServiceId)
    {
        return _service.GetAnswersAsync(orderServiceId);
    }

    /// <summary>
    /// The route id picks the order line the update applies to.
    /// </summary>
    [HttpPut]
    [Route("{orderServiceId:Guid}")]
    [Authorize("MiniEmr.LabAnswers.Edit")]
    public Task<ResultDto> UpdateAnswersAsync(Guid orderServiceId, UpdateLabAnswersDto input)
    {
        return _service.UpdateAnswersAsync(orderServiceId, input);
    }
}
