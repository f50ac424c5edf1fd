/// <summary>
/// The AI's difficulty, 0 to 2; AI.Start loads it from the saved preference "Difficulty".
/// </summary>
[System.Serializable]
public class Labeldifficulty {

	[System.NonSerialized]
	 static public int difficulty;
}
