/*
 * Applies a click on an options-page button by its myoption_b value: music, sfx and tutorial flip
 * their flags, and the sensitivity arrows step the value by one within 1 to 5.
 */
using UnityEngine;

public class option_buttons : MonoBehaviour
{
	public myoption_b mytype;
	private void OnClick ()
	{
	    Music_SFX.Reference.MenuSound(1,false);
		switch(mytype)
		{
		case myoption_b.music:
			
			PersistantGameData.MusicStatus = !PersistantGameData.MusicStatus;
			
			break;
		case myoption_b.sfx:
			
			PersistantGameData.SFXStatus = !PersistantGameData.SFXStatus;
			
			break;
		case myoption_b.tut:
			
			PersistantGameData.TutorialStatus= !PersistantGameData.TutorialStatus;
			
			break;
		case myoption_b.sen_down:
			
			 
			// A click at 1 leaves the value unchanged, and the up arrow does the same at 5.
			if(PersistantGameData.Sensitivity >1)
			{
				PersistantGameData.Sensitivity--;
				
			}
			
			
			break;
		case myoption_b.sen_up:
			
			 
			if(PersistantGameData.Sensitivity <5)
			{
				PersistantGameData.Sensitivity++;
				
			}
			
			
			break;
		}
	}
	
	public enum myoption_b
	{
		music, sfx, tut, sen_down, sen_up
	}
}
