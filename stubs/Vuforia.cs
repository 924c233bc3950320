// Stand-in for Vuforia's CameraDevice: a plain stand-in for the camera and its focus mode.
namespace Vuforia {
	public class CameraDevice {
		public enum FocusMode { FOCUS_MODE_NORMAL, FOCUS_MODE_CONTINUOUSAUTO }

		public static readonly CameraDevice Instance = new CameraDevice();
		public bool hasContinuousAutofocus = true;
		public FocusMode focusMode { get; private set; }

		// Answers false, and keeps the mode, where the device lacks it.
		public bool SetFocusMode(FocusMode mode) {
			if (mode == FocusMode.FOCUS_MODE_CONTINUOUSAUTO && !hasContinuousAutofocus) return false;
			focusMode = mode;
			return true;
		}
	}
}
