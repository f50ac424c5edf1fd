/// <summary>
/// The spin the AI puts on its last shot.
/// </summary>
[System.Serializable]
public class Effetto {

	[System.NonSerialized]
	 static public float effetto;
}
