/*
 * Reads the current user's role and sign-in status from the Blazor authentication state.
 */
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using MineVik.Services.Storage;
using Microsoft.AspNetCore.Components.Authorization;

namespace MineVik.Services.Auth;

public class AuthReadService : IAuthReadService
{
  private readonly AuthenticationStateProvider _authenticationStateProvider;

  public AuthReadService(AuthenticationStateProvider authenticationStateProvider)
  {
    _authenticationStateProvider = authenticationStateProvider;
  }
  
  public async Task<string> GetRole()
  {
    var user = (await _authenticationStateProvider.GetAuthenticationStateAsync()).User;

    // First throws when the user has no role claim. When there are several role claims, only the
    // first one is returned.
    string role = user.Claims.First(x => x.Type == ClaimTypes.Role).Value;
    return role;
  }

  public async Task<bool> GetIsAuthenticated()
  {
    // A null state, a null identity and a false flag all end as false.
    var isAuthenticated = (await _authenticationStateProvider.GetAuthenticationStateAsync())?.User.Identity?.IsAuthenticated;
    return isAuthenticated == true;
  }
}
