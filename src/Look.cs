/// <summary>
/// How fast the camera follows; the player's serve sets it.
/// </summary>
[System.Serializable]
public class Look {

	[System.NonSerialized]
	 static public float damping;
}
