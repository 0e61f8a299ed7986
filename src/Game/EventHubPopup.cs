using UnityEngine;

namespace Game
{
	/// <summary>
	/// The event's information; its items that start the event can be hidden (as from the event map).
	/// </summary>
	public class EventHubPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "EventHubPopup";

		public GameObject[] startEventItems;

		public new class Content : PopupBase.Content
		{
			public bool shouldHideStartEventItems;
		}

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
			bool hide = content != null && content.shouldHideStartEventItems;
			for (int i = 0; i < startEventItems.Length; i++)
			{
				startEventItems[i].SetActiveChecked(!hide);
			}
		}
	}
}
