using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: loads the one scene the levels share, calls Start on every component, runs
/// frames (Update, coroutines, OnGUI) and applies the player's commands.
/// </summary>
public static class Game {

	public const string Usage = "commands: kill N | eat X | dance N | pickup | plant | fire | wait N | next | video | heyzap | interstitial";

	/// <summary>The scene's objects by the name that a serialized field links them under.</summary>
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// Loads the scene anew, as Unity does; PlayerPrefs and the statics stay. Each script's public
	/// field is linked to the object its name picks, as a saved scene would link it.
	/// </summary>
	public static void LoadScene(){
		GameObject.scene.Clear();
		MonoBehaviour.coroutines.Clear();
		objects.Clear();

		// Later levels come first, so in the frame a level ends the next one has already updated
		// and the screen still shows the ending level's result.
		Place ("level4", typeof(level_4));
		Place ("level3", typeof(level_3));
		Place ("level2", typeof(level_2));
		Place ("level1", typeof(level_1));
		Place ("player", typeof(AnimationControllerExt)).tag = "player";
		objects["callAdds"] = Place ("ads", typeof(UnityAd), typeof(HeyzapM), typeof(RewardAD), typeof(chkAdds));
		Place ("InterstitialAD", typeof(InterstitialAD));
		objects["pb"] = Place ("progress_bar", typeof(progress_bar));
		objects["chkBombCountS"] = Place ("plantBombBtn", typeof(plantBombBtn));

		foreach (var script in Components ())
			foreach (var field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
				if (field.GetValue (script) == null && Link (field) is object value)
					field.SetValue (script, value);
		// The completion panel is saved hidden; levels 3 and 4 do not hide it themselves.
		objects["com_panel"].SetActive (false);

		Call ("Start");
	}

	public static void Frame(){
		Call ("Update");
		foreach (var routine in MonoBehaviour.coroutines.ToArray ())
			if (!routine.MoveNext ())
				MonoBehaviour.coroutines.Remove (routine);
		GUI.drawn.Clear ();
		Call ("OnGUI");
	}

	/// <summary>Applies one command and runs its frames; false, and no frame, for an unknown one.</summary>
	public static bool Apply(string command){
		var words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		bool counted = words.Length > 0 && words[0] is "kill" or "eat" or "dance" or "wait";
		float x = 0;
		if (words.Length != (counted ? 2 : 1) || counted && !float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
			return false;
		int n = (int)x, frames = 1;
		var player = Get<AnimationControllerExt> ("player");
		switch (words[0]) {
		case "kill": ((dynamic)objects[menu.level_name].components[0]).zombie_kills += n; break;
		case "eat": player.barDisplay = x; break;
		case "dance": player.danc_count += n; break;
		case "pickup": player.count++; break;
		case "plant": Get<plantBombBtn> ("chkBombCountS").bombCount++; break;
		case "fire": Get<level_1> ("level1").FirePress (); break;
		case "wait": frames = n; break;
		case "next": LoadScene (); break;
		case "video": Get<RewardAD> ("ads").WatchVideo (); break;
		case "heyzap": Get<HeyzapM> ("ads").showHeyzapVideo (); break;
		case "interstitial": Get<InterstitialAD> ("InterstitialAD").ChkInterstitial (); break;
		default: return false;
		}
		for (int i = 0; i < frames; i++)
			Frame ();
		return true;
	}

	/// <summary>One line of what the screen shows.</summary>
	public static string Describe(){
		var pb = Get<progress_bar> ("pb");
		return menu.level_name + " | " + Get<Text> ("mission_txt").text + " | progress " + pb.display
			+ " (" + pb.barDisplay.ToString ("0.00", CultureInfo.InvariantCulture) + ") | counter " + Get<Text> ("killtxt").text
			+ " | bombs planted " + Get<Text> ("bombCounttxt").text + " | coins " + PlayerPrefs.GetInt ("coins")
			+ (objects["com_panel"].activeSelf ? " | level complete" : "");
	}

	public static T Get<T>(string name) => objects[name].GetComponent<T> ();

	static GameObject Place(string name, params Type[] scripts){
		var gameObject = Named (name);
		foreach (var script in scripts)
			gameObject.AddComponent (script);
		return gameObject;
	}

	static GameObject Named(string name){
		if (!objects.TryGetValue (name, out var gameObject))
			objects[name] = gameObject = new GameObject (name);
		return gameObject;
	}

	/// <summary>What a field of this type and name links to: GameObject arrays get five.</summary>
	static object Link(FieldInfo field){
		var type = field.FieldType;
		if (type == typeof(GameObject))
			return Named (field.Name);
		if (type == typeof(GameObject[]))
			return Enumerable.Range (0, 5).Select (i => Named (field.Name + i)).ToArray ();
		if (!typeof(Component).IsAssignableFrom (type))
			return null;
		var gameObject = Named (field.Name);
		return gameObject.GetComponent (type) ?? gameObject.AddComponent (type);
	}

	static List<Component> Components() =>
		GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components).ToList ();

	/// <summary>Calls the method, private or public, on every component of the active objects.</summary>
	static void Call(string method){
		foreach (var component in Components ())
			component.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (component, null);
	}
}
