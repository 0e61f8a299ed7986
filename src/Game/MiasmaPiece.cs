using UnityEngine;

namespace Game
{
    /// <summary>
    /// A piece of the miasma that covers a map location.
    /// </summary>
    public class MiasmaPiece : MonoBehaviour
    {
    }
}
