public class HelperTools {

	// seconds as "hh:mm:ss", e.g. 299.4 gives "00:04:59"
	public static string timeStringHMS (float seconds) {
		int secs = (int)seconds;
		return string.Format ("{0:00}:{1:00}:{2:00}", secs / 3600, secs / 60 % 60, secs % 60);
	}

}
