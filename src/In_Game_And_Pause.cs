using UnityEngine;
using System.Collections;

/// <summary>
/// The game scene's panels: pause, the save-me offer with its meter, buying a save-me, the death
/// menu and the rate and quit prompts. In_Game_Buttons and the store listeners drive it through
/// Reference.
/// </summary>
public class In_Game_And_Pause : MonoBehaviour
{
	public static In_Game_And_Pause Reference;
	
	public GameObject pause_panel;
	public GameObject saveme_panel;
	public GameObject buysaveme_obj;
	public GameObject load_message;
	public GameObject death_menu;
	public GameObject rate_message;
	public GameObject quite_message;
	
	// Seconds the save-me meter runs, and how much faster while its button is held.
	public float saveme_time = 5f;
	public float speed_up = 3f;
	// Plays counted toward the rating prompt before it comes up.
	public int plays_for_rate = 5;
	
	public float sm_count;
	public bool sm_count_speed_up;
	public bool in_game_buy_saveme;
	public bool showing_message { get { return load_message.activeSelf; } }
	public toscene deadto;
	
	private float start_health;
	
	void Awake ()
	{
		Reference = this;
	}
	
	void Start ()
	{
		start_health = Player_Health.Reference.health;
	}
	
	// Runs at time scale 0 too, so the pause panel and the back key work while paused.
	void Update ()
	{
		pause_panel.SetActive(System_manager.Reference.pause);
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			quite_message.SetActive(true);
		}
		
		if(Player_Health.Reference.health <= 0 && !System_manager.Reference.saveme_on && !death_menu.activeSelf)
		{
			System_manager.Reference.saveme_on = true;
			saveme_panel.SetActive(true);
			CharacterMovement.Reference.controllable = false;
			sm_count = saveme_time;
		}
		
		// The meter stops while the offer to buy a save-me is up.
		if(System_manager.Reference.saveme_on && !buysaveme_obj.activeSelf)
		{
			sm_count -= sm_count_speed_up ? Time.deltaTime * speed_up : Time.deltaTime;
			if(sm_count <= 0)
			{
				StartCoroutine("PlayDeath");
			}
		}
	}
	
	public void Press_Save_Me()
	{
		if(PersistantGameData.SaveMeAmount > 0)
		{
			StartCoroutine("UseSaveMe");
		}
		else
		{
			buysaveme_obj.SetActive(true);
		}
	}
	
	IEnumerator UseSaveMe()
	{
		PersistantGameData.SaveMeAmount--;
		PersistantGameData.SaveItems();
		Player_Health.Reference.health = start_health;
		System_manager.Reference.saveme_on = false;
		saveme_panel.SetActive(false);
		CharacterMovement.Reference.controllable = true;
		yield break;
	}
	
	IEnumerator PlayDeath()
	{
		System_manager.Reference.saveme_on = false;
		saveme_panel.SetActive(false);
		
		PersistantGameData.NumberOfPlays++;
		PersistantGameData.NumberOfPlays_forrate++;
		PersistantGameData.SaveStats();
		
		death_menu.SetActive(true);
		if(!PersistantGameData.RatedApp && PersistantGameData.NumberOfPlays_forrate >= plays_for_rate)
		{
			rate_message.SetActive(true);
		}
		yield break;
	}
	
	IEnumerator Resume()
	{
		Time.timeScale = 1;
		System_manager.Reference.pause = false;
		CharacterMovement.Reference.controllable = true;
		yield break;
	}
	
	public void Show_load_message()
	{
		load_message.SetActive(true);
	}
	
	public void Hide_load_message()
	{
		load_message.SetActive(false);
	}
}
