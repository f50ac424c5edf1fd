using UnityEngine;

/// <summary>
/// The power bar: its width in pixels is the charged power, which Joystick1 keeps in valuer.
/// </summary>
[System.Serializable]
public class EnergyBar : MonoBehaviour {

	[System.NonSerialized]
	 static public float valuer;

	public virtual void Update () {
		Rect bar = guiTexture.pixelInset;
		bar.width = valuer;
		guiTexture.pixelInset = bar;
	}
}
