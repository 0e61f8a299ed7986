using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Keeps released components' objects inactive for reuse.
	/// </summary>
	public class GameObjectPool<T> where T : Component
	{
		private readonly Stack<T> freeItems = new Stack<T>();

		public void Release(T item)
		{
			item.gameObject.SetActive(false);
			freeItems.Push(item);
		}
	}
}
