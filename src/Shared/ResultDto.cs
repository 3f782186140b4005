// An app service's answer: whether it succeeded, a message when it did not, and the data.
namespace Melteria.Shared.Common;

public class ResultDto
{
    public bool Success { get; set; }

    public string Message { get; set; }
}

public class ResultDto<T> : ResultDto
{
    public T Data { get; set; }
}
