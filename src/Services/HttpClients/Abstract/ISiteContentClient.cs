/*
 * Declares two unwrapped lookups: a content item by friendly name and the global message string.
 */
using MineVik.Api.Models.CMS;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISiteContentClient
{
    Task<SiteContentItem> GetContentItemByName(string friendlyName);
    Task<string> GetGlobalMessage();
}
