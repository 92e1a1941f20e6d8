using UnityEngine;

/// <summary>
/// The menu: level_name is the level being played, which every level script checks. The game
/// opens on level 1.
/// </summary>
public class menu : MonoBehaviour {

	public static string level_name = "level1";
}
