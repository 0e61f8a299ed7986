using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Shown in the middle of the map's reset animation; the animation goes on when the player
    /// continues.
    /// </summary>
    public class MapResetUI : MonoBehaviour
    {
        public GameObject contentRoot;

        private Action onContinue;

        public void ShowUI(Action onContinue)
        {
            this.onContinue = onContinue;
            contentRoot.SetActiveChecked(true);
        }

        public void OnContinueButtonPressed()
        {
            contentRoot.SetActiveChecked(false);
            if (onContinue != null)
            {
                Action callback = onContinue;
                onContinue = null;
                callback();
            }
        }
    }
}
