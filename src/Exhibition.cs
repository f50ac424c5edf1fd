/// <summary>
/// Set while an exhibition match is chosen; the menu arrows and the back button clear it.
/// </summary>
[System.Serializable]
public class Exhibition {

	[System.NonSerialized]
	 static public bool exhibition;
}
