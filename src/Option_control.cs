using UnityEngine;

public class Option_control : MonoBehaviour {
	public GameObject[] music_b;
	public GameObject[] sfx_b;
	public GameObject[] tut_b;
	
	public GameObject[] sen_down;
	public GameObject[] sen_up;
	
	public UILabel sen_label; 
	// Use this for initialization
	void Start () {
		if (GoogleAnalytics.instance) 
		{            
			GoogleAnalytics.instance.StartCoroutine("LogScreen", "Option_Page");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Sensitivity ranges 1 to 5; at either end only that end's arrow pair is switched, showing
		// the disabled state.
		sen_label.text= PersistantGameData.Sensitivity.ToString();
		if(PersistantGameData.Sensitivity ==1)
		{
			// Index 0 is the greyed arrow and index 1 the active one.
			sen_down[0].SetActive(true);
			sen_down[1].SetActive(false);
			
		}		
		else if(PersistantGameData.Sensitivity ==5)
		{
			sen_up[0].SetActive(true);
			sen_up[1].SetActive(false);
		}
		else
		{
			sen_down[0].SetActive(false);
			sen_down[1].SetActive(true);
			sen_up[0].SetActive(false);
			sen_up[1].SetActive(true);
			
		}	
				
		// Element 1 is shown when the setting is on and element 0 when off; each array needs at
		// least two entries.
		if(PersistantGameData.MusicStatus)
		{
			music_b[0].SetActive(false);
			music_b[1].SetActive(true);
			
		}		
		else
		{
			music_b[0].SetActive(true);
			music_b[1].SetActive(false);
			
		}	
		
		
		if(PersistantGameData.SFXStatus)
		{
			sfx_b[0].SetActive(false);
			sfx_b[1].SetActive(true);
			
			
		}		
		else
		{
			sfx_b[0].SetActive(true);
			sfx_b[1].SetActive(false);
			
		}	
		
		if(PersistantGameData.TutorialStatus)
		{
			tut_b[0].SetActive(false);
			tut_b[1].SetActive(true);
			
		}		
		else
		{
			tut_b[0].SetActive(true);
			tut_b[1].SetActive(false);
			
		}	
	}
}
