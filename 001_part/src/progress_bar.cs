using UnityEngine;

/// <summary>
/// The mission progress bar: the loading bar, starting empty, with the levels' display text
/// ("1/3") drawn over it.
/// </summary>
public class progress_bar : loading {

	public string display ;

	public progress_bar() => barDisplay = 0;

	public override void OnGUI(){
		base.OnGUI ();
		GUI.Label (new Rect (pos.x, pos.y, size.x, size.y), display);
	}
}
