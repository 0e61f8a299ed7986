// Stand-in for the bone-animation plug-in: an animated character made of bones, each bone a child
// transform of the same name. It animates and draws nothing; bone colours are kept.
using System.Collections.Generic;
using UnityEngine;

namespace SmoothMoves
{
	public class BoneData
	{
		public string boneName;
	}

	public class BoneAnimationData : ScriptableObject
	{
		public List<BoneData> boneDataList = new List<BoneData>();
	}

	public class BoneAnimation : MonoBehaviour
	{
		public BoneAnimationData animationData;
		readonly Dictionary<string, Color> boneColors = new Dictionary<string, Color>();

		/// <summary>The transform of the named bone: the first object of that name under this one.</summary>
		public Transform GetSpriteTransform(string boneName)
		{
			foreach (Transform t in GetComponentsInChildren<Transform>(true))
			{
				if (t.name == boneName) { return t; }
			}
			return null;
		}

		public void SetBoneColor(string boneName, Color color, float blendingWeight)
		{
			boneColors[boneName] = Color.Lerp(Color.white, color, blendingWeight);
		}
	}
}
