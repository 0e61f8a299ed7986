/*
 * Debug helpers where logging setup does nothing, log queries return empty text, and the build
 * always reports itself as production.
 */
using UnityEngine;
using Seriously.Framework;

public class DebugUtils : MonoBehaviour
{
	private void Awake()
	{
		InitDebugLogging();
	}

	public static void InitDebugLogging()
	{
	}

	public static string GetFullDebugLog()
	{
		return GetLastDebugLogLines(int.MaxValue);
	}

	public static string GetLastDebugLogLines(int maxLineCount)
	{
		return string.Empty;
	}

	public static string GetBuildTypeName()
	{
		return "PRODUCTION";
	}

	public static string GetCloudEnvironmentDomain()
	{
		// Produces "PRODUCTION (x)", where x is the cloud settings game domain.
		return GetBuildTypeName()+" ("+SeriouslyCloudSettings.GameDomain+")";
	}
}
