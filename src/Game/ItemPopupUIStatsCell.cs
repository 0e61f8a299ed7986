/*
 * Stats row in the item popup; it fills its text with the stats description formatted for the
 * given artifact item.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class ItemPopupUIStatsCell : MonoBehaviour
    {
        public Text infoText;

        public void SetContent(AbilityStats stats, ArtifactItem artifactItem)
        {
            infoText.text = stats.GetFormattedDescription(artifactItem);
        }
    }
}
