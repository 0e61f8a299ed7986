/*
 * One look of the speech bubble: it fills in the text, shows the check-mark button only for
 * blocking messages and plays the matching show animation. While enabled, its GameObject is
 * registered with CustomInputFilter as an allowed input target, and it is removed again on
 * disable.
 */
using UnityEngine;
using UnityEngine.UI;
using Seriously.Framework;

namespace Game
{
    public class SpeechBubbleVisual : MonoBehaviour
    {
        public Text speechBubbleText;
        public GameObject checkMarkButton;
        public Animator showAnimator;

        public void Show(bool isBlocking, string textToShow)
        {
            speechBubbleText.text = textToShow;
            checkMarkButton.SetActiveChecked(isBlocking);
            if(showAnimator != null)
            {
                showAnimator.Play(isBlocking ? "ShowBlocking" : "Show");
            }
        }

        void OnEnable()
        {
            CustomInputFilter.AddAllowedInputTarget(gameObject);
        }

        void OnDisable()
        {
            CustomInputFilter.RemoveAllowedInputTarget(gameObject);
        }

    }
}
