/*
 * Plays the levels through the example host: each test sets menu.level_name, loads the scene, runs
 * a frame and then sends the same commands a player would, checking the progress text, the
 * completion panel and which ad printed. Console output is redirected into a buffer, so the ad
 * SDKs' one-line prints can be asserted on. The constructor resets prefs and ad flags because they
 * are statics that survive LoadScene, and Dispose puts the console back.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The levels and ads share statics (menu.level_name, PlayerPrefs, the ads' state): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scene, frames and commands. Each test starts from its
/// own prefs and a freshly loaded scene; what the ads print is caught.
/// </summary>
public class GameTests : IDisposable {

	readonly StringWriter output = new StringWriter ();
	/// <summary>
	/// Kept so Dispose can restore the real console after the test.
	/// </summary>
	readonly TextWriter console = Console.Out;

	/// <summary>
	/// xUnit builds a fresh instance for every test, so this reset runs before each one.
	/// </summary>
	public GameTests(){
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		UnityAd.isReset = false;
		Advertisement.isSupported = true;
		// The Advertisement IsReady returns isInitialized, so the Unity ad is not ready until
		// something initializes it again in this test.
		Advertisement.isInitialized = false;
	}

	public void Dispose() => Console.SetOut (console);

	/// <summary>
	/// Sets the level before loading because every level script checks menu.level_name; the one
	/// Frame runs the first Update, coroutine step and OnGUI, so the progress text exists.
	/// </summary>
	static void Load(string level){
		menu.level_name = level;
		Game.LoadScene ();
		Game.Frame ();
	}

	static void Run(params string[] commands){
		foreach (var command in commands)
			Assert.True (Game.Apply (command), command);
	}

	static string Progress => Game.Get<progress_bar> ("pb").display;

	static void Reaches(string progress, params string[] commands){
		Run (commands);
		Assert.Equal (progress, Progress);
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, and LoadScene hides com_panel, so non-null means the
	/// level was completed.
	/// </summary>
	static bool Complete => GameObject.Find ("com_panel") != null;

	[Fact]
	public void Level1_chain_completes_shows_an_ad_and_moves_to_level2(){
		Load ("level1");
		Assert.Equal ("0/3", Progress);
		Reaches ("1/3", "kill 10");
		Reaches ("2/3", "eat 1");
		Run ("dance 5", "pickup", "plant", "plant");
		Assert.False (Complete);
		Reaches ("3/3", "fire");
		Assert.True (Complete);
		Assert.Contains ("[Unity Ads]", output.ToString ());
		Assert.Equal ("level2", menu.level_name);
	}

	[Fact]
	public void Level1_needs_exactly_ten_kills_a_full_hunger_bar_and_fades_its_panel_after_100_calls(){
		Load ("level1");
		var panel = Game.Get<Image> ("mission_panel");
		// Frames so far: 1 from Load, 1 from the kill, 97 waited, 99 in all, and the panel is
		// still opaque.
		Reaches ("0/3", "kill 9", "wait 97");
		Assert.Equal (1, panel.alpha);
		// The 100th frame fades it.
		Run ("wait 1");
		Assert.Equal (0, panel.alpha);
		// 0.99 is not a full bar, so the hunger mission stays open.
		Reaches ("1/3", "kill 1", "eat 0.99");
		Reaches ("2/3", "eat 1");
	}

	[Fact]
	public void Level2_chain_completes_through_level1s_fire_flag(){
		Load ("level2");
		Assert.Equal ("0/5", Progress);
		Reaches ("1/5", "kill 5", "eat 1", "kill 15");
		Reaches ("2/5", "kill 5");
		Reaches ("3/5", "dance 10");
		var panel = Game.Get<Image> ("mission_panel");
		Run ("wait 100");
		Assert.Equal (0, panel.alpha);
		Reaches ("4/5", "kill 30");
		Assert.Equal (1, panel.alpha);
		Run ("pickup", "plant", "plant", "plant");
		Assert.False (Complete);
		Run ("fire");
		Assert.True (Complete);
		Assert.Equal ("level3", menu.level_name);
	}

	[Theory]
	[InlineData ("level3", 30, 40, 4, "level4")]
	[InlineData ("level4", 35, 50, 5, "level3")]
	public void Decompiled_level_chain_completes(string level, int kills, int moreKills, int bombs, string next){
		Load (level);
		Assert.Equal ("0/7", Progress);
		Reaches ("1/7", "dance 10");
		Reaches ("2/7", "eat 1");
		Reaches ("3/7", "eat 0", "kill " + kills);
		Reaches ("4/7", "eat 1");
		Reaches ("5/7", "kill " + moreKills);
		Reaches ("6/7", "dance 15");
		Run ("pickup");
		for (int i = 0; i < bombs; i++)
			Run ("plant");
		Assert.False (Complete);
		Run ("fire");
		Assert.True (Complete);
		Assert.Equal (next, menu.level_name);
	}

	[Theory]
	[InlineData ("level1", 141.88f, 0.5f, 67.74f)]
	[InlineData ("level2", 118f, 0f, 99.43f)]
	[InlineData ("level3", 117.04f, 0f, 130.18f)]
	public void FirePress_spawns_the_blast_at_the_levels_spot(string level, float x, float y, float z){
		Load (level);
		Run ("fire");
		Assert.Equal (new Vector3 (x, y, z), Game.Get<level_1> ("level1").Blast.transform.position);
	}

	[Theory]
	[InlineData ("level2", "level2_panel")]
	[InlineData ("level3", "level3_panel")]
	public void A_played_levels_panel_is_hidden_when_the_scene_loads_again(string level, string panel){
		Load (level);
		Assert.NotNull (GameObject.Find (panel));
		// Loads without a Frame; menu.level_name is unchanged, yet the panel is already hidden.
		Game.LoadScene ();
		Assert.Null (GameObject.Find (panel));
	}

	[Fact]
	public void Loading_bar_is_placed_from_the_screen_and_clipped_to_its_fill(){
		Load ("level1");
		var bar = Game.Get<progress_bar> ("pb");
		// On the 1024×768 Screen these are a quarter of the width, 0.925 of the height, and half
		// the width.
		Assert.Equal ((256f, 710.4f, 512f, 25f), (bar.pos.x, bar.pos.y, bar.size.x, bar.size.y));
		Run ("kill 10");
		// The first drawn item is the full box; the second is the fill, clipped by GUI to its
		// group, a third of 512 after one of three missions.
		Assert.Equal (512f, GUI.drawn[0].Key.width);
		Assert.Equal (512f / 3, GUI.drawn[1].Key.width, 3);
	}

	[Fact]
	public void Level_end_ad_is_unity_when_ready_else_a_heyzap_interstitial_else_none(){
		Load ("level1");
		Game.Get<chkAdds> ("callAdds").checkAdStatus ();
		Assert.Contains ("[Unity Ads]", output.ToString ());
		Assert.DoesNotContain ("test mode", output.ToString ());
		Assert.True (UnityAd.isReset);

		// Unsupported and uninitialized, so the Unity ad is not ready and the Heyzap interstitial
		// is used.
		Advertisement.isSupported = false;
		Advertisement.isInitialized = false;
		Load ("level1");
		output.GetStringBuilder ().Clear ();
		Game.Get<chkAdds> ("callAdds").checkAdStatus ();
		Assert.Equal ("[Heyzap] interstitial ad shown", output.ToString ().Trim ());

		// The Heyzap interstitial shown above was used up, so this call prints nothing.
		output.GetStringBuilder ().Clear ();
		Game.Get<chkAdds> ("callAdds").checkAdStatus ();
		Assert.Equal ("", output.ToString ());
	}

	[Fact]
	public void Heyzap_video_makes_the_ad_button_interactable(){
		Load ("level1");
		var button = Game.Get<Button> ("showAdButton");
		// Cleared first, so only the video's display listener can set it back.
		button.interactable = false;
		Run ("heyzap");
		Assert.Contains ("[Heyzap] video ad shown", output.ToString ());
		Assert.True (button.interactable);
	}

	[Fact]
	public void AdMob_interstitial_is_shown_and_the_next_one_requested(){
		Load ("level1");
		Run ("interstitial", "interstitial");
		// Pieces from Split minus one counts the shows: each command shows the loaded ad and
		// requests the next.
		Assert.Equal (2, output.ToString ().Split ("[AdMob] interstitial").Length - 1);
		Assert.True (Game.Get<InterstitialAD> ("InterstitialAD").isLoaded ());
	}

	[Fact]
	public void AdMob_rewarded_video_is_shown_only_when_loaded_and_pays_its_reward(){
		Load ("level1");
		Run ("video");
		// The reward handler prints whether a video is loaded: the watched one no longer is.
		Assert.Contains ("[AdMob] rewarded video shown", output.ToString ());
		Assert.Contains ("False", output.ToString ());

		// Uses up the loaded video directly, so the next command finds none to show.
		RewardBasedVideoAd.Instance.Show ();
		output.GetStringBuilder ().Clear ();
		Run ("video");
		Assert.DoesNotContain ("[AdMob]", output.ToString ());
		Assert.False (Game.Get<RewardAD> ("ads").isLoaded ());
	}
}
