/*
 * Maps boss difficulty onto tiers. The measure is boss health per second divided by the player's
 * damage per second. The tiers come from a sorted asset reached through a lazily cached instance.
 */
namespace Game {
    using UnityEngine;
    using System;

    public class BossDifficultyData : ScriptableObject {
        [Serializable]
        public class BossDifficulty {
            [Header("NOTE: HP to DPS ratio is adjusted to boss health per second")]
            public float maxHpToDpsRatio;
            public string difficultyLocId;
            public Color emphasisColor;
            public int difficultyIndex;

            public string GetLocalization() {
                return Localization.Get(difficultyLocId);
            }
        }

        [Header("Difficulties; MUST be sorted in ascending order by 'Max hp to dps ratio'")]
        public BossDifficulty[] difficulties;

        static BossDifficultyData instance = null;

        public static BossDifficultyData Instance {
            get {
                if (instance == null) {
                    instance = GameSettings.Instance().bossDifficultyData;
                }

                return instance;
            }
        }

        int GetDifficultyIndex(float hpToDpsRatio) {
            int index = 0;

            // Stops at the first tier whose maximum is at least the ratio, and the last tier takes
            // everything above. Example: maxima 1, 3, 6 give index 1 for a ratio of 2 and index 2
            // for 10; a ratio of exactly 3 stays at index 1.
            while (index < difficulties.Length - 1 && hpToDpsRatio > difficulties[index].maxHpToDpsRatio) {
                ++index;
            }

            return index;
        }

        public BossDifficulty GetDifficultyLevel(double hpPerSecond) {
            double heroDps = LocalPlayer.data.heroes.CalculateTotalDPS();
            // Hero DPS plus tap damage times 20 is the dps the ratio is measured against.
            double tapDamage = LocalPlayer.data.attacks.GetFullTapDamage() * 20;

            double dps = heroDps + tapDamage;

            return GetDifficultyLevel(hpPerSecond, dps);
        }

        public BossDifficulty GetDifficultyLevel(double hpPerSecond, double dps) {
            // Zero dps with positive health gives infinity and the last tier. Zero over zero gives
            // NaN, which fails every comparison and yields the first tier.
            float ratio = (float) (hpPerSecond / dps);
            int index = GetDifficultyIndex(ratio);

            return difficulties[index];
        }
    }
}
