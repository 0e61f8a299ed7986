/*
 * Shows a rune boost popup from an additively loaded scene. Spawn ignores null content. It shows
 * the popup at once when an instance exists; otherwise it queues the content and loads the scene,
 * and Awake shows what was queued. Visibility is driven by the animator bool IsVisible.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
	public class RuneBoostPopup : MonoBehaviour
	{
		public Text headerText;
		public Text descriptionText;
		public Animator popupAnimator;
		
		
		[NonSerialized]
		public static Action onPopupHidden;
		
		static readonly string POPUP_SCENE_NAME = "RuneBoostPopupScene";
		static RuneBoostPopup instance;
		static bool isSpawning;

		static Content contentToSpawn;

		public class Content
		{
			public PrizeStats prizeStats;
		}


		public static void Spawn(Content content)
		{
			if (content == null)
			{
				return;
			}
			contentToSpawn = content;
			// With an instance present, the queued slot is used and cleared at once.
			if (instance != null)
			{
				instance.ShowPopup(contentToSpawn);
				contentToSpawn = null;
			}
			else if (!isSpawning)
			{
				isSpawning = true;
				SceneManager.LoadScene(POPUP_SCENE_NAME, LoadSceneMode.Additive);
			}

		}

		void Awake()
		{
			// Awake shows the popup only when a Spawn call started the load and left content
			// queued.
			if (isSpawning && contentToSpawn != null)
			{
				ShowPopup(contentToSpawn);
				contentToSpawn = null;
				isSpawning = false;
			}

			instance = this;
		}

		void ShowPopup(Content content)
		{
			if (content != null)
			{
				SetContent(content);
			}
			
			popupAnimator.SetBool("IsVisible", true);
		}

		public void HidePopup()
		{
			popupAnimator.SetBool("IsVisible", false);
			// Listeners are told as soon as the bool is cleared, without waiting for any hide
			// animation.
			if(onPopupHidden != null) onPopupHidden();
		}

		private void SetContent(Content content)
		{
			headerText.text = "Rune boost";
			descriptionText.text = "Damage bonus +5% for the next round!";
		}

		public void OnPopupClicked()
		{
			HidePopup();
		}
	}
}
