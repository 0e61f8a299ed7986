/*
 * Declares an empty component with no fields or behaviour.
 */
namespace Game {
    using UnityEngine;

    public class SetSortingLayer : MonoBehaviour {
    }
}
