/*
 * One pooled log row: it sets its string, colours it by a leading tag, reports its rect size for
 * layout and toggles its own active state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class LogTextLine : MonoBehaviour
{
	public RectTransform rectTransform;
	public Text logText;
	public Color normalColor = new Color(0.0f, 0.0f, 0.0f, 1.0f);
	public Color errorColor = new Color(0.8f, 0.0f, 0.0f, 1.0f);
	public Color warningColor = new Color(0.8f, 0.8f, 0.0f, 1.0f);

	public void SetText(string text)
	{
		logText.text = text;

		// Only a prefix counts, and the warning tag is checked first; any other text resets to the
		// normal colour so a reused row drops its old colour.
		if(text.StartsWith("[Warning]"))
		{
			logText.color = warningColor;
		}
		else if(text.StartsWith("[Error]"))
		{
			logText.color = errorColor;
		}
		else
		{
			logText.color = normalColor;
		}
	}

	public Vector2 GetSize()
	{
		return rectTransform.rect.size;
	}

	public void SetVisible(bool isVisible)
	{
		gameObject.SetActiveChecked(isVisible);
	}
}
}
