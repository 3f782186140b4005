/*
 * Shows a patient's record header and paged visit history by forwarding to the injected
 * IPatientVaultAppService, which the controller also implements. It needs the MiniEmr.Enable
 * feature and the MiniEmr.Vault policy. It derives from AbpControllerBase directly, so
 * MiniEmrResource is not set as its localization resource.
 */
using System;
using System.Threading.Tasks;
using Asp.Versioning;
using Melteria.Shared.Common;
using Melteria.MiniEmr.PatientVault;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Features;

namespace Melteria.MiniEmr;

[RequiresFeature("MiniEmr.Enable")]
[Authorize("MiniEmr.Vault")]
[Area("miniEmr")]
[RemoteService(Name = "MiniEmr")]
[Route("api/mini-emr/patient-vault")]
[ApiVersion("1.0")]
public class PatientVaultController : AbpControllerBase, IPatientVaultAppService
{
    private readonly IPatientVaultAppService _patientVaultAppService;

    public PatientVaultController(IPatientVaultAppService patientVaultAppService)
    {
        _patientVaultAppService = patientVaultAppService;
    }

    /// <summary>
    /// ASP.NET Core matches routes case-insensitively, so header/{id} also reaches this action.
    /// </summary>
    [HttpGet]
    [Route("Header/{patientId:Guid}")]
    public Task<ResultDto<VaultPatientHeaderDto>> GetHeaderAsync(Guid patientId)
    {
        return _patientVaultAppService.GetHeaderAsync(patientId);
    }

    [HttpGet]
    [Route("Visits")]
    public Task<ResultDto<PagedResultDto<VaultVisitDto>>> GetVisitsAsync(GetVaultVisitsDto input)
    {
        return _patientVaultAppService.GetVisitsAsync(input);
    }
}
