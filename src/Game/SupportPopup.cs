using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The player's support: the popup that opens the support chat, and the chat's configuration.
	/// </summary>
	public class SupportPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "SupportPopup";

		public static void Spawn(Content content = null)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// The support chat's configuration; the tags, when given, file the chat under them.
		/// </summary>
		public static Dictionary<string, object> GetHelpshiftConfig(string[] tags = null)
		{
			Dictionary<string, object> config = new Dictionary<string, object>();
			if (tags != null)
			{
				config["tags"] = tags;
			}
			return config;
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content content)
		{
		}
	}
}
