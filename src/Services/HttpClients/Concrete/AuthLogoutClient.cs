/*
 * Requests the logout page of every remote site name recorded in user local storage, one after
 * another, then returns true. It derives from ApiBaseClient directly, and the URLs it requests are
 * absolute, built from the stored names.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;
using System.Net.Http;

namespace MineVik.Services.HttpClients.Concrete
{
    public class AuthLogoutClient : ApiBaseClient, IAuthLogoutClient
    {
        private readonly IConfiguration _config;
        private readonly IUserLocalStorage _localStorage;

        public AuthLogoutClient(HttpClient httpClient, IConfiguration config, IUserLocalStorage localStorage) : base(httpClient)
        {
            _config = config;
            _localStorage = localStorage;
        }

        public async Task<bool> LogoutRemoteSites()
        {
            // A null set from storage becomes an empty one, so with no stored sites nothing is
            // sent.
            foreach (var remoteSiteName in await _localStorage.GetRemoteSites() ?? new HashSet<string>())
            {
                // One GET is issued per stored site name, to that site's logout page.
                await Get<string>($"https://{remoteSiteName}/account/logout");
            }

            return true;
        }

    }
}
