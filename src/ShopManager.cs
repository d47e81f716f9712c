/*
 * Drives the in-app purchase screen. On start it asks AISInAppManager which of four products are
 * owned and greys out their buttons. After a successful purchase, the registered callback stores a
 * PlayerPrefsX flag and greys the buttons the same way. The full-version product covers the other
 * three, so owning it disables every button. Tap handlers named Action_* are reached by name
 * through button SendMessage calls and start purchases, restores or scene changes, and Escape
 * gives the same back navigation.
 */
using UnityEngine;
using AIS;
using AIS.Ads;
public class ShopManager : MonoBehaviour 
{
	public GameObject dressUpbtn,KitchenBtn,FullVersionBtn,AdsBtn;
	public GameObject dressupPrice,dressupPurchase,kitchenPrice,kitchenPurchase,adsPrice,adsPurchase,remove_ads,versionPrice,versionPurchase;
	public GameObject[] kitchen,dressup,version,ads;

	public AudioClip tap;

	void Start () 
	{
		// Reapplies the stored sound setting so the audio manager's state matches it when the shop
		// opens.
		if (AudioManager.Instance.SoundState)
			AudioManager.Instance.Sound_State (true);
		else
			AudioManager.Instance.Sound_State (false);
		
		// Only ownership reported by AISInAppManager is checked here; unlike the purchase
		// callback, no PlayerPrefsX flags are written on start.
		if(AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.dressup"))
		{
			Debug.Log("Dressup Purchased");
			
			Disable(dressUpbtn,dressupPrice,dressupPurchase);
			
			// Labels are dimmed by setting TextMesh alpha to 0.5, so every element of the label
			// arrays needs a TextMesh component.
			for(int i = 0 ;i<dressup.Length ;i++)
			{
				Color color = dressup[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				dressup[i].GetComponent<TextMesh>().color = color;
			}
			
		}
		
		if(AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.kitchen"))
		{
			Disable(KitchenBtn,kitchenPrice,kitchenPurchase);
			
			for(int i = 0 ;i<kitchen.Length ;i++)
			{
				Color color = kitchen[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				kitchen[i].GetComponent<TextMesh>().color = color;
			}
		}
		
		if(AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.version"))
		{
			// Owning the full version disables all four purchase buttons and dims all four label
			// groups, whatever the other products report.
			Disable(FullVersionBtn,versionPrice,versionPurchase);
			Disable(AdsBtn,adsPrice,adsPurchase);
			Disable(KitchenBtn,kitchenPrice,kitchenPurchase);
			Disable(dressUpbtn,dressupPrice,dressupPurchase);
			
			for(int i = 0 ;i<version.Length ;i++)
			{
				Color color = version[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				version[i].GetComponent<TextMesh>().color = color;
			}
			
			for(int i = 0 ;i<dressup.Length ;i++)
			{
				Color color = dressup[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				dressup[i].GetComponent<TextMesh>().color = color;
			}
			
			for(int i = 0 ;i<kitchen.Length ;i++)
			{
				Color color = kitchen[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				kitchen[i].GetComponent<TextMesh>().color = color;
			}

			for(int i = 0 ;i<ads.Length ;i++)
			{
				Color color = ads[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				ads[i].GetComponent<TextMesh>().color = color;
			}

		}

		if(AISInAppManager.Instance.IsBought("com.eltetix.ilovemylittleboy.ads"))
		{
			Disable(AdsBtn,adsPrice,adsPurchase);
			
			// Renderer.material gives this renderer its own material instance, so the dimming
			// affects only this object.
			Color color = remove_ads.GetComponent<Renderer>().material.color;
			color.a = 0.5f;
			
			remove_ads.GetComponent<Renderer>().material.color = color;
			
			for(int i = 0 ;i<ads.Length ;i++)
			{
				Color color1 = ads[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				ads[i].GetComponent<TextMesh>().color = color1;
			}
		}
	}

	void OnEnable()
	{
		// Plain assignment replaces any handler already registered, so this shop becomes the
		// single receiver of purchase results.
		AISInAppManager.Instance.onProductPurchasedSuccessfully = OnPurchasedProductMethod;
	}
	void Update()
	{
		if(InputX.GetKeyUp(KeyCode.Escape))
		{
			// ScreenId 1 clears title_popup and goes to Level_Scene, 0 goes to Main_Scene, and any
			// other value leaves Escape without effect.
			if(UIManagerMainScene.ScreenId == 1)
			{
				PlayerPrefsX.SetInt("title_popup",0);
				Application.LoadLevel("Level_Scene");	
			}
			else if(UIManagerMainScene.ScreenId == 0)
			{
				Application.LoadLevel("Main_Scene");	
			}
		}
	}

	/// <summary>
	/// Called with the product id after a successful purchase; each matching block stores its
	/// PlayerPrefsX flag as 1 and then updates the buttons as Start does.
	/// </summary>
	void OnPurchasedProductMethod(string bundleId)
	{
		if(bundleId == "com.eltetix.ilovemylittleboy.dressup")
		{
			PlayerPrefsX.SetInt("dressup",1);
			
			Disable(dressUpbtn,dressupPrice,dressupPurchase);
			
			for(int i = 0 ;i<dressup.Length ;i++)
			{
				Color color = dressup[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				dressup[i].GetComponent<TextMesh>().color = color;
			}
			
		}
		
		if(bundleId == "com.eltetix.ilovemylittleboy.kitchen")
		{
			PlayerPrefsX.SetInt("kitchen",1);
			Disable(KitchenBtn,kitchenPrice,kitchenPurchase);
			
			for(int i = 0 ;i<kitchen.Length ;i++)
			{
				Color color = kitchen[i].GetComponent<TextMesh>().color;
				color.a = 0.5f;
				
				kitchen[i].GetComponent<TextMesh>().color = color;
			}
		}
		
		if(bundleId == "com.eltetix.ilovemylittleboy.version")
		{
			// The full version writes all four flags and also switches ads off, matching the
			// separate ads purchase below.
			PlayerPrefsX.SetInt("version",1);	
			PlayerPrefsX.SetInt("dressup",1);
			PlayerPrefsX.SetInt("kitchen",1);
			PlayerPrefsX.SetInt("ads",1);
			
			Disable(FullVersionBtn,versionPrice,versionPurchase);
			Disable(dressUpbtn,dressupPrice,dressupPurchase);
			Disable(KitchenBtn,kitchenPrice,kitchenPurchase);
			Disable(AdsBtn,adsPrice,adsPurchase);
			
			AISAdmanager.Instance.ShowAds(false);
			AISAdmanager.Instance.SetAdIsRemoved();
			
			Color color = remove_ads.GetComponent<Renderer>().material.color;
			color.a = 0.5f;
			
			remove_ads.GetComponent<Renderer>().material.color = color;
			
			for(int i = 0 ;i<version.Length ;i++)
			{
				Color color1 = version[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				version[i].GetComponent<TextMesh>().color = color1;
			}
			
			for(int i = 0 ;i<dressup.Length ;i++)
			{
				Color color1 = dressup[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				dressup[i].GetComponent<TextMesh>().color = color1;
			}
			
			for(int i = 0 ;i<kitchen.Length ;i++)
			{
				Color color1 = kitchen[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				kitchen[i].GetComponent<TextMesh>().color = color1;
			}
			
			for(int i = 0 ;i<ads.Length ;i++)
			{
				Color color1 = ads[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				ads[i].GetComponent<TextMesh>().color = color1;
			}
		}
		
		if(bundleId == "com.eltetix.ilovemylittleboy.ads")
		{
			PlayerPrefsX.SetInt("ads",1);
			Disable(AdsBtn,adsPrice,adsPurchase);
			
			AISAdmanager.Instance.ShowAds(false);
			AISAdmanager.Instance.SetAdIsRemoved();
			
			Color color = remove_ads.GetComponent<Renderer>().material.color;
			color.a = 0.5f;
			
			remove_ads.GetComponent<Renderer>().material.color = color;
			
			for(int i = 0 ;i<ads.Length ;i++)
			{
				Color color1 = ads[i].GetComponent<TextMesh>().color;
				color1.a = 0.5f;
				
				ads[i].GetComponent<TextMesh>().color = color1;
			}
		}
		
	}
	
	/// <summary>
	/// Hides the price, shows the purchased marker, disables the collider so mouse events no longer
	/// reach the button, and sets its material alpha to 0.5; g needs both a Collider and a
	/// Renderer.
	/// </summary>
	void Disable(GameObject g,GameObject price,GameObject purchased)
	{
		price.SetActive(false);
		
		purchased.SetActive(true);
		
		g.GetComponent<Collider>().enabled = false;
		Color color = g.GetComponent<Renderer>().material.color;
		color.a = 0.5f;
		
		g.GetComponent<Renderer>().material.color = color;
		
	}
	
	void Action_Back()
	{
		// Unlike the Escape path, title_popup is reset before ScreenId is checked, so it is
		// cleared even when no scene is loaded.
		PlayerPrefsX.SetInt("title_popup",0);
		AudioManager.Instance.PlayOneShotAduio(tap);
		
		if(UIManagerMainScene.ScreenId == 1)
		{
			Application.LoadLevel("Level_Scene");	
		}
		else if(UIManagerMainScene.ScreenId == 0)
		{
			Application.LoadLevel("Main_Scene");	
		}
		
	}
	void Action_Restore()
	{
		AudioManager.Instance.PlayOneShotAduio(tap);
		AISInAppManager.Instance.RestorePurchases();
	}
	
	void Action_dressup()
	{
		AudioManager.Instance.PlayOneShotAduio(tap);
		// Each buy handler passes the same product id that Start and the purchase callback compare
		// against, so the strings must stay identical in all three places.
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.dressup",1);
	}
	void Action_kitchen()
	{
		AudioManager.Instance.PlayOneShotAduio(tap);
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.kitchen",1);
	}
	
	
	void Action_Ads()
	{
		AudioManager.Instance.PlayOneShotAduio(tap);
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.ads",1);
	}
	
	void Action_fullversion()
	{
		AudioManager.Instance.PlayOneShotAduio(tap);
		AISInAppManager.Instance.PurchaseProduct("com.eltetix.ilovemylittleboy.version",1);
	}
}
