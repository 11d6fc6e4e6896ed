// The engine's part, which Unity does for the game: it lays out the scenes "init" and "game" in code, as the editor would have,
// runs their frames, and takes typed commands, one a line, as the buttons and animation events would call them:
// a method of a component in the scene and its argument, if any. After each it runs a frame and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> { { "init", InitScene }, { "game", GameScene } };
	static readonly HashSet<GameObject> started = new HashSet<GameObject> ();

	static void Main () {
		Boot ();
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 2);
			if (!Object.all.Any (go => go.SendMessage (words [0], words.Length > 1 ? words [1] : null))) {
				Console.WriteLine ("unknown command: " + words [0]);
			}
			Frame ();
			Show ();
		}
	}

	// the player settings, then scene "init", whose first frame loads scene "game", and the first frame of that
	public static void Boot () {
		Application.bundleIdentifier = "com.example.carsnake";
		UnityPurchasing.price = "$1.99";
		scenes ["init"] ();
		Frame ();
		Frame ();
	}

	// a frame as the engine runs it: Start once before the first Update of each active object, then Update,
	// then the scene that LoadScene named, in place of all but what DontDestroyOnLoad keeps
	public static void Frame () {
		List<GameObject> active = Object.all.Where (go => go.activeInHierarchy).ToList ();
		foreach (GameObject go in active) {
			if (started.Add (go)) {
				go.SendMessage ("Start");
			}
		}
		foreach (GameObject go in active) {
			go.SendMessage ("Update");
		}
		if (SceneManager.sceneToLoad != null) {
			Object.all.RemoveAll (go => !Object.kept.Contains (go));
			scenes [SceneManager.sceneToLoad] ();
			SceneManager.sceneToLoad = null;
		}
	}

	// what the screen shows: the active objects that are not managers, and the labels' texts
	static void Show () {
		IEnumerable<GameObject> shown = Object.all.Where (go => go.activeInHierarchy && (go.GetComponent<Text> () != null || go.GetComponent<MonoBehaviour> () == null));
		Console.WriteLine ("screen: " + string.Join (" | ", shown.Select (go => go.GetComponent<Text> () == null ? go.name : go.name + " \"" + go.GetComponent<Text> ().text + "\"")));
	}

	static void InitScene () {
		Add<Init> ("Init").ios_app_id = "000000000";

		Purchaser purchaser = Add<Purchaser> ("Purchaser");
		purchaser.iap_ios_prefix = "com.example.carsnake.ios";
		purchaser.iap_google_play_prefix = "com.example.carsnake";
		purchaser.iap_names = new[] { "police car", "fire truck" };
	}

	static void GameScene () {
		GameCore core = Add<GameCore> ("GameCore");
		core.t_money = Label ("t_money", "0");
		core.new_car_price = 50;
		core.btn_get_new_car = Obj ("btn_get_new_car");
		core.t_money_to_go = Label ("t_money_to_go", "");
		core.shop_locks = Enumerable.Range (1, 3).Select (n => Obj ("car" + n + "_lock")).ToArray ();
		core.shop_selected = Enumerable.Range (1, 3).Select (n => Obj ("car" + n + "_selected")).ToArray ();

		// set up while inactive, so that Awake finds its buttons
		FBManager fb = Obj ("FBManager", false).AddComponent<FBManager> ();
		fb.btn_fb_login = Obj ("btn_fb_login");
		fb.btn_fb_logoff = Obj ("btn_fb_logoff");
		fb.btn_post_new_car = Obj ("btn_post_new_car");
		fb.pnl_fblogin = Obj ("pnl_fblogin", false);
		fb.pnl_fberror = Obj ("pnl_fberror", false);
		fb.pnl_fb_post = Obj ("pnl_fb_post", false);
		fb.img_fb_post = Obj ("img_fb_post").AddComponent<RawImage> ();
		fb.txt_explain_general = Obj ("txt_explain_general", false);
		fb.txt_explain_publish = Obj ("txt_explain_publish", false);
		fb.gameObject.SetActive (true);

		FreeGiftManager gift = Add<FreeGiftManager> ("FreeGiftManager");
		gift.btn_show_free_gift = Obj ("btn_show_free_gift", false);
		gift.pnl_free_gift = Obj ("pnl_free_gift", false);
		gift.img_free_gift = Obj ("img_free_gift", false);
		gift.img_free_gift.AddComponent<Animator> ();
		gift.img_free_gift_money = Obj ("img_free_gift_money", false);
		gift.t_free_gift_money = Label ("t_free_gift_money", "");
		gift.t_next_free_gift_in = Label ("t_next_free_gift_in", "").gameObject;
		gift.btn_free_gift_get = Obj ("btn_free_gift_get", false);
		gift.btn_free_gift_continue = Obj ("btn_free_gift_continue", false);
		gift.free_gift_time_seq = new[] { 1, 10, 60 };

		Add<NotificationsManager> ("NotificationsManager");
		Add<Rating> ("Rating").grp_rate = Obj ("grp_rate", false);

		foreach (string product_id in new[] { "police_car", "fire_truck" }) {
			PurchaserInfo info = Add<PurchaserInfo> ("shop_" + product_id);
			info.product_id = product_id;
			info.price_tag = Label ("t_price_" + product_id, "");
		}

		foreach (string text_id in new[] { "play", "free gift", "please rate this game" }) {
			Label ("lbl_" + text_id.Replace (' ', '_'), text_id).gameObject.AddComponent<MyLocale> ().text_id = text_id;
		}
	}

	static GameObject Obj (string name, bool active = true) {
		GameObject go = new GameObject (name);
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name) where T : Component, new () {
		return Obj (name).AddComponent<T> ();
	}

	static Text Label (string name, string text) {
		Text label = Add<Text> (name);
		label.text = text;
		return label;
	}
}
