using UnityEngine;

public class Buy_page : MonoBehaviour
{
	public static Buy_page Reference;
	
	// In the order the store listener passes them: saveme5, coins6000, coins15000, coins30000,
	// saveme20, coins2500, coins1000.
	public UILabel[] price;
	// Please-wait message, up while a purchase is under way.
	public GameObject message;
	public bool message_on;
	
	void Awake ()
	{
		Reference = this;
	}
	
	void Start ()
	{
		// Billing starts here so the listener's inventory query fills in the prices.
		if(IAP_type_script.Reference.iap_store == iap_type.google)
		{
			GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		}
	}
	
	void Update ()
	{
		message.SetActive(message_on);
	}
	
	public void SetPrice(params string[] prices)
	{
		for(int i = 0; i < price.Length; i++)
		{
			price[i].text = prices[i];
		}
	}
}
