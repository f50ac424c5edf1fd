using UnityEngine;

/// <summary>
/// In the scenes where the AI serves: the toss is up (lancio) and the serve due (serve) from the
/// start, so that the AI serves once the ball reaches it.
/// </summary>
[System.Serializable]
public class Servizio0 : MonoBehaviour {

	[System.NonSerialized]
	 static public bool lancio;

	[System.NonSerialized]
	 static public bool serve;

	public virtual void Start () {
		lancio = true;
		serve = true;
	}
}
