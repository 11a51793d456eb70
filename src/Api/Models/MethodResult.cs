/*
 * Reports success or error with a message; the generic form adds data.
 */
namespace MineVik.Api.Models;

public class MethodResult
{
    public bool IsError { get; set; }
    public string? Message { get; set; }
}

public class MethodResult<T> : MethodResult
{
    public T? Data { get; set; }
}
