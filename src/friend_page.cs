using UnityEngine;

public class friend_page : MonoBehaviour
{
	public static friend_page Reference;
	
	void Awake ()
	{
		Reference = this;
	}
	
	public void ClickLogin()
	{
		FB.Login("publish_actions", LoginCallback);
	}
	
	// f_button's logout finds the list by this name and removes it.
	void LoginCallback()
	{
		if(FB.IsLoggedIn)
		{
			new GameObject("Friend_list");
		}
	}
}
