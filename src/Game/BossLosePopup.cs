using System;

namespace Game
{
	/// <summary>
	/// Shown when a boss fight is lost; says how it was closed, and in which version, when it
	/// closes.
	/// </summary>
	public class BossLosePopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "BossLosePopup";

		public enum PopupVersion
		{
			Default,
			GemTutorial,
		}

		public static Action<bool, PopupVersion> onBossLosePopupClosed;

		public new class Content : PopupBase.Content
		{
			public PopupVersion popupVersion;
		}

		private PopupVersion popupVersion;

		public static void Spawn(Content content)
		{
			PopupBase.Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// A lost boss shows the popup in its gem tutorial version while the gem usage tutorial has
		/// not been shown and the small time warp can be bought.
		/// </summary>
		public static void SpawnOnBossLost()
		{
			if (!GemUsageTutorial.HasBeenShown() && GemUsageTutorial.CanShow())
			{
				Spawn(new Content { popupVersion = PopupVersion.GemTutorial });
			}
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content content)
		{
			Content loseContent = content as Content;
			popupVersion = loseContent != null ? loseContent.popupVersion : PopupVersion.Default;
		}

		protected override void OnClose(bool isSuccess)
		{
			if (onBossLosePopupClosed != null)
			{
				onBossLosePopupClosed(isSuccess, popupVersion);
			}
		}
	}
}
