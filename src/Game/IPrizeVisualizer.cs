using UnityEngine;

namespace Game
{
    /// <summary>
    /// Base of the prefabs that show a prize.
    /// </summary>
    public abstract class IPrizeVisualizer : MonoBehaviour
    {
    }
}
