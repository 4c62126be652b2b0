using UnityEngine;

public class AspectController : MonoBehaviour {
	private float minimumCamSize;
	// Use this for initialization
	void Start () {
		// The inspector size is a floor. The camera only ever grows so that the whole play area
		// width fits.
		minimumCamSize = GetComponent<Camera> ().orthographicSize;
		//the actual play area width is 4.62
		float playAreaWidth = 4.62f;
		float screenAspect = (float)Screen.width / (float)Screen.height;
		// Orthographic size is half the visible height, and visible width is 2 × size × aspect.
		// For example, portrait 9:16 gives aspect 0.5625, so 4.62 / 0.5625 = 8.21, and the size is
		// 4.11.
		float requiredCameraSize = playAreaWidth / screenAspect;
		if ((requiredCameraSize / 2) > minimumCamSize) {
			GetComponent<Camera>().orthographicSize = requiredCameraSize / 2;
		}
	}
}
