using UnityEngine;

/// <summary>
/// Public methods take no arguments, so Unity animation events or SendMessage can call them.
/// </summary>
public class animControl : MonoBehaviour {

	public GameObject obj1;
	public GameObject obj2;
	public GameObject audio;
	public GameObject text1;
    public GameObject text2;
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
	}

    public void startAudio()
    {
    }
}
