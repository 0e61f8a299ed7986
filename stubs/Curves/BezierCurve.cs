// Stand-in for the bezier curve plug-in: a cubic curve through its points, in world space.
using UnityEngine;

public class BezierCurve : MonoBehaviour
{
	/// <summary>Anchor, handle, handle, anchor, handle, handle, anchor...: 3n + 1 points for n segments.</summary>
	public Vector3[] points = new Vector3[0];

	/// <summary>The point at t from 0 (the first anchor) to 1 (the last), each segment taking an equal share.</summary>
	public Vector3 GetPointAt(float t)
	{
		int segments = (points.Length - 1) / 3;
		if (segments < 1) { return points.Length > 0 ? points[0] : transform.position; }
		float s = Mathf.Clamp01(t) * segments;
		int i = Mathf.Min(Mathf.FloorToInt(s), segments - 1);
		float u = s - i, v = 1f - u;
		Vector3 p0 = points[3 * i], p1 = points[3 * i + 1], p2 = points[3 * i + 2], p3 = points[3 * i + 3];
		return p0 * (v * v * v) + p1 * (3f * v * v * u) + p2 * (3f * v * u * u) + p3 * (u * u * u);
	}
}
