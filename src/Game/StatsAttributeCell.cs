/*
 * Stats row that shows a localized label and the player's passive multiplier for one parameter,
 * filled in on enable. The value is shown either as a multiplier or, when isShowingAdditive is
 * set, as the percentage gained over 1.0. Subclasses can override GetMultiplier to read a
 * different source.
 */
using UnityEngine;
using UnityEngine.UI;
using Seriously.Framework;

namespace Game
{
    public class StatsAttributeCell : MonoBehaviour
    {
        public Text attributeText;
        public string attributeLocId;
        public Text powerText;

        public EffectedParameter effectedParameter;
        public bool isShowingAdditive;
        public bool shouldShowDecimals;

        void OnEnable()
        {
            RefreshContent();
        }

        public virtual float GetMultiplier()
        {
            return LocalPlayer.data.abilityAccumulator.GetPassiveMultiplier(effectedParameter);
        }

        public void RefreshContent()
        {
            attributeText.text = Localization.Get(attributeLocId);

            float multiplier = GetMultiplier();
            powerText.text = GetEffectString(multiplier);
        }

        public string GetEffectString(float multiplier)
        {
            if(isShowingAdditive == true)
            {
                // Multipliers below 1.0 show as zero gain; for example 1.25 gives 0.25 and 0.8
                // gives 0.
                float diffMultiplier = Mathf.Max(0.0f, multiplier - 1.0f);
                return shouldShowDecimals ? StringUtils.FormatPercentDeltaTextWithDecimals(diffMultiplier) : StringUtils.FormatPercentDeltaText(diffMultiplier);
            }
            return StringUtils.FormatMultiplierText(multiplier);
        }
    }
}
