/*
 * Checks MyLocale, which replaces a Text label's contents with the translation of its text id for
 * the language in GlobalVars. Labels are either read from the scene after a launch or built bare
 * by Localize.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocaleTests : GameTest
{
	[Fact]
	public void Labels_show_the_device_languages_translation_upper_cased () {
		GlobalVars.language = "Polish";
		Launch ();

		Assert.Equal ("GRAJ", Label ("lbl_play"));
		Assert.Equal ("PROSZĘ OCEŃ TĘ GRĘ", Label ("lbl_please_rate_this_game"));
	}

	[Fact]
	public void A_Chinese_variant_uses_the_Chinese_table () {
		Assert.Equal ("进行游戏", Localize ("ChineseSimplified", "play"));
	}

	[Fact]
	public void An_unknown_key_or_an_unsupported_language_leaves_the_label () {
		// Localize seeds the label with its id, so an unknown key or English shows the id
		// unchanged.
		Assert.Equal ("no such key", Localize ("Polish", "no such key"));
		Assert.Equal ("play", Localize ("English", "play"));
	}

	[Fact]
	public void Pause_menu_labels_differ_from_the_buttons_beside_them () {
		Assert.NotEqual (Localize ("Korean", "play"), Localize ("Korean", "paused"));
		Assert.NotEqual (Localize ("Russian", "back"), Localize ("Russian", "continue"));
	}

	/// <summary>
	/// Setting the text to the id makes an untranslated result visible as the id itself. Start is
	/// sent by message instead of waiting for the engine.
	/// </summary>
	static string Localize (string language, string text_id) {
		GlobalVars.language = language;
		GameObject go = new GameObject ("label");
		go.AddComponent<Text> ().text = text_id;
		go.AddComponent<MyLocale> ().text_id = text_id;
		go.SendMessage ("Start");
		return go.GetComponent<Text> ().text;
	}
}
