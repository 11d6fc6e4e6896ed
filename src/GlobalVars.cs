using UnityEngine;

public class GlobalVars {

	public static string ios_app_id;
	public static int launches;

	// the device's language as the engine names it ("Polish", "German", "ChineseSimplified"...), which MyLocale's tables are keyed by
	public static string language = Application.systemLanguage.ToString ();

}
