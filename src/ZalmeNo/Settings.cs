/*
 * Keeps boolean settings in a process-wide dictionary. GetBool returns the given default for a key
 * that was never set, and SetBool overwrites any earlier value.
 */
using System.Collections.Generic;

namespace ZalmeNo
{
    public static class Settings
    {
        // The game's settings, held in memory and set by the game.
        public static class Model
        {
            private static readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();

            public static bool GetBool(string key, bool defaultValue)
            {
                return Bools.GetValueOrDefault(key, defaultValue);
            }

            public static void SetBool(string key, bool value)
            {
                Bools[key] = value;
            }
        }
    }
}
