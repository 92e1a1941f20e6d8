/*
 * Draws a horizontal progress bar with IMGUI, clipping the full texture to the fraction in
 * barDisplay, and sizes it from the screen once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class loading : MonoBehaviour
{
	public float barDisplay;

	public float hungerfloat;

	public Vector2 pos;

	public Vector2 size;

	public GUIStyle progress_empty;

	public GUIStyle progress_full;

	public Texture2D progressBarEmpty;

	public Texture2D progressBarFull;

	public loading() => barDisplay = 1;

	public virtual void OnGUI()
	{
		GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
		GUI.Box(new Rect(0, 0, size.x, size.y), progressBarEmpty, progress_empty);
		// The inner group clips the full box to the filled width; with size.x 400 and barDisplay
		// 0.5, 200 pixels show.
		GUI.BeginGroup(new Rect(0, 0, size.x * barDisplay, size.y));
		GUI.Box(new Rect(0, 0, size.x, size.y), progressBarFull, progress_full);
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void Start()
	{
		// Integer division comes first: width 1920 gives size.x 960 and pos.x 480, centring the
		// bar; height 1080 gives pos.y 999 and size.y 36.
		pos.x = Screen.width / 2 * 0.5f;
		pos.y = Screen.height / 2 * 1.85f;
		size.x = Screen.width / 2;
		size.y = Screen.height / 30;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
