/*
 * Announces that a map location was reached, showing its name, description and reward icon. Spawn
 * ignores null content. With a live instance it shows the content at once; otherwise it parks the
 * content and loads the popup scene additively, and Awake shows it. The animator's IsVisible flag
 * drives visibility, and hiding notifies both the global onPopupHidden listeners and the content's
 * own onHidden callback.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
    public class MapLocationReachedPopup : MonoBehaviour
    {
        public Text headerText;
        public Image rewardImage;
        public Image rewardBgImage;
        public Text descriptionText;
        public Animator popupAnimator;

        private Content content;

        /// <summary>
        /// Shared listeners that run on every hide, whatever content was shown.
        /// </summary>
        [NonSerialized]
        public static Action onPopupHidden;

        private static readonly string POPUP_SCENE_NAME = "MapLocationReachedPopup";
        private static MapLocationReachedPopup instance;
        private static bool isSpawning;
        private static Content contentToSpawn;

        public class Content
        {
            public MapLocationStats mapLocationStats;
            public Action onHidden;
        }

        public static void Spawn(Content content)
        {
            if(content != null)
            {
                contentToSpawn = content;

                if(instance != null)
                {
                    instance.ShowPopup(contentToSpawn);
                    contentToSpawn = null;
                }
                else if(!isSpawning)
                {
                    isSpawning = true;
                    SceneManager.LoadScene(POPUP_SCENE_NAME, LoadSceneMode.Additive);
                }
            }
        }
        
        private void Awake()
        {
            // Content is shown here only for a load started by Spawn while content is still
            // parked.
            if (isSpawning && contentToSpawn != null)
            {
                ShowPopup(contentToSpawn);
                contentToSpawn = null;
                isSpawning = false;
            }

            instance = this;
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        private void ShowPopup(Content content)
        {
            // With null content, the previous texts stay and only the visibility changes.
            if(content != null)
            {
                SetContent(content);
            }

			popupAnimator.SetBool("IsVisible", true);
		}

        public void HidePopup()
        {
            popupAnimator.SetBool("IsVisible", false);

            if (onPopupHidden != null)
            {
                onPopupHidden();
            }

            // The content is cleared after its callback, so hiding again does not call the same
            // onHidden twice, though onPopupHidden runs each time.
            if (content != null && content.onHidden != null)
            {
                content.onHidden();
            }

            content = null;
        }

        private void SetContent(Content content)
        {
            this.content = content;

            var stats = content.mapLocationStats;
			var locationName = stats.GetLocalizedName();
			headerText.text = locationName;
			descriptionText.text = stats.GetLocalizedDescription();
			rewardImage.sprite = stats.iconSprite;
            // The icon and its background are hidden when the location has no sprite. The
            // background appears only for the two buff bonus location types.
            rewardImage.gameObject.SetActive(stats.iconSprite != null);
            rewardBgImage.gameObject.SetActive(stats.iconSprite != null && (stats.type == MapLocationStats.LocationType.DamageBuffBonus || 
                                                                            stats.type == MapLocationStats.LocationType.YellowMiteBuffBonus));
        }

        public void OnOkButtonPressed()
        {
            HidePopup();
        }
    }
}
