/*
 * One leaderboard row for a person. SetContent fills in the world index of their highest
 * main-track stage, the stage number, short name, avatar, local-player highlight and VIP marker,
 * and it records the shown stage so the list can sort rows. The avatar sprite is built from the
 * user's picture texture and reused until the texture changes. When there is no picture,
 * defaultAvatarSprite is shown.
 */
using Seriously.Framework;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class LeaderboardFriendListCell : MonoBehaviour
    {
        public Image avatarImage;
        public Sprite defaultAvatarSprite;
        public Text orderText;
        public Text nameText;
        public Image locationIconImage;
        public Text locationText;
        public Text stageText;
        public Image bgImage;
        public GameObject highlightRoot;
        public GameObject stageNumberRoot;
        public GameObject vipMarkerItemsRoot;

        Person person;
        Sprite avatarSprite;
        Texture2D avatarSpriteTexture;

        /// <summary>
        /// The list reads this to sort rows within a location; it keeps its earlier value when the
        /// person has no user.
        /// </summary>
        public int shownMaxProgressStage
        {
            get; private set;
        }

        public bool IsVIP
        {
            get
            {
                return person != null && person.IsVIP();
            }
        }

        public void SetContent(Person person)
        {
            this.person = person;
            // Stage, location and avatar fields change only when a user exists; otherwise they
            // keep what an earlier SetContent set.
            User user = this.person != null ? this.person.GetUser() : null;
            string customName = string.Empty;
            if (user != null)
            {
                int maxStageNumber = this.person.GetMaxStageMainProgress();
                StageDefinition stageDef = new StageDefinition(ProgressionTrack.Main, maxStageNumber);
                locationText.text = stageDef.LocationStats.GetWorldIndex().ToString();
                // A stage of 0 or below hides the number: the text is empty and the stage root is
                // deactivated.
                stageText.text = maxStageNumber > 0 ? maxStageNumber.ToString() : string.Empty;
                stageNumberRoot.SetActiveChecked(maxStageNumber > 0);
                shownMaxProgressStage = maxStageNumber;

                customName = this.person.GetShortName();

                // Update Profile picture
                if (user.pictureTexture != null)
                {
                    // Reference comparison: a new sprite is made only when the texture object
                    // differs or no sprite exists yet, so repeated refreshes with the same picture
                    // reuse the sprite.
                    bool isTextureChanged = avatarSpriteTexture != user.pictureTexture;
                    avatarSpriteTexture = user.pictureTexture;
                    if (avatarSprite == null || isTextureChanged)
                    {
                        // The sprite covers the whole texture with a centered pivot.
                        avatarSprite = Sprite.Create(
                            avatarSpriteTexture,
                            new Rect(0, 0, avatarSpriteTexture.width, avatarSpriteTexture.height),
                            new Vector2(0.5f, 0.5f));
                    }
                }
                else
                {
                    avatarSprite = null;
                    avatarSpriteTexture = null;
                }
            }

            // Use custom name if defined
            nameText.text = string.IsNullOrEmpty(customName) && this.person.isLocalPlayer ? 
                Localization.Get("ID_LEADERBOARD_POPUP_DEFAULT_PLAYER_NAME") : customName;

            // Apply the new sprite
            avatarImage.sprite = avatarSprite;

            // Use custom avatar if defined
            avatarImage.sprite = avatarSprite == null ? defaultAvatarSprite : avatarSprite;

            // Set as highlighted if local player
            SetHighlightEnabled(this.person.isLocalPlayer);

            // Enable VIP avatar marker
            vipMarkerItemsRoot.SetActiveChecked(IsVIP);
        }

        public void SetBgEnabled(bool useBgImage)
        {
            bgImage.enabled = useBgImage;
        }

        public void SetHighlightEnabled(bool isHighlighted)
        {
            highlightRoot.SetActiveChecked(isHighlighted);
        }

        public void SetOrderNumber(int order)
        {
            // Shows an order of 3 as "3.".
            orderText.text = StringUtils.FormatSafe("{0}.", order);
        }
    }
}
