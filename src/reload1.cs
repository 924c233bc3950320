/*
 * Reloads the current scene 2.5 seconds after this object is enabled, first by switching itself
 * off and then by reloading from OnDisable.
 */
using UnityEngine;
using System.Collections;

public class reload1 : MonoBehaviour {


    private delegate void MultiDelegate();
    MultiDelegate myMultiDelegate = null;

    void OnEnable()
    {
        StartCoroutine(DeactivateLater());
        Debug.Log("Deleted in delegates.");

    }

    // Use this for initialization
    void Start() {

    }
    public void enabobj()
    {

        Debug.Log("Inside the function.");
    }
    // Update is called once per frame
    void Update() {

    }

    void OnDisable()
    {
        // Reloads the scene by its build index, which starts it over from its saved state.
        Application.LoadLevel(Application.loadedLevel);
    }

    IEnumerator DeactivateLater()
    {
        yield return new WaitForSeconds(2.5f);
        gameObject.SetActive(false);
    }
}
