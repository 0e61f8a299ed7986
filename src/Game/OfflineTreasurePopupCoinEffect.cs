/*
 * Tints the popup's coin particles: it matches their materials to the player's current coin type,
 * and it can switch every particle system to one disabled colour.
 */
using UnityEngine;

namespace Game
{
    public class OfflineTreasurePopupCoinEffect : MonoBehaviour
    {
        public ParticleSystem[] coinParticleSystems;
        public CoinMaterialCustomizer coinMaterialCustomizer;
        public Color disabledCoinParticleColor;

        public void CustomizeCoinMaterials()
        {
            SaveData data = LocalPlayer.data;
            coinMaterialCustomizer.SetCoinType(data.funds.GetCoinType());
        }

        public void DisableCoins()
        {
            for (int i = 0; i < coinParticleSystems.Length; i++)
            {
                ParticleSystem.ColorOverLifetimeModule col = coinParticleSystems[i].colorOverLifetime;
                // A single fixed colour replaces the colour-over-lifetime gradient; the module
                // struct writes through to its particle system.
                col.color = new ParticleSystem.MinMaxGradient(disabledCoinParticleColor);
            }
        }
    }
}
