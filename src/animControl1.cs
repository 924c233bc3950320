/*
 * Runs a one-shot explosion sequence by playing and pausing sounds on the assigned objects and
 * switching which objects are shown. Nothing happens on its own; each step waits for another
 * component to call animControlFunc, startAudio or BlastSound.
 */
using UnityEngine;

public class animControl1 : MonoBehaviour {

	public GameObject obj1;
	public GameObject obj2;
	public GameObject audio;
	public GameObject text1;
    public GameObject text2;
    public GameObject bigexplo;
    public GameObject destroyobj;

	public delegate void enableAbc();
	public static event enableAbc onEnab;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void animControlFunc()
	{
        destroyobj.GetComponent<AudioSource>().Play();
		obj1.SetActive (false);
		// Reaches this object and all of its children that have an Explode method, while
		// destroyobj still exists, since Unity defers Destroy to the end of the frame.
		BroadcastMessage ("Explode");
        Object.Destroy(destroyobj);
            Debug.Log("Deligates called.");
            audio.GetComponent<AudioSource>().Pause();
            text1.SetActive(true);
       
	}

    public void startAudio()
    {
        audio.GetComponent<AudioSource>().Play();
    }

    public void BlastSound()
    {
        bigexplo.GetComponent<AudioSource>().Play();
    }
}
