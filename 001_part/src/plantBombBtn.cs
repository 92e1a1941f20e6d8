using UnityEngine;

/// <summary>
/// The plant-bomb button: bombCount is the number of bombs planted.
/// </summary>
public class plantBombBtn : MonoBehaviour {

	public int bombCount ;
}
