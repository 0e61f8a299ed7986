/*
 * Serializable pairing of a string id with its ride level piece.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class RidePieceStats
	{
		public string id;
		public RideLevelPiece ridePiece;
	}
}
