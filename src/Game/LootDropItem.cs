using UnityEngine;

namespace Game
{
	/// <summary>
	/// One drop of loot on the battlefield: mites (no item) or an item. A tap or a swipe over it
	/// collects it; one left alone is collected by itself after a while. Collecting adds it to
	/// the funds of the mode that it dropped in.
	/// </summary>
	public class LootDropItem : MonoBehaviour
	{
		public static System.Action<InventoryItem, bool> onItemCollect;

		static readonly float autoCollectDelay = 2f;
		static readonly string fundsCategory = "Loot";

		InventoryItem item;
		Funds funds;
		double amount;
		float autoCollectTimer;
		bool isCollected;

		public static LootDropItem Spawn(Transform parent, InventoryItem item, double amount)
		{
			GameObject dropObject = new GameObject(item != null ? "LootDrop " + item.id : "LootDrop Mites");
			dropObject.layer = LayerMask.NameToLayer("LootDrop");
			dropObject.transform.SetParent(parent, false);
			dropObject.transform.localPosition = new Vector3(Random.Range(-1f, 1f), Random.Range(-0.5f, 0.5f), 0f);
			dropObject.AddComponent<BoxCollider2D>();

			LootDropItem drop = dropObject.AddComponent<LootDropItem>();
			drop.item = item;
			drop.amount = amount;
			drop.funds = LocalPlayer.data.funds;
			drop.autoCollectTimer = autoCollectDelay;
			return drop;
		}

		void Update()
		{
			autoCollectTimer -= Time.deltaTime;
			if (autoCollectTimer <= 0f)
			{
				Collect(false);
			}
		}

		public void Collect()
		{
			Collect(true);
		}

		void Collect(bool isManuallyCollected)
		{
			if (isCollected)
			{
				return;
			}
			isCollected = true;

			if (item != null)
			{
				funds.AddItemsOrCurrency(item, amount, fundsCategory);
			}
			else
			{
				funds.coins.Add(amount);
				Debug.Log("Loot: " + Big.FormatShort(amount, "0.##") + " coins, " + Big.FormatShort(funds.coins.Get(), "0.##") + " in all");
			}

			if (onItemCollect != null)
			{
				onItemCollect(item, isManuallyCollected);
			}
			Destroy(gameObject);
		}
	}
}
