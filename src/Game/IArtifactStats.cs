using UnityEngine;

namespace Game
{
	/// <summary>
	/// What an artifact's stats give, the main artifacts' and the event artifacts' alike.
	/// </summary>
	public interface IArtifactStats
	{
		string IdString { get; }
		string NameLocId { get; }
		string DescLocId { get; }
		Sprite Sprite { get; }
		AbilityId AbilityId { get; }
		bool HasSecondaryAbility { get; }
		AbilityId SecondaryAbilityId { get; }
		bool IsValid { get; }
		bool HasMaxLevel { get; }
		int MaxLevel { get; }
	}
}
