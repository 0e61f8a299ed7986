/*
 * Ark entry level that holds a renderer for rune progress.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Game
{
	public class ArkEntryLevel : ArkLevel
	{
		public Renderer runeProgressRenderer;
	}
}
