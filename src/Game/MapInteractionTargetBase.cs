using UnityEngine;

namespace Game
{
    /// <summary>
    /// Something on the map that the player can tap.
    /// </summary>
    public abstract class MapInteractionTargetBase : MonoBehaviour
    {
        public abstract bool Interact(Vector2 screenPosition, bool isManualInteraction = true);

        public abstract bool CanInteract();
    }
}
