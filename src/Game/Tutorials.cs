using System;

namespace Game
{
	/// <summary>
	/// Which tutorials have been shown, each kept as a flag under its id.
	/// </summary>
	public class Tutorials<IdType> : SaveBase where IdType : struct
	{
		readonly string saveIdPrefix;
		SerializableDictionary<string, bool> shown = new SerializableDictionary<string, bool>();

		public Tutorials(Serializer save, bool isPlainData, string saveIdPrefix) : base(save, isPlainData)
		{
			this.saveIdPrefix = saveIdPrefix;
		}

		public bool HasBeenShown(IdType id)
		{
			bool isShown;
			return shown.TryGetValue(id.ToString(), out isShown) && isShown;
		}

		/// <summary>
		/// Returns whether this call marked it: false when it was shown already.
		/// </summary>
		public bool SetShown(IdType id)
		{
			if (HasBeenShown(id))
			{
				return false;
			}
			shown[id.ToString()] = true;
			SaveAndApply();
			UnityEngine.Debug.Log("Tutorial shown: " + id);
			return true;
		}

		public void Reset(IdType id)
		{
			shown.Remove(id.ToString());
			SaveAndApply();
		}

		public override void Save()
		{
			shown.Save(saveSerializer, saveIdPrefix);
		}

		public override void Load()
		{
			shown.Load(saveSerializer, saveIdPrefix);
		}

		public override void Reset()
		{
			SerializableDictionary<string, bool>.DeleteSave(saveSerializer, saveIdPrefix);
			shown = new SerializableDictionary<string, bool>();
		}
	}
}
