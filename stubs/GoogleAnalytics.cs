// Stand-in for the Google Analytics plug-in, which is not on these machines: logging a screen
// prints its name; nothing is sent.
using System.Collections;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public IEnumerator LogScreen(string title)
	{
		Debug.Log("GoogleAnalytics LogScreen " + title);
		yield break;
	}
}
