namespace MineVik.Api.Models;

/// <summary>
/// The API's response envelope; it is the MethodResult shape as it travels over HTTP.
/// </summary>
public class ApiResponse : MethodResult
{
}

public class ApiResponse<T> : MethodResult<T>
{
}
