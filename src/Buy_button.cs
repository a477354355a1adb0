using UnityEngine;

/// <summary>
/// One per pack on the buy page; the store listeners grant the pack once it is bought.
/// </summary>
public class Buy_button : MonoBehaviour
{
	public string sku;
	
	private void OnClick ()
	{
		Music_SFX.Reference.MenuSound(1,false);
		switch(IAP_type_script.Reference.iap_store)
		{
		case iap_type.google :
			Buy_page.Reference.message_on = true;
			GoogleIAB.purchaseProduct(sku);
			break;
		case iap_type.samsung :
			Buy_page.Reference.message_on = true;
			SamsungIAP.Instance().Purchase(sku);
			break;
		}
	}
}
