/*
 * Shares its controllable flag, true at first, through the static Reference.
 */
using UnityEngine;

public class CharacterMovement : MonoBehaviour
{
	public static CharacterMovement Reference;
	public bool controllable = true;
	
	void Awake ()
	{
		Reference = this;
	}
}
