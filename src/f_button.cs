/*
 * On click, plays a menu sound and acts by the inspector-set fb_info: logs in through friend_page,
 * logs out after destroying "Friend_list", posts a feed, or reloads the "facebook" scene.
 */
using UnityEngine;

public class f_button : MonoBehaviour 
{
	public enum fbutton_type
	{
		login,
		logout,
		recommend,
		refresh
	}

	public fbutton_type fb_info;
	
	void OnClick()
	{
		Music_SFX.Reference.MenuSound(1, false);
		switch(fb_info)
		{
			case fbutton_type.login:
				friend_page.Reference.ClickLogin();
				break;
			case fbutton_type.logout:
				GameObject list = GameObject.Find("Friend_list");
				DestroyObject(list);
				FB.Logout();
				break;
		case fbutton_type.recommend:
				// The 250-coin reward is granted and saved only once, tracked by
				// FacebookRecommend. The feed opens on every click.
				if(PersistantGameData.FacebookRecommend == false)
				{
					PersistantGameData.CircuitAmountOwned += 250;
					PersistantGameData.FacebookRecommend = true;
					PersistantGameData.SaveItems();
				}
				FB.Feed(string.Empty, "http://www.game.example/", "Check out Circuit Chaser!",  "Check out my score in Circuit Chaser! Play it now!", string.Empty, "http://assets.game.example/public/Circuit_Chaser/icons/icon_facebook_256x256.png", string.Empty, string.Empty, string.Empty, string.Empty);
				break;
		case fbutton_type.refresh:
			Application.LoadLevel("facebook");
			break;
		}
	}
}
