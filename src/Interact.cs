/// <summary>
/// Who hit last: colpita0 the AI, colpita1 the player.
/// </summary>
[System.Serializable]
public class Interact {

	[System.NonSerialized]
	 static public bool colpita0;

	[System.NonSerialized]
	 static public bool colpita1;
}
