// Stands in for the social-network sharing plug-in: init, an asynchronous login, feed posts and its debug log, each printed.
using System;
using Facebook;
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);
}

namespace Facebook.MiniJSON
{
	// The scripts only name this namespace.
	public static class Json {
	}
}

public static class FB {
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
		Console.WriteLine("Facebook: initialised");
		onInitComplete();
	}

	// The answer comes on a later frame, not inside the call.
	public static void Login(string scope, FacebookDelegate callback) {
		Console.WriteLine("Facebook: login asked for " + scope);
		Player.NextFrame(() => {
			IsLoggedIn = true;
			Console.WriteLine("Facebook: logged in");
			callback(new FBResult());
		});
	}

	public static void Feed(string link, string linkName, string linkCaption, string picture) {
		Console.WriteLine("Facebook: feed posted: " + linkName + " | " + linkCaption + " | " + link + " | " + picture);
	}
}

public class FBResult {
	public string Error;
}

public static class FbDebug {
	public static void Log(string message) {
		Console.WriteLine("Facebook debug: " + message);
	}
}
