using UnityEngine;

namespace Game
{
    /// <summary>
    /// The player's avatar on the map.
    /// </summary>
    public class MapPlayerAvatarController : MonoBehaviour
    {
    }
}
