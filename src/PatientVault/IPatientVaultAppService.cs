/*
 * Defines the contract for a patient's header with name, birth date and latest visit, and for a
 * newest-first paged list of visits, ten per page by default.
 */
using Melteria.Shared.Common;
using Volo.Abp.Application.Dtos;

namespace Melteria.MiniEmr.PatientVault;

public interface IPatientVaultAppService
{
    Task<ResultDto<VaultPatientHeaderDto>> GetHeaderAsync(Guid patientId);
    Task<ResultDto<PagedResultDto<VaultVisitDto>>> GetVisitsAsync(GetVaultVisitsDto input);
}

public record VaultPatientHeaderDto(Guid Id, string Name, DateTime BirthDate, DateTime? LastVisitDate);
public record VaultVisitDto(Guid Id, DateTime Date, string Reason);
public record GetVaultVisitsDto(Guid PatientId, int SkipCount, int MaxResultCount = 10);
