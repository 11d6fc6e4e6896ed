/*
 * Holds the title and text for a local notification. SetNotificationText must run before
 * SendNotification, which schedules the notification secs seconds ahead through
 * MyLocalNotification.
 */
using UnityEngine;

public class NotificationsManager : MonoBehaviour {

	public string title = "Title";
	public string long_text = "Long message text";

	// Use this for initialization
	void Start () {
		
	}

	public void SetNotificationText(string _title, string _long_text) {
		title = _title;
		long_text = _long_text;
	}

	public void SendNotification(int secs) {
		MyLocalNotification.SendNotification (1, secs, title, long_text, new Color32 (0xff, 0x44, 0x44, 255), true, true, true, "app_icon", MyLocalNotification.NotificationExecuteMode.Inexact);
	}
}
