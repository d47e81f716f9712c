/*
 * Runs a shop screen for four in-app products. On start it asks AISInAppManager which products are
 * already bought and marks those rows purchased. Button taps routed through Action start a
 * purchase, restore purchases, or return to Level_Scene. The manager's success callback updates
 * the same rows and stores a flag per product in PlayerPrefsX. A bought row shows its purchased
 * object instead of its price, and its button is dimmed and loses its collider. The full-version
 * product also marks dressup and kitchen as bought and turns ads off.
 */
using UnityEngine;

public class ShoapScene : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so the last shop to wake is the one other code reaches.
	/// </summary>
	public static ShoapScene instance;

	/// <summary>
	/// Each product has a price object and a purchased object, which are swapped on purchase, plus
	/// a button that disable_obj dims.
	/// </summary>
	public GameObject dressup_price;
	public GameObject dressup_pur;
	public GameObject dressup_button;
	
	public GameObject kitchen_price;
	public GameObject kitchen_pur;
	public GameObject kitchen_button;

	public GameObject full_version_button;
	public GameObject fullversion_price;
	public GameObject fullversion_pur;
	
	
	public GameObject ads_price;
	public GameObject ads_pur;
	public GameObject ads_button;
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void OnEnable () {
		// Plain assignment replaces any handler already held by the delegate, so only the most
		// recently enabled shop receives purchase callbacks.
		AIS.AISInAppManager.Instance.onProductPurchasedSuccessfully = new AIS.AISInAppManager.OnPurchasedSuccessfully (OnPurchasedProductMethod);
	}
	void Start () {
		
		// Start only restores the visual state from the store's records; the PlayerPrefsX flags
		// are written only in OnPurchasedProductMethod.
		if(AIS.AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.ads"))
		{
			ads_price.gameObject.SetActive (false);
			ads_pur.gameObject.SetActive (true);
			disable_obj(ads_button);
			Debug.Log("AD PURCHESD");
		}

		if(AIS.AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.dressup"))
		{
			dressup_price.gameObject.SetActive (false);
			dressup_pur.gameObject.SetActive (true);
			disable_obj(dressup_button);
		}
		if(AIS.AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.kitchen"))
		{
			kitchen_price.gameObject.SetActive (false);
			kitchen_pur.gameObject.SetActive (true);
			disable_obj(kitchen_button);
		}
		
		// Unlike the purchase callback, this marks only the full-version row; the dressup and
		// kitchen rows follow their own store records above.
		if(AIS.AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.version"))
		{
			fullversion_price.gameObject.SetActive (false);
			fullversion_pur.gameObject.SetActive (true);
			disable_obj(full_version_button);
		}
	}
	
	/// <summary>
	/// The comparisons are case-sensitive, so "DressUp", "kitchen", "full" and "Ads" must match the
	/// button's string exactly; any other name does nothing. Each purchase requests a quantity of
	/// 1.
	/// </summary>
	public void Action(string btnName)
	{
		if(btnName == "DressUp")
		{
			print("dressup");
			AIS.AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.dressup", 1); 
			
		}
		else if(btnName == "kitchen")
		{
			print("Kitchan_Gym_room");
			AIS.AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.kitchen", 1); 
			
		}
		else if(btnName == "full")
		{
			print("version");
			AIS.AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.version", 1); 
			
		}
		else if(btnName == "Ads")
		{
			print("Ads");
			AIS.AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.ads", 1);
			
		}
		
		else if(btnName == "back")
		{
			Application.LoadLevel("Level_Scene");
		}
		else if(btnName == "restore")
		{
			AIS.AISInAppManager.Instance.RestorePurchases();
		}
		
		
	}
	/// <summary>
	/// Receives the product ID of a completed purchase. The branches are independent ifs, so an
	/// unknown ID only logs. Each matching branch hides the price, stores a bundle flag, dims the
	/// button and closes the HUD's processing indicator with "Success".
	/// </summary>
	private void OnPurchasedProductMethod(string bundle_id)
	{
		Debug.Log("BUNDLE ID  :" +bundle_id);
		
		if(bundle_id == "com.eltetix.ilovemylittleboy.dressup")
		{
			dressup_price.gameObject.SetActive (false);
			dressup_pur.gameObject.SetActive (true);
			AIS.PlayerPrefsX.SetInt("bundle1" ,1);
			disable_obj(dressup_button);
			Debug.Log("Dresup PURCHASED1");
			AIS.AISHUD.Instance.HideProcessingWithSuccess("Success");
		}
		if(bundle_id == "com.eltetix.ilovemylittleboy.kitchen")
		{
			kitchen_price.gameObject.SetActive (false);
			kitchen_pur.gameObject.SetActive (true);
			AIS.PlayerPrefsX.SetInt("bundle2" ,1);
			disable_obj(kitchen_button);
			Debug.Log("Kitchen PURCHASED1");
			AIS.AISHUD.Instance.HideProcessingWithSuccess("Success");
		}
		
		
		
		// The full version also writes bundle1 and bundle2 and dims the dressup and kitchen
		// buttons, then turns ads off. The ads row and bundle4 are left unchanged.
		if(bundle_id == "com.eltetix.ilovemylittleboy.version" )
		{
			cabin_price_pur();
			AIS.PlayerPrefsX.SetInt("bundle3" ,1);
			disable_obj(full_version_button);
			
			AIS.PlayerPrefsX.SetInt("bundle1" ,1);
			disable_obj(dressup_button);
			
			AIS.PlayerPrefsX.SetInt("bundle2" ,1);
			disable_obj(kitchen_button);
			AIS.Ads.AISAdmanager.Instance.ShowAds(false);
			AIS.Ads.AISAdmanager.Instance.SetAdIsRemoved();
			Debug.Log("FULL PURCHASED1");
			AIS.AISHUD.Instance.HideProcessingWithSuccess("Success");
			
		}
		if(bundle_id == "com.eltetix.ilovemylittleboy.ads")
		{
			ads_price.gameObject.SetActive (false);
			ads_pur.gameObject.SetActive (true);
			AIS.PlayerPrefsX.SetInt("bundle4" ,1);
			disable_obj(ads_button);
			AIS.Ads.AISAdmanager.Instance.ShowAds(false);
			AIS.Ads.AISAdmanager.Instance.SetAdIsRemoved();
			Debug.Log("AD PURCHASED1");
			AIS.AISHUD.Instance.HideProcessingWithSuccess("Success");
		}
		
		
		
		
		
	}
	
	
	
	/// <summary>
	/// Swaps price for purchased on the dressup, kitchen and full-version rows at once; only the
	/// full-version branch calls it.
	/// </summary>
	void cabin_price_pur()
	{
		dressup_price.gameObject.SetActive (false);
		dressup_pur.gameObject.SetActive (true);
		kitchen_price.gameObject.SetActive (false);
		kitchen_pur.gameObject.SetActive (true);
		fullversion_price.gameObject.SetActive (false);
		fullversion_pur.gameObject.SetActive (true);
		
	}
	
	/// <summary>
	/// Sets the button material's alpha to 0.5 so the button looks disabled. It destroys the
	/// BoxCollider so raycast taps no longer reach the button. The object must have a Renderer.
	/// </summary>
	void disable_obj(GameObject obj)
	{
		Color alpha=obj.GetComponent<Renderer>().material.color;
		alpha.a=0.5f;
		obj.GetComponent<Renderer>().material.color=alpha;
		Destroy(obj.GetComponent<BoxCollider>());
	}
}
