/*
 * Serves lab questionnaires, stored lab answers, lab-result PDFs and patient-vault data from one
 * JSON file set by MiniEmr:DataFile under the content root. Data reads the file on first use and
 * this singleton keeps it. Queries walk patients, then orders, then order lines.
 * UpdateAnswersAsync edits the cached objects and then rewrites the file. PDFs are stored as
 * {orderServiceId}.{version}.pdf in a lab-results folder beside the data file.
 */
using System.Text.Json;
using Melteria.MiniEmr.LabAnswers;
using Melteria.MiniEmr.LabResults;
using Melteria.MiniEmr.PatientVault;
using Melteria.Shared.Common;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Volo.Abp.DependencyInjection;

namespace Melteria.MiniEmr;

public record Patient(Guid Id, string Name, DateTime BirthDate, List<VaultVisitDto> Visits, List<Order> Orders);
public record Order(Guid Id, List<OrderLine> Lines);
public record OrderLine(Guid Id, Guid ServiceId, List<LabAnswerDto> Answers);
public class MiniEmrApplicationContractsModule : Volo.Abp.Modularity.AbpModule;
public record MiniEmrData(List<Patient> Patients, List<LabServiceQuestionnaireDto> LabServices);

[ExposeServices(typeof(ILabQuestionnaireAppService), typeof(ILabResultReportAppService), typeof(IPatientVaultAppService))]
public class MiniEmrAppService(IConfiguration configuration, IHostEnvironment environment)
    : ILabQuestionnaireAppService, ILabResultReportAppService, IPatientVaultAppService, ISingletonDependency
{
    /// <summary>
    /// Path.Combine keeps an absolute setting as it is, and throws if the setting is missing.
    /// </summary>
    private readonly string _file = Path.Combine(environment.ContentRootPath, configuration["MiniEmr:DataFile"]);

    private string Pdfs => Path.GetDirectoryName(_file) + "/lab-results";

    /// <summary>
    /// Loaded only once, so edits made to the file by anything else are not seen afterwards;
    /// UpdateAnswersAsync saves this same object.
    /// </summary>
    private MiniEmrData Data => field ??= JsonSerializer.Deserialize<MiniEmrData>(File.ReadAllText(_file), JsonSerializerOptions.Web);

    public Task<ResultDto<List<LabServiceQuestionnaireDto>>> GetQuestionnaireAsync(Guid? patientId, List<Guid> serviceIds)
    {
        // Collects all of the patient's answers in file order; a null or unknown patientId gives
        // no answers, which leaves every Value null.
        var answers = Data.Patients.Where(p => p.Id == patientId).SelectMany(p => p.Orders)
            .SelectMany(o => o.Lines).SelectMany(l => l.Answers).ToList();
        // FindLast lets a later answer win, so "no" followed by "yes" for the same question gives
        // "yes". The with expressions make copies, so the cached catalogue is never changed, and
        // unknown service ids are dropped.
        return Result(Data.LabServices.Where(s => serviceIds.Contains(s.ServiceId)).Select(s => s with
        {
            Questions = s.Questions.Select(q => q with { Value = answers.FindLast(a => a.QuestionId == q.Id)?.Value }).ToList()
        }).ToList());
    }

    /// <summary>
    /// An unknown line gives null and so "Not found."; each answer takes its question text from the
    /// catalogue, or null if no question has that id.
    /// </summary>
    public Task<ResultDto<List<LabAnswerDto>>> GetAnswersAsync(Guid orderServiceId) =>
        Result(FindLine(orderServiceId)?.Answers.Select(a => a with
        {
            QuestionText = Data.LabServices.SelectMany(s => s.Questions).FirstOrDefault(q => q.Id == a.QuestionId)?.Text
        }).ToList());

    public async Task<ResultDto> UpdateAnswersAsync(Guid orderServiceId, UpdateLabAnswersDto input)
    {
        var line = FindLine(orderServiceId);
        // Clearing first replaces the answers instead of appending to them; the whole cached
        // dataset is then saved, whether or not a line was found.
        line?.Answers.Clear();
        line?.Answers.AddRange(input.Answers);
        File.WriteAllText(_file, JsonSerializer.Serialize(Data, JsonSerializerOptions.Web));
        return await Result(line?.Answers);
    }

    public Task<IRemoteStreamContent> GetPdfAsync(Guid orderServiceId, int? version)
    {
        // With no version, the highest existing one is used, so files .1 and .3 give 3; when there
        // are no files, LastOrDefault gives 0.
        var file = $"{Pdfs}/{orderServiceId}.{version ?? GetVersions(orderServiceId).LastOrDefault()}.pdf";
        return Task.FromResult<IRemoteStreamContent>(File.Exists(file) ? new RemoteStreamContent(File.OpenRead(file), Path.GetFileName(file), "application/pdf") : null);
    }

    public Task<List<OrderLabLineDto>> GetOrderLabLinesAsync(Guid orderId) => Task.FromResult(Orders
        .Where(o => o.Id == orderId).SelectMany(o => o.Lines)
        .Select(l => new OrderLabLineDto(l.Id, l.ServiceId, Data.LabServices.Find(s => s.ServiceId == l.ServiceId)?.Name, GetVersions(l.Id))).ToList());

    /// <summary>
    /// The nullable cast makes Max return null for a patient with no visits, instead of throwing.
    /// </summary>
    public Task<ResultDto<VaultPatientHeaderDto>> GetHeaderAsync(Guid patientId) => Result(Data.Patients.Where(p => p.Id == patientId)
        .Select(p => new VaultPatientHeaderDto(p.Id, p.Name, p.BirthDate, p.Visits.Max(v => (DateTime?)v.Date))).FirstOrDefault());

    public Task<ResultDto<PagedResultDto<VaultVisitDto>>> GetVisitsAsync(GetVaultVisitsDto input)
    {
        // Newest first; TotalCount counts every visit before Skip and Take cut out the page.
        var visits = Data.Patients.Where(p => p.Id == input.PatientId).SelectMany(p => p.Visits).OrderByDescending(v => v.Date).ToList();
        return Result(new PagedResultDto<VaultVisitDto>(visits.Count, visits.Skip(input.SkipCount).Take(input.MaxResultCount).ToList()));
    }

    private IEnumerable<Order> Orders => Data.Patients.SelectMany(p => p.Orders);

    private OrderLine FindLine(Guid id) => Orders.SelectMany(o => o.Lines).FirstOrDefault(l => l.Id == id);

    /// <summary>
    /// The version is the second-to-last dot-separated part, so abc.12.pdf gives 12; the sort is
    /// numeric, so 12 comes after 9.
    /// </summary>
    private List<int> GetVersions(Guid orderServiceId) =>
        Directory.GetFiles(Pdfs, orderServiceId + ".*.pdf").Select(f => int.Parse(f.Split('.')[^2])).Order().ToList();

    /// <summary>
    /// Any value that is not null, even an empty list, counts as success.
    /// </summary>
    private static Task<ResultDto<T>> Result<T>(T data) =>
        Task.FromResult(new ResultDto<T> { Success = data != null, Message = data == null ? "Not found." : null, Data = data });
}
