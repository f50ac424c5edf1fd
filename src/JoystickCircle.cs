using UnityEngine;

/// <summary>
/// The move pad: a touch on its texture gives outputXY, the touch's offset from the pad's centre
/// over its radius (each axis -1 to 1); no touch gives zero. outputAngleRad is 0 up and positive
/// to the right.
/// </summary>
[System.Serializable]
public class JoystickCircle : MonoBehaviour {

	[System.NonSerialized]
	 static public Vector2 outputXY;

	public float outputAngleRad;

	public virtual void Update () {

		Rect pad = guiTexture.pixelInset;
		outputXY = Vector2.zero;

		for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++) {
			Touch touch = Input.GetTouch(touchIndex);
			if (guiTexture.HitTest(touch.position))
				outputXY = new Vector2((touch.position.x - pad.center.x) / (pad.width / 2), (touch.position.y - pad.center.y) / (pad.height / 2));
		}

		outputAngleRad = Mathf.Atan2(outputXY.x, outputXY.y);
	}
}
