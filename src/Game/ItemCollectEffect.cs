using UnityEngine;

namespace Game
{
	/// <summary>
	/// The effect of a collected item flying to its counter. It shows the item's sprite and
	/// removes itself when its animation is over.
	/// </summary>
	public class ItemCollectEffect : MonoBehaviour
	{
		public SpriteRenderer itemRenderer;
		public float duration = 1f;

		public InventoryItem item { get; private set; }

		public static ItemCollectEffect Spawn(Transform parent, ItemCollectEffect prefab, InventoryItem item, bool isReward)
		{
			ItemCollectEffect effect = Instantiate(prefab);
			effect.transform.SetParent(parent, false);
			effect.item = item;
			if (effect.itemRenderer != null)
			{
				effect.itemRenderer.sprite = item.sprite;
			}
			Destroy(effect.gameObject, effect.duration);
			return effect;
		}
	}
}
