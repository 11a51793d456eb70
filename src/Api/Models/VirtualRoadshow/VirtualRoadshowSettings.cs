/*
 * Gives a base URL and, for each channel name, a partner short name and a remote-login flag.
 */
using System.Collections.Generic;

namespace MineVik.Api.Models.VirtualRoadshow;

public class VirtualRoadshowChannelSetting
{
    public string? PartnerShortName { get; set; }
    public bool IsRemoteLoginEnabled { get; set; }
}

public class VirtualRoadshowSettings
{
    public string? BaseUrl { get; set; }
    /// <summary>
    /// Starts as null despite its non-nullable type, so it has to be assigned before any lookup.
    /// </summary>
    public Dictionary<string, VirtualRoadshowChannelSetting> ChannelNamePartnerSettingsLookup { get; set; } = null!;
}
