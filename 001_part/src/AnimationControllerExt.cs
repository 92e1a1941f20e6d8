using UnityEngine;

/// <summary>
/// The player's controller, on the object tagged "player". The levels read these fields: the
/// hunger bar (full at 1), the dances done and the bombs picked up.
/// </summary>
public class AnimationControllerExt : MonoBehaviour {

	public float barDisplay ;
	public int danc_count ;
	public int count ;
}
