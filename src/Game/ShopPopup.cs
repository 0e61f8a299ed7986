namespace Game
{
	/// <summary>
	/// The shop, opened at an entry point, scrolled to a target item.
	/// </summary>
	public class ShopPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "ShopPopup";

		public new class Content : PopupBase.Content
		{
			public string entryPoint;
			public string showTargetOnEntry;
		}

		/// <summary>
		/// The item that the shop is scrolled to.
		/// </summary>
		public string scrollTarget { get; private set; }

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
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
				SetScrollToTarget(content.showTargetOnEntry, false);
			}
		}

		public void SetScrollToTarget(string target, bool isAnimated)
		{
			scrollTarget = target;
			UnityEngine.Debug.Log("Shop: at " + (string.IsNullOrEmpty(target) ? "its start" : target));
		}
	}
}
