/*
 * Fills a three-stage progress bar by animating the material's "_CutOff" float. Each
 * increase_progress raises the static ProgressID and starts a coroutine that raises the cutoff
 * frame by frame to 1/3, 2/3 or 1. InputX is disabled while the bar fills.
 */
using UnityEngine;
using System.Collections;
using AIS;

public class progressBarManager : MonoBehaviour {
	
	public Transform MainProgressBar;
	
	public static int ProgressID;
	public static progressBarManager Instance;
	public GameObject progress_bar;
	void Awake()
	{
		Instance=this;
		// ProgressID is static, so it is reset here each time the scene loads.
		ProgressID=0;
	}
	
	
	
	
	
	//Increase , what ProgressID works is pass in the for loop
	public IEnumerator ShowProgressBar()
	{
		InputX.enabled=false;
		yield return new WaitForSeconds(0.5f);
		if(ProgressID==1)
		{
			
			float CurrentCutOff=MainProgressBar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			for(float i=CurrentCutOff;i<=0.333f;i+=0.005f)
			{
				yield return new WaitForEndOfFrame();
				MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",i);
			}
			MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",0.3333f);
			
		}
		
		
		else if(ProgressID==2)
		{
			
			float CurrentCutOff=MainProgressBar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			for(float i=CurrentCutOff;i<=0.666f;i+=0.005f)
			{
				yield return new WaitForEndOfFrame();
				MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",i);
			}
			
			
			MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",0.666f);
			
		}
		
		
		else if(ProgressID==3)
		{
			
			float CurrentCutOff=MainProgressBar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			for(float i=CurrentCutOff;i<=1f;i+=0.005f)
			{
				yield return new WaitForEndOfFrame();
				MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",i);
			}
			
			
			MainProgressBar.GetComponent<Renderer>().material.SetFloat("_CutOff",1f);
			
		}
		yield return new WaitForSeconds(0.5f);
		InputX.enabled=true;
	}
	
	
	public void increase_progress()
	{
		ProgressID++;
		StartCoroutine(ShowProgressBar());
	}
	
}
