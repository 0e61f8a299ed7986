using System;

namespace Game
{
	/// <summary>
	/// The portal that ends a journey: it opens at the balancing's portal stage, and each journey
	/// reset of its mode goes through it and is counted.
	/// </summary>
	public class Portal : SaveBase, IGameModeSavePart
	{
		public static Action onActivated;

		int resetCount;

		public Portal(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected virtual string GetSaveID()
		{
			return "PortalResetCount";
		}

		public static int GetPortalOpenStage()
		{
			return Balancing.Current.GetPortalOpenStage();
		}

		public int GetResetCount()
		{
			return resetCount;
		}

		/// <summary>
		/// Open once the journey of this portal's mode has reached the portal stage.
		/// </summary>
		public bool CanActivate()
		{
			GameMode mode = gameModeParent;
			return mode != null && mode.GetProgress().maxStageNumber >= GetPortalOpenStage();
		}

		void IGameModeSavePart.JourneyReset()
		{
			++resetCount;
		}

		void IGameModeSavePart.PostJourneyReset()
		{
			if (onActivated != null)
			{
				onActivated();
			}
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
			saveSerializer.Set<int>(GetSaveID(), resetCount);
		}

		public override void Load()
		{
			resetCount = saveSerializer.Get<int>(GetSaveID(), 0);
		}

		public override void Reset()
		{
			saveSerializer.Delete<int>(GetSaveID());
			resetCount = 0;
		}
	}
}
