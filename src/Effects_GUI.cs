using UnityEngine;

public class Effects_GUI : MonoBehaviour {
	public float x = 0.0035f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Width follows screen width every frame: 1000 px gives scale 3.5.
		transform.localScale = new Vector3(Screen.width * x, transform.localScale.y, 1);
	}
}
