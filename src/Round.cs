/// <summary>
/// The round being played, from 1, the first, to 5.
/// </summary>
[System.Serializable]
public class Round {

	[System.NonSerialized]
	 static public int turno = 1;
}
