// Stand-in for the app's own AuthenticationStateProvider: it reports the user its caller sets.
using System.Security.Claims;
using Microsoft.AspNetCore.Components.Authorization;

namespace BrowserStandIn;

public class SignInStateProvider : AuthenticationStateProvider
{
    public ClaimsPrincipal User { get; set; } = new(new ClaimsIdentity());

    public override Task<AuthenticationState> GetAuthenticationStateAsync()
    {
        return Task.FromResult(new AuthenticationState(User));
    }
}
