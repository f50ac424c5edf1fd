using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour {

	/// <summary>
	/// Static flag, initially true and shared across scenes; this class never changes it.
	/// </summary>
	[System.NonSerialized]
	 static public bool ne = true;

	// Update is called once per frame
	public virtual void Update () {
	
		 
		
		
		
	}
}
