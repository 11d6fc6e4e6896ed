// Stand-in for the Facebook SDK for Unity (Facebook.Unity), a sign-in service that is not rebuilt.
// It grants what is asked and answers each call at once with a result that says what was done;
// a test may make the next call answer with an error or cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate ();
	public delegate void HideUnityDelegate (bool isUnityShown);
	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	public enum HttpMethod { POST }

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public interface ILoginResult : IResult { }
	public interface IAppLinkResult : IResult { string Url { get; } }
	public interface IShareResult : IResult { }
	public interface IAppRequestResult : IResult { }
	public interface IGraphResult : IResult { }

	class Result : ILoginResult, IAppLinkResult, IShareResult, IAppRequestResult, IGraphResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
		public string Url { get; set; }
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken;
		public IEnumerable<string> Permissions;
	}

	public static class FB
	{
		// set by a test: the next call answers with this error, or cancelled
		public static string nextError;
		public static bool nextCancelled;

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null) {
			IsInitialized = true;
			onInitComplete ();
		}

		public static void ActivateApp () {
			Debug.Log ("Facebook: app activated");
		}

		// no app link opened the game here, so the result has no Url
		public static void GetAppLink (FacebookDelegate<IAppLinkResult> callback) {
			callback (Answer ("no app link"));
		}

		public static void LogInWithReadPermissions (IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			LogIn (permissions, callback);
		}

		public static void LogInWithPublishPermissions (IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			LogIn (permissions, callback);
		}

		static void LogIn (IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			Result result = Answer ("logged in with " + string.Join (",", permissions));
			if (result.Error == null && !result.Cancelled) {
				IEnumerable<string> held = IsLoggedIn ? AccessToken.CurrentAccessToken.Permissions : new string [0];
				AccessToken.CurrentAccessToken = new AccessToken { Permissions = held.Union (permissions).ToList () };
			}
			callback (result);
		}

		public static void LogOut () {
			AccessToken.CurrentAccessToken = null;
		}

		public static void AppRequest (string message, FacebookDelegate<IAppRequestResult> callback = null) {
			callback (Answer ("app request sent: " + message));
		}

		public static void ShareLink (Uri contentURL, FacebookDelegate<IShareResult> callback = null) {
			callback (Answer ("shared " + contentURL));
		}

		public static void API (string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, WWWForm formData = null) {
			string sent = formData == null ? "" : " with " + string.Join (",", formData.binaryData.Select (field => field.Key + " (" + field.Value.Length + " bytes)"));
			callback (Answer (method + " " + query + sent));
		}

		static Result Answer (string done) {
			Result result = new Result { Error = nextError, Cancelled = nextCancelled, RawResult = nextError ?? (nextCancelled ? "cancelled" : done) };
			nextError = null;
			nextCancelled = false;
			Debug.Log ("Facebook: " + result.RawResult);
			return result;
		}
	}
}
