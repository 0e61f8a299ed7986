/*
 * Collapsible stats panel that shows or hides its content root when the header's expand button
 * fires, and it listens to that header event only while enabled. Opening the content refreshes it
 * and sends the header back to its default view. The header stays locked to that default view for
 * as long as the content is visible.
 */
using UnityEngine;
using Seriously.Framework;

namespace Game
{
    public class ArtifactStatsPanel : MonoBehaviour
    {
        public GameObject contentRootObject;
        public StatsPanelHeader header;

        private bool isContentVisible;

        void OnEnable()
        {
            RefreshContent();
            // Collapses on every enable, so this call never reaches the refresh branch, which only
            // runs on a hidden-to-visible change; it only clears the header lock.
            SetContentVisible(false);
            header.onExpandButtonClicked += OnExpandButtonClicked;
        }

        void OnDisable()
        {
            header.onExpandButtonClicked -= OnExpandButtonClicked;
        }

        public void SetContentVisible(bool isVisible)
        {
            bool wasVisible = isContentVisible;
            contentRootObject.SetActiveChecked(isVisible);
            isContentVisible = isVisible;
            // Only a hidden-to-visible change refreshes and resets the header; repeated calls with
            // true, and any call with false, skip it.
            if(wasVisible == false && isContentVisible == true)
            {
                RefreshContent();
                header.SwitchToDefaultHeader();
            }
            // While content is shown the header cannot cycle away from its default view; hiding
            // the content releases the lock.
            header.SetDefaultHeaderLocked(isContentVisible);
        }

        public void ToggleContentVisibility()
        {
            SetContentVisible(!isContentVisible);
        }

        public void OnExpandButtonClicked()
        {
            ToggleContentVisibility();
        }

        private void RefreshContent()
        {
            header.RefreshContent();
        }
    }
}
