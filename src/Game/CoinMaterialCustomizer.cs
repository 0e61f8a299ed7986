using UnityEngine;

namespace Game
{
	/// <summary>
	/// Gives the coin renderers the look of a coin type.
	/// </summary>
	public class CoinMaterialCustomizer : MonoBehaviour
	{
		public Renderer[] coinRenderers;

		public void SetCoinType(CoinType coinType)
		{
			for (int i = 0; i < coinRenderers.Length; i++)
			{
				coinRenderers[i].material.mainTexture = coinType.sprite.texture;
			}
		}
	}
}
