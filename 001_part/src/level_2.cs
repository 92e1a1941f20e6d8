/*
 * Runs level two's mission chain once menu.level_name is "level2": fill hunger, kill 20, dance 10,
 * kill 30, fill hunger again, then collect a bomb, plant three and fire. Unlike level_1, each of
 * the stage flags m1–m4 clears the one before it, so only one mission block at the end of Update
 * is active. Counts come from the player's AnimationControllerExt each frame. The fire state is
 * read from level_1's chkFire, and level_1.chklevl is set to 2 so FirePress spawns the blast at
 * this level's spot. Completion switches level_name to "level3".
 */
using UnityEngine;
using UnityEngine.UI;

public class level_2 : MonoBehaviour {

	public progress_bar pb;
	public int zombie_kills ;
	public Image mission_panel ;
	public Text mission_txt ;
	public Text pm_txt ;
	public int hunger_bar ;
	public int dance_count ;
	
	public bool panel_active ;
	/// <summary>
	/// d1–d4 reset this to 100 once per stage. With one stage active, show_panel runs twice a
	/// frame, so 100 lasts 50 frames.
	/// </summary>
	public int fade_count = 100 ;
	public bool onstart = true ;
	/// <summary>
	/// Each transition sets the next flag and clears the current one; m4 is never cleared here.
	/// </summary>
	bool m1 = false ;
	bool m2 = false ;
	bool m3 = false ;
	bool m4 = false ;
	/// <summary>
	/// One-shot flags that restart the banner fade on each stage's first frame.
	/// </summary>
	bool d1 = true ;
	bool d2 = true ;
	bool d3 = true ;
	bool d4 = true ;
	public GameObject com_panel ;
	public int com_count = 100 ;
	public GameObject level3_panel ;
	public Text killtxt;
	public GameObject killimage;
	public GameObject danceimage;
	public GameObject killdancepanel;
	public GameObject player ;
	public GameObject player1 ;

	public GameObject firePoints;
	public GameObject explosivesPos ;
	/// <summary>
	/// Copy of level_1's chkFire, read only after three bombs are planted.
	/// </summary>
	public bool chkfiree;
	public int bombcount;
	public GameObject collectBombImg ;
	public GameObject goforFire ;
	public GameObject firebtn ;
	public GameObject bombInd ;
	public GameObject plantBombImg ;
	public GameObject plantBombTxt2b ;
	public GameObject plantBombTxt3b ;
	public GameObject[] BplantingArea ;
	public plantBombBtn chkBombCountS ;
	public int chkBombCount ;
	public Text bombCounttxt ;
	public GameObject plantingArea1 ;
	public GameObject bomb1 ;
	public GameObject plantingArea2 ;
	public GameObject bomb2 ;
	public GameObject BlastFirePoint;
	public GameObject bombcountImg ;

	public GameObject[] danceInd;

	public chkAdds callAdds ;

	void Start(){
		firePoints.SetActive (false);

		// A saved 5 under "level3" hides level3_panel, mirroring how this class writes "level2".
		if (PlayerPrefs.GetInt ("level3") == 5)
			level3_panel.SetActive (false);

		if (menu.level_name == "level2") {
			// level_1.FirePress reads this shared static to place the blast for level two.
			level_1.chklevl = 2;
			// These use localPosition, so the values are relative to each object's parent, unlike
			// level_1's world-space placement.
			explosivesPos.transform.localPosition = new Vector3 (147.78f , -0.4849f , 97.53f);
			plantingArea1.transform.localPosition = new Vector3 (-1.644f , -1.02f , 43.98f);
			bomb1.transform.localPosition = new Vector3 (-1.66f , -0.8798f , 44.046f);

			plantingArea2.transform.localPosition = new Vector3 (26.08f , -1.02162f , 37.84f);
			bomb2.transform.localPosition = new Vector3 (26.242f, -0.8798f , 37.689f);


			player.transform.position = transform.position;
			player1.transform.position = transform.position;
			com_panel.SetActive (false);
			mission_panel.CrossFadeAlpha (0, 0, false);
			mission_txt.text = "Fill the HungerBar";
			pm_txt.text = "Fill the HungerBar";
			show_panel ();
		}
	}
	
