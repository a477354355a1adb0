/*
 * Shares its play_tut flag, false at first, through the static Reference.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public static Tutorial Reference;
	public bool play_tut;
	
	void Awake ()
	{
		Reference = this;
	}
}
