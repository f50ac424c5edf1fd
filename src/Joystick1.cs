using UnityEngine;

/// <summary>
/// The shot button: pressed while a touch is on it. A touch that begins on it starts a charge, in
/// which thePower grows 100 a second up to 100 until a shot resets it; a touch that begins and ends
/// off it is a swipe, and swipeangle is its direction.
/// </summary>
[System.Serializable]
public class Joystick1 : MonoBehaviour {

	[System.NonSerialized]
	 static public bool pressed;

	[System.NonSerialized]
	 static public bool increasing;

	[System.NonSerialized]
	 static public float thePower;

	[System.NonSerialized]
	 static public Vector2 swipeangle;

	private bool swiping;
	private Vector2 swipestart;

	public virtual void Update () {

		pressed = false;

		for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++) {
			Touch touch = Input.GetTouch(touchIndex);
			bool on = guiTexture.HitTest(touch.position);
			if (on) pressed = true;
			if (touch.phase == TouchPhase.Began) {
				if (on) increasing = true;
				swiping = !on;
				swipestart = touch.position;
			}
			if (touch.phase == TouchPhase.Ended && swiping && !on) {
				swipeangle = (touch.position - swipestart).normalized;
				swiping = false;
			}
		}

		if (increasing) {
			thePower = Mathf.Min(thePower + 100 * Time.deltaTime, 100);
			EnergyBar.valuer = thePower;
		}
	}
}
