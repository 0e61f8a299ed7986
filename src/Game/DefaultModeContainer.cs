using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The objects shown in one mode of a view, the mode given by its enum name.
	/// </summary>
	[Serializable]
	public class DefaultModeContainer
	{
		public string mode;
		public GameObject[] objects;
	}
}
