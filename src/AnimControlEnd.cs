/*
 * Shows assigned scene objects one call at a time by activating each and playing its TweenScale,
 * plays this object's AudioSource, and restarts the scene after onEnd. The methods share only the
 * inspector-assigned fields, so they can run in any order, but each field used must be assigned
 * and every tweened object needs a TweenScale.
 */
using UnityEngine;
using System.Collections;

public class AnimControlEnd : MonoBehaviour {

	public GameObject text;
	public GameObject headText;
	public GameObject vascul;
	public GameObject cereb;
	public GameObject card;
	public GameObject meta;
	public GameObject saf;
	public GameObject effec;
	public GameObject ren;


	public void textenab(){
		text.SetActive(true);

	}

	
	public void onEnd(){
		StartCoroutine(ReloadLater());


	}

	IEnumerator ReloadLater(){
		// The coroutine lets onEnd return at once and ends early if this GameObject is deactivated
		// or destroyed during the five seconds.
		yield return new WaitForSeconds(5);
		Application.LoadLevel (Application.loadedLevel);
	}

	public void soundPlay(){
		// Enabling first matters because a disabled AudioSource does not play.
		gameObject.GetComponent<AudioSource>().enabled = true;
		gameObject.GetComponent<AudioSource>().Play ();

	}


	 public void titleText(){

		headText.SetActive(true);
		headText.GetComponent<TweenScale>().Play ();


	}

	public void vascular(){
		
		vascul.SetActive(true);
		vascul.GetComponent<TweenScale>().Play ();

		
	}
	
	public void cerebro(){
		
		cereb.SetActive(true);
		cereb.GetComponent<TweenScale>().Play ();

		
	}

	public void cardio(){
		
		card.SetActive(true);
		card.GetComponent<TweenScale>().Play ();

		
	}

	public void metabolic(){
		
		meta.SetActive(true);
		meta.GetComponent<TweenScale>().Play ();

		
	}

	public void safer(){
		
		saf.SetActive(true);
		saf.GetComponent<TweenScale>().Play ();

		
	}

	public void effective(){
		
		effec.SetActive(true);
		effec.GetComponent<TweenScale>().Play ();

		
	}

	public void reno(){
		
		ren.SetActive(true);
		ren.GetComponent<TweenScale>().Play ();

		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
