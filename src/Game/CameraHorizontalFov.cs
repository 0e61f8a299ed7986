/*
 * Keeps a set horizontal view angle by setting the camera's vertical fieldOfView to fovX divided
 * by the aspect ratio before each cull.
 */
using UnityEngine;

namespace Game
{
    [RequireComponent(typeof(Camera))]
    public class CameraHorizontalFov : MonoBehaviour
    {
        private Camera targetCamera;
        public float fovX = 45f;

        private void OnPreCull()
        {
            targetCamera.fieldOfView = fovX / targetCamera.aspect;
        }

        private void Awake()
        {
            targetCamera = GetComponent<Camera>();
        }
    }
}
