// Stand-in for the browser's navigation: a NavigationManager set to a base URI and a current URI.
using Microsoft.AspNetCore.Components;

namespace BrowserStandIn;

public class BrowserNavigationManager : NavigationManager
{
    public BrowserNavigationManager(string baseUri, string uri)
    {
        Initialize(baseUri, uri);
    }
}
