/*
 * Scrolls one or more texture properties of one referenced material. Each frame, every layer's UV
 * offset moves by its rate times frame time, is wrapped and is written back to the material, so
 * every renderer using that material scrolls together.
 */
using System;
using UnityEngine;

namespace Game {
	public class AnimateMultiTextureSharedMaterial : MonoBehaviour
	{
		public Material targetMaterial;
		public AnimationLayer[] animatedLayers = new AnimationLayer[]
		{
			new AnimationLayer()
			{
				uvAnimationRate = new Vector2(0, 1),
				textureName = "_MainTex",
				uvOffset = Vector2.zero
			}
		};

		private void LateUpdate()
		{
			if (targetMaterial != null)
			{
				for (int animLayerIdx = 0; animLayerIdx < animatedLayers.Length; animLayerIdx++)
				{
					AnimationLayer layer = animatedLayers[animLayerIdx];
					layer.uvOffset += (layer.uvAnimationRate * Time.deltaTime);
					// C# % keeps the sign of the left side. With a rate of (0, 1), an offset that
					// reaches 1.01 wraps to 0.01, while negative rates wrap into (-1, 0].
					layer.uvOffset.x = layer.uvOffset.x % 1.0f;
					layer.uvOffset.y = layer.uvOffset.y % 1.0f;

					targetMaterial.SetTextureOffset(layer.textureName, layer.uvOffset);
				}
			}		
		}

		[Serializable]
		public class AnimationLayer
		{
			public Vector2 uvAnimationRate;
			public string textureName;
			/// <summary>
			/// The offset is not serialized, so it is not stored with the component's inspector
			/// data.
			/// </summary>
			[NonSerialized]
			public Vector2 uvOffset;
		}
	}
}
