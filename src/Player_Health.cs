/*
 * Shares the player's health, 100 at first, through the static Reference.
 */
using UnityEngine;

public class Player_Health : MonoBehaviour
{
	public static Player_Health Reference;
	public float health = 100;
	
	void Awake ()
	{
		Reference = this;
	}
}
