/*
 * Reply envelope holding a success flag and a message, with typed Data in the generic form.
 */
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
