/*
 * Holds the last-awoken CameraMove in Reference; BlackScreen turns on black_screen.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
	public static CameraMove Reference;
	public GameObject black_screen;
	
	void Awake ()
	{
		Reference = this;
	}
	
	public void BlackScreen()
	{
		black_screen.SetActive(true);
	}
}
