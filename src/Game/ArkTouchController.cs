using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class ArkTouchController : MonoBehaviour
	{
		[Serializable]
		public class ArkSlotHitboxDefinition
		{
			public ArkSlot arkSlot;
			public Button button;
		}

		public ArkSlotHitboxDefinition[] hitboxDefinitions;

		/// Invoked when the button of an Ark slot hitbox is clicked.
		public static Action<ArkSlot> onArkSlotClicked;

		public void Start()
		{
			for (int i = 0; i < hitboxDefinitions.Length; i++)
			{
				ArkSlotHitboxDefinition hitBox = hitboxDefinitions[i];
				// The slot instance must have been assigned in editor
				hitBox.button.onClick.AddListener(()=> {
					if (onArkSlotClicked != null)
					{
						onArkSlotClicked(hitBox.arkSlot);
					}
				});
			}
		}
	}
}
