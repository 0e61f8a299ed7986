using UnityEngine;

namespace Game
{
    /// <summary>
    /// The map scene's user interface.
    /// </summary>
    public class MapUI : MonoBehaviour
    {
    }
}
