namespace Game
{
	/// <summary>
	/// The main game's relic page of the hero menu.
	/// </summary>
	public class HeroMenuPageArtifactsMain : HeroMenuPageArtifacts
	{
		/// <summary>
		/// The first discovered relic's cell, which equip mode lets the player equip; null when
		/// there is none.
		/// </summary>
		public HeroMenuPageArtifactItemCell FirstEquippableArtifact
		{
			get { return discoveredArtifacts.GetComponentInChildren<HeroMenuPageArtifactItemCell>(); }
		}
	}
}
