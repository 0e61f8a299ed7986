using UnityEngine;

namespace Game
{
    /// <summary>
    /// The prefab that shows a gacha prize in the prize reward popup.
    /// </summary>
    public class GachaPrizeVisualizer : MonoBehaviour
    {
    }
}
