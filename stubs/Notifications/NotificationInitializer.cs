// Stand-in for the device's push notification service: not available here, so nothing is registered.
using UnityEngine;

public static class NotificationInitializer
{
	public static void InitializeNotifications()
	{
		Debug.Log("Push notifications are not available");
	}
}
