/*
 * Shows a multiplier banner that lives in an additively loaded scene. Spawn puts the content in a
 * static slot. If a banner already exists, it is refreshed and its appear animation replayed.
 * Otherwise the scene is loaded, and the new banner's Awake takes the queued content. isSpawning
 * stops a second load while one is pending.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game {
	public class MultiplierBanner : MonoBehaviour {
		public Animator appearAnimator;
		public Image iconImage;
		public Text descriptionText;
		public Text teaseText;
		
		static readonly string POPUP_SCENE_NAME = "MultiplierBanner";

		static MultiplierBanner instance;
		static Content contentToSpawn;
		static bool isSpawning;

		Content content;

		public class Content {
			public Sprite icon;
			public string text;
			public string teaseText;

			public Content(Sprite icon, string text, string teaseText) {
				this.icon = icon;
				this.text = text;
				this.teaseText = teaseText;
			}
		}

		public static void Spawn(Content content) {
			// Calls made while the scene is loading overwrite this slot, so only the latest
			// content is shown.
			contentToSpawn = content;
			
			if (instance != null) {
				instance.InitContent();
				instance.ShowPopup();
			} else if (!isSpawning) {
				isSpawning = true;
				SceneManager.LoadScene(POPUP_SCENE_NAME, LoadSceneMode.Additive);
			}
		}

		public void ShowPopup() {
			appearAnimator.SetTrigger("appear");
		}

		
		void Awake() {
			// The banner plays its appear animation only when a Spawn call started the load.
			if (isSpawning) {
				ShowPopup();
				isSpawning = false;
			}
			
			instance = this;
			InitContent();
		}

		void InitContent() {
			// When nothing is queued, the previous content stays and is applied again.
			if (contentToSpawn != null) {
				content = contentToSpawn;
				contentToSpawn = null;
			}

			if (content != null) {
				iconImage.enabled = content.icon != null;
				iconImage.sprite = content.icon;
				descriptionText.text = content.text;
				// Null or empty tease text hides the tease label.
				teaseText.gameObject.SetActive(!string.IsNullOrEmpty(content.teaseText));
				teaseText.text = content.teaseText;
			}
		}

		public void OnBannerPressed() {
			appearAnimator.SetTrigger("hide");
		}

		public void OnHideDone() {
			LocalPlayer.data.features.UnlockFeature(FeatureId.MultiplierInfo);
		}
	}
}
