// Stand-in for the Facebook SDK, which is not on these machines: a stand-in user logs in at once
// and a feed post is printed, not sent.
using System;
using UnityEngine;

public static class FB
{
	public static bool IsLoggedIn;

	public static void Login(string scope, Action callback)
	{
		IsLoggedIn = true;
		Debug.Log("FB.Login " + scope);
		callback();
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		Debug.Log("FB.Logout");
	}

	public static void Feed(params string[] post)
	{
		Debug.Log("FB.Feed " + string.Join(" | ", post));
	}
}
