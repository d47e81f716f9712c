/*
 * Ties a shop scene to the in-app purchase manager. Awake publishes the component as the static
 * instance. OnEnable registers OnPurchasedProductMethod as the purchase-success callback, and each
 * Action_ method requests one of four product IDs with quantity 1. When the manager reports a
 * success for any of those four IDs, the callback hides the processing HUD with a "Success"
 * message. Start queries IsBought for the same IDs. A helper can dim an object to half alpha and
 * remove its collider.
 */
using UnityEngine;
using AIS;

public class manage_shop_scene : MonoBehaviour {

	public static manage_shop_scene instance;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
			// Plain assignment replaces any callback already registered, so the most recently
			// enabled shop receives purchase results.
			AISInAppManager.Instance.onProductPurchasedSuccessfully = new AISInAppManager.OnPurchasedSuccessfully (OnPurchasedProductMethod);
	}

	/// <summary>
	/// An ID that matches none of the four exact, case-sensitive comparisons leaves the HUD
	/// unchanged.
	/// </summary>
	void OnPurchasedProductMethod (string bundle_id)
	{
		if(bundle_id.Equals("com.eltetix.ilovemylittleboy.dressup"))
		{
			AISHUD.Instance.HideProcessingWithSuccess ("Success");
		}

		if(bundle_id.Equals("com.eltetix.ilovemylittleboy.kitchen"))
		{
			AISHUD.Instance.HideProcessingWithSuccess ("Success");
		}

		if(bundle_id.Equals("com.eltetix.ilovemylittleboy.ads"))
		{
			AISHUD.Instance.HideProcessingWithSuccess ("Success");
		}
		
		if(bundle_id.Equals("com.eltetix.ilovemylittleboy.version"))
		{
			AISHUD.Instance.HideProcessingWithSuccess ("Success");
		}
	}

	void disable_obj(GameObject obj)
	{
		// Color is a struct, so it must be copied, changed and assigned back; changing temp.a
		// alone would not touch the material.
		var temp = obj.GetComponent<Renderer>().material.color;
		temp.a = 0.5f;
		obj.GetComponent<Renderer>().material.color = temp;
		// With the BoxCollider gone, the dimmed object can no longer be tapped.
		Destroy(obj.GetComponent<BoxCollider>());
	}
	
	// Use this for initialization
	void Start () 
	{
		if (AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.dressup")) 
		{
		}

		if (AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.kitchen")) 
		{
		}

		if (AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.version")) 
		{
		}
		
		if (AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.ads")) 
		{
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Action_dressup_street()
	{
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.dressup",1);
	}

	void Action_kitchen_geam_room()
	{
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.kitchen",1);
	}

	void Action_full_version()
	{
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.version",1);
	}

	void Action_ads()
	{
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.ads",1);
	}
}
