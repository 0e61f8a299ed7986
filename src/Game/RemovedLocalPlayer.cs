/*
 * Groups references to several save components in a nested UnusedData holder, reachable through
 * the static data property, with every setter private.
 */
using UnityEngine;

namespace Game
{
    public class RemovedLocalPlayer
    {
        public class UnusedData
        {
            public ABTesting abTesting { get; private set; }
            public Generators generators { get; private set; }
            public Buffs buffs { get; private set; }
            public StageSpecials stageSpecials { get; private set; }
            public SlugHordes slugHordes { get; private set; }
            public LootballoonData lootballoon { get; private set; }
            public Fiendships fiendships { get; private set; }
        }

        public static UnusedData data { get; private set; }
    }
}
