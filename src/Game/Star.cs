/*
 * Star icon that switches its image between an active and an inactive colour on request.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class Star : MonoBehaviour
    {
        public Image starImage;
        public Color activeColor;
        public Color unactiveColor;

        public void Shine()
        {
            starImage.color = activeColor;
        }

        public void Fade()
        {
            starImage.color = unactiveColor;
        }
    }
}
