using UnityEngine;

public class Credit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Analytics may be absent in this scene, so logging is skipped rather than failing.
		if(GoogleAnalytics.instance)
			GoogleAnalytics.instance.StartCoroutine("LogScreen", "Credit_Page");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
