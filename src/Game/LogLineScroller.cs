/*
 * Shows a long list of log strings using only enough pooled row objects to fill the viewport, and
 * refills those rows every frame from the current scroll offset. Update first sizes the pool, then
 * reads the first visible index from the content's vertical position and writes each row's text.
 * It widens the content to fit the longest row shown, then shifts the row container so the pooled
 * rows sit over the lines they stand for. Line height is read once from the prefab and cached.
 * Nothing is drawn until SetLines supplies a list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Game
{
public class LogLineScroller : MonoBehaviour
{
	public RectTransform viewportRect;
	public RectTransform contentRect;
	public RectTransform lineContainer;
	public LogTextLine logLinePrefab;

	private const int MAX_LINE_LENGTH = 1000;

	private List<LogTextLine> shownLinePool;
	private List<string> lines;
	private float _lineHeight = -1.0f;

	public void SetLines(List<string> lines)
	{
		// The list is kept by reference, so strings appended to it later show up on the next
		// Update without calling this again.
		this.lines = lines;
	}


	void OnEnable()
	{
	}

	void Update()
	{
		if(lines == null)
			return;

		int shownLineCount = CalculateShownLineCount();
		SetShownLineAmount(shownLineCount);
		// The index may point past the end of the list or be negative; such rows get empty text in
		// the loop below.
		int firstLineIndex = CalculateFirstLineIndex();
		float maxWidth = Mathf.Max(100, viewportRect.rect.width);

		for(int shownLineIndex =  0; shownLineIndex < shownLineCount; shownLineIndex++)
		{
			int lineIndex = shownLineIndex + firstLineIndex;
			if(lineIndex >= 0 && lineIndex < lines.Count)
			{
				// Newlines become spaces so each entry stays exactly one fixed line height tall,
				// which the layout maths relies on.
				string lineText = lines[lineIndex].Replace('\n',' ');

				if(lineText.Length > MAX_LINE_LENGTH)
				{
					lineText = lineText.Substring(0, MAX_LINE_LENGTH);
				}

				shownLinePool[shownLineIndex].SetText(lineText);

				// Content width tracks the widest row now shown, and never drops below 100 or the
				// viewport width.
				float lineWidth = shownLinePool[shownLineIndex].GetSize().x;

				if(maxWidth < lineWidth)
				{
					maxWidth = lineWidth;
				}
			}
			else
			{
				shownLinePool[shownLineIndex].SetText(String.Empty);
			}
		}

		maxWidth += 10f;
		// Height covers every line, not just the shown ones, so the scroll range reflects the
		// whole log.
		contentRect.sizeDelta = new Vector2(maxWidth, lines.Count * GetLineHeight());
		// Moving the container down by whole rows keeps the pooled rows lined up with their lines:
		// first index 4 with 20-pixel lines puts it at -80.
		lineContainer.anchoredPosition3D = new Vector3(0, -firstLineIndex * GetLineHeight(), 0);
	}

	private int CalculateShownLineCount()
	{
		// Rounds up and adds one so partly visible top and bottom rows both get an object. A height
		// of 210 over 20 gives 12.
		return Mathf.CeilToInt(viewportRect.rect.height / GetLineHeight()) + 1;
	}

	private int CalculateFirstLineIndex()
	{
		// An offset of 95 with 20-pixel lines floors to index 4, so the row partly scrolled off
		// the top still gets drawn.
		return Mathf.FloorToInt(contentRect.anchoredPosition.y / GetLineHeight());
	}

	private string GetLineText(int index)
	{
		return index >= 0 && index < lines.Count ?  lines[index] : String.Empty;
	}

	private void SetShownLineAmount(int amount)
	{
		if(shownLinePool == null)
		{
			shownLinePool = new List<LogTextLine>();
		}

		// New rows are stacked one line height apart in pool order; surplus rows are only hidden
		// below, so the pool never shrinks.
		while(shownLinePool.Count < amount)
		{
			GameObject newLineText = Instantiate(logLinePrefab.gameObject);
			LogTextLine newTextLine = newLineText.GetComponent<LogTextLine>();
			Transform t = newTextLine.transform;
			t.SetParent(lineContainer.transform, false);
			float lineHeight = GetLineHeight();
			t.localPosition = new Vector3(0, -lineHeight * shownLinePool.Count, 0);
			t.SetAsLastSibling();
			shownLinePool.Add(newTextLine);
		}

		for(int i = 0; i < shownLinePool.Count; i++)
		{
			shownLinePool[i].SetVisible(i < amount);
		}
	}

	private float GetLineHeight()
	{
		// A non-positive value means not yet read, so a prefab that measures zero is re-read on
		// every call.
		if(_lineHeight <= 0)
		{
			_lineHeight = logLinePrefab.GetSize().y;
		}

		return _lineHeight;
	}
}
}
