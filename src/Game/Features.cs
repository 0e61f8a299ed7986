using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The features that the player has unlocked. An unlock is kept for good.
	/// </summary>
	public class Features : SaveBase
	{
		public static Action<FeatureId> onFeatureUnlocked;

		static readonly string saveID = "Features";

		List<FeatureId> unlockedFeatures = new List<FeatureId>();

		public Features(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public bool IsFeatureUnlocked(FeatureId id)
		{
			return unlockedFeatures.Contains(id);
		}

		/// <summary>
		/// Unlocking an unlocked feature does nothing, so onFeatureUnlocked is sent once per feature.
		/// </summary>
		public void UnlockFeature(FeatureId id)
		{
			if (!IsFeatureUnlocked(id))
			{
				unlockedFeatures.Add(id);
				SaveAndApply();
				if (onFeatureUnlocked != null)
				{
					onFeatureUnlocked(id);
				}
			}
		}

		public override void Save()
		{
			saveSerializer.SetList(saveID, unlockedFeatures);
		}

		public override void Load()
		{
			IList<FeatureId> loaded = saveSerializer.GetList<FeatureId>(saveID);
			unlockedFeatures = loaded != null ? new List<FeatureId>(loaded) : new List<FeatureId>();
		}

		public override void Reset()
		{
			saveSerializer.DeleteList(saveID);
			unlockedFeatures.Clear();
		}
	}
}
