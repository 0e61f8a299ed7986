using System;

namespace Game
{
	/// <summary>
	/// Tells that a power color has been unlocked; says so to its listeners when it closes.
	/// </summary>
	public class ColorPowerUnlockPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "ColorPowerUnlockPopup";

		public static Action<ColorPowerUnlockPopup> onClosed;

		public new class Content : PopupBase.Content
		{
			public PowerColor powerColor;
		}

		public PowerColor powerColor { get; private set; }

		public static void Spawn(Content content)
		{
			PopupBase.Spawn(POPUP_SCENE_NAME, content);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content content)
		{
			Content unlockContent = content as Content;
			if (unlockContent != null)
			{
				powerColor = unlockContent.powerColor;
			}
		}

		protected override void OnClose(bool isSuccess)
		{
			if (onClosed != null)
			{
				onClosed(this);
			}
		}
	}
}
