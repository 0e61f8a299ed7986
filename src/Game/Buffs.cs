/*
 * Keeps timed bonuses in one dictionary keyed by id, saved and loaded under the single key
 * "Buffs". Callers get a buff through GetOrCreateNew, then fill it with SetBuffBonus and start it
 * with Activate.
 */
using System;

namespace Game
{
	/// <summary>
	/// Timed bonuses that map locations grant, each kept under its location's save id.
	/// </summary>
	public class Buffs : SaveBase
	{
		static readonly string saveID = "Buffs";

		public class Buff
		{
			public EffectedParameter effectedParameter;
			public double bonus;
			public int upgradeLevel;
			public DateTime lastClaimTime;
			public DateTime endTime;

			public void SetBuffBonus(EffectedParameter effectedParameter, double bonus)
			{
				this.effectedParameter = effectedParameter;
				this.bonus = bonus;
			}

			/// <summary>
			/// Starts the bonus now for the given minutes.
			/// </summary>
			public void Activate(int durationMinutes)
			{
				lastClaimTime = DateTime.UtcNow;
				// The end is measured from the claim time: a claim at 12:00 UTC with 30 minutes
				// ends at 12:30, and zero or negative minutes end it at or before the claim.
				endTime = lastClaimTime.AddMinutes(durationMinutes);
			}
		}

		SerializableDictionary<string, Buff> buffs = new SerializableDictionary<string, Buff>();

		public Buffs(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		/// <summary>
		/// The same Buff object comes back for a repeated id, so changes to it stay in the
		/// dictionary that Save writes.
		/// </summary>
		public Buff GetOrCreateNew(string id)
		{
			Buff buff;
			if (!buffs.TryGetValue(id, out buff))
			{
				buff = new Buff();
				buffs.Add(id, buff);
			}
			return buff;
		}

		public override void Save()
		{
			buffs.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			buffs.Load(saveSerializer, saveID);
		}

		public override void Reset()
		{
			// The dictionary is replaced, not emptied, so Buff objects handed out before a reset
			// are no longer the ones saved.
			SerializableDictionary<string, Buff>.DeleteSave(saveSerializer, saveID);
			buffs = new SerializableDictionary<string, Buff>();
		}
	}
}
