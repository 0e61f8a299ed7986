using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The test groups that the player is in: for each group, one of its buckets, drawn at random
	/// the first time the group is met and kept from then on.
	/// </summary>
	public class ABTesting : SaveBase
	{
		static readonly string saveID = "ABTesting";

		SerializableDictionary<string, string> buckets = new SerializableDictionary<string, string>();

		public ABTesting(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public void GenerateGroupIfNecessary(string group, List<string> groupBuckets)
		{
			if (!buckets.ContainsKey(group) && groupBuckets.Count > 0)
			{
				buckets[group] = groupBuckets[Random.Range(0, groupBuckets.Count)];
				SaveAndApply();
			}
		}

		public bool IsInGroup(string group, string bucket)
		{
			string drawn;
			return buckets.TryGetValue(group, out drawn) && drawn == bucket;
		}

		public override void Save()
		{
			buckets.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			buckets.Load(saveSerializer, saveID);
		}

		public override void Reset()
		{
			SerializableDictionary<string, string>.DeleteSave(saveSerializer, saveID);
			buckets = new SerializableDictionary<string, string>();
		}
	}
}
