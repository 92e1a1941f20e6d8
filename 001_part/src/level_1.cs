/*
 * Drives level one's missions from a per-frame check: kill 10, fill the hunger bar, dance 5 times,
 * then collect a bomb, plant it at two areas and fire. Update reads hunger, dance and bomb counts
 * from the player's AnimationControllerExt each frame. It raises the m1 and m2 stage flags,
 * toggles the matching UI, and writes the progress bar and mission text. FirePress sets chkFire
 * and spawns the blast; the next Update shows the completion panel and switches menu.level_name to
 * "level2", which stops this Update and lets level_2's Update run. show_panel fades the mission
 * banner in and out on a per-call countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_1 : MonoBehaviour {

	public progress_bar pb;
	public int zombie_kills ;
	public Image mission_panel ;
	public Text mission_txt ;
	public Text pm_txt ;
	public int hunger_bar ;
	public int dance_count ;

	public bool panel_active ;
	/// <summary>
	/// Each show_panel call subtracts one. Once m2 is set Update calls show_panel three times a
	/// frame, so a reset to 100 lasts about 34 frames.
	/// </summary>
	public int fade_count = 100 ;
	public bool onstart = true ;
	/// <summary>
	/// m1 is set when exactly 10 kills are seen, and m2 once m1 holds and hunger reaches 1. This
	/// class never clears m1, so both stay true together.
	/// </summary>
	public bool m1 = false ;
	public bool m2 = false ;
	bool m3 = false ;
	/// <summary>
	/// One-shot flags that restart the banner fade on the first frame m1, then m2, is active.
	/// </summary>
	bool d1 = true ;
	bool d2 = true ;
	public GameObject com_panel ;
	public int com_count = 100 ;
	public GameObject level2_panel ;
	public GameObject player ;
	public GameObject e1 ;
	public GameObject e2 ;
	public GameObject e3 ;
	public GameObject e4 ;
	public GameObject e5 ;

	public GameObject dan1;
	public GameObject dan2;
	public GameObject dan3;
	public GameObject dan4;
	public GameObject dan5;
	public Text killtxt;

	public GameObject killimage;
	public GameObject danceimage;
	public GameObject killdancepanel;

	public GameObject explosives ;
	public GameObject Blast ;
	public GameObject BlastFirePoint;
	public bool chkFire;
	public int bombcount;
	public GameObject collectBombImg ;
	public GameObject goforFire ;
	public GameObject firebtn ;
	public GameObject bombInd ;
	public GameObject firePoints;
	public GameObject explosivesPos ;
	/// <summary>
	/// Static so level_2 can set it; FirePress uses it to pick one of three blast positions.
	/// </summary>
	public static int chklevl ;
	public GameObject plantBombImg ;
	public GameObject plantBombTxt ;
	public GameObject[] BplantingArea ;
	public plantBombBtn chkBombCountS ;
	public int chkBombCount ;
	public Text bombCounttxt ;
	public GameObject bombcountImg ;

	public GameObject[] danceInd;

	public chkAdds callAdds ;

	void Start(){

		firePoints.SetActive (false);

		// level_2 writes 5 under "level2" every frame it runs, so a saved 5 hides this panel.
		if (PlayerPrefs.GetInt ("level2") == 5)
			level2_panel.SetActive (false);
		
		if (menu.level_name == "level1") {
			chklevl = 1;
			explosivesPos.transform.position = new Vector3 (125.31f , -0.4849f , 75.74f);
			player.transform.position = transform.position;
			com_panel.SetActive (false);
			// A zero duration makes the banner transparent at once, so show_panel fades it in from
			// nothing.
			mission_panel.CrossFadeAlpha (0, 0, false);
			mission_txt.text = "Kill 10 Zombies/People";
			pm_txt.text = "Kill 10 Zombies/People";
			show_panel ();
		}
	}



		
	void Update(){

		if (menu.level_name == "level1") {

			if (m1 == false) {
				pb.display = "0/3";
				killtxt.CrossFadeAlpha (1, 1, false);
				killtxt.text = "" + zombie_kills + "/10";
				killimage.SetActive (true);
				killdancepanel.SetActive (true);
			}

			show_panel ();
			// If barDisplay is fractional, the int cast drops the fraction, so hunger_bar reaches
			// 1 only when barDisplay is 1 or more.
			hunger_bar = (int)((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).barDisplay;

			dance_count = ((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).danc_count;			 

			// The stage completes on the frame the count equals 10. Coins are set, not added, and
			// rewritten every frame this holds.
			if (zombie_kills == 10) {

				m1 = true;
				killtxt.CrossFadeAlpha (0, 1, false);
				killimage.SetActive (false);
				killdancepanel.SetActive (false);
				PlayerPrefs.SetInt ("coins", 5);
			}

			// Runs every frame once hunger is full, so the dance indicators, the counter text and
			// TMcoins are rewritten each frame.
			if (m1 && hunger_bar >= 1) {

				for (int i = 0; i < danceInd.Length; i++)
					danceInd[i].SetActive (true);

				m2 = true;
				killtxt.CrossFadeAlpha (1, 1, false);
				killtxt.text = "" + dance_count + "/5";
				danceimage.SetActive (true);
				killdancepanel.SetActive (true);

				PlayerPrefs.SetInt ("TMcoins", 10);
			}

			if (m2 && dance_count == 5) {

				for (int i = 0; i < danceInd.Length; i++)
					danceInd[i].SetActive (false);
				
				bombcount = ((AnimationControllerExt)GameObject.FindWithTag ("player").GetComponent (typeof(AnimationControllerExt))).count;
			
				if (bombcount < 1) {
					collectBombImg.SetActive (true);
					bombInd.SetActive (true);
				}
				if (bombcount == 1) {
					collectBombImg.SetActive (false);
					bombInd.SetActive (false);
				}

				danceimage.SetActive (false);
				killdancepanel.SetActive (false);
			}


			// Planting follows chkBombCountS.bombCount: 0 shows area 0, 1 swaps to area 1, and 2
			// hides it.
			if (m2 && dance_count == 5 && bombcount == 1) {
				plantBombImg.SetActive (true);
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
				}
			}


			// This sits outside the bomb check, so the fire prompt stays up once two bombs are
			// planted.
			if (chkBombCount == 2) {
				firePoints.SetActive (true);
				goforFire.SetActive (true);
				plantBombImg.SetActive (false);
				bombcountImg.SetActive (false);
				BlastFirePoint.SetActive (true);

			}

				
			// The early return skips the m1/m2 blocks below, so they cannot overwrite the 3/3 bar.
			// The level_name change ends this Update from the next frame.
			if (chkFire) {
				firebtn.SetActive (false);
				pb.barDisplay = 1;
				pb.display = "3/3";
				com_panel.SetActive (true);
				callAdds.checkAdStatus();
				level2_panel.SetActive (false);
				menu.level_name = "level2";
				dan1.SetActive (false);
				dan2.SetActive (false);
				dan3.SetActive (false);
				dan4.SetActive (false);
				dan5.SetActive (false);
				firePoints.SetActive (false);
				goforFire.SetActive (false);
				BlastFirePoint.SetActive(false);

				PlayerPrefs.SetInt ("coins", 15);
				return;
			}




			
			// The last matching block wins. With m2 set, this block runs first, then the m2 block
			// overwrites the bar and text and hides e1–e5.
			if (m1) {
				pb.barDisplay = 1f/3f;
				pb.display = "1/3";
				mission_txt.text = "Fill the Hunger Bar";
				pm_txt.text = "Fill the Hunger Bar";

				if (d1) {
					fade_count = 100 ;
					onstart = true;
					d1 = false;
				}

				show_panel ();
				e1.SetActive (true);
				e2.SetActive (true);
				e3.SetActive (true);
				e4.SetActive (true);
				e5.SetActive (true);
			}

			if (m2) {
				pb.barDisplay = 2f/3f;
				pb.display = "2/3";
				mission_txt.text = "Dance with 5 different parties";
				pm_txt.text = "Dance with 5 different parties";

				if (d2) {
					fade_count = 100 ;
					onstart = true;
					d2 = false;
				}

				show_panel ();
				e1.SetActive (false);
				e2.SetActive (false);
				e3.SetActive (false);
				e4.SetActive (false);
				e5.SetActive (false);
			}
		}
	}

	/// <summary>
	/// While onstart holds, each call counts fade_count down and keeps fading the banner toward
	/// full alpha. At 0 it fades the banner out over one second and clears onstart until a d flag
	/// sets it again.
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

	/// <summary>
	/// Sets chkFire, which the next Update and level_2 read, then spawns Blast at the position for
	/// chklevl. The field is replaced by the spawned copy, which is destroyed after 3 seconds. If
	/// chklevl is outside 1–3, only chkFire is set.
	/// </summary>
	public virtual void  FirePress (){

		chkFire = true;


		if (chklevl == 1) {
			Blast = (GameObject)Instantiate (Blast, new Vector3 (141.88f, 0.5f, 67.74f), Quaternion.identity);
			Destroy (Blast, 3);
		}

		if (chklevl == 2) {
			Blast = (GameObject)Instantiate (Blast, new Vector3 (118f, 0f, 99.43f), Quaternion.identity);
			Destroy (Blast, 3);
		}

		if (chklevl == 3) {
			Blast = (GameObject)Instantiate (Blast, new Vector3 (117.04f, 0f, 130.18f), Quaternion.identity);
			Destroy (Blast, 3);
		}
	}

	public virtual void  Main (){}
}
