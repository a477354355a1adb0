using UnityEngine;

public class Top_right_bar : MonoBehaviour {


	public UILabel save_me; 
	public UILabel circuit; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Refreshed every frame so the counts follow purchases and spending without any event
		// hookup.
		save_me.text= PersistantGameData.SaveMeAmount.ToString();
		circuit.text= PersistantGameData.CircuitAmountOwned.ToString();
		
	}
	
	private void OnClick ()
	{
	    Music_SFX.Reference.MenuSound(1,false);
		Application.LoadLevel("buy_circuits");
		
	}
}
