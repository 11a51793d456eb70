/*
 * Declares an empty page base class deriving from ComponentBase; it adds no members, state or
 * behavior of its own.
 */
using MineVik.Services.Auth;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Metric;
using MineVik.Services.Storage;
using MineVik.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;

namespace ValroZa.Components.Page
{
    public class BaseAuthPage : ComponentBase
    {
    }
}
