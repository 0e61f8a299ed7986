/*
 * Popup asking the player to turn on notifications. Spawning opens it by scene name, and content
 * init starts the visible animation. Pressing OK starts notification setup and closes the popup.
 * Once best-fit sizing has produced sizes, every bullet text is fixed at the smallest fitted size
 * so they all match.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class NotificationUpsellPopup : PopupBase
{
	public UnityEngine.UI.CanvasScaler canvasScaler;
	public Animator popupAnimator;
	public Text[] bulletPointTexts;

	public new class Content : PopupBase.Content
	{
	}

	private Content content;

	private static readonly string POPUP_SCENE_NAME = "NotificationUpsellPopup";

	public static void Spawn(Content content = null)
	{
		Spawn(POPUP_SCENE_NAME, content);
	}

	#region PopupBase
	protected override string GetSceneName()
	{
		return POPUP_SCENE_NAME;
	}

	protected override void InitContent(PopupBase.Content content)
	{
		this.content = content as Content;

		popupAnimator.SetBool("IsVisible", true);
	}
	#endregion

	private bool fontSizeSet;

	void Update()
	{
		// Once a positive size has been applied, the resize work is never repeated.
		if(fontSizeSet == true) return;

		// Set the rescaled font values explicitly based on the smallest value found.
		int? minValue = null;
		foreach(Text text in bulletPointTexts)
		{
			if(minValue == null || text.cachedTextGenerator.fontSizeUsedForBestFit < minValue)
				minValue = text.cachedTextGenerator.fontSizeUsedForBestFit;
		}

		// A minimum of zero leaves the flag unset, so the whole check runs again next frame.
		if(minValue.Value > 0)
		{
			fontSizeSet = true;

			foreach(Text bulletPointText in bulletPointTexts)
			{
				bulletPointText.resizeTextForBestFit = false;
				// The fitted size is in screen pixels and is converted to reference units: 30 with
				// a reference height of 1920 on a 1080 screen gives 53.
				bulletPointText.fontSize = (int)((float)(minValue*canvasScaler.referenceResolution.y)/Screen.height);
			}
		}
	}

	public override void OnOkButtonPressed()
	{
		StartNotificationInit();

		// Setup is started before closing, so it begins even though the popup goes away at once.
		Close(true);
	}

	private void StartNotificationInit()
	{
		NotificationInitializer.InitializeNotifications();
	}
}
}
