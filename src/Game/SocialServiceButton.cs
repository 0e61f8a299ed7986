using UnityEngine;
using UnityEngine.UI;

namespace Game
{
/// Controls the social service button.
public class SocialServiceButton : MonoBehaviour
{
    public GameObject buttonRoot;
    public Image buttonImage;

	/// <summary>
	/// Re-evaluated every time the object is enabled.
	/// </summary>
	private void OnEnable()
	{
		RefreshState();
	}

	private void RefreshState()
	{
		bool isOfflineButton = true;

		buttonRoot.SetActiveChecked(isOfflineButton);
	}

    // For GameObject - Button - On Click.
	public void OnSocialServiceButtonPressed()
	{
		SocialServicePopup.Spawn();
	}
}
}
