// Stand-in for the texture scaling helper script: resizes a texture in place by point sampling.
using UnityEngine;

public static class TextureScale
{
	public static void Point(Texture2D texture, int newWidth, int newHeight)
	{
		Color[] source = texture.GetPixels();
		int width = texture.width;
		int height = texture.height;
		Color[] scaled = new Color[newWidth * newHeight];
		for (int y = 0; y < newHeight; y++)
		{
			for (int x = 0; x < newWidth; x++)
			{
				scaled[y * newWidth + x] = source[(y * height / newHeight) * width + x * width / newWidth];
			}
		}
		texture.width = newWidth;
		texture.height = newHeight;
		texture.SetPixels(scaled);
		texture.Apply();
	}
}
