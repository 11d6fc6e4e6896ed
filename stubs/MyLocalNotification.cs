// Stand-in for the local notification plug-in (MyLocalNotification): the device's notifications are not rebuilt,
// so it prints what it schedules.
using UnityEngine;

public static class MyLocalNotification
{
	public enum NotificationExecuteMode { Inexact }

	public static void SendNotification (int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode) {
		Debug.Log ("Notification " + id + " in " + delay + " s: " + title + " - " + message);
	}
}
