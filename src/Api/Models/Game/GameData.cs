/*
 * Groups a game's codes under its key name, with flags for completion and expiry.
 */
using System.Collections.Generic;

namespace MineVik.Api.Models.Game
{
    public class GameData
    {
        public string GameKeyName { get; set; }
        public IEnumerable<Code> Codes { get; set; }
        public bool IsGameComplete { get; set; }
        public bool IsExpired { get; set; }
    }
}
