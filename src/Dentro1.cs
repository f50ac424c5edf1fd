using UnityEngine;

/// <summary>
/// The AI's half of the court: counts the ball's bounces in it since the last shot.
/// </summary>
[System.Serializable]
public class Dentro1 : MonoBehaviour {

	[System.NonSerialized]
	 static public int rimbalzo;

	public virtual void OnTriggerEnter (Collider other){ if(other.tag=="Ball") rimbalzo++;}
}
