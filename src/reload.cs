/*
 * Hides the logo while this object is active, turns the object off after i seconds, and then shows
 * the logo again through a private delegate.
 */
using UnityEngine;
using System.Collections;

public class reload : MonoBehaviour {

	public GameObject logo;
	public float i;

	
	private delegate void MultiDelegate();
	MultiDelegate myMultiDelegate = null;


	void OnEnable()
	{
		logo.SetActive (false);
		StartCoroutine (DeactivateLater ());

          if (myMultiDelegate != null)
         {
            // Removes the handler that the last OnDisable added, so the delegate holds one copy;
            // without this, each enable/disable cycle would call enabobj one more time.
            myMultiDelegate -= enabobj;
         }
            Debug.Log("Deleted in delegates.");
		
	}

	// Use this for initialization
	void Start () {
	
	}
    public void enabobj()
    {
       
            Debug.Log("Inside the function.");
            logo.SetActive(true);
        
    }
	// Update is called once per frame
	void Update () {

	}

	void OnDisable()
	{
		Debug.Log("Added in delegates.");
             myMultiDelegate += enabobj;
         if (myMultiDelegate != null)
         {
            myMultiDelegate();
         }
          
		Debug.Log("Called.");
	}

	IEnumerator DeactivateLater()
	{
		// i is in seconds: with i = 3, the logo stays hidden for three seconds.
		yield return new WaitForSeconds (i);
		gameObject.SetActive (false);
	}
}
