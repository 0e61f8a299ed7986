using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// A prompt with a header, a description and one OK button; the texts come localized.
	/// </summary>
	public class GenericPromptPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "GenericPromptPopup";

		public Text headerText;
		public Text descriptionText;
		public Text okButtonText;

		public new class Content : PopupBase.Content
		{
			public string header;
			public string description;
			public string okButtonText;
		}

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// Closes the open prompt as a failure; does nothing when none is open.
		/// </summary>
		public static void CloseCurrentPopup()
		{
			GenericPromptPopup instance = GetBaseInstance(POPUP_SCENE_NAME) as GenericPromptPopup;
			if (instance != null)
			{
				instance.Close(false);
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
				headerText.text = content.header;
				descriptionText.text = content.description;
				okButtonText.text = content.okButtonText;
			}
		}
	}
}
