using System.Collections;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Tells the player that a feature has been unlocked: a title and a description, both
	/// localization keys.
	/// </summary>
	public class FeatureUnlockIndicatorPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "FeatureUnlockIndicatorPopup";

		public Text titleText;
		public Text descriptionText;

		public new class Content : PopupBase.Content
		{
			public string titleId;
			public string descriptionId;
		}

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// Shows the popup and runs until it has been closed.
		/// </summary>
		public static IEnumerator ShowPopupRoutine(string titleId, string descriptionId)
		{
			bool isShowing = true;
			Spawn(new Content
			{
				titleId = titleId,
				descriptionId = descriptionId,
				onDone = (bool success) => { isShowing = false; }
			});
			while (isShowing)
			{
				yield return null;
			}
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content contentToSpawn)
		{
			Content content = contentToSpawn as Content;
			if (content != null)
			{
				titleText.text = Localization.Get(content.titleId);
				descriptionText.text = Localization.Get(content.descriptionId);
			}
		}
	}
}
