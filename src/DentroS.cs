using UnityEngine;

/// <summary>
/// The service box: counts the ball's bounces in it, and switches itself off once the serve has
/// landed in it, which the AI waits for before it chases.
/// </summary>
[System.Serializable]
public class DentroS : MonoBehaviour {

	[System.NonSerialized]
	 static public int rimbalzo;

	public virtual void OnTriggerEnter (Collider other){ if(other.tag=="Ball"){ rimbalzo++; enabled = false;}}
}
