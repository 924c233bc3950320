/*
 * Each time this object is enabled, waits one second and then plays the AudioSource on the
 * assigned sound object.
 */
using UnityEngine;
using System.Collections;

public class FireWorkSoundEnable : MonoBehaviour {
	
	public GameObject sound;

	void OnEnable () {
		StartCoroutine(PlaySoundLater());
		
	}
	

	void Start () {
		
	}
	
	
	void Update () {
		

		
	}
	
	IEnumerator PlaySoundLater(){
		yield return new WaitForSeconds(1);
		sound.GetComponent<AudioSource>().Play ();
	}
}
