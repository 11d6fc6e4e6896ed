// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which is not rebuilt:
// only the members that src/, the example and the tests call. The host (example/) lays out the scenes and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// every GameObject of the loaded scenes, and what DontDestroyOnLoad keeps when the host loads another scene
		public static readonly List<GameObject> all = new List<GameObject> ();
		public static readonly HashSet<Object> kept = new HashSet<Object> ();

		public static T FindObjectOfType<T> () where T : Object {
			return all.Select (go => go.GetComponent<T> ()).FirstOrDefault (component => component != null);
		}

		public static void DontDestroyOnLoad (Object target) {
			kept.Add (target);
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();

		// there are no parent objects here, so an object is active in the hierarchy when it is active itself
		public bool activeInHierarchy { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeInHierarchy = true;
			all.Add (this);
		}

		// as in Unity, Awake runs when the component is added to an active object, else once the object is activated
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			SetActive (activeInHierarchy);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeInHierarchy = value;
			foreach (Component component in components.Where (c => value && !c.woken)) {
				component.woken = true;
				component.Call ("Awake", null);
			}
		}

		// calls the method, public or not, on each component that has it, as Unity's SendMessage; says whether one had it
		public bool SendMessage (string methodName, object value = null) {
			bool found = false;
			foreach (Component component in components) {
				found |= component.Call (methodName, value);
			}
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool woken;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal bool Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters ();
			method.Invoke (this, parameters.Length == 0 ? null : new[] { Convert.ChangeType (value, parameters [0].ParameterType) });
			return true;
		}
	}

	public class MonoBehaviour : Component
	{
		// runs the coroutine through at once: no frame passes while it waits
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ()) {
			}
		}
	}

	// kept in a file between runs, as a device keeps them: the file named by PLAYERPREFS_FILE, else playerprefs.txt in the working folder
	public static class PlayerPrefs
	{
		static readonly string file = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		static readonly Dictionary<string, string> prefs = File.Exists (file)
			? File.ReadAllLines (file).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair [0], pair => pair [1])
			: new Dictionary<string, string> ();

		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static int GetInt (string key) { return int.Parse (prefs [key]); }
		public static string GetString (string key) { return prefs [key]; }
		public static void SetInt (string key, int value) { prefs [key] = value.ToString (); }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }

		public static void Save () {
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, OSXPlayer, IPhonePlayer }

	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Polish, Russian, Spanish, Unknown }

	public static class Application
	{
		// set by the host, as the player settings set them
		public static string bundleIdentifier;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// the language of the machine's culture (LANG)
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				return Enum.TryParse (CultureInfo.CurrentUICulture.EnglishName.Split (' ') [0], out language) ? language : SystemLanguage.Unknown;
			}
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 1136;
	}

	public struct Rect
	{
		public Rect (float x, float y, float width, float height) {
		}
	}

	public enum TextureFormat { RGB24 }

	public class Texture : Object
	{
	}

	// the renderer is not rebuilt: the pixels read stay blank, and they are handed on as they are, not PNG-encoded
	public class Texture2D : Texture
	{
		readonly byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipChain) {
			pixels = new byte [width * height * 3];
		}

		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			return pixels;
		}
	}

	public class WWWForm
	{
		public readonly Dictionary<string, byte[]> binaryData = new Dictionary<string, byte[]> ();

		public void AddBinaryData (string fieldName, byte[] contents, string fileName) {
			binaryData [fieldName] = contents;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) {
		}
	}

	public struct Color32
	{
		public Color32 (byte r, byte g, byte b, byte a) {
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// max excluded
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	// plays no animation: the host calls the animation's events itself
	public class Animator : Component
	{
		public void SetTrigger (string name) {
			Debug.Log ("Animator " + gameObject.name + ": " + name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class RawImage : Component
	{
		public Texture texture;
	}

	public class Image : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// the scene that the host loads once the frame ends
		public static string sceneToLoad;

		public static void LoadScene (string sceneName) {
			Debug.Log ("LoadScene: " + sceneName);
			sceneToLoad = sceneName;
		}
	}
}
