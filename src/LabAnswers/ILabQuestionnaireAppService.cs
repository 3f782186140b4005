/*
 * Defines the contract for reading a lab service's questions with a patient's earlier answers
 * filled in, and for reading or replacing the answers stored on one order line, along with the
 * records those calls exchange.
 */
using Melteria.Shared.Common;

namespace Melteria.MiniEmr.LabAnswers;

public interface ILabQuestionnaireAppService
{
    Task<ResultDto<List<LabServiceQuestionnaireDto>>> GetQuestionnaireAsync(Guid? patientId, List<Guid> serviceIds);
    Task<ResultDto<List<LabAnswerDto>>> GetAnswersAsync(Guid orderServiceId);
    Task<ResultDto> UpdateAnswersAsync(Guid orderServiceId, UpdateLabAnswersDto input);
}

public record LabServiceQuestionnaireDto(Guid ServiceId, string Name, List<LabQuestionDto> Questions);
public record LabQuestionDto(Guid Id, string Text, string Value);
public record LabAnswerDto(Guid QuestionId, string QuestionText, string Value);
public record UpdateLabAnswersDto(List<LabAnswerDto> Answers);
