namespace MineVik.Web.Shared.Services.HttpClients;

/// <summary>
/// Contract shared by the typed API clients; callers reach their members through the client's own
/// interface.
/// </summary>
public interface IApiBaseClient
{
}
