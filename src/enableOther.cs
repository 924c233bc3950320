using UnityEngine;

public class enableOther : MonoBehaviour {
    
    public GameObject text2;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Runs on deactivation and also on destroy, so text2 shows either way.
    /// </summary>
    void OnDisable()
    {
        text2.SetActive(true);
    }
}
