using UnityEngine;

public class IAP_type_script : MonoBehaviour
{
	public static IAP_type_script Reference;
	// The store this build sells through.
	public iap_type iap_store;
	
	void Awake ()
	{
		Reference = this;
	}
}
