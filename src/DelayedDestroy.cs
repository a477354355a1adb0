/*
 * Destroys its own game object timeToLiveInSeconds after the component starts.
 */
using UnityEngine;

public class DelayedDestroy : MonoBehaviour {
	
	public float timeToLiveInSeconds = 1.0f; 
	
	void Start () {
		if (gameObject)
			Destroy(gameObject, timeToLiveInSeconds); 
	}
	
}
