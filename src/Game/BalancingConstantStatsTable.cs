/*
 * Holds the balancing constants sheet as a ScriptableObject: constants indexed by
 * BalancingConstantId, typed accessors for a few of them, and named override sets found by name.
 */
namespace Game {
    using System;
    using UnityEngine;

    public class BalancingConstantStatsTable : ScriptableObject {
        [Serializable]
        public class BalancingConstant {
            public string id;
            public BalancingConstantId idValue;
            public double value;
            public double[] values;

            public BalancingConstant() {}
            public BalancingConstant(BalancingConstant bc){
                id = bc.id;
                idValue = bc.idValue;
                value = bc.value;
                // The value array is cloned, so editing the copy's list leaves the source constant
                // unchanged.
                values = (double[])bc.values.Clone();
            }
        }

        [Serializable]
        public class BalancingOverrideSet {
            public string name;
            public BalancingConstant[] overrides;
        }

        public BalancingConstant[] balancingConstants;

        public BalancingOverrideSet[] overrideSets;

        // The sheet's own values by id, without any override set; lists are rounded to ints.
        public double heroSwitchInterval { get { return balancingConstants[(int)BalancingConstantId.HeroSwitchInterval].value; } }
        /// <summary>
        /// Entries are found by casting the id to an index, so the array must follow the enum's
        /// order. Math.Round rounds halves to even: 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int[] meteorbOpenOrbCounts { get { return Array.ConvertAll(balancingConstants[(int)BalancingConstantId.MeteorbOpenOrbCounts].values, v => (int)Math.Round(v)); } }
        public int[] combinedSkillUpgradeLevels { get { return Array.ConvertAll(balancingConstants[(int)BalancingConstantId.CombinedSkillUpgradeLevels].values, v => (int)Math.Round(v)); } }

        public BalancingOverrideSet GetOverrideSet(string name) {

            // Returns the first set whose name matches exactly, case included. A null or empty
            // name, or no match, gives null.
            if (!string.IsNullOrEmpty(name)) {
                for (int i = 0; i < overrideSets.Length; i++) {
                    if (name.Equals(overrideSets[i].name)) {
                        return overrideSets[i];
                    }
                }
            }

            return null;
        }
    }
}
