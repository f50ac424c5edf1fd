/// <summary>
/// The controls: false for the move pad and shot button, true for swipes.
/// </summary>
[System.Serializable]
public class Onar {

	[System.NonSerialized]
	 static public bool qb;
}
