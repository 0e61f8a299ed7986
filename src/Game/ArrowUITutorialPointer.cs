/*
 * Static helpers that place a tutorial arrow prefab under a parent transform, with a local
 * position and a rotation about z. The default prefab comes from GameSettings, and the short
 * overload places the arrow at the parent's origin with no rotation.
 */
using UnityEngine;

namespace Game {
    public class ArrowUITutorialPointer : MonoBehaviour {
        public static ArrowUITutorialPointer GetDefaultArrowPrefab() {
            return GameSettings.Instance().arrowPointerPrefab;
        }

        public static GameObject SpawnTutorialArrow(ArrowUITutorialPointer prefab, Transform parent) {
            return SpawnTutorialArrow(prefab, parent, Vector3.zero, 0f);
        }

        public static GameObject SpawnTutorialArrow(ArrowUITutorialPointer prefab, Transform parent, Vector3 localPosition, float angle) {
            GameObject spawnedObject = (GameObject)GameObject.Instantiate(prefab.gameObject);
            Transform tr = spawnedObject.transform;
            tr.SetParent(parent, false);
            tr.localPosition = localPosition;
            // The angle is in degrees about the z axis, which rotates the arrow within the UI
            // plane.
            tr.localRotation = Quaternion.Euler(0f, 0f, angle);

            return spawnedObject;
        }
    }
}
