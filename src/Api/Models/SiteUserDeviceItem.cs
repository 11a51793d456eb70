namespace MineVik.Api.Models;

/// <summary>
/// This class is used in services. It is used to manage a single
/// device in a list of devices that a user is logged in on.
/// </summary>
public class SiteUserDeviceItem
{
    public string? DeviceUniqueId { get; set; }
    /// <summary>
    /// Non-nullable expiry, while the inactive date stays null until the token is deactivated.
    /// </summary>
    public DateTime RegistrationTokenExpirationDate { get; set; }
    public DateTime? RegistrationTokenDateInactive { get; set; }
    public string? Platform { get; set; }
    public string? OsVersion { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateUpdated { get; set; }
}
