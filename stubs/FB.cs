// Stand-in for the Facebook SDK (FB), a sign-in and social service that is not rebuilt here. It
// answers half a second after each call from facebook.json (the signed-in user and friends with
// their first names and scores per mode and level), prints each app request and feed post that it
// receives, and gives a blank placeholder texture for a profile picture.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public string Text;
	public string Error;
	public Texture2D Texture;
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }

	static JsonNode Data()
	{
		return JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "facebook.json")));
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		Answer(callback, false, () =>
		{
			UserId = (string)Data()["me"];
			IsLoggedIn = UserId != null;
			return IsLoggedIn ? new FBResult { Text = "{\"id\":\"" + UserId + "\"}" } : new FBResult { Error = "login failed" };
		});
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		UserId = null;
	}

	/// <summary>Answers "me", "me/friends" (with their scores) and "ID/picture".</summary>
	public static void API(string query, FacebookDelegate callback)
	{
		Answer(callback, true, () =>
		{
			if (query.EndsWith("/picture")) return new FBResult { Texture = new Texture2D { name = "picture of " + query.Replace("me/", UserId + "/").Split('/')[0] } };
			JsonArray users = Data()["users"].AsArray();
			if (query == "me") return new FBResult { Text = users.First(u => (string)u["id"] == UserId).ToJsonString() };
			if (query == "me/friends") return new FBResult { Text = new JsonObject { ["data"] = new JsonArray(users.Where(u => (string)u["id"] != UserId).Select(u => u.DeepClone()).ToArray()) }.ToJsonString() };
			return new FBResult { Error = "unknown query " + query };
		});
	}

	public static void AppRequest(string message, string data, string title, FacebookDelegate callback)
	{
		Answer(callback, true, () =>
		{
			Console.WriteLine("Facebook app request \"" + title + "\": " + message + (data != null ? " [" + data + "]" : ""));
			return new FBResult();
		});
	}

	public static void Feed(string linkName, string linkCaption, string linkDescription, FacebookDelegate callback)
	{
		Answer(callback, true, () =>
		{
			Console.WriteLine("Facebook feed post \"" + linkName + "\" (" + linkCaption + "): " + linkDescription);
			return new FBResult();
		});
	}

	static void Answer(FacebookDelegate callback, bool signInNeeded, Func<FBResult> answer)
	{
		Host.Run(Later(callback, signInNeeded, answer));
	}

	static IEnumerator Later(FacebookDelegate callback, bool signInNeeded, Func<FBResult> answer)
	{
		yield return new WaitForSeconds(0.5f);
		FBResult result = IsLoggedIn || !signInNeeded ? answer() : new FBResult { Error = "not signed in" };
		if (callback != null) callback(result);
	}
}
