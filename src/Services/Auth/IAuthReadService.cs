namespace MineVik.Services.Auth;

/// <summary>
/// Reads the sign-in state of the current user.
/// </summary>
public interface IAuthReadService
{
  Task<string> GetRole();
  Task<bool> GetIsAuthenticated();
}
