/*
 * Holds a name together with an API key and that key's salt string.
 */
namespace MineVik.Api.Models.GiftCardApi
{
    public class GidgetApiAccessSettings
    {
        public string Name { get; set; }
        public string ApiKey { get; set; }
        public string ApiKeySalt { get; set; }
    }
}
