namespace Game
{
	/// <summary>
	/// The ride piece that a stage switched to, for those who follow the switch.
	/// </summary>
	public class RidePieceInfo
	{
		public RideLevelPiece piece;
		public StageDefinition stageDefinition;
	}
}
