using UnityEngine;

/// <summary>
/// The player's serve: enabled while the player serves; Charge1.wait() switches it off after the
/// serve.
/// </summary>
[System.Serializable]
public class Servizio : MonoBehaviour {

	[System.NonSerialized]
	 static public bool prima;
}
