using MineVik.Services.Auth;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Metric;
using MineVik.Services.Models;
using MineVik.Services.Storage;
using MineVik.Services.Timer;
using MineVik.Web.Shared.Hubs;
using MineVik.Api.Models;
using MineVik.Data.Models.Enum;
using MineVik.Shared.Components.Modals.Figma;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using MineVik.Shared.Session;

namespace ValroZa.Components.Page
{
    /// <summary>
    /// Base class for authenticated pages. It declares no members, so a page deriving from it
    /// behaves exactly like a plain ComponentBase.
    /// </summary>
    public class BaseAuthPage : ComponentBase
    {
    }
}
