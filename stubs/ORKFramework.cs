// Stand-in for the ORK Framework RPG framework: only the members that the scripts, the example
// and the tests call; a real variable store, and a battle state that the example or a test sets.
using System.Collections.Generic;

namespace ORKFramework
{
    public static class ORK
    {
        public static GameHandler Game = new GameHandler();
        public static BattleHandler Battle = new BattleHandler();
    }

    public class GameHandler
    {
        public readonly VariableHandler Variables = new VariableHandler();
    }

    public class BattleHandler
    {
        public bool InBattle;
    }

    public class VariableHandler
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Set(string key, object value) => values[key] = value;

        /// <summary>An unset key, or one that holds no bool, reads false.</summary>
        public bool GetBool(string key) => values.GetValueOrDefault(key) is true;

        public string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
    }
}
