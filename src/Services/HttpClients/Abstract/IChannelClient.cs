using MineVik.Api.Models;
using MineVik.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the channel settings.
/// </summary>
public interface IChannelClient
{
    Task<ApiResponse<ChannelSettingsItem>> GetChannelSettingsItem();
}