	void Update(){

		if (menu.level_name == "level2") {

			// Written every frame; level_1.Start reads it to hide level2_panel.
			PlayerPrefs.SetInt ("level2" , 5);

			if (m1 == false ) {
				pb.display = "0/5";
			}
			
			show_panel ();
			hunger_bar = (int)((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).barDisplay;

			dance_count = ((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).danc_count;			 
			
			// Needs all four flags clear, so it fires only once. zombie_kills is zeroed so the 20
			// kills count from here.
			if (hunger_bar >= 1 && m1 == false && m2 == false && m3 == false && m4 == false) {
				m1 = true;
				zombie_kills = 0;

				killtxt.CrossFadeAlpha (1, 1, false);
				killimage.SetActive (true);
				killdancepanel.SetActive (true);

				PlayerPrefs.SetInt ("coins", 5);	
			}
			
			// The dance count is zeroed on the player's component because dance_count is re-read
			// from it each frame. The local reset keeps the m2 check below from passing on a stale
			// value this frame.
			if (m1 && zombie_kills >= 20) {

				for (int i = 0; i < danceInd.Length; i++)
					danceInd[i].SetActive (true);
				
				((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).danc_count = 0;
				dance_count = 0;

				m2 = true;
				m1 = false;

				PlayerPrefs.SetInt ("coins", 10);
			}
			
			// Exactly 10 dances; zombie_kills is reset so stage three starts at 0/30.
			if (m2 == true && dance_count == 10 ) {

				for (int i = 0; i < danceInd.Length; i++)
					danceInd[i].SetActive (false);

				zombie_kills = 0;

				m3 = true;
				m2 = false;

				killtxt.CrossFadeAlpha (1, 1, false);

				PlayerPrefs.SetInt ("coins", 15);
			}
			
			// Hides the kill counter for the last stage; coins are set to 20, not added.
			if (zombie_kills >= 30 && m3 == true) {

				m4 = true;
				m3 = false;

				killtxt.CrossFadeAlpha (0, 1, false);
				killimage.SetActive (false);
				killdancepanel.SetActive (false);

				PlayerPrefs.SetInt ("coins", 20);
			}


			// The last stage needs the hunger bar full again, as read this frame, before the bomb
			// prompt appears.
			if (m4 == true && hunger_bar >= 1 ) {

				bombcount = ((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).count;

				if (bombcount < 1) {
					collectBombImg.SetActive (true);
					bombInd.SetActive (true);
				}
				if (bombcount == 1) {
					collectBombImg.SetActive (false);
					bombInd.SetActive (false);
				}

			}

			// Three areas follow chkBombCountS.bombCount: 0 shows area 0, 1 and 2 move on to the
			// next area, and 3 hides the last. For example, bombCount 2 hides area 1 and shows
			// area 2.
			if (m4 == true && hunger_bar >= 1 && bombcount == 1) {
				plantBombImg.SetActive (true);
				plantBombTxt2b.SetActive (false);
				plantBombTxt3b.SetActive (true);
				bombcountImg.SetActive (true);
				chkBombCount = chkBombCountS.bombCount;
				bombCounttxt.text = "" + chkBombCount;
				if (chkBombCount == 0)
					BplantingArea [0].SetActive (true);
				if (chkBombCount == 1) {
					BplantingArea [0].SetActive (false);
					BplantingArea [1].SetActive (true);
				}

				if (chkBombCount == 2) {
					BplantingArea [1].SetActive (false);
					BplantingArea [2].SetActive (true);
				}
				if (chkBombCount == 3) {
					BplantingArea [2].SetActive (false);
				}

			}


			// Stays active once three bombs are planted. Each frame it finds the GameObject named
			// "level1" and reads the chkFire that level_1.FirePress sets.
			if (chkBombCount == 3) {
				firePoints.SetActive (true);
				goforFire.SetActive (true);
				plantBombImg.SetActive (false);
				BlastFirePoint.SetActive (true);
				bombcountImg.SetActive (false);

				chkfiree = ((level_1)GameObject.Find ("level1").GetComponent (typeof(level_1))).chkFire;
			}

			// There is no early return, so the stage blocks below still run this frame. The
			// level_name change stops this Update from the next frame.
			if (chkfiree) {
				firebtn.SetActive (false);
				goforFire.SetActive (false);
				firebtn.SetActive (false);
				BlastFirePoint.SetActive(false);
				callAdds.checkAdStatus();
				com_panel.SetActive (true);
				level3_panel.SetActive (false);
				menu.level_name = "level3";

			}


			// Only one of these blocks runs, because the flags are exclusive; each sets its own
			// counter text and bar fraction, such as 1/5 for kills.
			if (m1) {

				killtxt.text = "" + zombie_kills + "/20";
				pb.barDisplay = 1f/5f;
				pb.display = "1/5";
				mission_txt.text = "Kill 20 Zombies/People";
				pm_txt.text = "Kill 20 Zombies/People";

				if (d1) {
					fade_count = 100 ;
					onstart = true;
					d1 = false;
				}

				show_panel ();
				
			}
			if (m2) {

				killimage.SetActive (false);
				killtxt.CrossFadeAlpha (1, 1, false);
				danceimage.SetActive (true);
				killdancepanel.SetActive (true);
				
				killtxt.text = "" + dance_count + "/10";
				pb.barDisplay = 2f/5f;
				pb.display = "2/5";
				mission_txt.text = "Dance with 10 different zombies";
				pm_txt.text = "Dance with 10 different zombies";

				if (d2) {
					fade_count = 100 ;
					onstart = true;
					d2 = false;
				}

				show_panel ();
			}
			if (m3) {

				danceimage.SetActive (false);
				killimage.SetActive (true);
				killdancepanel.SetActive (true);
				killtxt.text = "" + zombie_kills + "/30";
				pb.barDisplay = 3f/5f;
				pb.display = "3/5";
				mission_txt.text = "Kill 30 Zombies/People";
				pm_txt.text = "Kill 30 Zombies/People";

				if (d3) {
					fade_count = 100 ;
					onstart = true;
					d3 = false;
				}

				show_panel ();

			}

			if (m4) {
				pb.barDisplay = 4f/5f;
				pb.display = "4/5";
				mission_txt.text = "Fill the Hunger Bar";
				pm_txt.text = "Fill the Hunger Bar";
				
				if (d4) {
					fade_count = 100 ;
					onstart = true;
					d4 = false;
				}

				show_panel ();
				
			}

		}
	}

	/// <summary>
	/// Same countdown as level_1.show_panel: fades the banner in while fade_count runs down from
	/// its reset value, then fades it out and clears onstart.
	/// </summary>
	public virtual void  show_panel (){
		if (onstart) {
			if (fade_count != 0) {
				fade_count--;
				mission_txt.CrossFadeAlpha (1 , 1 , false);
				mission_panel.CrossFadeAlpha (1, 1, false);
			}
			else if (fade_count <= 0) {
				mission_panel.CrossFadeAlpha (0, 1, false);
				mission_txt.CrossFadeAlpha (0 , 1 , false);
				onstart = false;
			}
		}
	}

	public virtual void  Main (){}
}
