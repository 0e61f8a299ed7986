/*
 * Tracks a timed resource for one item: it reads the claim time and stored amount kept on a
 * Generator, works out how many whole intervals have passed since the last claim, and pays the
 * result into the local player's funds. SetGeneratingInfo must be called with a positive interval
 * before any time query, since those queries divide by the interval or step through it. In
 * continuous mode every elapsed interval yields one batch; otherwise at most one batch is ready at
 * a time.
 */
using static Game.Generators;
using System;
using UnityEngine;

namespace Game
{
	public class ResourceGenerator
	{                
        string itemId;
        Generator generator;
        int collectIntervalMinutes;
        int amount;
        /// <summary>
        /// When true, batches build up once per elapsed interval; when false, the ready amount is
        /// capped at one batch.
        /// </summary>
        public bool continousGenerator;

		public ResourceGenerator(string itemId, Generator generator)
		{
            this.itemId = itemId;
            this.generator = generator;
		}
        
        public void SetGeneratingInfo(int intervalMinutes, int amount)
        {            
            this.collectIntervalMinutes = intervalMinutes;
            this.amount = amount;
        }
        
		public int GetTotalGeneratedValue()
        {
            // Adds the amount already stored on the generator to the batches that are ready now.
            return GetCollectedAmount() + generator.amount;
        }

		public int GetCollectedAmount()
        {
            // A generator that has never been claimed is given claim state first, with one minute
            // more than the interval passed in, before any elapsed time is measured.
            if (generator.lastClaimTime == DateTime.MinValue)
                generator.ResetClaimTimeAndAmount(collectIntervalMinutes + 1);

            TimeSpan time = DateTime.UtcNow - generator.lastClaimTime;
            // The minutes are truncated to an int before the integer division, so a 30-minute
            // interval with 95 minutes elapsed gives 3.
            int numIntervals = (int)time.TotalMinutes / collectIntervalMinutes;

            if (continousGenerator)
            {
                return numIntervals * amount;
            }
            else
            {
                // A non-continuous generator pays exactly one batch once at least one interval has
                // passed, however many have gone by.
                if (numIntervals < 1)
                {
                    return 0;
                }

                return amount;
            }
        }

        public void ClaimCollected(double multiplier = 1f)
        {
            int currentlyCollected = GetCollectedAmount();
            int storedAmount = 0;
            if (continousGenerator)
            {
                TimeSpan time = DateTime.UtcNow - generator.lastClaimTime;                
                // The minutes past the last whole interval are passed to the reset; 95 minutes on
                // a 30-minute interval passes 5.
                int minutesLeft = (int) time.TotalMinutes % collectIntervalMinutes;

                storedAmount = generator.ResetClaimTimeAndAmount(minutesLeft);
            }
            else
            {
                storedAmount = generator.ResetClaimTimeAndAmount(0);
            }
            
            // The stored amount returned by the reset and the ready batches are added before the
            // multiplier applies, so (4 + 6) * 1.5 gives 15.
            AddCollectedAmount((storedAmount + currentlyCollected) * multiplier);
        }
        
        public void AddCollectedAmount(double amount)
        {            
            InventoryItem item = InventoryItem.GetById(itemId);
            
            if (item != null)
            {
                // Item rewards are rounded to a whole value, while the coin fallback below
                // receives the unrounded amount.
                LocalPlayer.data.funds.AddItemsOrCurrency(item, Math.Round(amount), "generator");
            }
            else
            {
                LocalPlayer.data.funds.coins.Add(amount);
            }
        }

        public TimeSpan GetTimeLeftToCollect()
        {
            TimeSpan time = DateTime.UtcNow - generator.lastClaimTime;
            TimeSpan interval = TimeSpan.FromMinutes(collectIntervalMinutes);
            // This becomes negative once more than one interval has passed since the last claim.
            return interval - time;
        }

        public TimeSpan GetTimePassedSinceLastAdd()
        {
            TimeSpan time = DateTime.UtcNow - generator.lastClaimTime;
            TimeSpan interval = TimeSpan.FromMinutes(collectIntervalMinutes);
                       
            // The comparison is strict, so 60 minutes on a 30-minute interval returns 30, not 0. A
            // zero interval would keep this loop from ever exiting.
            while (time > interval)
            {                           
                time -= interval;
            }
            
            return time;
        }

        public void StoreCurrentCollectedValue()
        {                                                            
            // Saves the batches that are ready now, along with the time already spent in the
            // current interval.
            generator.StoreAmountAndResetClock(GetCollectedAmount(), GetTimePassedSinceLastAdd());            
        }
	}
}
