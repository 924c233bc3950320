using UnityEngine;
using Vuforia;

public class EnableAutofocus : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
		Debug.Log("Set Autofocus");
		// Returns false if the device lacks continuous autofocus; the camera then keeps its
		// current mode.
		bool isFocusModeSet = CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
		if (!isFocusModeSet) {
			Debug.Log("Failed to set focus mode (unsupported mode).");
		}
	}
	
	// Update is called once per frame
	private void Update()
	{
		
	}
}
