/*
 * Keeps named generators in a dictionary that is saved under a single key. Each generator tracks a
 * stored amount, an upgrade level and a UTC claim time, and its mutating methods fire static
 * callbacks. While this collection's events are registered, it answers those callbacks by saving
 * and applying, but only for generator instances it actually holds. Load restores each generator's
 * id from its dictionary key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class Generators : SaveBase
	{
		[Serializer.PersistClass]
		public class Generator
		{
            /// <summary>
            /// Static, so every Generators instance with registered events hears about changes to
            /// any generator; HasGenerator filters out generators it does not hold.
            /// </summary>
            public static Action<Generator> onStoreAmountAndResetClock;
            public static Action<Generator> onResetClaimTimeAndAmount;
            public static Action<Generator> onUpgrade;

			public string id { get; set; }

			public DateTime lastClaimTime;

			public int upgradeLevel;

			public int amount;


			public Generator(string id = "")
			{
				lastClaimTime = DateTime.MinValue;
				upgradeLevel = 0;
				amount = 0;
				this.id = id;
			}

			/// <summary>
			/// Adds to the stored amount and backdates the claim time by ago. Example: ago of 90
			/// seconds at 12:00:00 UTC sets lastClaimTime to 11:58:30.
			/// </summary>
			public void StoreAmountAndResetClock(int amount, TimeSpan ago)
			{
				this.amount += amount;
				lastClaimTime = DateTime.UtcNow - ago;
                if(onStoreAmountAndResetClock != null)
                {
                    onStoreAmountAndResetClock(this);
                }
			}

			/// <summary>
			/// Returns the amount held before clearing it. Example: with amount 40 and minutesAgo
			/// 5, it returns 40, leaves amount at 0 and sets lastClaimTime to five minutes before
			/// now.
			/// </summary>
			public int ResetClaimTimeAndAmount(int minutesAgo)
			{
				var storedAmount = amount;
				amount = 0;
				lastClaimTime = DateTime.UtcNow - TimeSpan.FromMinutes(minutesAgo);
                if(onResetClaimTimeAndAmount != null)
                {
                    onResetClaimTimeAndAmount(this);
                }
				return storedAmount;
			}

            public void Upgrade()
            {
                ++upgradeLevel;
                if(onUpgrade != null)
                {
                    onUpgrade(this);
                }
            }
		}
		
		static readonly string saveID = @"generators";


		SerializableDictionary<string, Generator> generators;


		public Generators(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			generators = new SerializableDictionary<string, Generator>();
		}

		protected override void RegisterEvents()
		{
            Generator.onStoreAmountAndResetClock += OnStoreGeneratorAmountAndResetClock;
            Generator.onResetClaimTimeAndAmount += OnResetGeneratorClaimTimeAndAmount;
            Generator.onUpgrade += OnUpgradeGenerator;
		}

		protected override void UnregisterEvents()
		{
            Generator.onStoreAmountAndResetClock -= OnStoreGeneratorAmountAndResetClock;
            Generator.onResetClaimTimeAndAmount -= OnResetGeneratorClaimTimeAndAmount;
            Generator.onUpgrade -= OnUpgradeGenerator;
		}

		void OnStoreGeneratorAmountAndResetClock(Generator generator)
		{
			if(HasGenerator(generator))
			{
				SaveAndApply();
			}
		}

		void OnResetGeneratorClaimTimeAndAmount(Generator generator)
		{
			if(HasGenerator(generator))
			{
				SaveAndApply();
			}
		}

        void OnUpgradeGenerator(Generator generator)
        {
            if(HasGenerator(generator))
            {
                SaveAndApply();
            }
        }

		public Generator Get(string id)
		{
			Generator generator;
			// A null id yields null without a lookup.
			if(id != null && generators.TryGetValue(id, out generator))
			{
				return generator;
			}
			return null;
		}

		public Generator GetOrCreateNew(string id)
		{
			Generator generator;
			if(!generators.TryGetValue(id, out generator))
			{
				generator = new Generator(id);
				generators.Add(id, generator);
			}
			return generator;
		}

		/// <summary>
		/// Overwrites any generator stored under id, forces the generator's id to match the key,
		/// and saves at once.
		/// </summary>
		public void Set(string id, Generator generator)
		{
			if(generator != null)
			{
				generator.id = id;
				generators[id] = generator;
				Save();
			}
		}

		public bool HasGenerator(Generator generator)
		{
			// Compares by reference, so a different instance with the same id counts as not held
			// and its callbacks are ignored.
			return generator != null && Get(generator.id) == generator;
		}


		public override void Save()
		{
			generators.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			generators.Load(saveSerializer, saveID);
			// Ids are rewritten from the keys after loading, so each generator's id matches its
			// key.
			foreach(KeyValuePair<string, Generator> item in generators)
			{
				item.Value.id = item.Key;
			}
		}

		public override void Reset()
		{
			// Deletes the stored data and starts with an empty dictionary.
			SerializableDictionary<string, Generator>.DeleteSave(saveSerializer, saveID);
			generators = new SerializableDictionary<string, Generator>();
		}
	}
}
