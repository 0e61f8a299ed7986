// Stand-in for the support-chat service and its set-up: the service is not available here, so a
// chat never opens and nothing reaches a network.
using System.Collections.Generic;
using UnityEngine;

public static class HelpshiftInitializer
{
	public static void OpenChat(Dictionary<string, object> config)
	{
		Debug.Log("Support chat not available");
	}
}
