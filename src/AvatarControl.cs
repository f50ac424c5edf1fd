using UnityEngine;

[System.Serializable]
public class AvatarControl : MonoBehaviour {
	
	


    // Use this for initialization
    public virtual void  OnLoaded (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	
	
	
	
	}

	/// <summary>
	/// Removes the departed player's buffered RPCs and network objects, so late joiners don't
	/// receive them.
	/// </summary>
	public virtual void  OnPlayerDisconnected (NetworkPlayer player){
		Network.RemoveRPCs(player, 0);
		Network.DestroyPlayerObjects(player);
	}


}
