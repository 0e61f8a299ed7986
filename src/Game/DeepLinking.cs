using Shared;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Opens a part of the game by a link's name and parameters, such as "shop" and "bombs".
	/// </summary>
	public static class DeepLinking
	{
		/// <summary>
		/// The parts of the game that links can open.
		/// </summary>
		static IDeepLinkingTarget[] Targets
		{
			get { return new IDeepLinkingTarget[] { Shop.Instance }; }
		}

		/// <summary>
		/// Hands the target the link's parts, its name first: ("shop", "bombs") gives
		/// { "shop", "bombs" }. False when no target has that name or the target refuses the link.
		/// </summary>
		public static bool Open(string target, params string[] parameters)
		{
			string[] parts = new string[parameters.Length + 1];
			parts[0] = target;
			parameters.CopyTo(parts, 1);
			foreach (IDeepLinkingTarget linkTarget in Targets)
			{
				if (linkTarget.GetDeepLinkTargetName() == target)
				{
					return linkTarget.OpenDeepLink(parts);
				}
			}
			Debug.LogWarning("No deep link target named '" + target + "'");
			return false;
		}
	}
}
