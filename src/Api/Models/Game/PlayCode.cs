/*
 * Identifies one code by its game key name and code number.
 */
namespace MineVik.Api.Models.Game
{
    public class PlayCode
    {
        public string GameKeyName { get; set; }
        public int CodeNumber { get; set; }
    }
}
