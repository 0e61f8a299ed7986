namespace Game
{
	/// <summary>
	/// The message that a purchase is still pending in the store, shown instead of buying the
	/// same product a second time.
	/// </summary>
	public class MOTDPurchaseRestorePopup : MOTDPopup
	{
		private static readonly string POPUP_SCENE_NAME = "MOTDPurchaseRestorePopup";

		public static void Spawn(Content content = null)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// A purchase can be restored only while the store holds a pending transaction of it.
		/// </summary>
		public static bool CanRestoreIAP(string iapId)
		{
			return UnityIAPInitializer.Instance().HasPendingProductWithId(iapId);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content content)
		{
		}
	}
}
