using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test begins with empty prefs, logged out of Facebook, on a store with no receipts, and reads what the game logs.
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter log = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		FB.LogOut ();
		UnityPurchasing.receipts.Clear ();
		Application.platform = RuntimePlatform.LinuxPlayer;
		GlobalVars.language = "English";
		Console.SetOut (log);
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	// a start of the game as the example starts it, its scenes laid out anew; the prefs stay, as a device keeps them
	protected static void Launch () {
		UnityEngine.Object.all.Clear ();
		Purchaser.m_StoreController = null;
		Program.Boot ();
	}

	protected static T Find<T> () where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T> ();
	}

	protected static GameObject Scene (string name) {
		return UnityEngine.Object.all.First (go => go.name == name);
	}

	protected static string Label (string name) {
		return Scene (name).GetComponent<Text> ().text;
	}
}
