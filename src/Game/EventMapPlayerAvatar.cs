/*
 * Places a player marker on the event map, either at the stage being played now or at the person's
 * highest event stage. SetMapPath must be called before SetPerson, because SetPerson refreshes at
 * once and Refresh reads the path. The marker also refreshes after any game mode journey reset.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class EventMapPlayerAvatar : MonoBehaviour {
		public Mode mode;
		public GameObject container;
		public Image avatarImage;
		public Sprite defaultAvatarSprite;
		public bool setAvatar;
		public Text stageText;
		Person person;
		Texture2D avatarSpriteTexture;
		Sprite avatarSprite;
		MapPath mapPath;

		void OnEnable() {
			GameMode.onJourneyResetDone += OnGameModeJourneyResetDone;
		}
		void OnDisable() {
			GameMode.onJourneyResetDone -= OnGameModeJourneyResetDone;
		}

		public void SetMapPath(MapPath mapPath) {
			this.mapPath = mapPath;
		}

		public void SetPerson(Person person) {
			this.person = person;

			bool playerHasPlayedEvent = person.HasPlayedEvent(LocalPlayer.data.modes.eventMode.contextName);
			// Someone who never played the current event gets no marker: the object is destroyed
			// and nothing else is set.
			if (!playerHasPlayedEvent) {
				Destroy(gameObject);
				return;
			}

			Refresh();

			if (!setAvatar) {
				return;
			}

			Seriously.Framework.User seriouslyUser = person.GetUser();
			if (seriouslyUser.pictureTexture != null) {
				// A sprite is created only when the picture texture changes, so repeated calls
				// with the same texture reuse it.
				bool shouldCreateNewSprite = avatarSpriteTexture != seriouslyUser.pictureTexture;
				avatarSpriteTexture = seriouslyUser.pictureTexture;

				if (avatarSprite == null || shouldCreateNewSprite) {
					avatarSprite = Sprite.Create(avatarSpriteTexture, new Rect(0, 0, avatarSpriteTexture.width, avatarSpriteTexture.height), new Vector2(0.5f, 0.5f));
				}
			}

			avatarImage.sprite = avatarSprite;
			// Falls back to defaultAvatarSprite when no picture texture has been seen yet.
			avatarImage.sprite = avatarSprite == null ? defaultAvatarSprite : avatarSprite;
		}

		public void Refresh() {
			int driverStage = 0;

			if (mode == Mode.CurrentStage) {
				driverStage = StageDefinition.Current.StageNumber;
			} else {
				driverStage = person.GetEventMaxStageProgress(LocalPlayer.data.modes.eventMode.contextName).StageNumber;
				if (person.isLocalPlayer) {
					// The local player's max-stage marker is hidden when it is not ahead of the
					// current stage or when no event stage has been reached yet. With current
					// stage 12, a max of 12 hides it and a max of 15 shows it.
					bool localPlayerMaxStageOnCurrentStage = StageDefinition.Current.StageNumber >= driverStage;
					bool localPlayerHasNotStartedEventJourney = driverStage == 0;

					if (localPlayerMaxStageOnCurrentStage || localPlayerHasNotStartedEventJourney) {
						container.SetActiveChecked(false);
					} else {
						container.SetActiveChecked(true);
					}
				} else {
					container.SetActiveChecked(true);
				}
			}

			if (stageText != null) {
				stageText.text = driverStage.ToString();
			}

			// GetStagePosition raises stages below 1 to 1, so stage 0 sits at the start of the
			// path.
			transform.position = mapPath.GetStagePosition(driverStage);
		}

		void OnGameModeJourneyResetDone(GameMode gameMode) {
			Refresh();
		}

		public enum Mode {
			CurrentStage,
			MaxStage,
		}
	}
}
